/*
 * Type converter that turns an enum value into its display name from GetDisplayName when a string
 * is requested, and leaves every other target type to the standard EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// ローカライズ可能なEnumの型コンバータを表します。
    /// </summary>
    public class EnumDescriptionConverter : EnumConverter
    {
        public EnumDescriptionConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destinationType)
        {
            // For string conversion, value must be an enum member, because it is cast to Enum
            // before the lookup.
            return destinationType == typeof(string)
                ? ((Enum)value).GetDisplayName()
                : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
