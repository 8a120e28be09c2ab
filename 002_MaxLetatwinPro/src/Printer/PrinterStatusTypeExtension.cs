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
            // Ready is shown with the OffLine name, so the two states look the same to the user.
            if (PrinterStatusType.Ready == type)
            {
                type = PrinterStatusType.OffLine;
            }

            return EnumExtension.GetDisplayName(type);
        }
    }
}
