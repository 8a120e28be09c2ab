#pragma warning disable 1591

namespace Max.LetatwinPro.Properties {
    
    
    /// <summary>
    ///   Lớp resource được gõ mạnh, dùng để tra cứu chuỗi đã bản địa hóa, v.v.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_YELLOW_Half {
            get {
                object obj = ResourceManager.GetObject("TAPE_YELLOW_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TAPE_YELLOW_Solid {
            get {
                object obj = ResourceManager.GetObject("TAPE_YELLOW_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_ABOUT {
            get {
                object obj = ResourceManager.GetObject("TB_ABOUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_BASIC {
            get {
                object obj = ResourceManager.GetObject("TB_BASIC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_CHANGE {
            get {
                object obj = ResourceManager.GetObject("TB_CHANGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_COMMENT {
            get {
                object obj = ResourceManager.GetObject("TB_COMMENT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_CONFIG {
            get {
                object obj = ResourceManager.GetObject("TB_CONFIG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_DIACR {
            get {
                object obj = ResourceManager.GetObject("TB_DIACR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_DUPLEX {
            get {
                object obj = ResourceManager.GetObject("TB_DUPLEX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_FORMAT {
            get {
                object obj = ResourceManager.GetObject("TB_FORMAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_IMPORT {
            get {
                object obj = ResourceManager.GetObject("TB_IMPORT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_NUMBERING {
            get {
                object obj = ResourceManager.GetObject("TB_NUMBERING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_OPEN {
            get {
                object obj = ResourceManager.GetObject("TB_OPEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_PARAMETER {
            get {
                object obj = ResourceManager.GetObject("TB_PARAMETER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_PREVIEW {
            get {
                object obj = ResourceManager.GetObject("TB_PREVIEW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_PRINT {
            get {
                object obj = ResourceManager.GetObject("TB_PRINT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_SAVE {
            get {
                object obj = ResourceManager.GetObject("TB_SAVE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_SEND {
            get {
                object obj = ResourceManager.GetObject("TB_SEND", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_SETTING {
            get {
                object obj = ResourceManager.GetObject("TB_SETTING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_START {
            get {
                object obj = ResourceManager.GetObject("TB_START", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_SUPPLY {
            get {
                object obj = ResourceManager.GetObject("TB_SUPPLY", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TB_SYMBOL {
            get {
                object obj = ResourceManager.GetObject("TB_SYMBOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string TextDirection_Horizontal {
            get {
                return ResourceManager.GetString("TextDirection.Horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string TextDirection_Vertical {
            get {
                return ResourceManager.GetString("TextDirection.Vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TITLEBAR {
            get {
                object obj = ResourceManager.GetObject("TITLEBAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string ToolTip_FitHeight {
            get {
                return ResourceManager.GetString("ToolTip_FitHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string ToolTip_FitWidth {
            get {
                return ResourceManager.GetString("ToolTip_FitWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string ToolTip_ZoomIn {
            get {
                return ResourceManager.GetString("ToolTip_ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string ToolTip_ZoomOut {
            get {
                return ResourceManager.GetString("ToolTip_ZoomOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một chuỗi đã bản địa hóa.
        /// </summary>
        internal static string ToolTip_ZoomToggle {
            get {
                return ResourceManager.GetString("ToolTip_ZoomToggle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_BLACK {
            get {
                object obj = ResourceManager.GetObject("TUBE_BLACK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_BLACK_Dot {
            get {
                object obj = ResourceManager.GetObject("TUBE_BLACK_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_BLACK_Half {
            get {
                object obj = ResourceManager.GetObject("TUBE_BLACK_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_BLACK_Solid {
            get {
                object obj = ResourceManager.GetObject("TUBE_BLACK_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_WHITE {
            get {
                object obj = ResourceManager.GetObject("TUBE_WHITE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_WHITE_Dot {
            get {
                object obj = ResourceManager.GetObject("TUBE_WHITE_Dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_WHITE_Half {
            get {
                object obj = ResourceManager.GetObject("TUBE_WHITE_Half", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap TUBE_WHITE_Solid {
            get {
                object obj = ResourceManager.GetObject("TUBE_WHITE_Solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0 {
            get {
                object obj = ResourceManager.GetObject("U_00C0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C0_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C0_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C0_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C0_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C0_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1 {
            get {
                object obj = ResourceManager.GetObject("U_00C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C1_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C1_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C1_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C1_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C1_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2 {
            get {
                object obj = ResourceManager.GetObject("U_00C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C2_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C2_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C2_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C2_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C2_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C3 {
            get {
                object obj = ResourceManager.GetObject("U_00C3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C3_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4 {
            get {
                object obj = ResourceManager.GetObject("U_00C4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C4_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C4_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C4_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C4_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C4_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5 {
            get {
                object obj = ResourceManager.GetObject("U_00C5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C5_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C5_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C5_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C5_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C5_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6 {
            get {
                object obj = ResourceManager.GetObject("U_00C6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C6_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C6_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C6_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C6_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C6_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C6_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7 {
            get {
                object obj = ResourceManager.GetObject("U_00C7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C7_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C7_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C7_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C7_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C7_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C7_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8 {
            get {
                object obj = ResourceManager.GetObject("U_00C8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C8_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C8_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C8_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C8_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C8_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C8_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9 {
            get {
                object obj = ResourceManager.GetObject("U_00C9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00C9_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00C9_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00C9_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9_Square {
            get {
                object obj = ResourceManager.GetObject("U_00C9_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00C9_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00C9_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA {
            get {
                object obj = ResourceManager.GetObject("U_00CA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CA_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CA_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CA_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CA_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CA_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CA_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB {
            get {
                object obj = ResourceManager.GetObject("U_00CB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CB_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CB_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CB_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CB_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CB_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CB_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC {
            get {
                object obj = ResourceManager.GetObject("U_00CC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CC_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CC_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CC_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CC_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CC_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CC_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD {
            get {
                object obj = ResourceManager.GetObject("U_00CD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CD_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CD_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CD_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CD_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CD_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CD_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE {
            get {
                object obj = ResourceManager.GetObject("U_00CE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CE_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CE_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CE_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CE_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CE_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CE_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF {
            get {
                object obj = ResourceManager.GetObject("U_00CF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00CF_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00CF_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00CF_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF_Square {
            get {
                object obj = ResourceManager.GetObject("U_00CF_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00CF_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00CF_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1 {
            get {
                object obj = ResourceManager.GetObject("U_00D1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00D1_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00D1_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00D1_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1_Square {
            get {
                object obj = ResourceManager.GetObject("U_00D1_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00D1_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2 {
            get {
                object obj = ResourceManager.GetObject("U_00D2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00D2_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00D2_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00D2_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2_Square {
            get {
                object obj = ResourceManager.GetObject("U_00D2_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00D2_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3 {
            get {
                object obj = ResourceManager.GetObject("U_00D3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00D3_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00D3_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00D3_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3_Square {
            get {
                object obj = ResourceManager.GetObject("U_00D3_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00D3_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4 {
            get {
                object obj = ResourceManager.GetObject("U_00D4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00D4_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00D4_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00D4_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4_Square {
            get {
                object obj = ResourceManager.GetObject("U_00D4_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00D4_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D5 {
            get {
                object obj = ResourceManager.GetObject("U_00D5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_00D5_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D6 {
            get {
                object obj = ResourceManager.GetObject("U_00D6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D6_Bold {
            get {
                object obj = ResourceManager.GetObject("U_00D6_Bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D6_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_00D6_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D6_Normal {
            get {
                object obj = ResourceManager.GetObject("U_00D6_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu System.Drawing.Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap U_00D6_Square {
            get {
                object obj = ResourceManager.GetObject("U_00D6_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
#pragma warning restore 1591
