/*
 * Printer states, converted to and from text through their descriptions; Undef comes first and is
 * the zero default, covering unchecked or unsupported status.
 */
using System.ComponentModel;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// Display text comes from descriptions via EnumDescriptionConverter.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrinterStatusType
    {
        /// <summary>ステータス未確認又は未サポート</summary>
        Undef,

        /// <summary>オフライン</summary>
        OffLine,

        /// <summary>ビジー中</summary>
        Busy,

        /// <summary>印字エラー</summary>
        PrintError,

        /// <summary>印字中</summary>
        Printing,

        /// <summary>メモリエラー</summary>
        MemoryError,

        /// <summary>印字可能</summary>
        Ready
    }
}
