/*
 * Extension that tells whether a numbering format produces letters rather than digits. The octal,
 * decimal and hex values give false and the two letter formats give true. Any other value throws
 * NotSupportedException.
 */
using Max.LetatwinPro.Common;
using System;

namespace Max.LetatwinPro.Data
{
    public static class NumberingFormatExtension
    {
        /// <summary>
        /// 連番書式が英字(0～9以外)かを判定する。
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static bool IsAlphabet(this NumberingFormat format)
        {
            switch(format)
            {
                case NumberingFormat.Octal:
                case NumberingFormat.Decimal:
                case NumberingFormat.Hex:
                    return false;
                case NumberingFormat.AlphaUpper:
                case NumberingFormat.AlphaLower:
                    return true;
                default:
                    throw new NotSupportedException($"NumberingFormat={format}");
            }
        }
    }
}
