/*
 * Enumerates the identifiers of the application's messages, each member tagged beside it with a
 * message code or a short description. No member sets a value, so each takes the next integer from
 * 0 in declaration order. Most member names carry a prefix for the operation or feature involved,
 * such as Product_, LmfConvert_, TableMode_, EndPlate_, Send_ or Print_, and several prefixes
 * recur in separate places in the list rather than being kept together.
 */
using System.ComponentModel;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// Conversions through the component model, for example to display text in a bound control, go
    /// through EnumDescriptionConverter instead of the default enum converter.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MessageId
    {
        /// <summary>
        /// Product_Label is 0; inserting a member above another renumbers it and every member after
        /// it, so an identifier added at the end leaves existing values unchanged.
        /// </summary>
        Product_Label,                  // MSG115_UNSUPPORTED_LABEL_MEDIA_001
        Product_OldPrinter,             // MSG115_UNSUPPORTED_PRINTER_001
        Product_OvalTube,               // MSG115_UNSUPPORTED_PRINTER_AND_LABEL_MEDIA_001
        /// <summary>
        /// By their codes, LmfOpen_NonPVC and LmfOpen_IdPlateSize are operation confirmations while
        /// LmfOpen_PrintLength is a layout length error.
        /// </summary>
        LmfOpen_NonPVC,                 // MXLC016_OPERATION_CONFIRM_001 非PVC製テープスリーブの読み込み
        LmfOpen_IdPlateSize,            // MXLC016_OPERATION_CONFIRM_002 ディスクマーカの読み込み
        LmfOpen_PrintLength,            // MSG35_LAYOUT_LENGTH_ERROR_153 印字長超過
        /// <summary>
        /// The LmfConvert_ members name one cause each although many note the same code, so the
        /// member, not the code, tells the causes apart.
        /// </summary>
        LmfConvert_PrintFont_Normal,    // MXLC014_TYPEFACE_NORMAL_CONFIRM_001
        LmfConvert_PrintFont_Lucid,     // MXLC015_TYPEFACE_NORMAL_CONFIRM_001
        LmfConvert_TableMode,           // MXLC001_TABULATION_MODE_CONFIRM_001
        LmfConvert_AutoCharSizeExtension,   // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_AutoCharSizeWidth,   // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_Select69,            // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_ZeroSlash,           // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_MediaResize,         // MSG115_UNSUPPORTED_LABEL_MEDIA_003
        /// <summary>
        /// Most of the media-kind members from LmfConvert_MaxSleeve to LmfConvert_BlockMarker note
        /// one code; LmfConvert_MaxNamePlate and LmfConvert_GenericNamePlate note the mixed-pitch
        /// code instead.
        /// </summary>
        LmfConvert_MaxSleeve,           // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_MaxGripTube,         // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_HeatShrinkTube,      // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_GenericTube,         // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_MarkerPlate,         // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_IdPlate,             // MXLC001_TABULATION_MODE_CONFIRM_002
        LmfConvert_MaxNamePlate,        // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_GenericNamePlate,    // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_BlockMarker,         // MXLC001_TABULATION_MODE_CONFIRM_002
        File_CountOver,                 // MXOS014_FILE_COUNT_OVER_001
        File_NameInvalid,               // MXOS090_FILE_NAME_INVALID_001
        BlockEdit_CharInvalid,          // ブロック編集での文字入力チェックでの文字種切替禁止文字不正エラー
        FileOpen_CountOver,             // 読み込んだドキュメント数が規定値を超えた項目です
        FileOpen_Corrupted,             // 読み込んだファイルが破損している項目です
        FileOpen_NotSupported,          // 読み込んだファイルをサポートしている成形品種バージョンでは編集できない項目です
        Supply_NotSupported,            // サポートしていないメディアが装着されている
        /// <summary>
        /// TableOff_Merge and TableMode_MergeArea note the same code, as do EndPlate_PasteText and
        /// TableMode_PasteText further down.
        /// </summary>
        TableOff_Merge,                 // MXNM020_MERGE_RELEASE_CONFIRM_001
        TableOff_EndPlate,              // MXNM025_ENDPLATE_WHEN_TM_CONFIRM_001
        /// <summary>
        /// The six TableOn_ members note one code and differ only by the block setting in their
        /// suffix, from Line4 to Numbering.
        /// </summary>
        TableOn_Line4,                  // MXNM021_TABULATION_LONETABLE_001
        TableOn_Repeat,                 // MXNM021_TABULATION_LONETABLE_001
        TableOn_Invert,                 // MXNM021_TABULATION_LONETABLE_001
        TableOn_Underline,              // MXNM021_TABULATION_LONETABLE_001
        TableOn_Rotation,               // MXNM021_TABULATION_LONETABLE_001
        TableOn_Numbering,              // MXNM021_TABULATION_LONETABLE_001
        /// <summary>
        /// Import_PitchRange shares this code with the two TableMode_Import members without taking
        /// their prefix.
        /// </summary>
        TableMode_ImportLine,           // MXNM010_CSV_ADJUST_BLOCKPITCH_001
        TableMode_ImportRepeat,         // MXNM010_CSV_ADJUST_BLOCKPITCH_001
        Import_PitchRange,              // MXNM010_CSV_ADJUST_BLOCKPITCH_001
        TableMode_MergeArea,            // MXNM020_MERGE_RELEASE_CONFIRM_001
        TableMode_MultiInput,           // MXNM012_MULTIINPUT_AFTER_ADD_BLOCK_001
        TableMode_PasteText,            // MXNM015_SAMEPITCH_PASTE_TEXT_001
        /// <summary>
        /// TableMode_PasteFormat and EndPlate_PasteFormat note different codes, unlike the two
        /// PasteText members.
        /// </summary>
        TableMode_PasteFormat,          // MXNM016_SAMEPITCH_PASTE_FORMAT_001
        EndPlate_Merge,                 // MXNM022_TABULATION_CELL_MERGING_002
        EndPlate_TextClear,             // MXNM024_ENDPLATE_TEXTCLEAR_001
        EndPlate_Copy,                  // 使用不可な除外貼付ボタンの説明メッセージ
        EndPlate_PasteText,             // MXNM015_SAMEPITCH_PASTE_TEXT_001
        EndPlate_PasteFormat,           // MXNM014_NOTSAMEPITCH_PASTE_FORMAT_001
        /// <summary>
        /// The FieldCheck members for preview, send and print are placed apart in the list rather
        /// than side by side.
        /// </summary>
        Preview_FieldCheck,             // カスタムコンポーネントのチェックエラー発生時のダイアログ
        Comment_NewLine,                // 文字入力コンポーネントでの改行入力禁止時の入力不可文字エラー
        Comment_CountOver,              // 文字入力コンポーネントへの入力可能文字数超過エラー
        Printer_Duplicate,              // MXTB029_SETTINGS_PRINTER_NAME_DUPLICATE_001
        Folder_NameInvalid,             // MXOS091_FOLDER_NAME_INVALID_001
        Folder_NameExists,              // MXOS093_FOLDER_NAME_EXISTS_001
        /// <summary>
        /// The three Send_Usb members note consecutive codes for a connection, storage or full-file
        /// case.
        /// </summary>
        Send_UsbConnected,              // MXOS060_USB_STORAGE_ERROR_001
        Send_UsbStorage,                // MXOS061_USB_STORAGE_ERROR_002
        Send_UsbFileFull,               // MXOS062_USB_STORAGE_ERROR_003
        Send_FieldCheck,                // 送信コンポーネントのチェックエラー発生時のダイアログ
        Settings_OutOfRange,            // 各設定値が範囲外の場合に表示されるバリデーションメッセージ
        Print_FieldCheck,               // 印刷コンポーネントのチェックエラー発生時のダイアログ
        Block_NotSelected,              // MXBK009_BLOCK_UNSELECTED_CONFIRM_001
        /// <summary>
        /// The LmfConvert_ prefix resumes here and again further down, so its members do not form
        /// one numeric range and a check by range would miss some.
        /// </summary>
        LmfConvert_BlockCount,          // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_PitchLength,         // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_Repeat,              // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_CharSize,            // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_Other,               // MXLC002_MIXED_PITCH_SETTING_WARNING
        AppLaunch_LoadError,            // sys_001007
        Product_MediaType,              // MSG35_UNSUPPORTED_MEDIA_009
        BlockEdit_CountOver,            // MSG35_INPUT_COUNT_OVER_050
        BlockEdit_Unused,               // ブロック編集のエラーにて未使用のもの("エラー分類回路図.xls" MXBK015、MXBK021～24、MXBK037～44)
        LmfConvert_Words,               // MXLC002_MIXED_PITCH_SETTING_WARNING
        LmfConvert_Numbering,           // MXLC002_MIXED_PITCH_SETTING_WARNING
        Product_HeatShrinkTube,         // MSG115_SELECT_HEATSHRINKTUBE_CONFIRM_001
        /// <summary>
        /// PrintParam_NotRegistered and PrintParam_RegistOver continue this prefix a few members
        /// below, after Config_Initialize.
        /// </summary>
        PrintParam_Overwrite,           // MXCM005_SETTINGS_PARAMETER_OVERWRITE_001
        PrintParam_NameOver,            // MXCM006_SETTINGS_PARAMETER_NAME_OVER_001
        /// <summary>
        /// Label_LengthRange and Label_WidthRange note codes marked OVER, Label_PitchRange one
        /// without it.
        /// </summary>
        Label_LengthRange,              // MXMD002_SETTINGS_LENGTH_RANGE_OUT_OVER_WARNING001
        Label_PitchRange,               // MXMD001_SETTINGS_LENGTH_RANGE_OUT_WARNING001
        Label_WidthRange,               // MXMD003_SETTINGS_LENGTH_RANGE_OUT_OVER_WARNING001
        Config_Initialize,              // mx_msg_alert_NX050005 設定(Std/Pro)初期化
        PrintParam_NotRegistered,       // MXCM007_SETTINGS_PARAMETER_NOT_REGISTERED_001
        PrintParam_RegistOver,          // MXST025_SETTINGS_STANDALONE_PARAM_PRESET_OVER_001
        Exclusive_AutoPitch,            // MXST001_SETTINGS_PITCHLENGTH_AUTO_MANUAL_EXCLUSIVE_001
        FileSave_Confirm,               // MXOS076_SAVE_CONFIRMATION_001
        FileSave_Failed,                // MXOS071_SAVE_DIALOG_001
        FileSave_Overwrite,             // 「MXOS092_UPDATE_CONFIRM_001」
        LmfConvert_AutoWidthCharSize,   // MXLC002_MIXED_PITCH_SETTING_WARNING
        // 2024/12/20~ 仕様作成中に追加したメッセージID
        Folder_NameEmpty,            // MSG35_FOLDER_NAME_INVALID_012
        /// <summary>
        /// Folder_NameOver pairs with Folder_NameEmpty above, and the File_ and Printer_ members
        /// below repeat the pattern, splitting a name problem into an empty name and one that is
        /// too long.
        /// </summary>
        Folder_NameOver,             // MSG35_FOLDER_NAME_INVALID_031
        File_NameEmpty,              // MSG35_FILE_NAME_INVALID_014
        File_NameOver,               // MSG35_FILE_NAME_INVALID_033
        Printer_NameEmpty,           // MSG35_DEVICE_NAME_INVALID_014
        Printer_NameOver,            // MSG35_DEVICE_NAME_INVALID_033
        Printer_IpAddress,           // MSG35_IP_ADDRESS_INVALID_018
        /// <summary>
        /// Printer_TimeoutInvalid and Printer_TimeoutRange note INVALID and RANGE codes, separating
        /// a timeout that is not valid from one outside its range.
        /// </summary>
        Printer_TimeoutInvalid,      // MSG35_TIMEOUT_ROBOT_INVALID_034
        Printer_TimeoutRange,        // MSG35_TIMEOUT_ROBOT_RANGE_013
        /// <summary>
        /// Preview_CharEmpty, Send_CharEmpty, Print_CharEmpty and the later Save_CharEmpty name the
        /// same empty-character case for each operation.
        /// </summary>
        Preview_CharEmpty,           // MSG34_PREVIEW_CHARACTER_ERROR_02
        Send_CharEmpty,              // MSG34_SEND_CHARACTER_ERROR_002
        Print_CharEmpty,             // MSG34_PRINT_CHARACTER_ERROR_002
        Print_BlockOrder,            // MXCM008_PRINT_BLOCK_ORDER_CONFIRM_001
        Block_DeleteFailed,          // MSG35_DELETE_CODE_TONGUE_ERROR_001
        Block_InsertFailed,          // MSG35_INSERT_CODE_TONGUE_ERROR_001
        TableMode_MergeOver,         // MSG35_SETTINGS_MERGE_OVER_001
        EndPlate_Included,           // MSG35_PITCH_NOT_SAME_PASTE_TEXT_001
        EndPlate_Exclude,            // MSG35_PITCH_NOT_SAME_PASTE_FORMAT_001
        EndPlate_TableOff,           // MSG35_ENDPLATE_WHEN_TABLE_OFF_001
        MergeCell_TableOff,          // MSG35_MERGE_WHEN_TABLE_OFF_001
        MergeCell_Part,              // MSG35_INTERGRATE_PART_CELL_001
        /// <summary>
        /// The three Nubering_ members and the later Numbering_Even and Numbering_Odd use different
        /// prefixes, so a search by one prefix misses the others.
        /// </summary>
        Nubering_BlockOver,          // MSG35_BLOCK_UNSELECTED_CONFIRM_001
        Nubering_FileOver,           // MSG35_BLOCK_UNSELECTED_CONFIRM_002
        Nubering_TableOn,            // MSG35_NUMBING_SELECT_TABLE_001
        Paste_UsedOver,              // MSG35_FORMAT_COUNT_OVER_001
        CsvOpen_SetProduct,          // MSG35_FILE_OPEN_FAILURE_019
        File_NameAscii,              // MSG35_FORMAT_FILE_NAME_ERROR_001
        Import_NumberingOver,        // MSG35_ONE_NUMBER_OVER_001
        Import_PitchOver,            // MSG35_PITCH_INVALID_001
        LmfConvert_CharWidth,        // MXEDT001_MIXED_WIDTHCHANGE_WARNING_001
        LmfConvert_PitchCount,       // MXEDT002_MIXED_ROWCOUNTCHANGE_WARNING_001
        LmfConvert_PitchCut,         // MXEDT003_MIXED_CUTCHANGE_WARNING_001
        Numbering_Even,              // MSG35_SETTINGS_EVENPAGE_PARAM_001
        Numbering_Odd,               // MSG35_SETTINGS_ODDPAGE_PARAM_001
        /// <summary>
        /// Layout error members exist for preview, save and send, one each, and for print three,
        /// covering copies overall length, layout and part overall length.
        /// </summary>
        Preview_LayoutError,         // MSG35_PREVIEW_LAYOUT_ERROR_104
        Print_CopiesOverallLength,   // MSG35_PRINT_LAYOUT_ERROR_105
        Print_LayoutError,           // MSG35_PRINT_LAYOUT_ERROR_106
        Print_PartOverallLength,     // MSG35_PRINT_LAYOUT_ERROR_107
        Product_MinorVersion,        // MSG115_SELECT_MINOR_VERSION_CONFIRM_001
        Save_LayoutError,            // MSG35_SAVE_LAYOUT_ERROR_103
        /// <summary>
        /// Send_Complete is a success notice, so not every member here reports an error or asks for
        /// confirmation.
        /// </summary>
        Send_Complete,               // MSG35_SUCCESS_SEND_DATA_011
        Send_Failure,                // MSG35_FAILED_SEND_DATA_011
        Send_LayoutError,            // MSG35_SEND_LAYOUT_ERROR_102
        Send_NotFound,               // MSG35_PRINTER_NOT_FOUND_001
        Send_Ready,                  // MSG35_NOT_SEND_DATA_009
        Save_CharEmpty,              // MSG35_SAVE_CHAR_ERROR_003
        LmfConvert_Duplex,           // MXLC004_LMF_DUPLEX_WARNING_001
        Printer_Cleaning,            // MSG35_NOT_RECEIVE_CLEANING_013
        FileSave_MakeUsbFolder,      // MSG35_MAKE_USB_FOLDER_015
        /// <summary>
        /// The last three members follow none of the prefix names above; as the final members they
        /// hold the highest values.
        /// </summary>
        LETA_815,                    // 製品設定のないプリンター (SDP)
        LETA_841,                    // 熱転写紙への印刷の注意
        W0041,                       // 結合・分割できない選択範囲
    }
}
