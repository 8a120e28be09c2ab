namespace Max.LetatwinPro.Properties {
    
    
    internal partial class Resources {
        
        internal static string MediaSize_GenericTube015 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube015", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube020 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube020", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube025 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube025", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube032 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube032", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube036 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube036", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube042 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube042", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube052 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube052", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube055 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube055", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube060 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube060", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube065 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube065", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube080 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube080", resourceCulture);
            }
        }
        
        internal static string MediaSize_GenericTube100 {
            get {
                return ResourceManager.GetString("MediaSize.GenericTube100", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube020 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube020", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube025 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube025", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube030 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube030", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube032 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube032", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube035 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube035", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube036 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube036", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube040 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube040", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube042 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube042", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube045 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube045", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube050 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube050", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube052 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube052", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube054 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube054", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube055 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube055", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube060 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube060", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube064 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube064", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube065 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube065", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube068 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube068", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube070 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube070", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube075 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube075", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube085 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube085", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube095 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube095", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube105 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube105", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube115 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube115", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube125 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube125", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube135 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube135", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube145 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube145", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube155 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube155", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube165 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube165", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube175 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube175", resourceCulture);
            }
        }
        
        internal static string MediaSize_HeatShrinkTube190 {
            get {
                return ResourceManager.GetString("MediaSize.HeatShrinkTube190", resourceCulture);
            }
        }
        
        internal static string MediaSize_IdPlate025 {
            get {
                return ResourceManager.GetString("MediaSize.IdPlate025", resourceCulture);
            }
        }
        
        internal static string MediaSize_IdPlate041 {
            get {
                return ResourceManager.GetString("MediaSize.IdPlate041", resourceCulture);
            }
        }
        
        internal static string MediaSize_IdPlate046 {
            get {
                return ResourceManager.GetString("MediaSize.IdPlate046", resourceCulture);
            }
        }
        
        internal static string MediaSize_IdPlate063 {
            get {
                return ResourceManager.GetString("MediaSize.IdPlate063", resourceCulture);
            }
        }
        
        internal static string MediaSize_IdPlate090 {
            get {
                return ResourceManager.GetString("MediaSize.IdPlate090", resourceCulture);
            }
        }
        
        internal static string MediaSize_MarkerPlate115 {
            get {
                return ResourceManager.GetString("MediaSize.MarkerPlate115", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxGripTube029 {
            get {
                return ResourceManager.GetString("MediaSize.MaxGripTube029", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxGripTube037 {
            get {
                return ResourceManager.GetString("MediaSize.MaxGripTube037", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxGripTube046 {
            get {
                return ResourceManager.GetString("MediaSize.MaxGripTube046", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxNamePlate085 {
            get {
                return ResourceManager.GetString("MediaSize.MaxNamePlate085", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxNamePlate095 {
            get {
                return ResourceManager.GetString("MediaSize.MaxNamePlate095", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxNamePlate100 {
            get {
                return ResourceManager.GetString("MediaSize.MaxNamePlate100", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxNamePlate107 {
            get {
                return ResourceManager.GetString("MediaSize.MaxNamePlate107", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxSleeve049 {
            get {
                return ResourceManager.GetString("MediaSize.MaxSleeve049", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxSleeve054 {
            get {
                return ResourceManager.GetString("MediaSize.MaxSleeve054", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTape050 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTape050", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTape090 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTape090", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTape120 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTape120", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube025 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube025", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube027 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube027", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube032 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube032", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube034 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube034", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube036 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube036", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube042 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube042", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube052 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube052", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube064 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube064", resourceCulture);
            }
        }
        
        internal static string MediaSize_MaxTube080 {
            get {
                return ResourceManager.GetString("MediaSize.MaxTube080", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube025 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube025", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube032 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube032", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube036 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube036", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube042 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube042", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube052 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube052", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube055 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube055", resourceCulture);
            }
        }
        
        internal static string MediaSize_OvalTube065 {
            get {
                return ResourceManager.GetString("MediaSize.OvalTube065", resourceCulture);
            }
        }
        
        internal static string MediaStandard_UL224 {
            get {
                return ResourceManager.GetString("MediaStandard.UL224", resourceCulture);
            }
        }
        
        internal static string MediaStandard_X_All {
            get {
                return ResourceManager.GetString("MediaStandard.X_All", resourceCulture);
            }
        }
        
        internal static string MediaStandard_X_Others {
            get {
                return ResourceManager.GetString("MediaStandard.X_Others", resourceCulture);
            }
        }
        
        internal static string MediaType_BlockMarker {
            get {
                return ResourceManager.GetString("MediaType.BlockMarker", resourceCulture);
            }
        }
        
        internal static string MediaType_DeviceLabel {
            get {
                return ResourceManager.GetString("MediaType.DeviceLabel", resourceCulture);
            }
        }
        
        internal static string MediaType_GenericLabel {
            get {
                return ResourceManager.GetString("MediaType.GenericLabel", resourceCulture);
            }
        }
        
        internal static string MediaType_GenericNamePlate {
            get {
                return ResourceManager.GetString("MediaType.GenericNamePlate", resourceCulture);
            }
        }
        
        internal static string MediaType_GenericTube {
            get {
                return ResourceManager.GetString("MediaType.GenericTube", resourceCulture);
            }
        }
        
        internal static string MediaType_HeatShrinkTube {
            get {
                return ResourceManager.GetString("MediaType.HeatShrinkTube", resourceCulture);
            }
        }
        
        internal static string MediaType_IdPlate {
            get {
                return ResourceManager.GetString("MediaType.IdPlate", resourceCulture);
            }
        }
        
        internal static string MediaType_MarkerPlate {
            get {
                return ResourceManager.GetString("MediaType.MarkerPlate", resourceCulture);
            }
        }

        internal static string MediaType_MaxGripTube {
            get {
                return ResourceManager.GetString("MediaType.MaxGripTube", resourceCulture);
            }
        }
        
        internal static string MediaType_MaxNamePlate {
            get {
                return ResourceManager.GetString("MediaType.MaxNamePlate", resourceCulture);
            }
        }
        
        internal static string MediaType_MaxSleeve {
            get {
                return ResourceManager.GetString("MediaType.MaxSleeve", resourceCulture);
            }
        }
        
        internal static string MediaType_MaxTape {
            get {
                return ResourceManager.GetString("MediaType.MaxTape", resourceCulture);
            }
        }
        
        internal static string MediaType_MaxTube {
            get {
                return ResourceManager.GetString("MediaType.MaxTube", resourceCulture);
            }
        }
        
        internal static string MediaType_OvalTube {
            get {
                return ResourceManager.GetString("MediaType.OvalTube", resourceCulture);
            }
        }
        
        internal static string MediaType_X_All {
            get {
                return ResourceManager.GetString("MediaType.X_All", resourceCulture);
            }
        }
        
        internal static string MediaType_X_Favorite {
            get {
                return ResourceManager.GetString("MediaType.X_Favorite", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MERGE {
            get {
                object obj = ResourceManager.GetObject("MERGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MessageId_AppLaunch_LoadError {
            get {
                return ResourceManager.GetString("MessageId.AppLaunch_LoadError", resourceCulture);
            }
        }
        
        internal static string MessageId_Block_DeleteFailed {
            get {
                return ResourceManager.GetString("MessageId.Block_DeleteFailed", resourceCulture);
            }
        }
        
        internal static string MessageId_Block_InsertFailed {
            get {
                return ResourceManager.GetString("MessageId.Block_InsertFailed", resourceCulture);
            }
        }
        
        internal static string MessageId_Block_NotSelected {
            get {
                return ResourceManager.GetString("MessageId.Block_NotSelected", resourceCulture);
            }
        }
        
        internal static string MessageId_BlockEdit_CharInvalid {
            get {
                return ResourceManager.GetString("MessageId.BlockEdit_CharInvalid", resourceCulture);
            }
        }
        
        internal static string MessageId_BlockEdit_CountOver {
            get {
                return ResourceManager.GetString("MessageId.BlockEdit_CountOver", resourceCulture);
            }
        }
        
        internal static string MessageId_BlockEdit_Unused {
            get {
                return ResourceManager.GetString("MessageId.BlockEdit_Unused", resourceCulture);
            }
        }
        
        internal static string MessageId_Comment_CountOver {
            get {
                return ResourceManager.GetString("MessageId.Comment_CountOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Comment_NewLine {
            get {
                return ResourceManager.GetString("MessageId.Comment_NewLine", resourceCulture);
            }
        }
        
        internal static string MessageId_Config_Initialize {
            get {
                return ResourceManager.GetString("MessageId.Config_Initialize", resourceCulture);
            }
        }
        
        internal static string MessageId_CsvOpen_SetProduct {
            get {
                return ResourceManager.GetString("MessageId.CsvOpen_SetProduct", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_Copy {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_Copy", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_Exclude {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_Exclude", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_Included {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_Included", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_Merge {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_Merge", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_PasteFormat {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_PasteFormat", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_PasteText {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_PasteText", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_TableOff {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_TableOff", resourceCulture);
            }
        }
        
        internal static string MessageId_EndPlate_TextClear {
            get {
                return ResourceManager.GetString("MessageId.EndPlate_TextClear", resourceCulture);
            }
        }
        
        internal static string MessageId_Exclusive_AutoPitch {
            get {
                return ResourceManager.GetString("MessageId.Exclusive_AutoPitch", resourceCulture);
            }
        }
        
        internal static string MessageId_File_CountOver {
            get {
                return ResourceManager.GetString("MessageId.File_CountOver", resourceCulture);
            }
        }
        
        internal static string MessageId_File_NameAscii {
            get {
                return ResourceManager.GetString("MessageId.File_NameAscii", resourceCulture);
            }
        }
        
        internal static string MessageId_File_NameEmpty {
            get {
                return ResourceManager.GetString("MessageId.File_NameEmpty", resourceCulture);
            }
        }
        
        internal static string MessageId_File_NameInvalid {
            get {
                return ResourceManager.GetString("MessageId.File_NameInvalid", resourceCulture);
            }
        }
        
        internal static string MessageId_File_NameOver {
            get {
                return ResourceManager.GetString("MessageId.File_NameOver", resourceCulture);
            }
        }
        
        internal static string MessageId_FileOpen_Corrupted {
            get {
                return ResourceManager.GetString("MessageId.FileOpen_Corrupted", resourceCulture);
            }
        }
        
        internal static string MessageId_FileOpen_CountOver {
            get {
                return ResourceManager.GetString("MessageId.FileOpen_CountOver", resourceCulture);
            }
        }
        
        internal static string MessageId_FileOpen_NotSupported {
            get {
                return ResourceManager.GetString("MessageId.FileOpen_NotSupported", resourceCulture);
            }
        }
        
        internal static string MessageId_FileSave_Confirm {
            get {
                return ResourceManager.GetString("MessageId.FileSave_Confirm", resourceCulture);
            }
        }
        
        internal static string MessageId_FileSave_Failed {
            get {
                return ResourceManager.GetString("MessageId.FileSave_Failed", resourceCulture);
            }
        }
        
        internal static string MessageId_FileSave_MakeUsbFolder {
            get {
                return ResourceManager.GetString("MessageId.FileSave_MakeUsbFolder", resourceCulture);
            }
        }
        
        internal static string MessageId_FileSave_Overwrite {
            get {
                return ResourceManager.GetString("MessageId.FileSave_Overwrite", resourceCulture);
            }
        }
        
        internal static string MessageId_Folder_NameEmpty {
            get {
                return ResourceManager.GetString("MessageId.Folder_NameEmpty", resourceCulture);
            }
        }
        
        internal static string MessageId_Folder_NameExists {
            get {
                return ResourceManager.GetString("MessageId.Folder_NameExists", resourceCulture);
            }
        }
        
        internal static string MessageId_Folder_NameInvalid {
            get {
                return ResourceManager.GetString("MessageId.Folder_NameInvalid", resourceCulture);
            }
        }
        
        internal static string MessageId_Folder_NameOver {
            get {
                return ResourceManager.GetString("MessageId.Folder_NameOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Import_NumberingOver {
            get {
                return ResourceManager.GetString("MessageId.Import_NumberingOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Import_PitchOver {
            get {
                return ResourceManager.GetString("MessageId.Import_PitchOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Import_PitchRange {
            get {
                return ResourceManager.GetString("MessageId.Import_PitchRange", resourceCulture);
            }
        }
        
        internal static string MessageId_Label_LengthRange {
            get {
                return ResourceManager.GetString("MessageId.Label_LengthRange", resourceCulture);
            }
        }
        
        internal static string MessageId_Label_PitchRange {
            get {
                return ResourceManager.GetString("MessageId.Label_PitchRange", resourceCulture);
            }
        }
        
        internal static string MessageId_Label_WidthRange {
            get {
                return ResourceManager.GetString("MessageId.Label_WidthRange", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_AutoCharSizeExtension {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_AutoCharSizeExtension", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_AutoCharSizeWidth {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_AutoCharSizeWidth", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_AutoWidthCharSize {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_AutoWidthCharSize", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_BlockCount {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_BlockCount", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_BlockMarker {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_BlockMarker", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_CharSize {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_CharSize", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_CharWidth {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_CharWidth", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Duplex {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Duplex", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_GenericNamePlate {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_GenericNamePlate", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_GenericTube {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_GenericTube", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_HeatShrinkTube {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_HeatShrinkTube", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_IdPlate {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_IdPlate", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_MarkerPlate {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_MarkerPlate", resourceCulture);
            }
        }

        internal static string MessageId_LmfConvert_MaxGripTube {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_MaxGripTube", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_MaxNamePlate {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_MaxNamePlate", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_MaxSleeve {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_MaxSleeve", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_MediaResize {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_MediaResize", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Numbering {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Numbering", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Other {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Other", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_PitchCount {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_PitchCount", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_PitchCut {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_PitchCut", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_PitchLength {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_PitchLength", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_PrintFont_Lucid {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_PrintFont_Lucid", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_PrintFont_Normal {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_PrintFont_Normal", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Repeat {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Repeat", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Select69 {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Select69", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_TableMode {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_TableMode", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_Words {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_Words", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfConvert_ZeroSlash {
            get {
                return ResourceManager.GetString("MessageId.LmfConvert_ZeroSlash", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfOpen_IdPlateSize {
            get {
                return ResourceManager.GetString("MessageId.LmfOpen_IdPlateSize", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfOpen_NonPVC {
            get {
                return ResourceManager.GetString("MessageId.LmfOpen_NonPVC", resourceCulture);
            }
        }
        
        internal static string MessageId_LmfOpen_PrintLength {
            get {
                return ResourceManager.GetString("MessageId.LmfOpen_PrintLength", resourceCulture);
            }
        }
        
        internal static string MessageId_MergeCell_Part {
            get {
                return ResourceManager.GetString("MessageId.MergeCell_Part", resourceCulture);
            }
        }
        
        internal static string MessageId_MergeCell_TableOff {
            get {
                return ResourceManager.GetString("MessageId.MergeCell_TableOff", resourceCulture);
            }
        }
        
        internal static string MessageId_Nubering_BlockOver {
            get {
                return ResourceManager.GetString("MessageId.Nubering_BlockOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Nubering_FileOver {
            get {
                return ResourceManager.GetString("MessageId.Nubering_FileOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Nubering_TableOn {
            get {
                return ResourceManager.GetString("MessageId.Nubering_TableOn", resourceCulture);
            }
        }
        
        internal static string MessageId_Numbering_Even {
            get {
                return ResourceManager.GetString("MessageId.Numbering_Even", resourceCulture);
            }
        }
        
        internal static string MessageId_Numbering_Odd {
            get {
                return ResourceManager.GetString("MessageId.Numbering_Odd", resourceCulture);
            }
        }
        
        internal static string MessageId_Paste_UsedOver {
            get {
                return ResourceManager.GetString("MessageId.Paste_UsedOver", resourceCulture);
            }
        }
        
        internal static string MessageId_Preview_CharEmpty {
            get {
                return ResourceManager.GetString("MessageId.Preview_CharEmpty", resourceCulture);
            }
        }
        
        internal static string MessageId_Preview_FieldCheck {
            get {
                return ResourceManager.GetString("MessageId.Preview_FieldCheck", resourceCulture);
            }
        }
        
        internal static string MessageId_Preview_LayoutError {
            get {
                return ResourceManager.GetString("MessageId.Preview_LayoutError", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_BlockOrder {
            get {
                return ResourceManager.GetString("MessageId.Print_BlockOrder", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_CharEmpty {
            get {
                return ResourceManager.GetString("MessageId.Print_CharEmpty", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_CopiesOverallLength {
            get {
                return ResourceManager.GetString("MessageId.Print_CopiesOverallLength", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_FieldCheck {
            get {
                return ResourceManager.GetString("MessageId.Print_FieldCheck", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_LayoutError {
            get {
                return ResourceManager.GetString("MessageId.Print_LayoutError", resourceCulture);
            }
        }
        
        internal static string MessageId_Print_PartOverallLength {
            get {
                return ResourceManager.GetString("MessageId.Print_PartOverallLength", resourceCulture);
            }
        }
        
        internal static string MessageId_Printer_Cleaning {
            get {
                return ResourceManager.GetString("MessageId.Printer_Cleaning", resourceCulture);
            }
        }
        
        internal static string MessageId_Printer_Duplicate {
            get {
                return ResourceManager.GetString("MessageId.Printer_Duplicate", resourceCulture);
            }
        }
        
        internal static string MessageId_Printer_IpAddress {
            get {
                return ResourceManager.GetString("MessageId.Printer_IpAddress", resourceCulture);
            }
        }
        
        internal static string MessageId_Printer_NameEmpty {
            get {
                return ResourceManager.GetString("MessageId.Printer_NameEmpty", resourceCulture);
            }
        }
        
        internal static string MessageId_Printer_NameOver {
            get {
                return ResourceManager.GetString("MessageId.Printer_NameOver", resourceCulture);
            }
        }
    }
}
