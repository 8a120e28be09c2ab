/*
 * Holds one numbering entry of the parameter record and converts it to and from the document's
 * Numbering and an 8-byte file record. The record holds the mode byte, the digits byte, start and
 * end as 16-bit values in network byte order, the even/odd output byte and one padding byte; Read
 * consumes the same 8 bytes in the same order. Alphabetic formats keep their start and end shifted
 * by a base code: FromNumbering adds it and ToNumbering removes it.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// 連番情報
    /// </summary>
    internal class Seq
    {
        #region フィールド定義

        /// <summary>
        /// 連番種
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private sbyte _mode;

        /// <summary>
        /// 偶奇出力タイプ
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        private sbyte _evenOddType;

        #endregion

        #region 定数定義

        /// <summary>
        /// 全角の英字（大文字始まり）の文字コード値
        /// </summary>
        private const ushort FullWidthLattinCapitalLetterA = 0x2341;

        /// <summary>
        /// 全角の英字（小文字始まり）の文字コード値
        /// </summary>
        private const ushort FullWidthLattinSmallLetterA = 0x2361;

        #endregion

        #region プロパティ

        /// <summary>
        /// 連番種
        /// </summary>
        public NumberingFormat Mode
        {
            get => (NumberingFormat)_mode;
            set => _mode = (sbyte)value;
        }

        /// <summary>
        /// 桁数
        /// </summary>
        public sbyte Keta { get; set; }

        /// <summary>
        /// 連番開始位置
        /// </summary>
        public ushort Start { get; set; }

        /// <summary>
        /// 連番終了位置
        /// </summary>
        public ushort End { get; set; }

        /// <summary>
        /// 偶奇出力タイプ
        /// </summary>
        public NumberingOutput EvenOddType
        {
            get => (NumberingOutput)_evenOddType;
            set => _evenOddType = (sbyte)value;
        }

        #endregion

        #region メソッド定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Seq()
        {
            // Decimal mode is the starting state, so a slot that is never filled is written as a
            // decimal numbering with zero digits and a zero range.
            Mode = NumberingFormat.Decimal;
        }

        /// <summary>
        /// 連番情報オブジェクトに各連番値を設定する。
        /// </summary>
        /// <param name="numbering">連番情報オブジェクト</param>
        internal void FromNumbering(Numbering numbering)
        {
            // 連番種
            this.Mode = numbering.Format;

            // 桁数
            this.Keta = (sbyte)numbering.Digits;

            // 連番開始位置、連番終了位置
            switch (numbering.Format)
            {
                case NumberingFormat.AlphaUpper:
                    // Alphabetic bounds are stored offset by a base code, so an upper-case start
                    // of 2 becomes 0x2341 + 2 = 0x2343; lower case uses 0x2361 the same way. The
                    // sum is cast to ushort.
                    this.Start = (ushort)(numbering.Start + FullWidthLattinCapitalLetterA);
                    this.End = (ushort)(numbering.End + FullWidthLattinCapitalLetterA);
                    break;
                case NumberingFormat.AlphaLower:
                    this.Start = (ushort)(numbering.Start + FullWidthLattinSmallLetterA);
                    this.End = (ushort)(numbering.End + FullWidthLattinSmallLetterA);
                    break;
                default:
                    // Other formats copy the bounds unchanged, cut to 16 bits by the cast.
                    this.Start = (ushort)numbering.Start;
                    this.End = (ushort)numbering.End;
                    break;
            }

            // 偶奇出力
            this.EvenOddType = numbering.Output;
        }

        /// <summary>
        /// ファイルに書き込む。
        /// 連番設定 8 byte
        /// </summary>
        /// <param name="bw">バイナリライタ</param>
        internal void Write(System.IO.BinaryWriter bw)
        {
            // 連番種
            bw.Write(this._mode);

            // 桁数
            bw.Write(this.Keta);

            // 連番開始位置
            bw.Write(IPAddress.NetworkToHostOrder((short)this.Start));

            // 連番終了位置
            bw.Write(IPAddress.NetworkToHostOrder((short)this.End));

            // 偶奇出力
            bw.Write(this._evenOddType);

            // 余白
            bw.Seek(1, System.IO.SeekOrigin.Current);
        }

        /// <summary>
        /// ファイルから読み出す。
        /// </summary>
        /// <param name="br">バイナリリーダ</param>
        internal void Read(System.IO.BinaryReader br)
        {
            // 連番種
            this._mode = br.ReadSByte();

            // 桁数
            this.Keta = br.ReadSByte();

            // 連番開始位置
            this.Start = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 連番終了位置
            this.End = (ushort)IPAddress.NetworkToHostOrder(br.ReadInt16());

            // 偶奇出力
            this._evenOddType = br.ReadSByte();

            // 余白
            br.BaseStream.Seek(1, System.IO.SeekOrigin.Current);
        }

        /// <summary>
        /// 連番情報オブジェクトに連番値を設定する。
        /// </summary>
        /// <param name="numbering">連番情報オブジェクト</param>
        internal void ToNumbering(Numbering numbering)
        {
            // 連番種
            numbering.Format = this.Mode;

            // 偶奇出力
            numbering.Output = this.EvenOddType;

            switch (numbering.Format)
            {
                // 連番開始位置、連番終了位置
                case NumberingFormat.AlphaUpper:
                    // The same base is subtracted, so 0x2343 returns to 2. The subtraction is done
                    // in int, so a stored value below the base gives a negative number instead of
                    // wrapping around.
                    numbering.Start = this.Start - FullWidthLattinCapitalLetterA;
                    numbering.End = this.End - FullWidthLattinCapitalLetterA;
                    break;
                case NumberingFormat.AlphaLower:
                    numbering.Start = this.Start - FullWidthLattinSmallLetterA;
                    numbering.End = this.End - FullWidthLattinSmallLetterA;
                    break;
                default:
                    // Non-alphabetic bounds pass through unchanged, so FromNumbering followed by
                    // ToNumbering returns the original start and end whenever they fit in 16 bits.
                    numbering.Start = this.Start;
                    numbering.End = this.End;
                    break;
            }
            // 桁数
            numbering.Digits = this.Keta;
        }

        #endregion
    }
}
