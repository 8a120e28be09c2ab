using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Printer;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// .lmp形式のファイルを読み込み、Documentオブジェクトへの変換処理を実行する
    /// </summary>
    public class Lmp
    {
        /// <summary>
        /// Payload size in bytes, written as the bFileBin length prefix; FromDocument allots this
        /// plus 4 bytes for the prefix itself.
        /// </summary>
        private const int LmpBinSize = 260 * 1000 + 240; //260,240(0x0003F890)固定

        /// <summary>
        /// Lmpコンテンツ
        /// </summary>
        protected Dictionary<string, byte[]> KeyValuePairs { get; set; }

        
        /// <summary>
        /// レタツインPROの単票印刷保存バイナリ保存処理。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="document">.lmpファイルを作成するDocument。</param>
        public static void WriteLmp(string path, Document document)
        {
            // WriteTo copies the whole buffer regardless of Position; this path passes no print
            // parameters.
            using var ms = GetLmpStream(document);
            using var fs = File.Create(path);
            ms.WriteTo(fs);
        }

        /// <summary>
        /// .lmpファイルのストリームを取得する
        /// </summary>
        /// <param name="document">.lmpファイルを作成するDocument。</param>
        /// <returns>.lmpファイルのストリーム</returns>
        public static MemoryStream GetLmpStream(Document document, LmpPrintParam param = null)
        {
            // The capacity is only a starting size; the stream grows as Write adds the text
            // entries around the binary.
            var ms = new MemoryStream(LmpBinSize);
            var lmp = new Lmp();
            lmp.FromDocument(document, param);
            // leaveOpen keeps ms usable after the writer is disposed; the encoding is not used,
            // because Write passes every string as already encoded bytes.
            using (var bw = new BinaryWriter(ms, Encoding.Default, true))
            {
                lmp.Write(bw);
            }
            // Must run after Write, because it overwrites the two trailing zero bytes that Write
            // appends; it also leaves Position at 0 for the caller.
            SetChecksum(ms);

            return ms;
        }


        /// <summary>
        /// ストリーム終端にチェックサム値の付加
        /// </summary>
        public static void SetChecksum(MemoryStream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream), "Parameter cannot be null.");
            }
            // The checksum covers everything before the last two bytes, so the field it is stored
            // in is left out; BitConverter gives the bytes in machine order, low byte first on
            // little-endian platforms.
            var checksum = GetChecksum(stream);
            stream.Position = stream.Length - 2;
            stream.Write(BitConverter.GetBytes(checksum), 0, 2);
            stream.Position = 0;
        }

        /// <summary>
        /// ストリームのチェックサム値（２バイト）を計算。
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private static ushort GetChecksum(MemoryStream stream)
        {
            var offset = (int)(stream.Length - 2);
            // A negative result from AppModel.GetChecksum counts as failure; any other value is
            // cut to its low 16 bits.
            var checksum = AppModel.GetChecksum(stream, 0, offset);
            if (checksum < 0)
            {
                throw new InvalidDataException("checksum calc error");
            }

            return (ushort)checksum;
        }

        /// <summary>
        /// Dcoumentオブジェクトから、Lmpインスタンスを作成する。
        /// </summary>
        /// <param name="document"></param>
        /// <param name="param"></param>
        protected void FromDocument(Document document, LmpPrintParam param)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            // A fresh dictionary for each call, so Add cannot collide with entries from an earlier
            // conversion.
            KeyValuePairs = new Dictionary<string, byte[]>();

            // Example: a tube type with PhysicalWidth 5 gives "φ5" and a sleeve gives "5mm"; block
            // markers map by MediaSize, and an unlisted type or size throws
            // ArgumentOutOfRangeException.
            string GetMediaSizeString()
            {
                switch (document.MediaOption.MediaType)
                {
                    case MediaType.MaxSleeve:
                    case MediaType.MarkerPlate:
                    case MediaType.IdPlate:
                    case MediaType.MaxTape:
                    case MediaType.MaxNamePlate:
                    case MediaType.GenericNamePlate:
                        return $"{document.MediaOption.MediaSizeDetail.PhysicalWidth}mm";

                    case MediaType.MaxGripTube:
                    case MediaType.MaxTube:
                    case MediaType.HeatShrinkTube:
                    case MediaType.GenericTube:
                        return $"φ{document.MediaOption.MediaSizeDetail.PhysicalWidth}";

                    case MediaType.BlockMarker:
                        switch (document.MediaOption.MediaSize)
                        {
                            case MediaSize.BlockMarker113: return "2009-113";
                            case MediaSize.BlockMarker114: return "2009-114";
                            case MediaSize.BlockMarker115: return "2009-115";
                            case MediaSize.BlockMarker145: return "2009-145";
                            case MediaSize.BlockMarker515: return "2009-515";
                            case MediaSize.BlockMarker615: return "2009-615";
                            default: throw new ArgumentOutOfRangeException();
                        }

                    case MediaType.Undef:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            string GetMediaTypeString()
            {
                switch (document.MediaOption.MediaType)
                {
                    case MediaType.MaxSleeve: return "max sleeve";
                    case MediaType.MaxGripTube: return "max grip tube";
                    case MediaType.MaxTube: return "max tube";
                    case MediaType.HeatShrinkTube: return "shrink tube";
                    case MediaType.GenericTube: return "normal tube";
                    case MediaType.MarkerPlate: return "marker plate";
                    case MediaType.IdPlate: return"id plate";
                    case MediaType.MaxTape: return "max tape";
                    case MediaType.MaxNamePlate: return "max plate";
                    case MediaType.GenericNamePlate: return "normal plate";
                    case MediaType.BlockMarker: return "block marker";
                    case MediaType.Undef:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            Encoding enc = new UTF8Encoding(false);

            KeyValuePairs.Add("sVersion", enc.GetBytes("LM-3000PRO 1.00" + AppModel.Region));
            // A null Comments makes GetBytes throw, and because Read takes string values up to the
            // first CR LF, the comment must not contain that pair.
            KeyValuePairs.Add("sComment", enc.GetBytes(document.Comments));
            KeyValuePairs.Add("sMediaType", enc.GetBytes(GetMediaTypeString()));
            KeyValuePairs.Add("sMediaSize", enc.GetBytes(GetMediaSizeString()));

            // Bytes 0 to 3 of bin hold LmpBinSize and LmpFile's payload follows; a MemoryStream
            // over a fixed array cannot grow, so a payload larger than LmpBinSize throws on write.
            byte[] bin = new byte[LmpBinSize + 4]; //プリンタバイナリデータサイズのバッファ確保。
            using (var ms = new MemoryStream(bin))
            using (var bw = new BinaryWriter(ms))
            {
                bw.Write(LmpBinSize);
                LmpFile file = new LmpFile();
                file.FromDocument(document, param);
                file.Write(bw);
            }
            KeyValuePairs.Add("bFileBin", bin);
        }
        /// <summary>
        /// Lmpインスタンス情報をストリームへ書き込む
        /// </summary>
        protected void Write(BinaryWriter bw)
        {
            if (bw == null)
            {
                throw new ArgumentNullException(nameof(bw), "Parameter cannot be null.");
            }
            
            byte[] crLf = { 0x0d, 0x0a };

            Encoding enc = new UTF8Encoding(false);

            // Leaves the first four bytes for the total length, which is filled in once everything
            // after them is written.
            bw.BaseStream.Seek(4, SeekOrigin.Begin);
            foreach (var keyValue in KeyValuePairs)
            {
                bw.Write(enc.GetBytes(keyValue.Key));
                bw.Write(crLf);
                // Values are written raw; bFileBin already begins with its own length, which Read
                // uses instead of scanning for CR LF.
                bw.Write(keyValue.Value);
                bw.Write(crLf);
            }
            bw.Write(enc.GetBytes("end"));
            bw.Write(crLf);
            // Placeholder that SetChecksum later overwrites with the checksum.
            bw.Write((short)0x0000);

            // The length counts every byte after the length field, including the "end" line and
            // the 2-byte field.
            uint len = (uint)bw.BaseStream.Position - 4;
            bw.BaseStream.Seek(0, SeekOrigin.Begin);
            bw.Write(len);
        }


        /// <summary>
        /// .lmpファイルを読み込み、Documentオブジェクトへ変換する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Document ReadLmp(string path)
        {
            var lmp = new Lmp();
            using (var ms = GetMemoryStream(path))
            using (var br = new BinaryReader(ms))
            {
                // Read leaves the stream just after the trailing field, so the stored checksum is
                // read again from the final two bytes for comparison.
                lmp.Read(br);
                var checkSum = GetChecksum(ms);
                ms.Position = ms.Length - 2;
                if (checkSum != br.ReadUInt16())
                {
                    throw new InvalidDataException("checksum error");
                }
            }

            return lmp.ToDocument();
        }

        /// <summary>
        /// 指定ファイルのMemoryStreamを返す
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static MemoryStream GetMemoryStream(string path)
        {
            // The whole file is copied into memory so ReadLmp can seek to its end for the
            // checksum.
            var ms = new MemoryStream();
            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                fs.CopyTo(ms);
            }

            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Lmpインスタンス情報をストリームの現在位置から読み込む
        /// </summary>
        protected void Read(BinaryReader br)
        {
            if (br == null)
            {
                throw new ArgumentNullException(nameof(br), "Parameter cannot be null.");
            }

            KeyValuePairs = new Dictionary<string, byte[]>();

            Encoding enc = new UTF8Encoding(false);

            // Entries are read until the "end" line, or until the position passes the declared
            // length plus the 4 length bytes.
            uint length = br.ReadUInt32();
            while (br.BaseStream.Position < length + 4)
            {
                byte[] line = ReadLine(br);
                var str = enc.GetString(line);
                if (str == "end") { break; }

                //相手が変数型を公開していないので頭の文字で判断する。
                if (str.StartsWith("s"))
                {
                    // String values run to the next CR LF; a repeated key makes Add throw.
                    KeyValuePairs.Add(str, ReadLine(br));
                }
                else if (str.StartsWith("b"))
                {
                    if (str != "bFileBin")
                    {
                        throw new NotImplementedException();
                    }

                    var bin_len = br.ReadInt32();
                    if (bin_len < 0 || bin_len > br.BaseStream.Length - br.BaseStream.Position)
                    {
                        throw new InvalidDataException("invalid bin length");
                    }
                    var bin = new byte[bin_len + 4];
                    BitConverter.GetBytes(bin_len).CopyTo(bin, 0);
                    br.ReadBytes(bin_len).CopyTo(bin, 4);
                    KeyValuePairs.Add(str, bin);

                    // Skips the CR LF that Write puts after each value.
                    br.BaseStream.Seek(2, SeekOrigin.Current);
                }
                else
                {
                    throw new InvalidProgramException();
                }
            }
            //終了コード
            br.ReadUInt16();
        }
        /// <summary>
        /// Lmpインスタンスの情報をDocumentオブジェクトへ変換。
        /// </summary>
        /// <returns></returns>
        protected Document ToDocument()
        {
            var file = new LmpFile();
            using (var ms = new MemoryStream(KeyValuePairs["bFileBin"]))
            using (var br = new BinaryReader(ms))
            {
                // Skips the length prefix restored by Read, leaving LmpFile at the start of its
                // payload.
                br.BaseStream.Seek(4, SeekOrigin.Begin);
                file.Read(br);
            }

            Encoding enc = new UTF8Encoding(false);
            var version = enc.GetString(KeyValuePairs["sVersion"]);
            // The last two characters of sVersion must parse as a PrinterRegion name or number, or
            // Enum.Parse throws; a version shorter than two characters makes Substring throw.
            PrinterRegion region = (PrinterRegion)Enum.Parse(typeof(PrinterRegion), version.Substring(version.Length - 2));

            //sVersionのリージョンが異なる場合例外処理
            if (AppModel.Region != region)
            {
                throw new NotSupportedException("region mismatch");
            }

            // Every loaded file is built as an SDP document, whatever model name sVersion carries.
            var model = PrinterModel.SDP;
            
            var option= file.ParaFile.ToMediaOption(model);
            var userDefaults = AppModel.GetUserDefaults(model);
            var comment = enc.GetString(KeyValuePairs["sComment"]);
            var document = AppModel.CreateDocument(model, option, userDefaults, null, null, comment);
            // When CreateDocument returns null, null is returned and the file content is not
            // applied.
            if (document != null)
            {
                var dp = document.ConfigSubItems.DuplexPrintingItems;
                // The duplex mode from the first document record is kept only if this
                // configuration lists it; otherwise the configuration default is used.
                document.PrintFormat.DuplexPrinting = dp.Contains(file.DocFiles[0].BothMode)
                    ? file.DocFiles[0].BothMode : dp.Default;
                file.ToDocument(document);
            }
            return document;
        }

        /// <summary>
        /// 改行コード(CR+LF)までを１行で返す
        /// </summary>
        private static byte[] ReadLine(BinaryReader br)
        {
            // The first byte is read unconditionally, so a call at the end of the stream throws
            // EndOfStreamException. A CR directly followed by LF ends the line and neither byte is
            // returned, and reaching the stream end first returns what was read.
            var bytes = new List<byte>
            {
                br.ReadByte()
            };

            while (br.BaseStream.Position < br.BaseStream.Length)
            {
                var input_b = br.ReadByte();
                //\rの直後が\n
                if (input_b == 0x0a && bytes.Last() == 0x0d)
                {
                    bytes.RemoveAt(bytes.Count - 1);
                    break;
                }
                bytes.Add(input_b);
            }

            return bytes.ToArray();
        }


        //まとめるとあまりに大きすぎるのでとりあえず分離
        public static void Import(string path, Document document, int index, Action action)
        {
            // Reads the entries straight from the file, without the checksum comparison that
            // ReadLmp makes.
            var lmp = new Lmp();

            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var br = new BinaryReader(fs))
            {
                lmp.Read(br);
            }

            lmp.Import(document, index, action);
        }


        /// <summary>
        /// Documentの特定の位置へ読み込んだlmpファイルを組み込む。
        /// </summary>
        /// <param name="document"></param>
        /// <param name="index"></param>
        /// <param name="action">テンプレート取込処理のうち親インスタンスで必要になるアクション</param>
        protected void Import(Document document, int index, Action action)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document), "Parameter cannot be null.");
            }
            var file = new LmpFile();

            using (var ms = new MemoryStream(KeyValuePairs["bFileBin"]))
            using (var br = new BinaryReader(ms))
            {
                br.BaseStream.Seek(4, SeekOrigin.Begin);
                file.Read(br);
            }

            Encoding enc = new UTF8Encoding(false);
            var version = enc.GetString(KeyValuePairs["sVersion"]);
            PrinterRegion region = (PrinterRegion)Enum.Parse(typeof(PrinterRegion), version.Substring(version.Length - 2));

            //sVersionのリージョンが異なる場合例外処理
            if (AppModel.Region != region)
            {
                throw new NotSupportedException();
            }

            //最大値チェック
            var num = document.BlockList.UsedCount + file.ParaFile.BlockNum;
            var max = document.BlockList.MaxCount;
            // In table mode, a Normal-layout file is then checked for a block with RowNum 3 and
            // for any RenzokuNum other than 1, and each check shows its own message.
            if (max < num) { MessageId.BlockEdit_CountOver.Show(max); }

            //表モードのNGチェック
            if (document.IsTableMode && file.ParaFile.FileMode == LayoutMode.Normal)
            {
                //4行目の確認
                if (file.DocFiles[0].Block.Any(b => b.RowNum + 1 == 4)) { MessageId.TableMode_ImportLine.Show(); }

                //繰り返しの確認
                if (file.DocFiles[0].Block.Any(b => b.RenzokuNum != 1)) { MessageId.TableMode_ImportRepeat.Show(); }
            }

            // Only the first PitchNum entries of PitchLen are checked, each converted with
            // LengthConverter.LmpToLocal before testing against the document's range.
            var pitchRange = document.ConfigSubItems.PitchLengthRange;
            if (file.ParaFile.PitchLen.Take(file.ParaFile.PitchNum)
                .Any(p => !pitchRange.Contains(LengthConverter.LmpToLocal(p))))
            {
                MessageId.Import_PitchRange.Show();
            }
            // After the checks, LmpFile.Import merges the file at index and is handed the action.
            file.Import(document, index, action);
        }

        /// <summary>
        /// 取込ファイルから補足情報を読み込み
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>補足情報。失敗時はnull。</returns>
        public static string ReadFileComment(string path)
        {
            try
            {
                // Keys and values are read as alternating CR LF lines from the start of the file;
                // any failure, including reaching the end, is logged and gives null, as does a
                // file without the key.
                Encoding enc = new UTF8Encoding(false);
                using FileStream fs = File.OpenRead(path);
                using BinaryReader br = new BinaryReader(fs);
                var length = br.ReadUInt32();
                while (br.BaseStream.Position < length + 4)
                {
                    byte[] key = ReadLine(br);
                    byte[] value = ReadLine(br);
                    if (enc.GetString(key) == "sComment")
                    {
                        return enc.GetString(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
            return null;
        }

        /// <summary>
        /// lmpファイルに記録されたプリンタの機種を読み込む。
        /// リージョンは無視する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns>プリンタの機種名</returns>
        public static string ReadPrinterModel(string path)
        {
            try
            {
                Encoding enc = new UTF8Encoding(false);
                using FileStream fs = File.OpenRead(path);
                using BinaryReader br = new BinaryReader(fs);
                var length = br.ReadUInt32();
                while (br.BaseStream.Position < length + 4)
                {
                    byte[] key = ReadLine(br);
                    byte[] value = ReadLine(br);
                    if (enc.GetString(key) == "sVersion")
                    {
                        // Example: an sVersion written by FromDocument begins "LM-3000PRO 1.00",
                        // so this returns "LM-3000PRO".
                        return enc.GetString(value).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
            return null;
        }
    }
}
