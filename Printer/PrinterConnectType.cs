/*
 * Printer connection kinds, converted to and from text through their descriptions.
 */
using System.ComponentModel;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Printer
{
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrinterConnectType
    {
        /// <summary>
        /// First member, value 0, so it is the default.
        /// </summary>
        Undef,
        Driver,
        USB,
        LAN,
        WiFi
    }
}
