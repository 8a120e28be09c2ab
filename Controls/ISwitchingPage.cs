/*
 * Declares the PopupHelp values, a page contract that is initialized with SwitchingData, and a
 * handler delegate for SwitchingPageEventArgs.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Conversion of these values goes through EnumDescriptionConverter.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(Max.LetatwinPro.Common.EnumDescriptionConverter))]
    public enum PopupHelp
    {
        /// <summary>
        /// Undef comes first, so it is the default value, 0.
        /// </summary>
        Undef,
        CutPos,
        HeadPos,
        HeadPosDot,
        FeedPos,
        CopyMargin,
        PrintSpeed,
        EndFeed,
        TopFeed,
        PrintDensity8,
        PrintDensity9,
    }

    public interface ISwitchingPage
    {
        void InitData(SwitchingData data);
        void GetValues();
        bool VerifyValues();
        bool CanClose();
    }

    public delegate void SwitchingPageEventHandler(object sender, SwitchingPageEventArgs e);
}
