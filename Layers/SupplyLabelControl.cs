/*
 * Shows a wizard page where the width, length and margin of a generic label are edited in
 * millimetres. InitData gives each of the three spinners a range from the printer model's media
 * table and a starting value taken from the shared media option, or from saved user settings when
 * that option is null. GetValues writes the spinners back into the media option, and it also runs
 * whenever the page is hidden. VerifyValues checks the spinners in order and, at the first one
 * outside its range, shows a range message and moves focus there.
 */
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// Setting label size.
    /// </summary>
    public partial class SupplyLabelControl : SwitchingPage
    {
        private static readonly Color HeaderBackColor = ThemeColor.Gray1;
        private static readonly Color HeaderTextColor = ThemeColor.Gray4;

        /// <summary>
        /// The unit is fixed to millimetres in the constructor and used for both value conversion
        /// and the unit captions.
        /// </summary>
        private readonly LengthUnit displayUnit;
        /// <summary>
        /// This stays null until InitData runs, so GetValues and VerifyValues need InitData first.
        /// </summary>
        private SwitchingData switchingData;

        public SupplyLabelControl()
        {
            InitializeComponent();

            displayUnit = LengthUnit.Millimeter;

            labelTitle.BackColor = HeaderBackColor;
            labelTitle.ForeColor = HeaderTextColor;
        }

        /// <summary>
        /// Hiding the page, as happens on a page change, copies the spinner values into the media
        /// option, so edits survive navigation.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                SetValues();
            }
            else
            {
                GetValues();
            }
        }

        /// <summary> initialization.</summary>
        public override void InitData(SwitchingData data)
        {
            if (data is null)
            {
                throw new ArgumentNullException(nameof(data), "Parameter cannot be null.");
            }

            this.switchingData = data;
            IMediaTable mediaTable = AppModel.GetMediaTable(switchingData.PrinterModel);
            MediaOption mediaOption = switchingData.MediaOption;

            // Label size primium width value.
            NumericUpDownEx upDown;
            ParamRange<decimal> range;
            decimal value;

            upDown = upDownLabelWidth;
            range = mediaTable.GenericLabelWidthRange;
            // A null media option falls back to the saved user setting, and any value below zero,
            // such as -1, becomes the range default.
            value = mediaOption?.GenericLabelWidth ?? AppModel.UserSettings.Supply.LabelWidth;
            if (value < 0)
            {
                value = range.Default;
            }
            UpDownControlHelper.SetLengthRange(upDown, range, displayUnit);
            UpDownControlHelper.SetLengthValue(upDown, value, displayUnit);

            upDown = upDownLabelLength;
            range = mediaTable.GenericLabelLengthRange;
            value = mediaOption?.GenericLabelLength ?? AppModel.UserSettings.Supply.LabelLength;
            if (value < 0)
            {
                value = range.Default;
            }
            UpDownControlHelper.SetLengthRange(upDown, range, displayUnit);
            UpDownControlHelper.SetLengthValue(upDown, value, displayUnit);

            upDown = upDownLabelPitch;
            range = mediaTable.GenericLabelMarginRange;
            value = mediaOption?.GenericLabelMargin ?? AppModel.UserSettings.Supply.LabelPitch;
            if (value < 0)
            {
                value = range.Default;
            }
            UpDownControlHelper.SetLengthRange(upDown, range, displayUnit);
            UpDownControlHelper.SetLengthValue(upDown, value, displayUnit);

            string unit = displayUnit.GetDisplayName();
            labelUnit1.Text = unit;
            labelUnit2.Text = unit;
            labelUnit3.Text = unit;

            // Set setting information.
            SetValues();
        }

        void SetValues()
        {
        }

        public override void GetValues()
        {
            // With no media option, nothing is written back.
            var mediaOption = switchingData.MediaOption;
            if (mediaOption != null)
            {
                mediaOption.GenericLabelWidth = UpDownControlHelper.GetLengthValue(upDownLabelWidth, displayUnit);
                mediaOption.GenericLabelLength = UpDownControlHelper.GetLengthValue(upDownLabelLength, displayUnit);
                mediaOption.GenericLabelMargin = UpDownControlHelper.GetLengthValue(upDownLabelPitch, displayUnit);
            }
        }

        /// <summary>
        /// value check
        /// </summary>
        public override bool VerifyValues()
        {
            var mediaTable = AppModel.GetMediaTable(switchingData.PrinterModel);
            // The list order sets which problem is reported first: width, then length, then pitch.
            var list = new List<(NumericUpDownEx upDown, ParamRange<decimal> range, MessageId message)>
            {
                (upDownLabelWidth, mediaTable.GenericLabelWidthRange, MessageId.Label_WidthRange),
                (upDownLabelLength, mediaTable.GenericLabelLengthRange, MessageId.Label_LengthRange),
                (upDownLabelPitch, mediaTable.GenericLabelMarginRange, MessageId.Label_PitchRange),
            };
            foreach (var (upDown, range, message) in list)
            {
                if (!UpDownControlHelper.ValidateRange(upDown, range.Minimum, range.Maximum))
                {
                    // The bounds are formatted in the display unit with automatic rounding and
                    // passed to the message together with the unit name.
                    string min = LengthConverter.MakeDisplayText(range.Minimum, displayUnit, LengthRoundingMode.Auto);
                    string max = LengthConverter.MakeDisplayText(range.Maximum, displayUnit, LengthRoundingMode.Auto);
                    message.Show(min, max, displayUnit.GetDisplayName());

                    UpDownControlHelper.SetFocus(upDown);
                    return false;
                }
            }

            return true;
        }
    }
}
