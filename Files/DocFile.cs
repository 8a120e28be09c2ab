/*
 * Holds one document record of the binary layout: a fixed 15001-byte UTF-8 text buffer, a
 * duplex-printing byte and 2001 ParaBlk records, with reserved gaps between them.
 * FromPitchDocument fills the text and the blocks from a Document, and Write and Read move the
 * record in the same field order, so the two must stay in step.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// 文書情報
    /// </summary>
    internal class DocFile
    {
        /// <summary>
        /// Reserved gap lengths in bytes; Write and Read skip them by seeking, so changing one
        /// shifts every later field of the record.
        /// </summary>
        private const int Reserved1Length = 3;
        private const int Reserved2Length = 1350;
        private const int Reserved3Length = 149;
        private const int Reserved4Length = 3200; 

        private byte _bothMode;

        internal DocFile()
        {
            // The text is encoded into this buffer, so text needing more than 15001 bytes makes
            // the copy throw, and bytes past the text keep their earlier contents.
            Str = new byte[15001];
            Block = new ParaBlk[2001];
            for (var i = 0; i < Block.Length; i++)
            {
                Block[i] = new ParaBlk();
            }
        }

        internal byte[] Str { get; set; }

        internal DuplexPrinting BothMode
        {
            get => (DuplexPrinting)_bothMode;
            set => _bothMode = (byte)value;
        }

        internal ParaBlk[] Block { get; set; }

        public static readonly int[] LineMarks =
        {
            TextHelper.L1MarkCode,
            TextHelper.L2MarkCode,
            TextHelper.L3MarkCode,
            TextHelper.L4MarkCode
        };

        internal void FromPitchDocument(Document document, 
            System.Collections.Generic.IEnumerable<bool> selections = null)
        {
            decimal prevLength = 0;
            var builder = new StringBuilder();
            var index = 0;
            // Pairs each used block with its selection flag, and with no selections every used
            // block is kept. Kept blocks fill Block from index 0 in order, so unselected ones
            // leave no gap.
            foreach (var block in document.BlockList.UsedItems
                .Zip(selections ?? Enumerable.Repeat(true, document.BlockList.UsedCount), (b, s) => new{Block = b, Select = s})
                .Where(x => x.Select).Select(x => x.Block))
            {
                // A pitch mark is inserted whenever the block length changes, starting from the
                // first block because prevLength starts at 0.
                if (prevLength != block.Length)
                {
                    prevLength = block.Length;
                    // Example: kept block lengths 10, 10, 12 give mark, block, block, mark, block;
                    // a first block of length 0 gets no mark.
                    builder.Append(char.ConvertFromUtf32(TextHelper.PitchMarkCode));
                }

                var str = Block[index].FromPitchBlock(block);
                builder.Append(str);
                index++;
            }

            var enc = new UTF8Encoding(false);
            enc.GetBytes(builder.ToString()).CopyTo(Str, 0);
            BothMode = document.PrintFormat.DuplexPrinting;
        }

        /// <summary>
        /// ドキュメントレコードイメージ取得
        /// </summary>
        internal void Write(BinaryWriter bw)
        {
            bw.Write(Str);
            // Seeking skips the first two reserved gaps so the duplex byte follows them; the final
            // seek after the blocks moves past the last gap without writing it.
            bw.BaseStream.Seek(Reserved1Length + Reserved2Length, SeekOrigin.Current);
            bw.Write(_bothMode);
            bw.BaseStream.Seek(Reserved3Length, SeekOrigin.Current);
            foreach (var block in Block)
            {
                block.Write(bw);
            }

            bw.Seek(Reserved4Length, SeekOrigin.Current); 
        }

        internal void Read(BinaryReader br)
        {
            br.Read(Str, 0, Str.Length);
            br.BaseStream.Seek(Reserved1Length + Reserved2Length, SeekOrigin.Current);
            _bothMode = br.ReadByte();
            br.BaseStream.Seek(Reserved3Length, SeekOrigin.Current);
            for (var i = 0; i < Block.Length; i++)
            {
                Block[i].Read(br);
            }
            br.BaseStream.Seek(Reserved4Length, SeekOrigin.Current);
        }
    }
}
