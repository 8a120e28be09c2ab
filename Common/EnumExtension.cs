/*
 * Resolves human-readable text for enum values from .NET resources, and matches such text back to
 * values. GetDisplayName first reads a DisplayAttribute on the enum field. A Name with no
 * ResourceType is returned as literal text. Otherwise that name, or a generated "Type.Member" key,
 * is looked up in the attribute's resource type or in the default Resources.
 * TryParseWithResourceString works in the reverse direction, but only against generated keys in
 * the default Resources. Both lookups use the current culture.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;

namespace Max.LetatwinPro.Common
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Resources;
    using System.Text;
    using Max.LetatwinPro.Data;
    using Max.LetatwinPro.Properties;

    /// <summary>
    /// 列挙体の拡張メソッドを提供します。
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// 指定された列挙値の表示名をリソースから取得します。
        /// </summary>
        /// <param name="enumValue">対象とする値</param>
        /// <returns>取得した表示名</returns>
        public static string GetDisplayName(this Enum enumValue)
        {
            if (enumValue == null)
            {
                throw new ArgumentNullException("enumValue", Constants.ArgumentNullExceptionMessage);
            }

            var enumType = enumValue.GetType();

            // Check enumValue
            if (!enumType.IsEnum && !Enum.IsDefined(enumType, enumValue))
            {
                return null;
            }

            Type resourceType = null;
            var enumValueName = enumValue.ToString();

            string resourceName = null;

            // Looks up the field named by ToString(). For an undefined number or a combined flags
            // value, ToString() names no field, so fi is null and no attribute is read.
            System.Reflection.FieldInfo fi = enumType.GetField(enumValueName);

            if (fi != null)
            {
                // Get Display Property.
                var attr = System.Attribute.GetCustomAttribute(fi, typeof(DisplayAttribute)) as DisplayAttribute;
                if (attr != null)
                {
                    if (attr.ResourceType != null)
                    {
                        resourceType = attr.ResourceType;
                    }

                    if (attr.Name != null)
                    {
                        resourceName = attr.Name;
                    }
                }
            }

            // If no resource type is specified,
            // the display name is returned as it is,
            // otherwise the default resource is used.
            if (resourceType == null)
            {
                // A Name with no ResourceType is treated as literal display text and returned
                // without any resource lookup.
                if (resourceName != null)
                {
                    return resourceName;
                }

                // When the attribute gives neither part, the default Resources class supplies the
                // text.
                resourceType = typeof(Resources);
            }

            // If no resource name is specified,
            // the key is made from the enum type and value.
            if (resourceName == null)
            {
                // Builds the key "EnumType.Member", e.g. LengthUnit.Inch gives "LengthUnit.Inch".
                // For CharSize while the app uses inches, the type part becomes "CharSizeInch", so
                // the same value can show different text per unit.
                var sb = new StringBuilder();

                //単位によって変化するリソース
                if ((enumType == typeof(CharSize)) && AppModel.IsLengthUnitInch) {
                    sb.Append(enumType.Name);
                    sb.Append("Inch");
                }
                else {
                    sb.Append(enumType.Name);
                }

                sb.Append(".");
                sb.Append(enumValueName);
                resourceName = sb.ToString();
            }

            // リソースからテキストを返却
            var manager = new ResourceManager(resourceType);
            // Resources are read for CultureInfo.CurrentCulture. A missing or empty entry falls
            // through to the raw member name, so this path returns the ToString() text rather than
            // null.
            var val = manager.GetString(resourceName, CultureInfo.CurrentCulture);
            
            if (!String.IsNullOrEmpty(val)) {
                return val;
            }

            // 失敗したら列挙体の値を返却
            return enumValueName;
        }
        /// <summary>
        /// 指定された文字列を解析し、指定された型の列挙体に変換します。
        /// </summary>
        /// <param name="type">列挙体の型</param>
        /// <param name="text">リソースの文字列と比較される文字列</param>
        /// <param name="result">一致する列挙値。見つからない場合はnull</param>
        /// <returns>一致するリソース文字列があった場合は真、なかった場合は偽</returns>
        public static bool TryParseWithResourceString(Type type, string text, out object result)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type", Constants.ArgumentNullExceptionMessage);
            }

            // A non-enum type skips the search and yields false with a null result.
            if (type.IsEnum)
            {
                // 現在デフォルトのリソースのみで判定させています。
                var manager = new ResourceManager(typeof(Resources));
                // Keys are built only as "TypeName.Member" in the default Resources, so
                // DisplayAttribute names and the CharSizeInch keys are never matched here.
                var header = type.Name + ".";
                var values = Enum.GetValues(type);
                foreach (var val in values)
                {
                    var name = header + val.ToString();
                    string resource = manager.GetString(name, CultureInfo.CurrentCulture);
                    // The comparison is exact and case-sensitive; if two members share the same
                    // text, the first in Enum.GetValues order wins.
                    if (!String.IsNullOrEmpty(resource) && resource == text)
                    {
                        result = val;
                        return true;
                    }
                }
            }

            result = null;
            return false;
        }
    }
}
