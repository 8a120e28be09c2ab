/*
 * The values are explicit; the default, 0, is Product, while New is -1.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Layers
{
    public enum SettingMode
    {
        New = -1,
        Product = 0,
        Supply = 1,
        SupplyLabel = 2,
        Format = 3,
    }
}
