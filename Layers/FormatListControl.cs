/*
 * Shows the print-format settings as groups of image radio buttons and two combo boxes, and keeps
 * them in step with the PrintFormat held by a SwitchingData. InitData stores the data and calls
 * SetValues. SetValues asks the config table which options the current format and media allow,
 * enables only those controls, and checks the buttons that match the format. GetValues copies the
 * checked buttons and combo selections back into the format. It runs when the page is hidden;
 * SetValues runs when the page is shown. Changing the layout mode reloads the page through
 * GetValues, MergeValues and SetValues. A shared flag stops the event handlers from running again
 * while SetValues is changing the controls.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Max.LetatwinPro.Layers
{
    public partial class FormatListControl : SwitchingPage
    {
        /// <summary>
        /// Hides the base event. It is raised with the group's position in groupList, from 0 to 11,
        /// when a group's help icon is clicked and that group has at least one enabled radio
        /// button.
        /// </summary>
        internal new event SwitchingPageEventHandler IconClicked;

        /// <summary>
        /// Each enum value maps to its own button. Keys of different enum types can share one
        /// dictionary because they are stored as boxed Enum values. A format value with no entry
        /// here makes the lookups in SetValues throw KeyNotFoundException. BlockFrame has no
        /// entries, because the frame group is handled by its own two buttons and its combo box.
        /// </summary>
        private readonly Dictionary<Enum, ImageRadioButton> dicControls;
        /// <summary>
        /// Pairs each group box with the enum type it edits. The list order is the index reported
        /// by IconClicked, and it is also the order in which SetControlEnabled visits the groups.
        /// </summary>
        private readonly List<(GroupBox box, Type type)> groupList;
        SwitchingData switchingData;
        /// <summary>
        /// True only while SetValues is running, so that the CheckedChanged, PropertyChanged and
        /// visibility handlers do not start a new load or save in the middle of it.
        /// </summary>
        private bool setValueProcessing;

        public FormatListControl()
        {
            // Must run before the dictionary and list are built, because they hold references to
            // the controls that InitializeComponent creates.
            InitializeComponent();

            dicControls = new Dictionary<Enum, ImageRadioButton>
            {
                // レイアウトモード://
                {LayoutMode.Normal, radioButtonModeOff},
                {LayoutMode.Tabulation, radioButtonModeOn},
                // オートピッチ制御://
                {AutoPitch.On, radioButtonPitchAuto},
                {AutoPitch.Off, radioButtonPitchNone},
                // オート文字サイズ//
                {AutoCharSize.Normal, radioButtonCharSizeNormal},
                {AutoCharSize.Extension, radioButtonCharSizeExtension},
                {AutoCharSize.AutoWidth, radioButtonCharSizeWidth},
                {AutoCharSize.Off, radioButtonCharSizeOff},
                // ピッチカット//
                {PitchCut.Half, radioButtonPitchcutHalf},
                {PitchCut.Solid, radioButtonPitchcutSolid},
                {PitchCut.Dot, radioButtonPitchcutDot},
                {PitchCut.None, radioButtonPitchcutOff},
                // 文字方向//
                {TextDirection.Horizontal, radioButtonDirectionHorz},
                {TextDirection.Vertical, radioButtonDirectionVert},
                // 文字間//
                {CharSpan.Normal, radioButtonCharSpaceStandard},
                {CharSpan.Narrow, radioButtonCharSpaceClose},
                {CharSpan.None, radioButtonCharSpaceContact},
                {CharSpan.Wide, radioButtonCharSpaceWide},
                // 行間//
                {LineSpan.Normal, radioButtonLineSpaceStandard},
                {LineSpan.Narrow, radioButtonLineSpaceClose},
                {LineSpan.None, radioButtonLineSpaceContact},
                {LineSpan.Wide, radioButtonLineSpaceWide},
                // 印字フォント//
                {PrintFont.Normal, radioButtonFontStandard},
                {PrintFont.Square, radioButtonFontSquare},
                {PrintFont.Bold, radioButtonFontBold},
                {PrintFont.Vietnam, radioButtonFontVietname},
                {PrintFont.Lucid, radioButtonFontClear},
                // セレクトナンバー//
                {Select69.None, radioButtonSelectOff},
                {Select69.Dot, radioButtonSelectDot},
                {Select69.Underline, radioButtonSelectUnderline},
                // ゼロ表記スラッシュ//
                {ZeroSlash.Off, radioButtonSlashOff},
                {ZeroSlash.On, radioButtonSlashOn},
                // 印字順//
                {NumberingOrder.PriorRepeat, radioButtonOrderRepeat},
                {NumberingOrder.PriorSequence, radioButtonOrderSequence},
            };
            // Index example: clicking the help icon on groupFont raises IconClicked with index 7,
            // because groupFont is the eighth entry.
            groupList = new List<(GroupBox box, Type type)>()
            {
                (groupMode, typeof(LayoutMode)),
                (groupPitch, typeof(AutoPitch)),
                (groupCharSize, typeof(AutoCharSize)),
                (groupPitchcut, typeof(PitchCut)),
                (groupDirection, typeof(TextDirection)),
                (groupCharSpace, typeof(CharSpan)),
                (groupLineSpace, typeof(LineSpan)),
                (groupFont, typeof(PrintFont)),
                (groupSelect69, typeof(Select69)),
                (groupSlash, typeof(ZeroSlash)),
                (groupFrame, typeof(BlockFrame)),
                (groupOrder, typeof(NumberingOrder)),
            };
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Ignores visibility changes that happen while SetValues is filling the controls.
            if (IsProcessing())
                return;


            // Showing the page loads it from the format. Hiding it writes the user's choices back
            // into the format.
            if (Visible)
                SetValues();
            else
                GetValues();
        }
        public override void InitData(SwitchingData data)
        {
            // Everything else on the page reads switchingData, so a null is rejected here instead
            // of failing later.
            if (data == null) throw new ArgumentNullException(nameof(data), "Parameter cannot be null.");
            switchingData = data;
            // Outside changes to the data reload the page. Changes made during SetValues are
            // ignored through the processing flag.
            switchingData.PropertyChanged += SwitchingData_PropertyChanged;
            SetValues();
            // The designer does not wire the layout-mode buttons, so they are connected here.
            // Removing the handler before adding it keeps exactly one subscription if InitData is
            // called more than once.
            foreach (var item in new[] { radioButtonModeOff, radioButtonModeOn })
            {
                item.CheckedChanged -= RadioButton_CheckedChanged;
                item.CheckedChanged += RadioButton_CheckedChanged;
            }
        }

        private void SwitchingData_PropertyChanged(object sender, EventArgs e)
        {
            if (IsProcessing())
                return;
            SetValues();
        }

        private void SetValues()
        {
            // Does nothing until InitData has supplied the data.
            if (switchingData == null) return;

            ProcessingOn();

            var media = switchingData.MediaOption;
            var format = switchingData.PrintFormat;
            // The allowed options depend on both the current format and the media option, so they
            // are looked up again on every load.
            var configItems = switchingData.ConfigTable.GetSubItems(format, media);
            // Controls must be enabled or disabled first, because the Enabled checks below decide
            // whether the stored value can be shown.
            SetControlEnabled(configItems);

            // For layout mode, auto pitch and pitch cut, a stored value whose button is disabled
            // is replaced on screen by the config default. For example, with PitchCut.Dot stored
            // but not allowed, the PitchCutItems.Default button is checked instead. The other
            // groups show the stored value even if its button is disabled.
            if (dicControls[format.LayoutMode].Enabled)
                dicControls[format.LayoutMode].Checked = true;
            else
                dicControls[configItems.LayoutModeItems.Default].Checked = true;

            if (dicControls[format.AutoPitch].Enabled)
                dicControls[format.AutoPitch].Checked = true;
            else
                dicControls[configItems.AutoPitchItems.Default].Checked = true;

            dicControls[format.AutoCharSize].Checked = true;
            // The list of sizes is rebuilt from the config each time before the stored base size
            // is selected.
            comboBoxCharSize.DataSource = configItems.CharSizeItems.Values;
            comboBoxCharSize.SelectedItem = format.AutoCharWidthBaseSize;

            if (dicControls[format.PitchCut].Enabled)
                dicControls[format.PitchCut].Checked = true;
            else
                dicControls[configItems.PitchCutItems.Default].Checked = true;
            dicControls[format.TextDirection].Checked = true;
            dicControls[format.CharSpan].Checked = true;
            dicControls[format.LineSpan].Checked = true;
            dicControls[format.PrintFont].Checked = true;
            dicControls[format.Select69].Checked = true;
            dicControls[format.ZeroSlash].Checked = true;

            // With at most one frame item, the frame counts as on only if that item is not
            // BlockFrame.None. For example, Values = [None] shows Off even when UseBlockFrame is
            // true. An empty list yields the enum's default value from FirstOrDefault.
            var usebf = format.UseBlockFrame;
            if (usebf && configItems.BlockFrameItems.Count <= 1)
                usebf = configItems.BlockFrameItems.Values.FirstOrDefault() != BlockFrame.None;
            if (usebf)
                radioButtonFrameOn.Checked = true;
            else
                radioButtonFrameOff.Checked = true;
            // The frame combo lists only the frame types the config allows, and then selects the
            // stored RawBlockFrame.
            comboBoxFrame.DataSource = configItems.BlockFrameItems.Values;
            comboBoxFrame.SelectedItem = format.RawBlockFrame;

            dicControls[format.NumberingOrder].Checked = true;

            // Setting Checked fires CheckedChanged only when the value actually changes, and
            // SetControlEnabled has just disabled comboBoxFrame. These direct calls make each
            // combo's Enabled state match its radio button again. Neither sender is a layout-mode
            // button, so no reload starts.
            RadioButton_CheckedChanged(radioButtonCharSizeWidth, EventArgs.Empty);
            RadioButton_CheckedChanged(radioButtonFrameOn, EventArgs.Empty);
            // Cleared only after every control is set, so that the handlers fired along the way
            // return early.
            ProcessingOff();
        }

        public override void GetValues()
        {
            // Walks every dictionary entry. Radio buttons in one group box exclude each other, so
            // at most one entry per enum type is checked. A group with no checked button leaves
            // its format property unchanged.
            var format = switchingData.PrintFormat;
            foreach (var item in dicControls)
            {
                if (item.Value.Checked)
                {
                    var type = item.Key.GetType();
                    if (type == typeof(LayoutMode))
                    {
                        format.LayoutMode = (LayoutMode)item.Key;
                    }
                    else if (type == typeof(AutoPitch))
                    {
                        format.AutoPitch = (AutoPitch)item.Key;
                    }
                    else if (type == typeof(AutoCharSize))
                    {
                        format.AutoCharSize = (AutoCharSize)item.Key;
                        // The base size is read only when an AutoCharSize button is checked, and
                        // only when the combo has a selection.
                        if (comboBoxCharSize.SelectedItem != null)
                            format.AutoCharWidthBaseSize = (CharSize)comboBoxCharSize.SelectedItem;
                    }
                    else if (type == typeof(PitchCut))
                    {
                        format.PitchCut = (PitchCut)item.Key;
                    }
                    else if (type == typeof(TextDirection))
                    {
                        format.TextDirection = (TextDirection)item.Key;
                    }
                    else if (type == typeof(CharSpan))
                    {
                        format.CharSpan = (CharSpan)item.Key;
                    }
                    else if (type == typeof(LineSpan))
                    {
                        format.LineSpan = (LineSpan)item.Key;
                    }
                    else if (type == typeof(PrintFont))
                    {
                        format.PrintFont = (PrintFont)item.Key;
                    }
                    else if (type == typeof(Select69))
                    {
                        format.Select69 = (Select69)item.Key;
                    }
                    else if (type == typeof(ZeroSlash))
                    {
                        format.ZeroSlash = (ZeroSlash)item.Key;
                    }
                    else if (type == typeof(NumberingOrder))
                    {
                        format.NumberingOrder = (NumberingOrder)item.Key;
                    }
                }
            }
            // The frame state comes from its own radio button rather than from the dictionary. A
            // combo with no selection leaves RawBlockFrame unchanged.
            format.UseBlockFrame = radioButtonFrameOn.Checked;
            if (comboBoxFrame.SelectedItem != null)
            {
                format.RawBlockFrame = (BlockFrame)comboBoxFrame.SelectedItem;
            }
        }

        public override bool VerifyValues()
        {
            // Auto pitch may only be on when auto character size is off. Any other combination
            // shows the exclusion message and fails the check.
            if (dicControls[AutoPitch.On].Checked && !dicControls[AutoCharSize.Off].Checked)
            {
                MessageId.Exclusive_AutoPitch.Show();
                return false;
            }

            // The table-mode check runs only when the validation flags include SwitchTableMode. It
            // passes the currently selected layout mode, and a false result blocks the change.
            if (switchingData.Validation.HasBitFlag(SettingValidation.PrintFormat.SwitchTableMode))
            {
                if (!Document.IsSwitchTableMode(dicControls[LayoutMode.Tabulation].Checked ? LayoutMode.Tabulation : LayoutMode.Normal))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the config table and media option to the format's Merge. It runs between
        /// GetValues and SetValues when the layout mode changes, so the reloaded page reflects the
        /// merged format.
        /// </summary>
        private void MergeValues()
        {
            var format = switchingData.PrintFormat;
            var media = switchingData.MediaOption;
            var configTable = switchingData.ConfigTable;
            format.Merge(configTable, media);
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each combo box is usable only while its related radio button is checked.
            if (sender == radioButtonCharSizeWidth)
                comboBoxCharSize.Enabled = radioButtonCharSizeWidth.Checked;

            if (sender == radioButtonFrameOn)
                comboBoxFrame.Enabled = radioButtonFrameOn.Checked;

            // The allowed options are looked up from the format, so a new layout mode can change
            // them. The page therefore saves, merges and reloads. During SetValues the flag makes
            // this return early, which stops the reload from triggering itself.
            if (sender == radioButtonModeOn || sender == radioButtonModeOff)
            {
                if (IsProcessing())
                    return;
                GetValues();
                MergeValues();
                SetValues();
                return;
            }
        }

        private void GroupBox_IconClicked(object sender, EventArgs e)
        {
            var targetGroup = sender as GroupBox;

            bool nonEnabledList = true;
            // Icon clicks on a group whose radio buttons are all disabled are ignored, so no help
            // event is raised for an unsupported group.
            foreach (var item in targetGroup.Controls)
            {
                var rb = item as ImageRadioButton;
                if (rb != null && rb.Enabled)
                {
                    nonEnabledList = false;
                    break;
                }
            }
            if (nonEnabledList) return;

            // Every group wired to this handler appears in groupList, so the index found is
            // between 0 and 11.
            var index = groupList.FindIndex(gb => gb.box == targetGroup);

            IconClicked?.Invoke(this, new SwitchingPageEventArgs(index));
        }

        private void SetControlEnabled(IConfigSubItems configLimits)
        {
            // For each supported group, a button is enabled only if the config lists its value.
            // Unsupported groups are switched off as a whole at the end of the loop.
            foreach (var item in groupList)
            {
                bool groupEnabled = false;

                var groupBox = item.box;
                var itemType = item.type;
                if (itemType == typeof(LayoutMode))
                {
                    groupEnabled = configLimits.LayoutModeItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.LayoutModeItems.Contains((LayoutMode)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(AutoPitch))
                {
                    groupEnabled = configLimits.AutoPitchItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.AutoPitchItems.Contains((AutoPitch)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(AutoCharSize))
                {
                    groupEnabled = configLimits.AutoCharSizeItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.AutoCharSizeItems.Contains((AutoCharSize)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(PitchCut))
                {
                    groupEnabled = configLimits.PitchCutItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.PitchCutItems.Contains((PitchCut)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(TextDirection))
                {
                    groupEnabled = configLimits.TextDirectionItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.TextDirectionItems.Contains((TextDirection)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(CharSpan))
                {
                    groupEnabled = configLimits.CharSpanItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.CharSpanItems.Contains((CharSpan)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(LineSpan))
                {
                    groupEnabled = configLimits.LineSpanItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.LineSpanItems.Contains((LineSpan)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(PrintFont))
                {
                    groupEnabled = configLimits.PrintFontItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.PrintFontItems.Contains((PrintFont)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(Select69))
                {
                    groupEnabled = configLimits.Select69Items.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.Select69Items.Contains((Select69)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(ZeroSlash))
                {
                    groupEnabled = configLimits.ZeroSlashItems.Supported;
                    if (groupEnabled)
                    {
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            dic.Value.Enabled = configLimits.ZeroSlashItems.Contains((ZeroSlash)dic.Key);
                        }
                    }
                }
                else if (itemType == typeof(NumberingOrder))
                {
                    groupEnabled = configLimits.NumberingOrderItems.Supported;
                    if (groupEnabled)
                    {
                        // Numbering order buttons also need a positive MaxDocumentNumberingCount.
                        // When it is 0, both buttons are disabled even if the config lists their
                        // values.
                        var targetMultiple = configLimits.MaxDocumentNumberingCount > 0;
                        foreach (var dic in dicControls.Where(dic => dic.Key.GetType() == itemType))
                        {
                            var enable = configLimits.NumberingOrderItems.Contains((NumberingOrder)dic.Key);
                            dic.Value.Enabled = targetMultiple && enable;
                        }
                    }
                }
                else if (itemType == typeof(BlockFrame))
                {
                    groupEnabled = configLimits.BlockFrameItems.Supported;
                    if (groupEnabled)
                    {
                        // The frame group enables both radio buttons but always leaves the combo
                        // disabled here. SetValues then enables the combo again through
                        // RadioButton_CheckedChanged when the frame is on.
                        radioButtonFrameOff.Enabled = true;
                        radioButtonFrameOn.Enabled = true;
                        comboBoxFrame.Enabled = false;
                    }
                }

                // Disables every child of an unsupported group, including its combo box. Buttons
                // in supported groups keep the state set above.
                if (!groupEnabled)
                {
                    foreach (var child in groupBox.Controls)
                    {
                        var radioButton = child as ImageRadioButton;
                        if (radioButton != null)
                            radioButton.Enabled = false;
                        else
                        {
                            var control = child as Control;
                            if (control != null)
                                control.Enabled = false;
                        }
                    }
                }
            }
        }

        private bool IsProcessing()
        {
            return setValueProcessing;
        }

        /// <summary>
        /// Must be paired with ProcessingOff, as SetValues does, or every guarded handler keeps
        /// returning early.
        /// </summary>
        private void ProcessingOn()
        {
            setValueProcessing = true;
        }

        private void ProcessingOff()
        {
            setValueProcessing = false;
        }
    }
}
