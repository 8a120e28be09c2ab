using System;
using System.IO;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// 各ファイルの保存パスを算出するクラス
    /// </summary>
    public static class FilePathHelper
    {
        #region フィールド部

        /// <summary>
        /// メーカーフォルダ名
        /// </summary>
        private const string _max = "PRINTMAKER";

        /// <summary>
        /// レタツインPCエディタプロフォルダ
        /// </summary>
        private const string _letatwin = "LETATWIN PC EDITOR PRO";

        /// <summary>
        /// プリンター設定のdatファイル名
        /// </summary>
        private const string _dat = "md.dat";

        /// <summary>
        /// ユーザー設定のファイル名
        /// </summary>
        private const string _userSettings = "UserSettings.xml";

        /// <summary>
        /// 初期設定のファイル名
        /// </summary>
        private const string _configSettings = "LPE_InitSettings.xml";

        /// <summary>
        /// ログファイルの名称
        /// </summary>
        private const string _monitorLogging = "{0:yyyyMMddHHmm}_{1}_{2}_MONI.log";

        /// <summary>
        /// 消耗品フォルダ名
        /// </summary>
        private const string _supply = "Supply";

        /// <summary>
        /// 取扱説明書のファイル名
        /// </summary>
        private const string _manual = "LM-3000PRO_Manual.pdf";

        /// <summary>
        /// オープンソースライセンスのファイル名
        /// </summary>
        private const string _license = "license.html";

        /// <summary>
        /// Cドライブのパスのキャッシュ
        /// </summary>
        private static string _cdrive = null;

        #endregion

        #region プロパティ部

        /// <summary>
        /// Cドライブのパス
        /// </summary>
        private static string cDrivePath
        {
            get
            {
                // The root of the system folder is cached on first use, so later reads return the
                // same drive even if the environment changes.
                if (_cdrive == null)
                {
                    _cdrive = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
                }
                return _cdrive;
            }
        }

        /// <summary>
        /// 実行ファイルのパス
        /// </summary>
        /// <remarks>
        /// The application's base folder: the folder of LetatwinPro.exe, and also the folder the
        /// program was copied to when a test host (another executable) loads it.
        /// </remarks>
        private static readonly string appExecutePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// マイドキュメントのパス
        /// </summary>
        private static readonly string userDocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Roamingのパス
        /// </summary>
        private static readonly string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// プリンタ設定ファイルのパス
        /// </summary>
        public static string ModelSettingsPath => Path.Combine(appExecutePath, _dat);

        /// <summary>
        /// ユーザー設定ファイルのパス
        /// </summary>
        public static string UserSettingsPath => Path.Combine(appDataPath, _max, _letatwin, _userSettings);

        /// <summary>
        /// 消耗品リストのパス
        /// 実行フォルダからの相対パス
        /// </summary>
        public static string SupplyListPath => Path.Combine(appExecutePath, _supply);

        /// <summary>
        /// 消耗品情報のOUTPUTパス
        /// ユーザーフォルダからの相対パス
        /// </summary>
        public static string SupplyOutputPath => Path.Combine(userDocumentPath, _max, _supply);

        /// <summary>
        /// 消耗品のCSV名を返す
        /// </summary>
        /// <param name="region">仕向け</param>
        /// <param name="printerName">プリンター名</param>
        /// <returns>仕向けとプリンター名の組み合わせのファイル名</returns>
        public static string GetSupplyCsvFile(PrinterRegion region, string printerName)
        {
            // The region enum name is part of the file name, e.g. printer "P1" with JP gives
            // "P1_JP.csv".
            return $"{printerName}_{region}.csv";
        }

        /// <summary>
        /// 消耗品のXML名を返す
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <returns>プリンター名のファイル名</returns>
        public static string GetSupplyXmlFile(string printerName)
        {
            return $"{printerName}.xml";
        }

        /// <summary>
        /// プリンターの初期設定を保存するパス
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <returns></returns>
        public static string GetDefaultSettingsPath(string printerName)
        {
            return Path.Combine(userDocumentPath, _max, printerName, _configSettings);
        }

        /// <summary>
        /// ログの保存先のパスを返す
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <returns></returns>
        public static string GetMonitoringDataPath(string printerName)
        {
            // Logs are stored under the system drive root rather than a user folder, so all users
            // share the same log folder.
            return Path.Combine(cDrivePath, _max,  _letatwin, printerName);
        }

        /// <summary>
        /// ログファイルの名称を返す
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="printerName">プリンター名</param>
        /// <param name="serialNumber">プリンターのシリアル番号</param>
        /// <returns></returns>
        public static string GetMonitoringDataFile(DateTime dateTime, string printerName, string serialNumber)
        {
            // The time goes down to the minute, so two logs for the same printer and serial in the
            // same minute get the same name.
            return string.Format(_monitorLogging, dateTime, printerName, serialNumber);
        }

        /// <summary>
        /// 取扱説明書のパスを返す
        /// </summary>
        /// <param name="language">言語</param>
        /// <returns>取扱説明書のパス</returns>
        public static string GetManualPath(Language language)
        {
            // The language's display name is used as the folder name; if that folder has no
            // manual, the copy next to the executable is used.
            string langFolder = language.GetDisplayName();
            string ret = Path.Combine(appExecutePath, langFolder, _manual);
            if (!File.Exists(ret))
            {
                // The fallback path is returned without checking that the file exists.
                ret = Path.Combine(appExecutePath, _manual);
            }
            return ret;
        }

        /// <summary>
        /// オープンソースライセンスのパスを返す
        /// </summary>
        /// <param name="language">言語</param>
        /// <returns>オープンソースライセンスのパス</returns>
        public static string GetLicensePath(Language language)
        {
            string langFolder = language.GetDisplayName();
            string ret = Path.Combine(appExecutePath, langFolder, _license);
            // Same fallback as GetManualPath: a language folder first, then the executable folder,
            // with no further existence check.
            if (!File.Exists(ret))
            {
                ret = Path.Combine(appExecutePath, _license);
            }
            return ret;
        }
        #endregion
    }
}
