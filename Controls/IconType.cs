/*
 * Three-valued icon kind; None comes first, so it is the default.
 */
namespace Max.LetatwinPro.Controls
{
    public enum IconType
    {
        None,
        Info,
        Help,
    }
}
