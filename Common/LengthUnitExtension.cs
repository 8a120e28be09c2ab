/*
 * Maps a length unit to a fixed label: Inch gives "inch", and every other value, including
 * undefined ones, gives "mm".
 */
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Common {
    public static class LengthUnitExtension {

        public static string GetDefaultName(this LengthUnit unit) {
            switch (unit) {
                case LengthUnit.Inch:
                    return "inch";
                default:
                    return "mm";
            }
        }
    }
}
