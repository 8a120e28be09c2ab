/*
 * Holds three small data helpers. SelectionInfo records a grid selection as row and column bounds
 * plus a current cell, using -1 in a pair of bounds to mark whole rows or whole columns.
 * SettingValidation keeps three flag sets that say which groups of settings to refresh. It fills
 * them either for the settings screen or for opening a CSV file, and callers query them through
 * HasBitFlag. AppCache builds region- and printer-specific tables on first access and keeps them
 * for its lifetime. Its region and printer are fixed at construction, so a different printer needs
 * a new AppCache.
 */
using System;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// A rectangular selection of rows MinRowIndex..MaxRowIndex by columns
    /// MinColumnIndex..MaxColumnIndex, with RowIndex and ColIndex for the current cell; -1 in the
    /// column bounds marks whole rows and -1 in the row bounds marks whole columns.
    /// </summary>
    public class SelectionInfo
    {
        public int MinRowIndex;
        public int MaxRowIndex;
        public int MinColumnIndex;
        public int MaxColumnIndex;
        public int RowIndex;
        public int ColIndex;

        /// <summary>
        /// Leaves every field at 0, not -1, so new SelectionInfo() reports no row, column or
        /// select-all state; C# picks this overload over the one whose parameters all have
        /// defaults.
        /// </summary>
        public SelectionInfo()
        { }

        /// <summary>
        /// Every argument defaults to -1, so passing only the row bounds, e.g. (2, 5), leaves both
        /// column bounds at -1 and makes IsSelectedRow true while IsSelectColumn stays false.
        /// </summary>
        public SelectionInfo(int minRowIndex = -1, int maxRowIndex = -1, int minColumnIndex = -1, int maxColumnIndex = -1, int rowIndex = -1, int colIndex = -1)
        {
            this.MinRowIndex = minRowIndex;
            this.MaxRowIndex = maxRowIndex;
            this.MinColumnIndex = minColumnIndex;
            this.MaxColumnIndex = maxColumnIndex;
            this.RowIndex = rowIndex;
            this.ColIndex = colIndex;
        }

        /// <summary>
        /// Copies all six fields from info; a null info throws NullReferenceException when its
        /// members are read.
        /// </summary>
        public SelectionInfo(SelectionInfo info)
            : this(info.MinRowIndex, info.MaxRowIndex, info.MinColumnIndex, info.MaxColumnIndex, info.RowIndex, info.ColIndex)
        { }

        /// <summary>
        /// 選択中の行の列インデックスが-1
        /// </summary>
        public bool IsSelectedRow => this.MinColumnIndex == -1 || this.MaxColumnIndex == -1;

        /// <summary>
        /// 選択中の列の行インデックスが-1
        /// </summary>
        public bool IsSelectColumn => this.MinRowIndex == -1 || this.MaxRowIndex == -1;

        /// <summary>
        /// 選択中の列と行がともに-1
        /// </summary>
        public bool IsSelectAll => this.IsSelectedRow && this.IsSelectColumn;
    }

    /// <summary>
    /// Each enum below is a flag set naming setting groups to refresh; each CsvOpen member is an
    /// alias for a subset of All, e.g. Product.CsvOpen equals BlockCount (0x02).
    /// </summary>
    public class SettingValidation
    {
        [Flags]
        public enum Product
        {
            Supply = 0x01,
            BlockCount = 0x02,
            LimitPrinter = 0x04,

            /// <summary>
            /// Shares the value 0x02 with BlockCount, so either name may appear when the value is
            /// formatted as text.
            /// </summary>
            CsvOpen = BlockCount,
            None = 0,
            All = (Supply | BlockCount | LimitPrinter),
        }

        [Flags]
        public enum PrintFormat
        {
            SwitchTableMode = 0x01,

            CsvOpen = SwitchTableMode,
            None = 0,
            All = SwitchTableMode,
        }

        [Flags]
        public enum Supply
        {
            TableMode = 0x01,
            PitchCut = 0x02,
            BlockCount = 0x04,
            DuplexPrinting = 0x08,

            CsvOpen = BlockCount,
            None = 0,
            All = (TableMode | PitchCut | BlockCount | DuplexPrinting),
        }

        public Product FlagProduct { get; private set; }
        public Supply FlagSupply { get; private set; }
        public PrintFormat FlagPrintFormat { get; private set; }

        public SettingValidation()
        {
            this.InitFlag();
        }

        /// <summary>
        /// 各フラグをNoneに初期化
        /// </summary>
        public void InitFlag()
        {
            this.FlagProduct = Product.None;
            this.FlagSupply = Supply.None;
            this.FlagPrintFormat = PrintFormat.None;
        }

        /// <summary>
        /// Settingsを開いた時の更新対象オブジェクトセット
        /// </summary>
        public void SetFlagSettings()
        {
            this.FlagProduct = Product.All;
            this.FlagSupply = Supply.All;
            // SwitchTableMode has the same value as PrintFormat.All, so every print-format flag is
            // set here as well.
            this.FlagPrintFormat = PrintFormat.SwitchTableMode;
        }

        /// <summary>
        /// CSVファイルを開いた時の更新対象オブジェクトセット
        /// </summary>
        public void SetFlagCsvOpen()
        {
            this.FlagProduct = Product.CsvOpen;
            this.FlagSupply = Supply.CsvOpen;
            this.FlagPrintFormat = PrintFormat.CsvOpen;
        }

        /// <summary>
        /// True only when every bit of the argument is set, so Product.All needs all three bits,
        /// and None always returns true because any value ANDed with 0 is 0; e.g. after
        /// SetFlagCsvOpen FlagProduct is 0x02, and HasBitFlag(Product.Supply) computes 0x02 &amp;
        /// 0x01 = 0 and returns false.
        /// </summary>
        public bool HasBitFlag(Product bit)
        {
            return ((this.FlagProduct & bit) == bit);
        }

        /// <summary>
        /// Same all-bits test as the Product overload; the compiler chooses among the three
        /// overloads from the enum type of the argument.
        /// </summary>
        public bool HasBitFlag(Supply bit)
        {
            return ((this.FlagSupply & bit) == bit);
        }

        public bool HasBitFlag(PrintFormat bit)
        {
            return ((this.FlagPrintFormat & bit) == bit);
        }
    }

    /// <summary>
    /// Each property creates its object on the first get and returns that same instance afterward.
    /// </summary>
    public class AppCache
    {
        private PrinterRegion m_Region;
        private PrinterModel m_Printer;
        private UserDefaults m_UserDefaults;
        private IMediaTable m_MediaTable;
        private IConfigTable m_ConfigTable;
        private SupplyTable m_SupplyTable;
        private TextHelper m_TextHelper;

        public AppCache(PrinterRegion region, PrinterModel printer)
        {
            this.m_Region = region;
            this.m_Printer = printer;
        }

        public UserDefaults UserDefaults
        {
            get
            {
                // Prefers defaults loaded from file and falls back to a fresh UserDefaults when
                // LoadFromFile returns null.
                if (this.m_UserDefaults == null)
                {
                    this.m_UserDefaults = UserDefaults.LoadFromFile(this.m_Printer);
                    if (this.m_UserDefaults == null)
                    {
                        this.m_UserDefaults = new UserDefaults(this.m_Printer);
                    }
                }
                return this.m_UserDefaults;
            }
        }

        public IMediaTable MediaTable
        {
            get
            {
                if (this.m_MediaTable == null)
                {
                    // The factories receive the region and printer fixed at construction; a null
                    // result is not cached, so the factory would be called again on the next get.
                    this.m_MediaTable = MediaTableFactory.GetMediaTable(this.m_Region, this.m_Printer);
                }
                return this.m_MediaTable;
            }
        }

        public IConfigTable ConfigTable
        {
            get
            {
                if (this.m_ConfigTable == null)
                {
                    this.m_ConfigTable = ConfigItemsFactory.GetConfigTable(this.m_Region, this.m_Printer);
                }
                return this.m_ConfigTable;
            }
        }

        public SupplyTable SupplyTable
        {
            get
            {
                if (this.m_SupplyTable == null)
                {
                    this.m_SupplyTable = SupplyTableFactory.GetSupplyTable(this.m_Region, this.m_Printer);
                }
                return this.m_SupplyTable;
            }
        }

        public TextHelper TextHelper
        {
            get
            {
                if (this.m_TextHelper == null)
                {
                    this.m_TextHelper = new TextHelper(this.m_Region, this.m_Printer);
                }
                return this.m_TextHelper;
            }
        }

        /// <summary>
        /// Returns true without writing anything when the UserDefaults getter was never read,
        /// because only that getter creates the instance; otherwise it returns the result of
        /// UserDefaults.SaveToFile.
        /// </summary>
        public bool SaveToFile()
        {
            return (this.m_UserDefaults == null) || UserDefaults.SaveToFile(this.m_Printer, this.m_UserDefaults);
        }
    }
}
