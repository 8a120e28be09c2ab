using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// <see cref="PrinterStatusType"/> 拡張クラスです。
    /// </summary>
    public static class PrinterStatusTypeExtension
    {
        /// <summary>
        /// <see cref="PrinterStatusType"/> が表す名前を取得します。
        /// </summary>
        public static string GetName(this PrinterStatusType type)
        {
            // A status never read (Undef) has no name of its own and is shown as OffLine.
            if (PrinterStatusType.Undef == type)
            {
                type = PrinterStatusType.OffLine;
            }

            return EnumExtension.GetDisplayName(type);
        }
    }
}
