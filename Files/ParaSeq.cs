/*
 * Converts numbering settings between a Numbering object and a fixed-size binary record. For the
 * two alphabetic formats, start and end are stored as the number plus a fullwidth letter code, and
 * converted back by subtracting that code; other formats store the numbers directly. Write and
 * Read share one byte layout. ToNumbering replaces format or output values the configuration does
 * not list with its defaults.
 */
namespace Max.LetatwinPro.Files
{
    using Max.LetatwinPro.Data;
    using System;
    using System.IO;

    internal class ParaSeq
    {
        private sbyte _rbMode;

        private sbyte _rbEvenOddType;

        /// <summary>
        /// 0xFF21 is the Unicode code point of fullwidth Latin capital A, so with AlphaUpper a
        /// start of 0 is stored as 0xFF21 and a start of 2 as 0xFF23.
        /// </summary>
        private const ushort FullWidthLattinCapitalLetterA = 0xFF21;

        private const ushort FullWidthLattinSmallLetterA = 0xFF41;

        #region データ項目

        internal NumberingFormat RbMode
        {
            get => (NumberingFormat)this._rbMode;
            set => this._rbMode = (sbyte)value;
        }

        internal sbyte RbKeta { get; set; } = 0;

        internal NumberingOutput RbEvenOddType
        {
            get => (NumberingOutput)this._rbEvenOddType;
            set => this._rbEvenOddType = (sbyte)value;
        }

        internal ushort RbStartNo { get; set; } = 0;

        internal ushort RbEndNo { get; set; } = 0;

        #endregion

        /// <summary>
        /// Example: AlphaUpper with Start 0 and End 25 stores 0xFF21 and 0xFF3A; results outside
        /// 0..65535 wrap when cast to ushort.
        /// </summary>
        internal void FromNumbering(Numbering numbering)
        {
            this.RbMode = numbering.Format;
            this.RbKeta = (sbyte)numbering.Digits;
            this.RbEvenOddType = numbering.Output;

            switch (numbering.Format)
            {
                case NumberingFormat.AlphaUpper:
                    this.RbStartNo = (ushort)(numbering.Start + FullWidthLattinCapitalLetterA);
                    this.RbEndNo = (ushort)(numbering.End + FullWidthLattinCapitalLetterA);
                    break;
                case NumberingFormat.AlphaLower:
                    this.RbStartNo = (ushort)(numbering.Start + FullWidthLattinSmallLetterA);
                    this.RbEndNo = (ushort)(numbering.End + FullWidthLattinSmallLetterA);
                    break;
                default:
                    this.RbStartNo = (ushort)numbering.Start;
                    this.RbEndNo = (ushort)numbering.End;
                    break;
            }
        }

        internal void Write(BinaryWriter bw)
        {
            // Layout: one skipped byte, three single-byte fields, two 16-bit numbers, then 12
            // skipped bytes, 20 bytes per record; Read uses the same order and skips.
            bw.BaseStream.Seek(1, SeekOrigin.Current);
            bw.Write(this._rbMode);
            bw.Write(this.RbKeta);
            bw.Write(this._rbEvenOddType);
            bw.Write(this.RbStartNo);
            bw.Write(this.RbEndNo);
            bw.BaseStream.Seek(12, SeekOrigin.Current);
        }

        internal void Read(BinaryReader br)
        {
            br.BaseStream.Seek(1, SeekOrigin.Current);
            this._rbMode = br.ReadSByte();
            this.RbKeta = br.ReadSByte();
            this._rbEvenOddType = br.ReadSByte();
            this.RbStartNo = br.ReadUInt16();
            this.RbEndNo = br.ReadUInt16();
            br.BaseStream.Seek(12, SeekOrigin.Current);
        }

        /// <summary>
        /// The switch tests the validated numbering.Format, not the raw RbMode, so if a stored
        /// alphabetic mode is not allowed and the default is not alphabetic, the stored letter
        /// codes are kept as plain numbers. Digits is copied without validation.
        /// </summary>
        internal void ToNumbering(Numbering numbering, IConfigSubItems configSubItems)
        {
            numbering.Format = configSubItems.NumberingFormatItems.Contains(this.RbMode) ? this.RbMode : configSubItems.NumberingFormatItems.Default;
            numbering.Digits = this.RbKeta;
            numbering.Output = configSubItems.NumberingOutputItems.Contains(this.RbEvenOddType) ? this.RbEvenOddType : configSubItems.NumberingOutputItems.Default;

            switch (numbering.Format)
            {
                case NumberingFormat.AlphaUpper:
                    // Subtracting from a ushort gives an int, so a stored value below the offset
                    // yields a negative Start; e.g. 0xFF23 gives 2.
                    numbering.Start = this.RbStartNo - FullWidthLattinCapitalLetterA;
                    numbering.End = this.RbEndNo - FullWidthLattinCapitalLetterA;
                    break;
                case NumberingFormat.AlphaLower:
                    numbering.Start = this.RbStartNo - FullWidthLattinSmallLetterA;
                    numbering.End = this.RbEndNo - FullWidthLattinSmallLetterA;
                    break;
                default:
                    numbering.Start = this.RbStartNo;
                    numbering.End = this.RbEndNo;
                    break;
            }
        }

    }
}
