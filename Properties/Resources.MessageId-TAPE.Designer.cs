namespace Max.LetatwinPro.Properties {
    
    
    /// <summary>
    ///  строго типизированный класс ресурсов для поиска локализованных строк и т. д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    internal partial class Resources {
        
        internal static string MessageId_Printer_TimeoutInvalid {
            get {
                return ResourceManager.GetString("MessageId.Printer_TimeoutInvalid", resourceCulture);
            }
        }

        internal static string MessageId_Printer_TimeoutRange {
            get {
                return ResourceManager.GetString("MessageId.Printer_TimeoutRange", resourceCulture);
            }
        }
        
        internal static string MessageId_PrintParam_NameOver {
            get {
                return ResourceManager.GetString("MessageId.PrintParam_NameOver", resourceCulture);
            }
        }

        internal static string MessageId_PrintParam_NotRegistered {
            get {
                return ResourceManager.GetString("MessageId.PrintParam_NotRegistered", resourceCulture);
            }
        }

        internal static string MessageId_PrintParam_Overwrite {
            get {
                return ResourceManager.GetString("MessageId.PrintParam_Overwrite", resourceCulture);
            }
        }

        internal static string MessageId_PrintParam_RegistOver {
            get {
                return ResourceManager.GetString("MessageId.PrintParam_RegistOver", resourceCulture);
            }
        }

        internal static string MessageId_Product_HeatShrinkTube {
            get {
                return ResourceManager.GetString("MessageId.Product_HeatShrinkTube", resourceCulture);
            }
        }

        internal static string MessageId_Product_Label {
            get {
                return ResourceManager.GetString("MessageId.Product_Label", resourceCulture);
            }
        }

        internal static string MessageId_Product_MediaType {
            get {
                return ResourceManager.GetString("MessageId.Product_MediaType", resourceCulture);
            }
        }

        internal static string MessageId_Product_MinorVersion {
            get {
                return ResourceManager.GetString("MessageId.Product_MinorVersion", resourceCulture);
            }
        }

        internal static string MessageId_Product_OldPrinter {
            get {
                return ResourceManager.GetString("MessageId.Product_OldPrinter", resourceCulture);
            }
        }

        internal static string MessageId_Product_OvalTube {
            get {
                return ResourceManager.GetString("MessageId.Product_OvalTube", resourceCulture);
            }
        }

        internal static string MessageId_Save_CharEmpty {
            get {
                return ResourceManager.GetString("MessageId.Save_CharEmpty", resourceCulture);
            }
        }

        internal static string MessageId_Save_LayoutError {
            get {
                return ResourceManager.GetString("MessageId.Save_LayoutError", resourceCulture);
            }
        }

        internal static string MessageId_Send_CharEmpty {
            get {
                return ResourceManager.GetString("MessageId.Send_CharEmpty", resourceCulture);
            }
        }

        internal static string MessageId_Send_Complete {
            get {
                return ResourceManager.GetString("MessageId.Send_Complete", resourceCulture);
            }
        }

        internal static string MessageId_Send_Failure {
            get {
                return ResourceManager.GetString("MessageId.Send_Failure", resourceCulture);
            }
        }

        internal static string MessageId_Send_FieldCheck {
            get {
                return ResourceManager.GetString("MessageId.Send_FieldCheck", resourceCulture);
            }
        }

        internal static string MessageId_Send_LayoutError {
            get {
                return ResourceManager.GetString("MessageId.Send_LayoutError", resourceCulture);
            }
        }

        internal static string MessageId_Send_NotFound {
            get {
                return ResourceManager.GetString("MessageId.Send_NotFound", resourceCulture);
            }
        }

        internal static string MessageId_Send_Ready {
            get {
                return ResourceManager.GetString("MessageId.Send_Ready", resourceCulture);
            }
        }

        internal static string MessageId_Send_UsbConnected {
            get {
                return ResourceManager.GetString("MessageId.Send_UsbConnected", resourceCulture);
            }
        }

        internal static string MessageId_Send_UsbFileFull {
            get {
                return ResourceManager.GetString("MessageId.Send_UsbFileFull", resourceCulture);
            }
        }

        internal static string MessageId_Send_UsbStorage {
            get {
                return ResourceManager.GetString("MessageId.Send_UsbStorage", resourceCulture);
            }
        }

        internal static string MessageId_Settings_OutOfRange {
            get {
                return ResourceManager.GetString("MessageId.Settings_OutOfRange", resourceCulture);
            }
        }

        internal static string MessageId_Supply_NotSupported {
            get {
                return ResourceManager.GetString("MessageId.Supply_NotSupported", resourceCulture);
            }
        }

        internal static string MessageId_Supply_PitchCut {
            get {
                return ResourceManager.GetString("MessageId.Supply_PitchCut", resourceCulture);
            }
        }

        internal static string MessageId_Supply_TableMode {
            get {
                return ResourceManager.GetString("MessageId.Supply_TableMode", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_ImportLine {
            get {
                return ResourceManager.GetString("MessageId.TableMode_ImportLine", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_ImportRepeat {
            get {
                return ResourceManager.GetString("MessageId.TableMode_ImportRepeat", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_MergeArea {
            get {
                return ResourceManager.GetString("MessageId.TableMode_MergeArea", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_MergeOver {
            get {
                return ResourceManager.GetString("MessageId.TableMode_MergeOver", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_MultiInput {
            get {
                return ResourceManager.GetString("MessageId.TableMode_MultiInput", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_PasteFormat {
            get {
                return ResourceManager.GetString("MessageId.TableMode_PasteFormat", resourceCulture);
            }
        }

        internal static string MessageId_TableMode_PasteText {
            get {
                return ResourceManager.GetString("MessageId.TableMode_PasteText", resourceCulture);
            }
        }

        internal static string MessageId_TableOff_EndPlate {
            get {
                return ResourceManager.GetString("MessageId.TableOff_EndPlate", resourceCulture);
            }
        }

        internal static string MessageId_TableOff_Merge {
            get {
                return ResourceManager.GetString("MessageId.TableOff_Merge", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Invert {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Invert", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Line4 {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Line4", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Numbering {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Numbering", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Repeat {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Repeat", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Rotation {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Rotation", resourceCulture);
            }
        }

        internal static string MessageId_TableOn_Underline {
            get {
                return ResourceManager.GetString("MessageId.TableOn_Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NAME_PLATE {
            get {
                object obj = ResourceManager.GetObject("NAME_PLATE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NAVI_01 {
            get {
                object obj = ResourceManager.GetObject("NAVI_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NAVI_02 {
            get {
                object obj = ResourceManager.GetObject("NAVI_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NAVI_03 {
            get {
                object obj = ResourceManager.GetObject("NAVI_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NEW {
            get {
                object obj = ResourceManager.GetObject("NEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NUMBERING {
            get {
                object obj = ResourceManager.GetObject("NUMBERING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string NumberingFormat_AlphaLower {
            get {
                return ResourceManager.GetString("NumberingFormat.AlphaLower", resourceCulture);
            }
        }

        internal static string NumberingFormat_AlphaUpper {
            get {
                return ResourceManager.GetString("NumberingFormat.AlphaUpper", resourceCulture);
            }
        }

        internal static string NumberingFormat_Decimal {
            get {
                return ResourceManager.GetString("NumberingFormat.Decimal", resourceCulture);
            }
        }

        internal static string NumberingFormat_Hex {
            get {
                return ResourceManager.GetString("NumberingFormat.Hex", resourceCulture);
            }
        }

        internal static string NumberingFormat_Octal {
            get {
                return ResourceManager.GetString("NumberingFormat.Octal", resourceCulture);
            }
        }

        internal static string NumberingOrder_PriorRepeat {
            get {
                return ResourceManager.GetString("NumberingOrder.PriorRepeat", resourceCulture);
            }
        }

        internal static string NumberingOrder_PriorSequence {
            get {
                return ResourceManager.GetString("NumberingOrder.PriorSequence", resourceCulture);
            }
        }

        internal static string NumberingOutput_All {
            get {
                return ResourceManager.GetString("NumberingOutput.All", resourceCulture);
            }
        }

        internal static string NumberingOutput_Even {
            get {
                return ResourceManager.GetString("NumberingOutput.Even", resourceCulture);
            }
        }

        internal static string NumberingOutput_Odd {
            get {
                return ResourceManager.GetString("NumberingOutput.Odd", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OPEN {
            get {
                object obj = ResourceManager.GetObject("OPEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OVAL_TUBE {
            get {
                object obj = ResourceManager.GetObject("OVAL_TUBE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_COPYMARGIN {
            get {
                object obj = ResourceManager.GetObject("PARAM_COPYMARGIN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_COPYMARGIN_Inch {
            get {
                object obj = ResourceManager.GetObject("PARAM_COPYMARGIN_Inch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_CUTPOS {
            get {
                object obj = ResourceManager.GetObject("PARAM_CUTPOS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_CUTPOS_Inch {
            get {
                object obj = ResourceManager.GetObject("PARAM_CUTPOS_Inch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_DENSITY8 {
            get {
                object obj = ResourceManager.GetObject("PARAM_DENSITY8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_DENSITY9 {
            get {
                object obj = ResourceManager.GetObject("PARAM_DENSITY9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_ENDFEED {
            get {
                object obj = ResourceManager.GetObject("PARAM_ENDFEED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_FEEDPOS {
            get {
                object obj = ResourceManager.GetObject("PARAM_FEEDPOS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_FEEDPOS_Inch {
            get {
                object obj = ResourceManager.GetObject("PARAM_FEEDPOS_Inch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_HEADPOS {
            get {
                object obj = ResourceManager.GetObject("PARAM_HEADPOS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_HEADPOS_Dot {
            get {
                object obj = ResourceManager.GetObject("PARAM_HEADPOS_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_HEADPOS_Inch {
            get {
                object obj = ResourceManager.GetObject("PARAM_HEADPOS_Inch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_SPEED {
            get {
                object obj = ResourceManager.GetObject("PARAM_SPEED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PARAM_TOPFEED {
            get {
                object obj = ResourceManager.GetObject("PARAM_TOPFEED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PASTE_FORMAT {
            get {
                object obj = ResourceManager.GetObject("PASTE_FORMAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PASTE_TEXT {
            get {
                object obj = ResourceManager.GetObject("PASTE_TEXT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PitchCut_Dot {
            get {
                return ResourceManager.GetString("PitchCut.Dot", resourceCulture);
            }
        }

        internal static string PitchCut_Half {
            get {
                return ResourceManager.GetString("PitchCut.Half", resourceCulture);
            }
        }

        internal static string PitchCut_None {
            get {
                return ResourceManager.GetString("PitchCut.None", resourceCulture);
            }
        }

        internal static string PitchCut_Solid {
            get {
                return ResourceManager.GetString("PitchCut.Solid", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PLUS_OFF {
            get {
                object obj = ResourceManager.GetObject("PLUS_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PLUS_ON {
            get {
                object obj = ResourceManager.GetObject("PLUS_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW {
            get {
                object obj = ResourceManager.GetObject("PREVIEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_PRINT {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_PRINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_PRINT_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_PRINT_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_SEND {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_SEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_SEND_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_SEND_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_HEIGHT {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_HEIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_HEIGHT_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_HEIGHT_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_IN {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_IN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_IN_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_IN_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_OUT {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_OUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_OUT_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_OUT_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_TOGGLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_TOGGLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_TOGGLE_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_TOGGLE_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_TOGGLE_ON {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_TOGGLE_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_WIDTH {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_WIDTH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PREVIEW_ZOOM_WIDTH_DISABLE {
            get {
                object obj = ResourceManager.GetObject("PREVIEW_ZOOM_WIDTH_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PreviewFontName {
            get {
                return ResourceManager.GetString("PreviewFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PRINT {
            get {
                object obj = ResourceManager.GetObject("PRINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PrintCopiesMargin_Off {
            get {
                return ResourceManager.GetString("PrintCopiesMargin.Off", resourceCulture);
            }
        }

        internal static string PrintCopiesMargin_On {
            get {
                return ResourceManager.GetString("PrintCopiesMargin.On", resourceCulture);
            }
        }

        internal static string PrinterStatusType_Busy {
            get {
                return ResourceManager.GetString("PrinterStatusType.Busy", resourceCulture);
            }
        }

        internal static string PrinterStatusType_MemoryError {
            get {
                return ResourceManager.GetString("PrinterStatusType.MemoryError", resourceCulture);
            }
        }

        internal static string PrinterStatusType_NotExists {
            get {
                return ResourceManager.GetString("PrinterStatusType.NotExists", resourceCulture);
            }
        }

        internal static string PrinterStatusType_OffLine {
            get {
                return ResourceManager.GetString("PrinterStatusType.OffLine", resourceCulture);
            }
        }

        internal static string PrinterStatusType_PrintError {
            get {
                return ResourceManager.GetString("PrinterStatusType.PrintError", resourceCulture);
            }
        }

        internal static string PrinterStatusType_Printing {
            get {
                return ResourceManager.GetString("PrinterStatusType.Printing", resourceCulture);
            }
        }

        internal static string PrinterStatusType_Ready {
            get {
                return ResourceManager.GetString("PrinterStatusType.Ready", resourceCulture);
            }
        }

        internal static string PrintFirstFeed_Auto {
            get {
                return ResourceManager.GetString("PrintFirstFeed.Auto", resourceCulture);
            }
        }

        internal static string PrintFirstFeed_Off {
            get {
                return ResourceManager.GetString("PrintFirstFeed.Off", resourceCulture);
            }
        }

        internal static string PrintFirstFeed_On {
            get {
                return ResourceManager.GetString("PrintFirstFeed.On", resourceCulture);
            }
        }

        internal static string PrintFont_Bold {
            get {
                return ResourceManager.GetString("PrintFont.Bold", resourceCulture);
            }
        }

        internal static string PrintFont_Lucid {
            get {
                return ResourceManager.GetString("PrintFont.Lucid", resourceCulture);
            }
        }

        internal static string PrintFont_Normal {
            get {
                return ResourceManager.GetString("PrintFont.Normal", resourceCulture);
            }
        }

        internal static string PrintFont_Square {
            get {
                return ResourceManager.GetString("PrintFont.Square", resourceCulture);
            }
        }

        internal static string PrintFont_Vietnam {
            get {
                return ResourceManager.GetString("PrintFont.Vietnam", resourceCulture);
            }
        }

        internal static string PrintSpeed_Low {
            get {
                return ResourceManager.GetString("PrintSpeed.Low", resourceCulture);
            }
        }

        internal static string PrintSpeed_Normal {
            get {
                return ResourceManager.GetString("PrintSpeed.Normal", resourceCulture);
            }
        }

        internal static string PrintTearOff_Off {
            get {
                return ResourceManager.GetString("PrintTearOff.Off", resourceCulture);
            }
        }

        internal static string PrintTearOff_On {
            get {
                return ResourceManager.GetString("PrintTearOff.On", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RADIO_OFF {
            get {
                object obj = ResourceManager.GetObject("RADIO_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RADIO_OFF_DISABLE {
            get {
                object obj = ResourceManager.GetObject("RADIO_OFF_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RADIO_ON {
            get {
                object obj = ResourceManager.GetObject("RADIO_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RADIO_ON_DISABLE {
            get {
                object obj = ResourceManager.GetObject("RADIO_ON_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap REDO {
            get {
                object obj = ResourceManager.GetObject("REDO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RepeatUnit {
            get {
                return ResourceManager.GetString("RepeatUnit", resourceCulture);
            }
        }

        internal static string Rotate180_All {
            get {
                return ResourceManager.GetString("Rotate180.All", resourceCulture);
            }
        }

        internal static string Rotate180_Back {
            get {
                return ResourceManager.GetString("Rotate180.Back", resourceCulture);
            }
        }

        internal static string Rotate180_Front {
            get {
                return ResourceManager.GetString("Rotate180.Front", resourceCulture);
            }
        }

        internal static string Rotate180_Off {
            get {
                return ResourceManager.GetString("Rotate180.Off", resourceCulture);
            }
        }

        internal static string Rotate180_On {
            get {
                return ResourceManager.GetString("Rotate180.On", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SAVE {
            get {
                object obj = ResourceManager.GetObject("SAVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Select69_Dot {
            get {
                return ResourceManager.GetString("Select69.Dot", resourceCulture);
            }
        }

        internal static string Select69_None {
            get {
                return ResourceManager.GetString("Select69.None", resourceCulture);
            }
        }

        internal static string Select69_Underline {
            get {
                return ResourceManager.GetString("Select69.Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SEND {
            get {
                object obj = ResourceManager.GetObject("SEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SEND_DIACR {
            get {
                object obj = ResourceManager.GetObject("SEND_DIACR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SEND_SYMBOL {
            get {
                object obj = ResourceManager.GetObject("SEND_SYMBOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SendStatus_Done {
            get {
                return ResourceManager.GetString("SendStatus.Done", resourceCulture);
            }
        }

        internal static string SendStatus_Error {
            get {
                return ResourceManager.GetString("SendStatus.Error", resourceCulture);
            }
        }

        internal static string SendStatus_ErrorAction {
            get {
                return ResourceManager.GetString("SendStatus.ErrorAction", resourceCulture);
            }
        }

        internal static string SendStatus_Sending {
            get {
                return ResourceManager.GetString("SendStatus.Sending", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_WHITE {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_WHITE_Dot {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_WHITE_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_WHITE_Half {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_WHITE_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_WHITE_Solid {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_WHITE_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_YELLOW {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_YELLOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_YELLOW_Dot {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_YELLOW_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_YELLOW_Half {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_YELLOW_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SLEEVE_YELLOW_Solid {
            get {
                object obj = ResourceManager.GetObject("SLEEVE_YELLOW_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SORT {
            get {
                object obj = ResourceManager.GetObject("SORT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SPLASH {
            get {
                object obj = ResourceManager.GetObject("SPLASH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap STATUS_DONE {
            get {
                object obj = ResourceManager.GetObject("STATUS_DONE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap STATUS_ERROR {
            get {
                object obj = ResourceManager.GetObject("STATUS_ERROR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap STATUS_SENDING {
            get {
                object obj = ResourceManager.GetObject("STATUS_SENDING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SYMBOL {
            get {
                object obj = ResourceManager.GetObject("SYMBOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SymbolKind_CircledAlpha {
            get {
                return ResourceManager.GetString("SymbolKind.CircledAlpha", resourceCulture);
            }
        }

        internal static string SymbolKind_Electric1 {
            get {
                return ResourceManager.GetString("SymbolKind.Electric1", resourceCulture);
            }
        }

        internal static string SymbolKind_Electric2 {
            get {
                return ResourceManager.GetString("SymbolKind.Electric2", resourceCulture);
            }
        }

        internal static string SymbolKind_Electric3 {
            get {
                return ResourceManager.GetString("SymbolKind.Electric3", resourceCulture);
            }
        }

        internal static string SymbolKind_Italic {
            get {
                return ResourceManager.GetString("SymbolKind.Italic", resourceCulture);
            }
        }

        internal static string SymbolKind_Numeric {
            get {
                return ResourceManager.GetString("SymbolKind.Numeric", resourceCulture);
            }
        }

        internal static string SymbolKind_Office {
            get {
                return ResourceManager.GetString("SymbolKind.Office", resourceCulture);
            }
        }

        internal static string SymbolKind_Subscript {
            get {
                return ResourceManager.GetString("SymbolKind.Subscript", resourceCulture);
            }
        }

        internal static string SymbolKind_Superscript {
            get {
                return ResourceManager.GetString("SymbolKind.Superscript", resourceCulture);
            }
        }

        internal static string SymbolKind_Unit {
            get {
                return ResourceManager.GetString("SymbolKind.Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_CLEAR {
            get {
                object obj = ResourceManager.GetObject("TAPE_CLEAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_CLEAR_Dot {
            get {
                object obj = ResourceManager.GetObject("TAPE_CLEAR_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_CLEAR_Half {
            get {
                object obj = ResourceManager.GetObject("TAPE_CLEAR_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_CLEAR_Solid {
            get {
                object obj = ResourceManager.GetObject("TAPE_CLEAR_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_WHITE {
            get {
                object obj = ResourceManager.GetObject("TAPE_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_WHITE_Dot {
            get {
                object obj = ResourceManager.GetObject("TAPE_WHITE_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_WHITE_Half {
            get {
                object obj = ResourceManager.GetObject("TAPE_WHITE_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_WHITE_Solid {
            get {
                object obj = ResourceManager.GetObject("TAPE_WHITE_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_YELLOW {
            get {
                object obj = ResourceManager.GetObject("TAPE_YELLOW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///  Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_YELLOW_Dot {
            get {
                object obj = ResourceManager.GetObject("TAPE_YELLOW_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
