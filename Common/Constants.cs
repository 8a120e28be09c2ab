using Max.LetatwinPro.Data;
using System;
using System.Diagnostics;

namespace Max.LetatwinPro.Common {
    /// <summary>
    /// アプリケーションの定数を提供します。
    /// </summary>
    public static class Constants {

        /// <summary>
        /// Maximum number of documents that can be opened at one time.
        /// </summary>
        public const uint MaxDocuments = 10;

        /// <summary>
        /// Maximum number of undo and redo
        /// </summary>
        public const uint MaxUndoCount = 16;

        /// <summary>
        /// Number of lines limit to use for software with LM-Link numbering seal startup notation.
        /// LM-Link搭載のソフトでは4に対し、LetatwinProは上から３行を使用する。
        /// </summary>
        public const uint MaxLines = 4;

        /// <summary>
        /// テーブルモード時の１テーブルあたりの行数。
        /// 4行表示の場合でも表示欄は2,3行に表示する。
        /// </summary>
        public const uint MaxLinesInTableMode = 3;

        /// <summary>
        /// Repeat Column index
        /// </summary>
        public const uint RepeatColumnIndex = 4;

        /// <summary>
        /// Length Column index
        /// </summary>
        public const uint LengthColumnIndex = 5;

        /// <summary>
        /// Number of numbering codes that can be inserted in a row.
        /// </summary>
        public const uint MaxNumberingCount = 3;

        /// <summary>
        /// Number of lines that can be subject to line joined processing
        /// </summary>
        public const uint MaxMergeBlock = 128;

        /// <summary>
        /// Maximum number of files that can be saved in the USB memory
        /// </summary>
        public const uint MaxUsbMemoryFileCount = 100;

        /// <summary>
        /// Comment size of all save file 
        /// </summary>
        public const uint MaxFileComment = 100;

        /// <summary>
        /// These LMP and LMF name limits count characters; the two file formats allow different
        /// lengths.
        /// </summary>
        public const uint MaxSaveFileName_LMP = 50;
        public const uint MaxSendFolderName_LMP = 50;
        public const uint MaxSendFileName_LMP = 50;

        public const uint MaxSaveFileName_LMF = 8;
        public const uint MaxSendFileName_LMF = 10;

        /// <summary>
        /// Maximum nesting depth
        /// </summary>
        public const int MaxDepth = int.MaxValue - 4;

        /// <summary>
        /// Message of ArgumentNullException 
        /// </summary>
        public const string ArgumentNullExceptionMessage = "Parameter cannot be null.";

        /// <summary>
        /// The namespace of the XML element.
        /// </summary>
        public static readonly string XmlNamespace = "https://www.vendor.example/";

        /// <summary>
        /// Application file information.
        /// </summary>
        public static readonly FileVersionInfo AppFileInfo = FileVersionInfo.GetVersionInfo(    System.Windows.Forms.Application.ExecutablePath);

        /// <summary>
        /// Data seal size range.
        /// </summary>
        public static readonly ParamRange<int> RegionDataRange = new ParamRange<int>(2, 20);

        /// <summary>
        /// The range of Send command document number
        /// </summary>
        public static readonly ParamRange<int> SendDocNumberRange = new ParamRange<int>(1, 50, 1);

        //----------------------------------------------------------------------
        // Length unit and precision
        //----------------------------------------------------------------------
        private static readonly decimal LengthValue_Millimeter = 1;
        /// <summary>
        /// Used to show printed totals in metres rather than millimetres.
        /// </summary>
        private static readonly decimal LengthValue_Meter = 1000;

        /// <summary>
        /// Displayed on the media label.
        /// </summary>
        public static readonly decimal MediaLengthUnit = LengthValue_Millimeter;

        /// <summary>
        /// 処理ロジックのパラメータとしての長さを値に用いる単位系を表します。
        /// </summary>
        public static readonly decimal ParamLengthUnit = LengthValue_Millimeter;

        /// <summary>
        /// 印字枚数表示に用いる単位系を表します。
        /// </summary>
        public static readonly decimal PrintTotalLengthUnit = LengthValue_Meter;

        /// <summary>
        /// ローカル(PC内部)単位の小数部分の桁数を表します。
        /// 切捨てて扱う。
        /// </summary>
        public static readonly uint DecimalPlaces_Local = 2;

        /// <summary>
        /// mm単位の小数部分の桁数を表します。
        /// 四捨五入して扱う。
        /// </summary>
        public static readonly uint DecimalPlaces_Mm = 1;

        /// <summary>
        /// inch単位の小数部分の桁数を表します。
        /// 四捨五入して扱う。
        /// </summary>
        public static readonly uint DecimalPlaces_Inch = 2;

        /// <summary>
        /// プリンタおよびメディアが対応しているDpi
        /// </summary>
        public static readonly uint HardwareDpi = 300;

        //----------------------------------------------------------------------
        // Printer
        //----------------------------------------------------------------------
        /// <summary>
        /// Print copies range
        /// </summary>
        public static readonly ParamRange<int> CopiesRange = new ParamRange<int>(1, 30, 1);

        /// <summary>
        /// The range of the total length of the overall length.
        /// </summary>
        public static readonly ParamRange<decimal> OverallLengthRange =
            new ParamRange<decimal>(-30.0m, 30.0m, 0);

        /// <summary>
        /// TCP printer name
        /// </summary>
        public static readonly string DefPrinterName_TCP = "LM-3000PRO_LAN";

        /// <summary>
        /// USB printer name
        /// </summary>
        public static readonly string DefPrinterName_USB= "LM-3000PRO_USB";

        /// <summary>
        /// Maximum printer name length
        /// </summary>
        public static readonly uint MaxPrinterNameLength = 15;

        /// <summary>
        /// Maximum number of stored target printers
        /// </summary>
        public static readonly uint MaxPrinterCount_TCP = 10;
        
        /// <summary>
        /// (TCP) 制御レスポンスのタイムアウト時間 (単位：秒)
        /// </summary>
        public static readonly ParamRange<int> TimeoutRange_TCP = new ParamRange<int>(5, 60, 10);

        /// <summary>
        /// (USB) 制御レスポンスのタイムアウト時間 (単位：秒)
        /// </summary>
        public static readonly ParamRange<int> TimeoutRange_USB = new ParamRange<int>(1, 300, 10);

        /// <summary>
        /// 印字中の定期ステータス取得間隔
        /// ミリ秒
        /// </summary>
        public static readonly uint PrinterStatusInterval = 1000;

        /// <summary>
        /// TCP port used for the LAN printer connection.
        /// </summary>
        public static readonly uint PortNumber_TCP = 9100;

        /// <summary>
        /// 監視に書き込むファイルの上限数
        /// </summary>
        public static readonly uint MaxMonitorFiles = 200;

        /// <summary>
        /// スプラッシュ画面の表示時間[mS]
        /// </summary>
        public static readonly uint SplashDisplayTime = 3000;
    }
}
