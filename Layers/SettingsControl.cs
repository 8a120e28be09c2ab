/*
 * Runs a multi-page settings wizard. It pairs a NavigateTabControl of switching pages, which all
 * share one SwitchingData, with a positive and a negative button whose text and DialogResult are
 * recomputed from SettingMode, the selected page and whether the chosen supply is a generic label.
 * OnLoad fills the shared data from the current document unless the mode is New, sets validation
 * flags, hands the data to the tab control and opens the page whose index equals the numeric value
 * of SettingMode. Button clicks verify the current page and move between pages, skipping index 2
 * when the supply is not a generic label. The last step pulls values from the pages, applies them
 * to AppModel.CurrentDoc, stores selections in user settings and sets the parent form's
 * DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// A control to set a printer and a labeling supply is provided.
    /// </summary>
    public partial class SettingsControl : UserControl, IControlLayout
    {
        // Values used to change size
        private readonly Size ShrinkSize = new Size(0, -96);
        /// <summary>
        /// Added to the button locations in New mode, this lowers their Y coordinate by 16 pixels;
        /// it is public and static, so callers can pass it to ChangeLayout(Size).
        /// </summary>
        public static readonly Size ButtonOffset = new Size(0, -16);
        /// <summary>
        /// Added to both buttons in every mode, this shifts them 48 pixels along X.
        /// </summary>
        private readonly Size MoveSize = new Size(48, 0);
        /// <summary>
        /// Cancel gives the button a DialogResult that closes the parent form. OK, Next and Back
        /// use None, so the form stays open while pages change; OK closes it from the click
        /// handler once the page's check has passed.
        /// </summary>
        private enum ButtonState
        {
            OK,
            Cancel,
            Next,
            Back,
        }

        /// <summary>
        /// This flag is set only by NavigateTabControl_SupplyChanged and drives both the button
        /// texts and the page skipping; while it is false, the non-generic paths apply.
        /// </summary>
        private bool isGenericLabel = false;

        /// <summary>
        /// Temporarily initialized data.
        /// </summary>
        private readonly SwitchingData switchingData = new SwitchingData();

        /// <summary>
        /// This is the same instance that OnLoad passes to every page, so values written by one
        /// page are visible to the others and to the click handlers.
        /// </summary>
        [Browsable(false)]
        public SwitchingData SwitchingData => switchingData;

        /// <summary>
        /// Set this before the control loads, because OnLoad uses its numeric value as the starting
        /// page index and ChangeLayout, UpdateButtonText and both click handlers branch on it.
        /// </summary>
        [Browsable(false)]
        public SettingMode SettingMode { get; set; } = SettingMode.New;

        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex => navigateTabControl.SelectedIndex;

        /// <summary>
        /// Raised after UpdateButtonText, so subscribers already see the new button captions.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// constructor.
        /// </summary>
        public SettingsControl()
        {
            InitializeComponent();

            // A double-click reported by the shared data acts as a positive-button click, so it
            // goes through the same page check and navigation.
            switchingData.MouseDoubleClick += SwitchingData_MouseDoubleClick;
        }

        private void SwitchingData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonPositive.PerformClick();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Returning in the designer keeps everything below, which relies on AppModel and
            // ParentForm, from running there.
            if (DesignMode) 
            {
                return;
            }

            if(ParentForm != null)
            {
                BackColor = ParentForm.BackColor;
            }

            if (SettingMode != SettingMode.New)
            {
                // In New mode the shared data keeps its fresh defaults; every other mode starts
                // from the current document.
                switchingData.Init(AppModel.CurrentDoc);
            }

            // Setting Modificeation flags
            SetValidationFlag();

            // Initialize tab pages.
            navigateTabControl.SupplyChanged += NavigateTabControl_SupplyChanged;
            // The supply-changed handler is attached before InitData, so a supply change raised
            // while the pages initialize already updates the flag and the buttons.
            navigateTabControl.InitData(switchingData);

            // For example, a SettingMode whose value is 2 opens the page at index 2.
            int selectIndex = (int)SettingMode;
            navigateTabControl.SelectedIndex = selectIndex;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Each time the control becomes visible, the Enter key of the parent form is routed to
            // the positive button.
            if(Visible)
            {
                // Specify buttonPositive as Enter key.
                ParentForm.AcceptButton = buttonPositive;
            }
        }

        /// <summary>
        /// Set the control to Change layout.
        /// </summary>
        /// <returns>Size that only changed</returns>
        public Size ChangeLayout()
        {
            // Returns how much the control's own size changed: (0, -96) outside New mode and
            // Size.Empty in New mode, where only the buttons move.
            Size diffSize = Size.Empty;

            if (SettingMode != SettingMode.New)
            {
                // Outside New mode the navigation strip is hidden; the buttons and the control
                // move up together by 96 pixels, so the buttons keep their place relative to the
                // control's bottom.
                diffSize = ShrinkSize;
                // Hide tab 
                navigateTabControl.NavigateVisible = false;

                // Move control position to top.
                buttonPositive.Location += diffSize;
                buttonNegative.Location += diffSize;

                Size += diffSize;
            }
            else
            {
                // Vertically move down 16px
                ChangeLayout(ButtonOffset);
            }

            // Horizontally shift 48 px to the right
            buttonPositive.Location += MoveSize;
            // For example, in New mode a button at (100, 200) ends at (148, 184) after both
            // shifts.
            buttonNegative.Location += MoveSize;

            return diffSize;
        }

        /// <summary>
        /// Special case moves control position to top.
        /// </summary>
        /// <param name="offset"></param>
        public void ChangeLayout(Size offset)
        {
            // Move control position to top.
            buttonPositive.Location += offset;
            // Only the two buttons move; the control's size is left unchanged.
            buttonNegative.Location += offset;
        }

        private void NavigateTabControl_SupplyChanged(object sender, SwitchingPageEventArgs e)
        {
            // Update button state when media type is changed.
            var mediaType = (MediaType)(e.Value ?? MediaType.Undef);

            bool newState = mediaType == MediaType.GenericLabel;
            // A null value counts as Undef. Button texts are recomputed only when the
            // generic-label flag flips, and an Undef supply disables the positive button until a
            // real supply is chosen.
            if (isGenericLabel != newState)
            {
                isGenericLabel = newState;
                UpdateButtonText();
            }

            // The OK button is disabled when media type is none. 
            buttonPositive.Enabled = mediaType != MediaType.Undef;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The button texts must follow the new page before listeners are told about the
            // change.
            UpdateButtonText();

            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Set text on button.
        /// </summary>
        private void UpdateButtonText()
        {
            int selectedIndex = navigateTabControl.SelectedIndex;

            switch (SettingMode)
            {
                case SettingMode.New:
                case SettingMode.Product:
                    {
                        int firstIndex = 0;
                        // In New and Product modes, OK shows only on the last view and Cancel only
                        // on the first. With four views, index 0 gives Next/Cancel and index 3
                        // gives OK/Back.
                        int lastIndex = navigateTabControl.SwitchViews.Count - 1;
                        SetButtonState(buttonPositive, (selectedIndex == lastIndex) ? ButtonState.OK : ButtonState.Next);
                        SetButtonState(buttonNegative, (selectedIndex == firstIndex) ? ButtonState.Cancel : ButtonState.Back);
                    }
                    break;
                case SettingMode.SupplyLabel:
                case SettingMode.Supply:
                    {
                        // In the supply modes only a generic label adds a second page. Index 1
                        // then shows Next, index 2 shows Back, and otherwise the pair is OK and
                        // Cancel.
                        bool positiveNext = isGenericLabel && (selectedIndex == 1);
                        bool negativeBack = isGenericLabel && (selectedIndex == 2);

                        SetButtonState(buttonPositive, positiveNext ? ButtonState.Next : ButtonState.OK);
                        SetButtonState(buttonNegative, negativeBack ? ButtonState.Back : ButtonState.Cancel);
                    }
                    break;
                case SettingMode.Format:
                    {
                        // Format mode is a single step, so its buttons always read OK and Cancel.
                        SetButtonState(buttonPositive, ButtonState.OK);
                        SetButtonState(buttonNegative, ButtonState.Cancel);
                    }
                    break;
            }
        }

        private static void SetButtonState(Button button, ButtonState state)
        {
            // The same button alternates between Cancel and Back, so DialogResult is reset on
            // every call. Otherwise a Back button would keep Cancel and close the form.
            switch (state)
            {
                case ButtonState.OK:
                    button.Text = Resources.ButtonText_OK;
                    button.DialogResult = DialogResult.None;
                    break;
                case ButtonState.Cancel:
                    button.Text = Resources.ButtonText_Cancel;
                    button.DialogResult = DialogResult.Cancel;
                    break;
                case ButtonState.Next:
                    button.Text = Resources.ButtonText_Next;
                    button.DialogResult = DialogResult.None;
                    break;
                case ButtonState.Back:
                    button.Text = Resources.ButtonText_Back;
                    button.DialogResult = DialogResult.None;
                    break;
            }
        }

        private void OnNegativeButtonClick(object sender, EventArgs e)
        {
            int selectedIndex = navigateTabControl.SelectedIndex;
            int firstIndex = 0;

            // Always set to Enable when Previous.
            buttonPositive.Enabled = true;

            // The positive button is re-enabled first because an Undef supply may have disabled
            // it. On the first page the button is Cancel, nothing moves here, and its DialogResult
            // closes the form.
            switch (SettingMode)
            {
                case SettingMode.New:
                case SettingMode.Product:
                    if (firstIndex < selectedIndex)
                    {
                        int step = 1;

                        // Jump the page according to supply.
                        if (selectedIndex == 3)
                        {
                            // Going back from index 3 without a generic label steps 2 to index 1,
                            // the mirror of the forward skip.
                            step = isGenericLabel ? 1 : 2;
                        }

                        navigateTabControl.SelectedIndex -= step;
                    }
                    break;
                case SettingMode.SupplyLabel:
                case SettingMode.Supply:
                    // On any other page of the supply modes the button is Cancel, and its
                    // DialogResult closes the form.
                    if (isGenericLabel && selectedIndex == 2)
                    {
                        navigateTabControl.SelectedIndex--;
                    }
                    break;
            }
        }

        private void OnPositiveButtonClick(object sender, EventArgs e)
        {
            int selectedIndex = navigateTabControl.SelectedIndex;
            int lastIndex = navigateTabControl.SwitchViews.Count - 1;

            // Always set to Enable when Next.
            buttonNegative.Enabled = true;

            // A page that fails its own check, which shows its own message, leaves both the page
            // and the form as they were.
            if (!VerifySwitchingPage(selectedIndex))
            {
                return;
            }

            switch (SettingMode)
            {
                case SettingMode.New:
                case SettingMode.Product:
                    if (selectedIndex < lastIndex)
                    {
                        int step = 1;

                        // Jump the index according to supply.
                        if (selectedIndex == 1)
                        {
                            // From index 1 a non-generic supply jumps straight to index 3, so the
                            // page at index 2 is seen only for generic labels.
                            step = isGenericLabel ? 1 : 2;
                        }
                        navigateTabControl.SelectedIndex += step;
                    }
                    else
                    {
                        // Values are pulled from the pages into switchingData before any of it is
                        // applied or saved.
                        navigateTabControl.GetValues();

                        // Update printer setting.
                        if (SettingMode != SettingMode.New)
                        {
                            // Only Product mode and the other non-New modes push the printer model
                            // into the open document; New mode just saves the selections.
                            AppModel.CurrentDoc.ResetPrinterModel(switchingData.PrinterModel, switchingData.MediaOption, switchingData.PrintFormat);
                        }

                        SavePrinterSelection();
                        SaveSupplyInfo();
                        // Setting DialogResult on a form shown modally closes it with OK.
                        ParentForm.DialogResult = DialogResult.OK;
                    }
                    break;
                case SettingMode.SupplyLabel:
                case SettingMode.Supply:
                    if (isGenericLabel && selectedIndex == 1)
                    {
                        navigateTabControl.SelectedIndex++;
                    }
                    else
                    {
                        navigateTabControl.GetValues();

                        // The print format is merged with the configuration table and the media
                        // option before both are handed to the document.
                        var format = switchingData.PrintFormat;
                        var mediaOption = switchingData.MediaOption;
                        var table = switchingData.ConfigTable;
                        // Update setting of print format.
                        format.Merge(table, mediaOption);
                        AppModel.CurrentDoc.ResetMediaOption(mediaOption, format);

                        // The supply modes save the supply choice but leave the saved printer
                        // selection untouched.
                        SaveSupplyInfo();
                        ParentForm.DialogResult = DialogResult.OK;
                    }
                    break;
                case SettingMode.Format:
                    // Format mode applies only the print format and writes nothing to user
                    // settings.
                    navigateTabControl.GetValues();
                    AppModel.CurrentDoc.ResetPrintFormat(switchingData.PrintFormat);
                    ParentForm.DialogResult = DialogResult.OK;
                    break;
            }
        }

        /// <summary>
        /// Save selecting product setting.
        /// </summary>
        private void SavePrinterSelection()
        {
            AppModel.UserSettings.Product.SelectModel = switchingData.PrinterModel;
        }

        /// <summary>
        /// Save selecting supply setting.
        /// </summary>
        private void SaveSupplyInfo()
        {
            // Expects the page at index 1 to be a SupplyListControl.
            var view = navigateTabControl.SwitchViews[1] as SupplyListControl;

            // With no selected item, SelectName is stored as null.
            AppModel.UserSettings.Supply.SelectName = view.SelectedItem?.SupplyId;
            AppModel.UserSettings.Supply.CategoryName = view.SelectedCategory.ToString();
            AppModel.UserSettings.Supply.ULName = view.SelectedStandard.ToString();
            AppModel.UserSettings.Supply.RemakeFavoriteData(view.FavoriteNames);

            // Save label option values.
            if (switchingData.MediaOption.MediaType == MediaType.GenericLabel)
            {
                // Label sizes are saved only for generic labels. SupplyLabelControl reads them
                // back as fallbacks when the media option is null.
                AppModel.UserSettings.Supply.LabelWidth = switchingData.MediaOption.GenericLabelWidth;
                AppModel.UserSettings.Supply.LabelLength = switchingData.MediaOption.GenericLabelLength;
                AppModel.UserSettings.Supply.LabelPitch = switchingData.MediaOption.GenericLabelMargin;
            }
        }

        private bool VerifySwitchingPage(int pageIndex)
        {
            // Checks the page at pageIndex, which the caller passes as the current page.
            return (navigateTabControl.SwitchViews[pageIndex] as ISwitchingPage).VerifyValues();
        }

        /// <summary>
        /// Modificeation flag setting
        /// </summary>
        private void SetValidationFlag()
        {
            var doc = AppModel.CurrentDoc;
            // New mode and a missing document set no flag at all.
            if (SettingMode == SettingMode.New || doc == null)
            {
                return;
            }

            var validation = switchingData.Validation;
            // Exactly one of the two flags is set: the CSV-open flag while the document is
            // processing a CSV open, otherwise the settings flag.
            if (doc.ProcessingCsvOpen)
            {
                validation.SetFlagCsvOpen();
            }
            else
            {
                validation.SetFlagSettings();
            }
        }
    }
}
