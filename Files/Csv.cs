namespace Max.LetatwinPro.Files
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Max.LetatwinPro.Common;
    using Max.LetatwinPro.Data;

    /// <summary>
    /// Provides the methods for CSV files.
    /// </summary>
    public class Csv
    {
        private const char Cr = '\r';
        private const char Lf = '\n';
        private const char DQuote = '"';
        private const char Comma = ',';

        /// <summary>
        /// Constant: Index for unit
        /// </summary>
        private const uint UnitColumnIndex = 6;

        /// <summary>
        /// Column of line 4, the last line of a block. Table mode does not import it.
        /// </summary>
        private static class Line4Base
        {
            public const uint ColumnIndex = 3;
        }

        /// <summary>
        /// Column of the repeat count.
        /// </summary>
        private static class Repeat
        {
            public const uint ColumnIndex = 4;
        }

        /// <summary>
        /// Column of the pitch length.
        /// </summary>
        private static class Pitch
        {
            public const uint ColumnIndex = 5;
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="Csv"/> class from being created.
        /// This class has static functions only
        /// </summary>
        private Csv()
        {
        }

        #region CSV output

        /// <summary>
        /// Writes blocks to a CSV file.
        /// </summary>
        /// <param name="path">File path.</param>
        /// <param name="document">Document class.</param>
        /// <param name="encoding">File encoding.</param>
        /// <exception cref="ArgumentNullException">If "document" is null.</exception>
        public static void WriteCsv(string path, Document document, FileEncoding encoding)
        {
            if (document == null) { throw new ArgumentNullException(nameof(document), "Parameter cannot be null."); }

            var records = new List<string[]>();

            string[] record;
            var isPitchSame = document.PrintFormat.AutoPitch == AutoPitch.On;
            // With auto pitch on, every row exports the template length instead of the block's own
            // length.
            var blockLength = isPitchSame ? document.BlockList.Template.Length : decimal.Zero;

            foreach (var bl in document.BlockList.UsedItems)
            {
                // A block with numbering yields one row per expanded value, each with that value's
                // words in its lines.
                for (int index = 0, numberingCount = bl.NumberingExpandedCount; index < numberingCount; index++)
                {
                    record = new string[6];

                    for (var j = 0; j < Block.LineCount; j++)
                    {
                        if (bl.Lines[j] == null)
                        {
                            record[j] = string.Empty;
                        }
                        else
                        {
                            var mergeType = bl.Lines[j].CellMergeType;
                            switch (mergeType)
                            {
                                case CellMergeType.None:
                                case CellMergeType.Top:
                                    record[j] = bl.Lines[j].GetExpandedWords(index).ToString();
                                    break;
                                // Cells merged into a neighbour are exported empty, so only the
                                // cell that holds the text carries it.
                                default:
                                    record[j] = string.Empty;
                                    break;
                            }
                        }
                    }

                    record[Repeat.ColumnIndex] = bl.RepeatText;

                    var pitchLength = isPitchSame ? blockLength : bl.Length;
                    record[Pitch.ColumnIndex] = LengthConverter.MakeDisplayText(pitchLength, LengthRoundingMode.Auto);
                    records.Add(record);
                }
            }

            // Only the first row gets a seventh column naming the length unit; import reads the
            // unit from there. An empty used-block list writes a file with no rows.
            if (0 < records.Count)
            {
                record = new string[7];
                records[0].CopyTo(record, 0);
                record[UnitColumnIndex] = AppModel.LengthUnit.GetDefaultName();
                records[0] = record;
            }

            WriteCsv(path, records, encoding);
        }

        /// <summary>
        /// Writes the chief records to a CSV file.
        /// </summary>
        /// <param name="path">File path.</param>
        /// <param name="records">Chief records.</param>
        /// <param name="encoding">File encoding.</param>
        public static void WriteCsv(string path, IList<string[]> records, FileEncoding encoding)
        {
            using (var stream = GetCsvStream(records, encoding))
            {
                using (var fileStream = File.Create(path))
                {
                    stream.WriteTo(fileStream);
                }
            }
        }

        /// <summary>
        /// Gets the stream to writes the chief records to a CSV file.
        /// </summary>
        /// <param name="records">Chief records.</param>
        /// <param name="encoding">File encoding.</param>
        /// <returns>Memory of stream to writes the chief records to a CSV file.</returns>
        /// <exception cref="ArgumentNullException">If "records" is null.</exception>
        public static MemoryStream GetCsvStream(IList<string[]> records, FileEncoding encoding)
        {
            if (records == null) { throw new ArgumentNullException(nameof(records), "Parameter cannot be null."); }

            var ms = new MemoryStream();
            // leaveOpen is true so disposing the writer flushes into the MemoryStream without
            // closing it; the caller must dispose the returned stream.
            using (var sw = new StreamWriter(ms, encoding.GetEncoding(), 1024, true))
            {
                // Records end with CR LF, the only line end ReadRecord accepts, whatever the
                // platform's own new line is.
                sw.NewLine = new string(new[] { Cr, Lf });
                foreach (var record in records)
                {
                    var fields = new string[record.Length];
                    record.CopyTo(fields, 0);

                    for (var i = 0; i < fields.Count(); i++)
                    {
                        // Quotes are doubled and the field quoted; 'a"b' is written as "a""b".
                        if (fields[i].Contains(DQuote))
                        {
                            fields[i] = fields[i].Replace(new string(DQuote, 1),
                                                          new string(DQuote, 2));
                            fields[i] = DQuote + fields[i] + DQuote;
                        }
                        else if (fields[i].Any(c => c == Comma || c == Cr || c == Lf))
                        {
                            fields[i] = DQuote + fields[i] + DQuote;
                        }
                    }

                    sw.WriteLine(string.Join(new string(Comma, 1), fields));
                }
            }

            return ms;
        }
        #endregion

        #region CSV input

        /// <summary>
        /// Reads blocks from a CSV file.
        /// </summary>
        /// <param name="doc">Document data.</param>
        /// <param name="path">File path.</param>
        /// <param name="encoding">File encoding.</param>
        /// <param name="action">Edit action.</param>
        /// <returns>Result: if true then success</returns>
        public static bool ReadCsv(Document doc, string path, FileEncoding encoding, Action action)
        {
            if (doc == null) { throw new ArgumentNullException(nameof(doc), "Parameter cannot be null."); }

            var result = true;

            try
            {
                var list = doc.BlockList;

                List<string[]> records;
                using (var fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var sr = new StreamReader(fileStream, encoding.GetEncoding()))
                    {
                        records = ReadCsv(sr);
                    }
                }

                var i = 0;
                // Data-binding events are held back while blocks are inserted and resumed
                // afterwards; on an exception they stay suspended.
                list.SuspendDataBindingEvents();
                foreach (var record in records)
                {
                    // Only the line columns are taken here; repeat, pitch and unit columns are
                    // dropped.
                    var length = Math.Min(record.Length, (int)Block.LineCount);
                    var segment = new ArraySegment<string>(record, 0, length);
                    list.InsertNewBlock(i++, segment.ToArray(), action);
                }

                list.ResumeDataBindingEvents();
                list.RefreshBindingItems();
                doc.CsvRowCount = records.Count;
            }
            catch (Exception e)
            {
                result = false;
                Logger.Instance.Exception(e);
            }

            return result;
        }

        /// <summary>
        /// Gets the chief record from a CSV file.
        /// </summary>
        /// <param name="sr">Stream reader.</param>
        /// <returns>Chief record.</returns>
        /// <exception cref="ArgumentNullException">If "sr" is null.</exception>
        public static List<string[]> ReadCsv(StreamReader sr)
        {
            if (sr == null) { throw new ArgumentNullException(nameof(sr), "Parameter cannot be null."); }

            List<string[]> records = new List<string[]>();

            while (!sr.EndOfStream)
            {
                records.Add(ReadRecord(sr));
            }

            return records;
        }

        /// <summary>
        /// Reads record from a stream.
        /// </summary>
        /// <param name="sr">Stream reader.</param>
        /// <returns>A string object.</returns>
        /// <exception cref="ArgumentNullException">If "sr" is null.</exception>
        protected static string[] ReadRecord(StreamReader sr)
        {
            if (sr == null) { throw new ArgumentNullException(nameof(sr), "Parameter cannot be null."); }

            var record = new List<string>();

            while (!sr.EndOfStream)
            {
                record.Add(ReadField(sr));

                // After each field only a comma, CR LF or end of stream is allowed; a lone LF or
                // CR without LF throws InvalidDataException.
                var c = sr.Read();
                if (c == -1)
                {
                    break;
                }
                else if (c == Comma)
                {
                    continue;
                }
                else if (c == Cr)
                {
                    if (sr.Read() != Lf)
                    {
                        throw new InvalidDataException();
                    }

                    break;
                }
                else
                {
                    throw new InvalidDataException();
                }
            }

            return record.ToArray();
        }

        /// <summary>
        /// Reads fields from a stream.
        /// </summary>
        /// <param name="sr">Stream reader.</param>
        /// <returns>A string object.</returns>
        /// <exception cref="ArgumentNullException">If "sr" is null.</exception>
        protected static string ReadField(StreamReader sr)
        {
            if (sr == null) { throw new ArgumentNullException(nameof(sr), "Parameter cannot be null."); }

            var sb = new StringBuilder();

            while (!sr.EndOfStream)
            {
                switch (sr.Peek())
                {
                    case DQuote:
                        // A quote after other text in the field is invalid, so 'ab"c' throws
                        // rather than being read literally.
                        if (0 < sb.Length)
                        {
                            // Double quote must start at the beginning of the field.
                            throw new InvalidDataException();
                        }

                        sr.Read();   // Discards the double quote.
                        return ReadEscapedField(sr);    // Remaining field value.
                    case Cr:
                    case Comma:
                        return sb.ToString();
                    default:
                        sb.Append((char)sr.Read());
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads escaped fields from a stream.
        /// </summary>
        /// <param name="sr">Stream reader.</param>
        /// <returns>A string object.</returns>
        /// <exception cref="ArgumentNullException">If "sr" is null.</exception>
        protected static string ReadEscapedField(StreamReader sr)
        {
            if (sr == null) { throw new ArgumentNullException(nameof(sr), "Parameter cannot be null."); }

            var sb = new StringBuilder();

            while (!sr.EndOfStream)
            {
                var c = (char)sr.Read();

                if (c == DQuote)
                {
                    // A doubled quote inside a quoted field stands for one quote; a single quote
                    // ends the field.
                    if (sr.Peek() == DQuote)
                    {
                        sr.Read();  // Discards the second double quote.
                    }
                    else
                    {
                        return sb.ToString();
                    }
                }

                sb.Append(c);
            }

            // Reaching end of stream without a closing quote means the file is malformed.
            throw new InvalidDataException();
        }

        /// <summary>
        /// Processes the read data from the file.
        /// </summary>
        /// <param name="path">The path of CSV file.</param>
        /// <param name="document">The document information.</param>
        /// <param name="index">The current index.</param>
        /// <param name="encoding">File encoding</param>
        /// <param name="action">Edit action.</param>
        /// <exception cref="ArgumentNullException">
        /// In a case that "document" is null.
        /// </exception>
        public static void Import(string path,
                                  Document document,
                                  int index,
                                  FileEncoding encoding,
                                  Action action)
        {
            if (document == null) { throw new ArgumentNullException(nameof(document), "Parameter cannot be null."); }

            List<string[]> records;
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var sr = new StreamReader(stream, encoding.GetEncoding()))
                {
                    records = ReadCsv(sr);
                }
            }

            var total = document.BlockList.UsedCount + records.Count;
            var blockMax = document.BlockList.MaxCount;
            // Going over the block limit only shows a warning; InsertNewBlock returning null stops
            // the import below.
            if (blockMax < total)
            {
                MessageId.BlockEdit_CountOver.Show(blockMax);
            }

            if (document.IsTableMode)
            {
                // ValidateTableMode always returns true, so table-mode checks only warn and never
                // cancel the import.
                if (!ValidateTableMode(records))
                {
                    return;
                }
            }

            var unit = GetLengthUnit(records);

            // Out-of-range pitch only warns; those lengths are skipped per row below and the rest
            // is still imported.
            if (!records.All(r => CheckPitchLength(r, document.ConfigSubItems, unit)))
            {
                MessageId.Import_PitchRange.Show(); // Since those are not in the range of material length, those values are excluded.
            }

            var i = 0;
            var list = document.BlockList;
            list.SuspendDataBindingEvents();

            // Table mode drops the last line column, matching the line 4 warning shown earlier.
            var count = document.IsTableMode ? Block.LineCount - 1 : Block.LineCount;

            var lengthRange = document.ConfigTable.GetPitchLengthRange(document.MediaOption);

            foreach (var record in records)
            {
                var length = Math.Min(record.Length, (int)count);
                var segment = new ArraySegment<string>(record, 0, length);
                var bl = list.InsertNewBlock(index + i, segment.ToArray(), action);
                if (bl == null)
                {
                    break;
                }

                // Full-width digits are turned into ASCII before parsing; a repeat that does not
                // parse leaves the block's default.
                if (Repeat.ColumnIndex < record.Length && int.TryParse(TextHelper.ConvertToAsciiMulti(record[Repeat.ColumnIndex]).Item2, out int rpt))
                {
                    bl.Repeat = rpt;
                }

                if (Pitch.ColumnIndex < record.Length)
                {
                    var len = LengthConverter.ParseDisplayText(TextHelper.ConvertToAsciiMulti(record[Pitch.ColumnIndex]).Item2, unit);
                    // A length outside the media's pitch range is ignored and the block keeps its
                    // default length.
                    if (lengthRange.Contains(len))
                    {
                        bl.Length = len;
                    }
                }

                i++;
            }

            list.ResumeDataBindingEvents();
            list.RefreshBindingItems();
            // This flag is set only after a complete import; an early return or an exception
            // leaves it unset.
            document.ProcessingCsvImport = true;
        }

        /// <summary>
        /// Gets the unit of pitch length.
        /// </summary>
        /// <param name="records">Chief records.</param>
        /// <returns>The unit of pitch length.</returns>
        private static LengthUnit GetLengthUnit(List<string[]> records)
        {
            var unit = LengthUnit.Millimeter;

            // Only the first row's seventh column sets the unit; any other value, or no such
            // column, means millimetres.
            if (0 < records.Count && UnitColumnIndex < records[0].Length &&
                records[0].ElementAt((int)UnitColumnIndex) == LengthUnit.Inch.GetDefaultName())
            {
                unit = LengthUnit.Inch;
            }

            return unit;
        }

        /// <summary>
        /// Validates imported data on table mode.
        /// </summary>
        /// <param name="records">Chief records.</param>
        /// <returns>Result: if true then success</returns>
        private static bool ValidateTableMode(List<string[]> records)
        {
            if (!records.All(r => CheckLine4(r)))
            {
                // Line 4 won't be imported because it had character for line 4.
                MessageId.TableMode_ImportLine.Show();
            }

            if (!records.All(r => CheckRepeat(r)))
            {
                // Repeat is set to "1", because those are not column of block.
                MessageId.TableMode_ImportRepeat.Show();
            }

            return true;
        }

        private static bool CheckLine4(string[] record)
        {
            const int index = (int)Line4Base.ColumnIndex;
            return record.Length <= index || string.IsNullOrEmpty(record[index]);
        }

        private static bool CheckRepeat(string[] record)
        {
            const int index = (int)Repeat.ColumnIndex;
            if (record.Length <= index || string.IsNullOrEmpty(record[index]))
            {
                return true;
            }

            // In table mode only an empty repeat or exactly 1 passes; "2" or text triggers the
            // warning.
            return int.TryParse(record[index], out int n) && n == 1;
        }

        private static bool CheckPitchLength(string[] record, IConfigSubItems configSubItems, LengthUnit unit)
        {
            const int index = (int)Pitch.ColumnIndex;
            if (record.Length <= index || string.IsNullOrEmpty(record[index]))
            {
                return true;
            }

            var len = LengthConverter.ParseDisplayText(TextHelper.ConvertToAsciiMulti(record[index]).Item2, unit);

            // Zero and negative lengths always fail, even where the configured range would allow
            // them.
            return 0 < len && configSubItems.PitchLengthRange.Contains(len);
        }
        #endregion
    }
}
