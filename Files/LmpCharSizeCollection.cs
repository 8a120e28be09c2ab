/*
 * Stores four character sizes as one-byte indexes into a fixed six-entry table, so the file holds
 * the table index rather than the enum value. The indexer converts in both directions, and Write
 * and Read copy the four bytes in slot order.
 */
using System;
using System.IO;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// ドキュメントに対するLMP文字サイズ情報群
    /// </summary>
    internal class LmpCharSizeCollection
    {
        private static readonly CharSize[] CharSizeTable =
        {
            CharSize.Tiny,
            CharSize.Small,
            CharSize.MediumSmall,
            CharSize.Medium,
            CharSize.Large,
            CharSize.Huge,
        };

        //各ドキュメントに対する文字サイズのインデックス。
        private readonly byte[] _charSize;

        internal LmpCharSizeCollection()
        {
            _charSize = new byte[4];
        }

        internal CharSize this[int i]
        {
            // A stored byte of 6 or more from a file makes the getter throw
            // IndexOutOfRangeException, and the setter rejects sizes missing from the table; i
            // must be 0 to 3.
            get => CharSizeTable[_charSize[i]];
            set
            {
                var index = Array.IndexOf(CharSizeTable, value);
                if (index == -1)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _charSize[i] = (byte) index;
            }
        }

        internal void Write(BinaryWriter bw)
        {
            foreach (var b in _charSize)
            {
                bw.Write(b);
            }
        }

        internal void Read(BinaryReader br)
        {
            for (var i = 0; i < _charSize.Length; i++)
            {
                _charSize[i] = br.ReadByte();
            }
        }
    }
}
