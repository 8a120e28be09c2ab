/*
 * Converts a string that names a ThemeColor field, such as "Gray1", into that field's Color by
 * reflection, and hands anything else to StringConverter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// <see cref="ThemeColor"/>の<see cref="Color"/>型へ変換を行うためのクラスです。
    /// </summary>
    public class ThemeColorConverter : StringConverter
    {
        /// <summary>
        /// 文字列から<see cref="Color"/>型へ変換します。
        /// 変換失敗時は元のメソッドに委譲する。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                if (value is string)
                {
                    // An unknown name makes GetField return null, so the GetValue call throws. The
                    // catch below then lets the base converter handle the value.
                    return typeof(ThemeColor)
                    .GetField(value.ToString(), BindingFlags.Static | BindingFlags.Public)
                    .GetValue(null);
                }
            }
            catch
            {
                // パラメータ不良などの理由で失敗することがある
                // ここでは何もせず、下の処理へ
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
