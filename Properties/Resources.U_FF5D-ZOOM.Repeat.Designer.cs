namespace Max.LetatwinPro.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスによって ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    internal partial class Resources {
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5D_Normal_V {
            get {
                object obj = ResourceManager.GetObject("U_FF5D_Normal_V", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Lucid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Lucid_V {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Lucid_V", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Normal {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Normal_V {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Normal_V", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Square {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Square", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Square_V {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Square_V", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Vietnam", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap U_FF5E_Vietnam_V {
            get {
                object obj = ResourceManager.GetObject("U_FF5E_Vietnam_V", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Underline_Off {
            get {
                return ResourceManager.GetString("Underline.Off", resourceCulture);
            }
        }
        
        internal static string Underline_On {
            get {
                return ResourceManager.GetString("Underline.On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap UNDO {
            get {
                object obj = ResourceManager.GetObject("UNDO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap UNMERGE {
            get {
                object obj = ResourceManager.GetObject("UNMERGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap WARNING {
            get {
                object obj = ResourceManager.GetObject("WARNING", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ZeroSlash_Off {
            get {
                return ResourceManager.GetString("ZeroSlash.Off", resourceCulture);
            }
        }
        
        internal static string ZeroSlash_On {
            get {
                return ResourceManager.GetString("ZeroSlash.On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_HEIGHT {
            get {
                object obj = ResourceManager.GetObject("ZOOM_HEIGHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_HEIGHT_DISABLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_HEIGHT_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_IN {
            get {
                object obj = ResourceManager.GetObject("ZOOM_IN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_IN_DISABLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_IN_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_OUT {
            get {
                object obj = ResourceManager.GetObject("ZOOM_OUT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_OUT_DISABLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_OUT_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_TOGGLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_TOGGLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_TOGGLE_DISABLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_TOGGLE_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_TOGGLE_ON {
            get {
                object obj = ResourceManager.GetObject("ZOOM_TOGGLE_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_WIDTH {
            get {
                object obj = ResourceManager.GetObject("ZOOM_WIDTH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   リソースを使って同じ変換をするオーバーロードされたリソース変換プロパティ。
        /// </summary>
        internal static System.Drawing.Bitmap ZOOM_WIDTH_DISABLE {
            get {
                object obj = ResourceManager.GetObject("ZOOM_WIDTH_DISABLE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
