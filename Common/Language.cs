using System.ComponentModel;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// Members take implicit values 0 to 12 in the order listed, so insert new languages only at
    /// the end, or every stored or compared number shifts. Display text comes from
    /// EnumDescriptionConverter, not from the member name.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum Language
    {
        /// <summary>
        /// 日本語
        /// </summary>
        Japanese,
        /// <summary>
        /// Korean
        /// </summary>
        Korean,
        /// <summary>
        /// Chinese Simplified
        /// </summary>
        ChineseSimplified,
        /// <summary>
        /// Chinese Traditional
        /// </summary>
        ChineseTraditional,
        /// <summary>
        /// English
        /// </summary>
        English,
        /// <summary>
        /// German
        /// </summary>
        German,
        /// <summary>
        /// French
        /// </summary>
        French,
        /// <summary>
        /// Spanish
        /// </summary>
        Spanish,
        /// <summary>
        /// Italian
        /// </summary>
        Italian,
        /// <summary>
        /// Russian
        /// </summary>
        Russian,
        /// <summary>
        /// Turkish
        /// </summary>
        Turkish,
        /// <summary>
        /// Polish
        /// </summary>
        Polish,
        /// <summary>
        /// Vietnamese
        /// </summary>
        Vietnamese,
    }
}
