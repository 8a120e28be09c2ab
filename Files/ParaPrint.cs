/*
 * Converts print settings between the in-memory PrintOption and a fixed-size binary record.
 * FromPrintOption fills the fields from a print parameter or the document, converting lengths with
 * LengthConverter, and Write emits them. Read loads the same record, and ToPrintOption copies the
 * values back, replacing any value outside the configured range or item list with its default.
 * Write and Read must keep the same field order and skips, because the record is read back by
 * position. The four enum-backed settings live in private sbyte fields, so each is stored as a
 * single byte.
 */
namespace Max.LetatwinPro.Files
{
    using System;
    using System.IO;
    using Max.LetatwinPro.Common;
    using Max.LetatwinPro.Data;
    using Max.LetatwinPro.Printer;

    internal class ParaPrint
    {
        /// <summary>
        /// Backing byte for PrintSpeed; the enum is cast to sbyte, so only values within -128..127
        /// survive a round trip unchanged.
        /// </summary>
        private sbyte _printSpeed;

        private sbyte _endFeed;

        private sbyte _topFeed;

        private sbyte _copyMargin;

        #region データ項目

        #region サムネイルシート用

        /// <summary>
        /// 印刷設定モード
        /// </summary>
        /// <remarks>
        /// 用紙設定は常に適用。
        /// ~00h：MacOS用プリンタドライバで印刷した場合
        /// 01h：Windows用プリンタドライバで印刷した場合
        /// </remarks>
        internal sbyte PrnSetMode { get; set; } = 0;

        /// <summary>
        /// ピッチカット位置
        /// </summary>
        /// <remarks>
        /// 印刷範囲における下端からの位置。
        /// 0.1mm単位(10～100)
        /// </remarks>
        internal short CutPos { get; set; } = 0;

        /// <summary>
        /// 印刷位置（印刷ヘッド方向）
        /// </summary>
        /// <remarks>
        /// 印刷範囲における上端からの位置（下方向が＋）。
        /// 0.1mm単位（-20～20）
        /// </remarks>
        internal short PrintHeadPos { get; set; } = 0;

        /// <summary>
        /// 印刷位置（送り方向）
        /// </summary>
        /// <remarks>
        /// 印刷範囲における左端からの位置（右方向が＋）。
        /// 0.1mm単位（-20～20）
        /// </remarks>
        internal short PrintFeedPos { get; set; } = 0;

        /// <summary>
        /// 印刷品質
        /// </summary>
        /// <remarks>
        /// SDP対応機種は使用しない。
        /// 0.1mm単位（00：高画質・01～03：濃色低速）
        /// </remarks>
        internal sbyte PrintDensity { get; set; } = 0;

        /// <summary>
        /// 印刷速度
        /// </summary>
        /// <remarks>
        /// SDP対応機能は使用しない。
        /// </remarks>
        internal PrintSpeed PrintSpeed
        {
            get => (PrintSpeed)this._printSpeed;
            set => this._printSpeed = (sbyte)value;
        }

        /// <summary>
        /// 終了送り量
        /// </summary>
        /// <remarks>
        /// SDP対応機種は使用しない。
        /// </remarks>
        internal PrintTearOff EndFeed
        {
            get => (PrintTearOff)this._endFeed;
            set => this._endFeed = (sbyte)value;
        }

        /// <summary>
        /// 先頭送り量
        /// </summary>
        /// <remarks>
        /// SDP対応機種は使用しない。
        /// </remarks>
        internal PrintFirstFeed TopFeed
        {
            get => (PrintFirstFeed)this._topFeed;
            set => this._topFeed = (sbyte)value;
        }

        /// <summary>
        /// 複数部印刷時の余白
        /// </summary>
        /// <remarks>
        /// SDP対応機種は使用しない。
        /// </remarks>
        internal PrintCopiesMargin CopyMargin
        {
            get => (PrintCopiesMargin)this._copyMargin;
            set => this._copyMargin = (sbyte)value;
        }

        /// <summary>
        /// 印刷部数
        /// </summary>
        internal sbyte Copy { get; set; } = 0;

        #endregion

        #region ベースマージンシート用

        /// <summary>
        /// 印刷位置補正値
        /// </summary>
        internal short Hosei { get; set; } = 0;

        #endregion

        #endregion

        /// <summary>
        /// Takes PrintOption from param when param and its PrintOption are non-null, and from
        /// document otherwise; without param, PrnSetMode is 0, Copy is 1 and Hosei is 0. Lengths
        /// pass through LengthConverter.LocalToLmp and are then cast to short.
        /// </summary>
        internal void FromPrintOption(Document document, LmpPrintParam param)
        {
            PrintOption src = param?.PrintOption ?? document.PrintOption;

            this.PrnSetMode = (param?.UsePcParam ?? false) ? (sbyte)1 : (sbyte)0;
            this.CutPos = (short)LengthConverter.LocalToLmp(src.CutPosition);
            this.PrintHeadPos = (short)LengthConverter.LocalToLmp(src.OffsetY);
            this.PrintFeedPos = (short)LengthConverter.LocalToLmp(src.OffsetX);
            this.PrintDensity = (sbyte)src.Density;
            this.PrintSpeed = src.PrintSpeed;
            this.EndFeed = src.PrintTearOff;
            this.TopFeed = src.PrintFirstFeed;
            this.CopyMargin = src.PrintCopiesMargin;
            this.Copy = (sbyte)(param?.Copies ?? 1);
            this.Hosei = (short)LengthConverter.LocalToLmp(param?.OverallLengthCorrection ?? 0);
        }

        internal void Write(BinaryWriter bw)
        {
            // Record layout: one skipped byte, then 15 bytes of fields in this order (sbyte fields
            // one byte each, short fields two bytes, little-endian), then 32 skipped bytes, 48
            // bytes in all; the skipped bytes are not written here, and Read must mirror this
            // order exactly.
            bw.BaseStream.Seek(1, SeekOrigin.Current);
            bw.Write(this.PrnSetMode);
            bw.Write(this.CutPos);
            bw.Write(this.PrintHeadPos);
            bw.Write(this.PrintFeedPos);
            bw.Write(this.PrintDensity);
            // Writes the raw backing bytes so each enum takes one byte rather than the size of its
            // underlying type.
            bw.Write(this._printSpeed);
            bw.Write(this._endFeed);
            bw.Write(this._topFeed);
            bw.Write(this._copyMargin);
            bw.Write(this.Copy);
            bw.Write(this.Hosei);
            bw.BaseStream.Seek(32, SeekOrigin.Current);
        }

        internal void Read(BinaryReader br)
        {
            // Mirrors Write's order and skips; a stream that ends before a field throws
            // EndOfStreamException.
            br.BaseStream.Seek(1, SeekOrigin.Current);
            this.PrnSetMode = br.ReadSByte();
            this.CutPos = br.ReadInt16();
            this.PrintHeadPos = br.ReadInt16();
            this.PrintFeedPos = br.ReadInt16();
            this.PrintDensity = br.ReadSByte();
            this._printSpeed = br.ReadSByte();
            this._endFeed = br.ReadSByte();
            this._topFeed = br.ReadSByte();
            this._copyMargin = br.ReadSByte();
            this.Copy = br.ReadSByte();
            this.Hosei = br.ReadInt16();
            br.BaseStream.Seek(32, SeekOrigin.Current);
        }

        /// <summary>
        /// Restores only the layout and print fields; PrnSetMode, Copy and Hosei are not copied to
        /// printOption. Each value is kept when the matching range or item list contains it, and is
        /// otherwise replaced by that list's Default.
        /// </summary>
        internal void ToPrintOption(PrintOption printOption, IConfigSubItems configSubItems)
        {
            decimal value;

            value = LengthConverter.LmpToLocal(this.CutPos);
            printOption.CutPosition = configSubItems.CutPositionRange.Contains(value) ? value : configSubItems.CutPositionRange.Default;

            value = LengthConverter.LmpToLocal(this.PrintFeedPos);
            printOption.OffsetX = configSubItems.OffsetXRange.Contains(value) ? value : configSubItems.OffsetXRange.Default;

            value = LengthConverter.LmpToLocal(this.PrintHeadPos);
            // The head-direction position is checked against the SDP-specific Y range, not a
            // general one.
            printOption.OffsetY = configSubItems.OffsetYRangeSDP.Contains(value) ? value : configSubItems.OffsetYRangeSDP.Default;

            // A negative stored byte turns into a very large uint through this cast, e.g. -1
            // becomes 4294967295, before the range check runs.
            printOption.Density = configSubItems.DensityRange.Contains((uint)this.PrintDensity) ? (uint)this.PrintDensity : configSubItems.DensityRange.Default;
            printOption.PrintSpeed = configSubItems.PrintSpeedItems.Contains(this.PrintSpeed) ? this.PrintSpeed : configSubItems.PrintSpeedItems.Default;
            printOption.PrintTearOff = configSubItems.PrintTearOffItems.Contains(this.EndFeed) ? this.EndFeed : configSubItems.PrintTearOffItems.Default;
            printOption.PrintFirstFeed = configSubItems.PrintFirstFeedItems.Contains(this.TopFeed) ? this.TopFeed : configSubItems.PrintFirstFeedItems.Default;
            printOption.PrintCopiesMargin = configSubItems.PrintCopiesMarginItems.Contains(this.CopyMargin) ? this.CopyMargin : configSubItems.PrintCopiesMarginItems.Default;
        }
    }
}
