namespace Max.LetatwinPro.Properties {
    internal partial class Resources {
        
        internal static global::System.Drawing.Bitmap U_0168 {
            get {
                object obj = ResourceManager.GetObject("U_0168", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0168_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_0168_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0169 {
            get {
                object obj = ResourceManager.GetObject("U_0169", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0169_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_0169_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179 {
            get {
                object obj = ResourceManager.GetObject("U_0179", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179_Bold {
            get {
                object obj = ResourceManager.GetObject("U_0179_Bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_0179_Lucid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179_Normal {
            get {
                object obj = ResourceManager.GetObject("U_0179_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179_Square {
            get {
                object obj = ResourceManager.GetObject("U_0179_Square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0179_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_0179_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A {
            get {
                object obj = ResourceManager.GetObject("U_017A", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A_Bold {
            get {
                object obj = ResourceManager.GetObject("U_017A_Bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_017A_Lucid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A_Normal {
            get {
                object obj = ResourceManager.GetObject("U_017A_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A_Square {
            get {
                object obj = ResourceManager.GetObject("U_017A_Square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017A_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_017A_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B {
            get {
                object obj = ResourceManager.GetObject("U_017B", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B_Bold {
            get {
                object obj = ResourceManager.GetObject("U_017B_Bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_017B_Lucid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B_Normal {
            get {
                object obj = ResourceManager.GetObject("U_017B_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B_Square {
            get {
                object obj = ResourceManager.GetObject("U_017B_Square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017B_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_017B_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C {
            get {
                object obj = ResourceManager.GetObject("U_017C", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C_Bold {
            get {
                object obj = ResourceManager.GetObject("U_017C_Bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_017C_Lucid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C_Normal {
            get {
                object obj = ResourceManager.GetObject("U_017C_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C_Square {
            get {
                object obj = ResourceManager.GetObject("U_017C_Square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_017C_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_017C_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01A0 {
            get {
                object obj = ResourceManager.GetObject("U_01A0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01A0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_01A0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01A1 {
            get {
                object obj = ResourceManager.GetObject("U_01A1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01A1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_01A1_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01AF {
            get {
                object obj = ResourceManager.GetObject("U_01AF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01AF_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_01AF_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01B0 {
            get {
                object obj = ResourceManager.GetObject("U_01B0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_01B0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_01B0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276 {
            get {
                object obj = ResourceManager.GetObject("U_0276", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276_Bold {
            get {
                object obj = ResourceManager.GetObject("U_0276_Bold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276_Lucid {
            get {
                object obj = ResourceManager.GetObject("U_0276_Lucid", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276_Normal {
            get {
                object obj = ResourceManager.GetObject("U_0276_Normal", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276_Square {
            get {
                object obj = ResourceManager.GetObject("U_0276_Square", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_0276_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_0276_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA0 {
            get {
                object obj = ResourceManager.GetObject("U_1EA0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA1 {
            get {
                object obj = ResourceManager.GetObject("U_1EA1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA1_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA2 {
            get {
                object obj = ResourceManager.GetObject("U_1EA2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA2_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA3 {
            get {
                object obj = ResourceManager.GetObject("U_1EA3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA3_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA4 {
            get {
                object obj = ResourceManager.GetObject("U_1EA4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA4_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA5 {
            get {
                object obj = ResourceManager.GetObject("U_1EA5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA5_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA6 {
            get {
                object obj = ResourceManager.GetObject("U_1EA6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA6_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA6_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA7 {
            get {
                object obj = ResourceManager.GetObject("U_1EA7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA7_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA7_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA8 {
            get {
                object obj = ResourceManager.GetObject("U_1EA8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA8_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA8_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA9 {
            get {
                object obj = ResourceManager.GetObject("U_1EA9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EA9_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EA9_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAA {
            get {
                object obj = ResourceManager.GetObject("U_1EAA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAA_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAA_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAB {
            get {
                object obj = ResourceManager.GetObject("U_1EAB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAB_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAB_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAC {
            get {
                object obj = ResourceManager.GetObject("U_1EAC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAC_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAC_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAD {
            get {
                object obj = ResourceManager.GetObject("U_1EAD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAD_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAD_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAE {
            get {
                object obj = ResourceManager.GetObject("U_1EAE", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAE_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAE_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAF {
            get {
                object obj = ResourceManager.GetObject("U_1EAF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EAF_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EAF_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB0 {
            get {
                object obj = ResourceManager.GetObject("U_1EB0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB1 {
            get {
                object obj = ResourceManager.GetObject("U_1EB1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB1_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB2 {
            get {
                object obj = ResourceManager.GetObject("U_1EB2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB2_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB3 {
            get {
                object obj = ResourceManager.GetObject("U_1EB3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB3_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB4 {
            get {
                object obj = ResourceManager.GetObject("U_1EB4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB4_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB5 {
            get {
                object obj = ResourceManager.GetObject("U_1EB5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB5_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB6 {
            get {
                object obj = ResourceManager.GetObject("U_1EB6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB6_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB6_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB7 {
            get {
                object obj = ResourceManager.GetObject("U_1EB7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB7_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB7_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB8 {
            get {
                object obj = ResourceManager.GetObject("U_1EB8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB8_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB8_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB9 {
            get {
                object obj = ResourceManager.GetObject("U_1EB9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EB9_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EB9_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBA {
            get {
                object obj = ResourceManager.GetObject("U_1EBA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBA_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBA_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBB {
            get {
                object obj = ResourceManager.GetObject("U_1EBB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBB_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBB_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBC {
            get {
                object obj = ResourceManager.GetObject("U_1EBC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBC_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBC_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBD {
            get {
                object obj = ResourceManager.GetObject("U_1EBD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBD_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBD_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBE {
            get {
                object obj = ResourceManager.GetObject("U_1EBE", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBE_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBE_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBF {
            get {
                object obj = ResourceManager.GetObject("U_1EBF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EBF_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EBF_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC0 {
            get {
                object obj = ResourceManager.GetObject("U_1EC0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC1 {
            get {
                object obj = ResourceManager.GetObject("U_1EC1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC1_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC2 {
            get {
                object obj = ResourceManager.GetObject("U_1EC2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC2_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC3 {
            get {
                object obj = ResourceManager.GetObject("U_1EC3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC3_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC4 {
            get {
                object obj = ResourceManager.GetObject("U_1EC4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC4_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC5 {
            get {
                object obj = ResourceManager.GetObject("U_1EC5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC5_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC6 {
            get {
                object obj = ResourceManager.GetObject("U_1EC6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC6_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC6_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC7 {
            get {
                object obj = ResourceManager.GetObject("U_1EC7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC7_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC7_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC8 {
            get {
                object obj = ResourceManager.GetObject("U_1EC8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC8_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC8_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC9 {
            get {
                object obj = ResourceManager.GetObject("U_1EC9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EC9_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1EC9_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECA {
            get {
                object obj = ResourceManager.GetObject("U_1ECA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECA_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECA_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECB {
            get {
                object obj = ResourceManager.GetObject("U_1ECB", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECB_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECB_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECC {
            get {
                object obj = ResourceManager.GetObject("U_1ECC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECC_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECC_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECD {
            get {
                object obj = ResourceManager.GetObject("U_1ECD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECD_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECD_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECE {
            get {
                object obj = ResourceManager.GetObject("U_1ECE", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECE_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECE_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECF {
            get {
                object obj = ResourceManager.GetObject("U_1ECF", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ECF_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ECF_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED0 {
            get {
                object obj = ResourceManager.GetObject("U_1ED0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED0_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED0_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED1 {
            get {
                object obj = ResourceManager.GetObject("U_1ED1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED1_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED1_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED2 {
            get {
                object obj = ResourceManager.GetObject("U_1ED2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED2_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED2_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED3 {
            get {
                object obj = ResourceManager.GetObject("U_1ED3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED3_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED3_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED4 {
            get {
                object obj = ResourceManager.GetObject("U_1ED4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED4_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED4_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED5 {
            get {
                object obj = ResourceManager.GetObject("U_1ED5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED5_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED5_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED6 {
            get {
                object obj = ResourceManager.GetObject("U_1ED6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED6_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED6_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED7 {
            get {
                object obj = ResourceManager.GetObject("U_1ED7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED7_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED7_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED8 {
            get {
                object obj = ResourceManager.GetObject("U_1ED8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED8_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED8_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED9 {
            get {
                object obj = ResourceManager.GetObject("U_1ED9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1ED9_Vietnam {
            get {
                object obj = ResourceManager.GetObject("U_1ED9_Vietnam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap U_1EDA {
            get {
                object obj = ResourceManager.GetObject("U_1EDA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
