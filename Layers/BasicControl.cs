/*
 * Shows and edits the basic print options: a repeat count and a pitch length for each media
 * category, plus one character size and one character width. The constructor builds four
 * dictionaries that tie enum keys to designer controls, and every later method works by looping
 * over them instead of naming controls one by one. InitData stores the shared SwitchingData and
 * calls SetValues, which fills ranges, values, radio choices and enabled states from the config
 * table and user defaults. VerifyValues checks the spinner ranges, and GetValues writes the edited
 * values back into UserDefaults.BasicOption. GetValues and SetValues read switchingData, so
 * InitData must run before either of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using static Max.LetatwinPro.Common.EnumExtension;
using Res = Max.LetatwinPro.Properties.Resources;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// Settings page built on SwitchingPage; the overrides InitData, GetValues and VerifyValues are
    /// its side of that page's contract.
    /// </summary>
    public class BasicControl : SwitchingPage
    {
        /// <summary>
        /// Set by InitData and read by every load and save; it stays null until InitData runs.
        /// </summary>
        private SwitchingData switchingData;
        /// <summary>
        /// Repeat-count spinners by media category. EndPlate has no entry here, while BlockMarker
        /// does.
        /// </summary>
        private Dictionary<MediaCategory, NumericUpDownEx> upDownRepeatControls;
        /// <summary>
        /// Pitch-length spinners by media category. BlockMarker has no entry here, while EndPlate
        /// does, so the two maps do not share the same keys.
        /// </summary>
        private Dictionary<MediaCategory, NumericUpDownEx> updownLengthControls;
        /// <summary>
        /// Each CharSize value has its own radio button, so GetValues can turn the checked button
        /// back into a CharSize.
        /// </summary>
        private Dictionary<CharSize, ImageRadioButton> dicCharSizeControls;
        /// <summary>
        /// Each CharWidth value has its own radio button, used the same way as the size map.
        /// </summary>
        private Dictionary<CharWidth, ImageRadioButton> dicCharWidthControls;
        

        public BasicControl()
        {
            // Must run first, because the dictionaries below hold the control fields that
            // InitializeComponent creates.
            InitializeComponent();

            this.upDownRepeatControls = new Dictionary<MediaCategory, NumericUpDownEx>
            {
                { MediaCategory.TubeOrSleeve, this.upDownRepeatTube },
                { MediaCategory.MarkerPlate, this.upDownRepeatMarker }, 
                { MediaCategory.IdPlate, this.upDownRepeatId }, 
                { MediaCategory.Tape, this.upDownRepeatTape }, 
                { MediaCategory.NamePlate, this.upDownRepeatName }, 
                { MediaCategory.BlockMarker, this.upDownRepeatBlock }, 
            };

            this.updownLengthControls = new Dictionary<MediaCategory, NumericUpDownEx>
            {
                { MediaCategory.TubeOrSleeve, this.upDownPitchTube },
                { MediaCategory.MarkerPlate, this.upDownPitchMarker },
                { MediaCategory.IdPlate, this.upDownPitchId },
                { MediaCategory.Tape, this.upDownPitchTape },
                { MediaCategory.NamePlate, this.upDownPitchName },
                { MediaCategory.EndPlate, this.upDownPitchEnd },
            };

            this.dicCharSizeControls = new Dictionary<CharSize, ImageRadioButton>
            {
                { CharSize.Tiny, this.radioButtonSize13 },
                { CharSize.Small, this.radioButtonSize20 },
                { CharSize.MediumSmall, this.radioButtonSize24 },
                { CharSize.Medium, this.radioButtonSize30 },
                { CharSize.Large, this.radioButtonSize40 },
                { CharSize.Huge, this.radioButtonSize60 },
            };

            this.dicCharWidthControls = new Dictionary<CharWidth, ImageRadioButton>
            {
                { CharWidth.Half, this.radioButtonWidth050 },
                { CharWidth.ThreeQuarters, this.radioButtonWidth075 },
                { CharWidth.Normal, this.radioButtonWidth100 },
                { CharWidth.Double, this.radioButtonWidth200 },
            };
            
            // The size buttons get their captions from the enum display names, replacing any text
            // the designer resources gave them.
            foreach (var charSize in this.dicCharSizeControls)
            {
                charSize.Value.Text = charSize.Key.GetDisplayName();
            }

            // Visibility depends only on AppModel settings, not on the data passed later, so it is
            // set once here.
            this.ToggleVisibility();
            this.ResetUnitLabels();
        }

        // ****************************************************************************************
        // Public Methods
        // ****************************************************************************************

        public override void InitData(SwitchingData data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data), "Parameter cannot be null.");
            }

            this.switchingData = data;
            // After this, any property change reloads the whole page through SetValues, so edits
            // not yet saved by GetValues are replaced by the stored values.
            this.switchingData.PropertyChanged += this.SwitchingData_PropertyChanged;

            this.SetValues();
        }

        private void SwitchingData_PropertyChanged(object sender, EventArgs e)
        {
            this.SetValues();
        }

        private void SetValues()
        {
            var configTable = this.switchingData.ConfigTable;
            // Ranges are applied before values, so each value is set against the limits of the
            // current config table.
            this.ResetUpdownControlRanges(configTable);

            var basicOption = this.switchingData.UserDefaults.BasicOption;
            this.ResetUpdownControlValues(configTable, basicOption);

            // basicOption.CharSize must be one of the six keys in dicCharSizeControls; any other
            // value makes the dictionary indexer throw KeyNotFoundException.
            this.dicCharSizeControls[basicOption.CharSize].Checked = true;
            // The same rule applies to width: only the four CharWidth keys in the map are
            // accepted.
            this.dicCharWidthControls[basicOption.CharWidth].Checked = true;

            // Runs last, so enabling and disabling works on controls that already hold their
            // loaded values.
            this.SetControlEnabled(configTable);
        }

        public override void GetValues()
        {
            var userDefaults = this.switchingData.UserDefaults;
            foreach (var kp in this.upDownRepeatControls)
            {
                var category = kp.Key;
                // Each category's value is read and stored on its own; a category with no spinner
                // (EndPlate for repeats) is never written.
                var value = UpDownControlHelper.GetCounterValue(kp.Value);
                userDefaults.BasicOption.SetMediaRepeatCount(category, value);
            }

            foreach (var kp in this.updownLengthControls)
            {
                var category = kp.Key;
                var value = UpDownControlHelper.GetLengthValue(kp.Value);
                userDefaults.BasicOption.SetMediaPitchLength(category, value);
            }

            // The first checked button wins, and the loop stops. If no size button is checked,
            // CharSize keeps its earlier value.
            foreach (var kp in this.dicCharSizeControls)
            {
                if (kp.Value.Checked)
                {
                    userDefaults.BasicOption.CharSize = kp.Key;
                    break;
                }
            }

            foreach (var kp in this.dicCharWidthControls)
            {
                if (kp.Value.Checked)
                {
                    userDefaults.BasicOption.CharWidth = kp.Key;
                    break;
                }
            }
        }

        public override bool VerifyValues()
        {
            // Each pair is a spinner map and the unit text for the out-of-range message. Repeat
            // counts have no unit, so they pass an empty string.
            var allControlDictionaries = new List<(Dictionary<MediaCategory, NumericUpDownEx>, string)>()
            {
                (this.upDownRepeatControls, string.Empty),
                (this.updownLengthControls, AppModel.LengthUnit.GetDisplayName())
            };

            foreach (var tuple in allControlDictionaries)
            {
                // All repeat spinners are checked before all pitch spinners, and the first failure
                // ends the check.
                foreach (var kp in tuple.Item1)
                {
                    var control = kp.Value;
                    if (!UpDownControlHelper.ValidateRange(control))
                    {
                        // The failing control's own limits, as text, fill in the message so the
                        // user sees the allowed range.
                        var (min, max) = control.RangeToString();
                        MessageId.Settings_OutOfRange.Show(min, max, tuple.Item2);
                        // Focus moves to the bad spinner before returning false, so the user lands
                        // on the field to correct.
                        UpDownControlHelper.SetFocus(control);
                        return false;
                    }
                }
            }

            return true;
        }

        private void ResetUpdownControlRanges(IConfigTable configTable)
        {
            foreach (var kp in this.upDownRepeatControls)
            {
                var category = kp.Key;
                var control = kp.Value;
                // Repeat ranges come from the config table per category; SetCounterRange and
                // SetLengthRange keep count and length formatting apart.
                var range = configTable.GetRepeatCountRange(category);
                UpDownControlHelper.SetCounterRange(control, range);
            }

            foreach (var kp in this.updownLengthControls)
            {
                var category = kp.Key;
                var control = kp.Value;
                var range = configTable.GetPitchLengthRange(category);
                UpDownControlHelper.SetLengthRange(control, range);
            }
        }

        /// <summary>
        /// Loads stored values into the spinners, using each range's Default when the stored value
        /// is not positive.
        /// </summary>
        private void ResetUpdownControlValues(IConfigTable configTable, BasicOption basicOption)
        {
            foreach (var kp in this.upDownRepeatControls)
            {
                var category = kp.Key;
                var control = kp.Value;
                var range = configTable.GetRepeatCountRange(category);
                var value = basicOption.GetMediaRepeatCount(category);
                // A stored value of 0 or less counts as unset. For example, a stored count of 0
                // shows range.Default instead, and a stored 3 shows 3.
                var newValue = value > 0 ? value : range.Default;
                UpDownControlHelper.SetCounterValue(control, newValue);
            }

            foreach (var kp in this.updownLengthControls)
            {
                var category = kp.Key;
                var control = kp.Value;
                var range = configTable.GetPitchLengthRange(category);
                var value = basicOption.GetMediaPitchLength(category);
                // Same fallback for pitch: a length of 0 is replaced by the pitch range's Default.
                var newValue = value > 0 ? value : range.Default;
                UpDownControlHelper.SetLengthValue(control, newValue);
            }
        }

        private void ResetUnitLabels()
        {
            // Every repeat row shows the same unit text from the resources, and every pitch row
            // shows the app's current length unit name.
            var repeatUnit = Res.RepeatUnit;
            this.labelRepeatUnit1.Text = repeatUnit;
            this.labelRepeatUnit2.Text = repeatUnit;
            this.labelRepeatUnit3.Text = repeatUnit;
            this.labelRepeatUnit4.Text = repeatUnit;
            this.labelRepeatUnit5.Text = repeatUnit;
            this.labelRepeatUnit6.Text = repeatUnit;

            var lengthUnit = AppModel.LengthUnit.GetDisplayName();
            this.labelPitchUnit1.Text = lengthUnit;
            this.labelPitchUnit2.Text = lengthUnit;
            this.labelPitchUnit3.Text = lengthUnit;
            this.labelPitchUnit4.Text = lengthUnit;
            this.labelPitchUnit5.Text = lengthUnit;
            this.labelPitchUnit6.Text = lengthUnit;
        }

        private void SetControlEnabled(IConfigTable configTable)
        {
            // The media table for the current printer model decides which categories are usable;
            // EndPlate is handled apart below.
            var mediaTypeTable = AppModel.GetMediaTable(this.switchingData.PrinterModel);
            var supportedTypes = mediaTypeTable.GetSupportedTypes();

            Dictionary<MediaCategory, NumericUpDownEx>[] controlDictionaries = { this.upDownRepeatControls, this.updownLengthControls };
            foreach (var dic in controlDictionaries)
            {
                foreach (var kp in dic)
                {
                    var category = kp.Key;
                    var control = kp.Value;

                    // The End pitch does not map to a media type. It is enabled only when the
                    // config table's layout modes include Tabulation.
                    if (category == MediaCategory.EndPlate)
                    {
                        control.Enabled = configTable.LayoutModeItems.Contains(LayoutMode.Tabulation);
                    }
                    else
                    {
                        // Enabled when at least one supported media type maps to this category
                        // through ToCategory.
                        control.Enabled = supportedTypes.Any(m => m.ToCategory() == category);
                    }
                }
            }

            foreach (var kp in this.dicCharSizeControls)
            {
                var charSize = kp.Key;
                var control = kp.Value;

                // When the table marks char sizes as not supported, every size button is disabled,
                // whatever the item list holds.
                control.Enabled = configTable.CharSizeItems.Supported ? configTable.CharSizeItems.Contains(charSize) : false;
            }

            foreach (var kp in this.dicCharWidthControls)
            {
                var charWidth = kp.Key;
                var control = kp.Value;

                // Width buttons follow the same rule, using CharWidthItems.
                control.Enabled = configTable.CharWidthItems.Supported ? configTable.CharWidthItems.Contains(charWidth) : false;
            }

            // On SDP models outside the CN region, the sleeve labels replace the tube labels; both
            // pairs label the same TubeOrSleeve spinners.
            var showSleeveLabels = this.switchingData.PrinterModel.IsSDP() && AppModel.Region != PrinterRegion.CN;
            this.labelRepeatSleeve.Visible = showSleeveLabels;
            this.labelPitchSleeve.Visible = showSleeveLabels;
            this.labelRepeatTube.Visible = !showSleeveLabels;
            this.labelPitchTube.Visible = !showSleeveLabels;
        }

        /// <summary>
        /// Hides whole rows, meaning the label, spinner and unit label, from the AppModel region
        /// and marker-plate settings. This is separate from the Enabled states set per printer.
        /// </summary>
        private void ToggleVisibility()
        {
            // In the CN region the block-marker repeat row is hidden. There is no block-marker
            // pitch row.
            var isNotChinaRegion = AppModel.Region != PrinterRegion.CN;
            this.labelRepeatBlock.Visible = isNotChinaRegion;
            this.labelRepeatUnit5.Visible = isNotChinaRegion;
            this.upDownRepeatBlock.Visible = isNotChinaRegion;

            // The marker-plate rows for both repeat and pitch are shown only when
            // AppModel.MarkerPlateEnabled is true.
            var markerPlateEnabled = AppModel.MarkerPlateEnabled;
            this.labelRepeatMarker.Visible = markerPlateEnabled;
            this.upDownRepeatMarker.Visible = markerPlateEnabled;
            this.labelRepeatUnit6.Visible = markerPlateEnabled;
            this.labelPitchMarker.Visible = markerPlateEnabled;
            this.upDownPitchMarker.Visible = markerPlateEnabled;
            this.labelPitchUnit6.Visible = markerPlateEnabled;
        }

        #region Designer

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Group box for the repeat-count rows; the name is used as it stands in code and in
        /// resource keys.
        /// </summary>
        private GroupBoxEx groupReoeat;
        private GroupBoxEx groupPitch;
        private GroupBoxEx groupSize;
        private GroupBoxEx groupWidth;
        private ImageRadioButton radioButtonSize13;
        private ImageRadioButton radioButtonSize20;
        private ImageRadioButton radioButtonSize24;
        private ImageRadioButton radioButtonSize60;
        private ImageRadioButton radioButtonSize40;
        private ImageRadioButton radioButtonSize30;
        private ImageRadioButton radioButtonWidth050;
        private ImageRadioButton radioButtonWidth100;
        private ImageRadioButton radioButtonWidth200;
        private ImageRadioButton radioButtonWidth075;
        private Label labelRepeatTube;
        private Label labelRepeatMarker;
        private Label labelRepeatId;
        private Label labelRepeatTape;
        private Label labelRepeatName;
        private Label labelPitchTube;
        private Label labelPitchMarker;
        private Label labelPitchId;
        private Label labelPitchTape;
        private Label labelPitchName;
        private Label labelPitchEnd;
        private Label labelRepeatUnit1;
        private Label labelRepeatUnit2;
        private Label labelRepeatUnit3;
        private Label labelRepeatUnit4;
        private Label labelRepeatUnit5;
        private Label labelPitchUnit1;
        private Label labelPitchUnit2;
        private Label labelPitchUnit3;
        private Label labelPitchUnit4;
        private Label labelPitchUnit5;
        private Label labelPitchUnit6;
        private NumericUpDownEx upDownRepeatTube;
        private NumericUpDownEx upDownRepeatMarker;
        private NumericUpDownEx upDownRepeatId;
        private NumericUpDownEx upDownRepeatTape;
        private NumericUpDownEx upDownRepeatName;
        private NumericUpDownEx upDownPitchTube;
        private NumericUpDownEx upDownPitchMarker;
        private NumericUpDownEx upDownPitchId;
        private NumericUpDownEx upDownPitchTape;
        private NumericUpDownEx upDownPitchName;
        private NumericUpDownEx upDownPitchEnd;
        private Label labelRepeatBlock;
        private	NumericUpDownEx upDownRepeatBlock;
        private Label labelRepeatUnit6;
        private Label labelTitle;
        private Label labelRepeatSleeve;
        private Label labelPitchSleeve;

		
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container only when called from Dispose with disposing true,
			// then always passes the call on to the base class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicControl));
			this.labelTitle = new System.Windows.Forms.Label();
			this.groupReoeat = new Max.LetatwinPro.Controls.GroupBoxEx();
			this.upDownRepeatTube = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelRepeatBlock = new System.Windows.Forms.Label();
			this.labelRepeatSleeve = new System.Windows.Forms.Label();
			this.labelRepeatTube = new System.Windows.Forms.Label();
			this.upDownRepeatBlock = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.upDownRepeatName = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelRepeatUnit1 = new System.Windows.Forms.Label();
			this.labelRepeatMarker = new System.Windows.Forms.Label();
			this.upDownRepeatTape = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelRepeatUnit2 = new System.Windows.Forms.Label();
			this.labelRepeatId = new System.Windows.Forms.Label();
			this.upDownRepeatId = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelRepeatUnit3 = new System.Windows.Forms.Label();
			this.labelRepeatTape = new System.Windows.Forms.Label();
			this.upDownRepeatMarker = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelRepeatUnit4 = new System.Windows.Forms.Label();
			this.labelRepeatUnit6 = new System.Windows.Forms.Label();
			this.labelRepeatName = new System.Windows.Forms.Label();
			this.labelRepeatUnit5 = new System.Windows.Forms.Label();
			this.groupPitch = new Max.LetatwinPro.Controls.GroupBoxEx();
			this.upDownPitchEnd = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.upDownPitchTube = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.upDownPitchName = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelPitchSleeve = new System.Windows.Forms.Label();
			this.labelPitchTube = new System.Windows.Forms.Label();
			this.upDownPitchTape = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelPitchUnit1 = new System.Windows.Forms.Label();
			this.upDownPitchId = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelPitchMarker = new System.Windows.Forms.Label();
			this.upDownPitchMarker = new Max.LetatwinPro.Controls.NumericUpDownEx();
			this.labelPitchUnit2 = new System.Windows.Forms.Label();
			this.labelPitchId = new System.Windows.Forms.Label();
			this.labelPitchUnit6 = new System.Windows.Forms.Label();
			this.labelPitchUnit3 = new System.Windows.Forms.Label();
			this.labelPitchEnd = new System.Windows.Forms.Label();
			this.labelPitchTape = new System.Windows.Forms.Label();
			this.labelPitchUnit5 = new System.Windows.Forms.Label();
			this.labelPitchUnit4 = new System.Windows.Forms.Label();
			this.labelPitchName = new System.Windows.Forms.Label();
			this.groupSize = new Max.LetatwinPro.Controls.GroupBoxEx();
			this.radioButtonSize60 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonSize13 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonSize24 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonSize20 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonSize40 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonSize30 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.groupWidth = new Max.LetatwinPro.Controls.GroupBoxEx();
			this.radioButtonWidth050 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonWidth100 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonWidth200 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.radioButtonWidth075 = new Max.LetatwinPro.Controls.ImageRadioButton();
			this.groupReoeat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatTube)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatBlock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatTape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatMarker)).BeginInit();
			this.groupPitch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchTube)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchTape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchMarker)).BeginInit();
			this.groupSize.SuspendLayout();
			this.groupWidth.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.labelTitle.Name = "labelTitle";
			// 
			// groupReoeat
			// 
			this.groupReoeat.BackColor = System.Drawing.Color.Transparent;
			this.groupReoeat.Controls.Add(this.upDownRepeatTube);
			this.groupReoeat.Controls.Add(this.labelRepeatBlock);
			this.groupReoeat.Controls.Add(this.labelRepeatSleeve);
			this.groupReoeat.Controls.Add(this.labelRepeatTube);
			this.groupReoeat.Controls.Add(this.upDownRepeatBlock);
			this.groupReoeat.Controls.Add(this.upDownRepeatName);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit1);
			this.groupReoeat.Controls.Add(this.labelRepeatMarker);
			this.groupReoeat.Controls.Add(this.upDownRepeatTape);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit2);
			this.groupReoeat.Controls.Add(this.labelRepeatId);
			this.groupReoeat.Controls.Add(this.upDownRepeatId);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit3);
			this.groupReoeat.Controls.Add(this.labelRepeatTape);
			this.groupReoeat.Controls.Add(this.upDownRepeatMarker);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit4);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit6);
			this.groupReoeat.Controls.Add(this.labelRepeatName);
			this.groupReoeat.Controls.Add(this.labelRepeatUnit5);
			resources.ApplyResources(this.groupReoeat, "groupReoeat");
			this.groupReoeat.Name = "groupReoeat";
			this.groupReoeat.TabStop = false;
			// 
			// upDownRepeatTube
			// 
			resources.ApplyResources(this.upDownRepeatTube, "upDownRepeatTube");
			this.upDownRepeatTube.Name = "upDownRepeatTube";
			this.upDownRepeatTube.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelRepeatBlock
			// 
			resources.ApplyResources(this.labelRepeatBlock, "labelRepeatBlock");
			this.labelRepeatBlock.Name = "labelRepeatBlock";
			// 
			// labelRepeatSleeve
			// 
			resources.ApplyResources(this.labelRepeatSleeve, "labelRepeatSleeve");
			this.labelRepeatSleeve.Name = "labelRepeatSleeve";
			// 
			// labelRepeatTube
			// 
			resources.ApplyResources(this.labelRepeatTube, "labelRepeatTube");
			this.labelRepeatTube.Name = "labelRepeatTube";
			// 
			// upDownRepeatBlock
			// 
			resources.ApplyResources(this.upDownRepeatBlock, "upDownRepeatBlock");
			this.upDownRepeatBlock.Name = "upDownRepeatBlock";
			this.upDownRepeatBlock.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// upDownRepeatName
			// 
			resources.ApplyResources(this.upDownRepeatName, "upDownRepeatName");
			this.upDownRepeatName.Name = "upDownRepeatName";
			this.upDownRepeatName.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelRepeatUnit1
			// 
			resources.ApplyResources(this.labelRepeatUnit1, "labelRepeatUnit1");
			this.labelRepeatUnit1.Name = "labelRepeatUnit1";
			// 
			// labelRepeatMarker
			// 
			resources.ApplyResources(this.labelRepeatMarker, "labelRepeatMarker");
			this.labelRepeatMarker.Name = "labelRepeatMarker";
			// 
			// upDownRepeatTape
			// 
			resources.ApplyResources(this.upDownRepeatTape, "upDownRepeatTape");
			this.upDownRepeatTape.Name = "upDownRepeatTape";
			this.upDownRepeatTape.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelRepeatUnit2
			// 
			resources.ApplyResources(this.labelRepeatUnit2, "labelRepeatUnit2");
			this.labelRepeatUnit2.Name = "labelRepeatUnit2";
			// 
			// labelRepeatId
			// 
			resources.ApplyResources(this.labelRepeatId, "labelRepeatId");
			this.labelRepeatId.Name = "labelRepeatId";
			// 
			// upDownRepeatId
			// 
			resources.ApplyResources(this.upDownRepeatId, "upDownRepeatId");
			this.upDownRepeatId.Name = "upDownRepeatId";
			this.upDownRepeatId.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelRepeatUnit3
			// 
			resources.ApplyResources(this.labelRepeatUnit3, "labelRepeatUnit3");
			this.labelRepeatUnit3.Name = "labelRepeatUnit3";
			// 
			// labelRepeatTape
			// 
			resources.ApplyResources(this.labelRepeatTape, "labelRepeatTape");
			this.labelRepeatTape.Name = "labelRepeatTape";
			// 
			// upDownRepeatMarker
			// 
			resources.ApplyResources(this.upDownRepeatMarker, "upDownRepeatMarker");
			this.upDownRepeatMarker.Name = "upDownRepeatMarker";
			this.upDownRepeatMarker.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelRepeatUnit4
			// 
			resources.ApplyResources(this.labelRepeatUnit4, "labelRepeatUnit4");
			this.labelRepeatUnit4.Name = "labelRepeatUnit4";
			// 
			// labelRepeatUnit6
			// 
			resources.ApplyResources(this.labelRepeatUnit6, "labelRepeatUnit6");
			this.labelRepeatUnit6.Name = "labelRepeatUnit6";
			// 
			// labelRepeatName
			// 
			resources.ApplyResources(this.labelRepeatName, "labelRepeatName");
			this.labelRepeatName.Name = "labelRepeatName";
			// 
			// labelRepeatUnit5
			// 
			resources.ApplyResources(this.labelRepeatUnit5, "labelRepeatUnit5");
			this.labelRepeatUnit5.Name = "labelRepeatUnit5";
			// 
			// groupPitch
			// 
			this.groupPitch.BackColor = System.Drawing.Color.Transparent;
			this.groupPitch.Controls.Add(this.upDownPitchEnd);
			this.groupPitch.Controls.Add(this.upDownPitchTube);
			this.groupPitch.Controls.Add(this.upDownPitchName);
			this.groupPitch.Controls.Add(this.labelPitchSleeve);
			this.groupPitch.Controls.Add(this.labelPitchTube);
			this.groupPitch.Controls.Add(this.upDownPitchTape);
			this.groupPitch.Controls.Add(this.labelPitchUnit1);
			this.groupPitch.Controls.Add(this.upDownPitchId);
			this.groupPitch.Controls.Add(this.labelPitchMarker);
			this.groupPitch.Controls.Add(this.upDownPitchMarker);
			this.groupPitch.Controls.Add(this.labelPitchUnit2);
			this.groupPitch.Controls.Add(this.labelPitchId);
			this.groupPitch.Controls.Add(this.labelPitchUnit6);
			this.groupPitch.Controls.Add(this.labelPitchUnit3);
			this.groupPitch.Controls.Add(this.labelPitchEnd);
			this.groupPitch.Controls.Add(this.labelPitchTape);
			this.groupPitch.Controls.Add(this.labelPitchUnit5);
			this.groupPitch.Controls.Add(this.labelPitchUnit4);
			this.groupPitch.Controls.Add(this.labelPitchName);
			resources.ApplyResources(this.groupPitch, "groupPitch");
			this.groupPitch.Name = "groupPitch";
			this.groupPitch.TabStop = false;
			// 
			// upDownPitchEnd
			// 
			this.upDownPitchEnd.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchEnd, "upDownPitchEnd");
			this.upDownPitchEnd.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchEnd.Name = "upDownPitchEnd";
			this.upDownPitchEnd.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// upDownPitchTube
			// 
			this.upDownPitchTube.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchTube, "upDownPitchTube");
			this.upDownPitchTube.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchTube.Name = "upDownPitchTube";
			this.upDownPitchTube.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// upDownPitchName
			// 
			this.upDownPitchName.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchName, "upDownPitchName");
			this.upDownPitchName.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchName.Name = "upDownPitchName";
			this.upDownPitchName.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelPitchSleeve
			// 
			resources.ApplyResources(this.labelPitchSleeve, "labelPitchSleeve");
			this.labelPitchSleeve.Name = "labelPitchSleeve";
			// 
			// labelPitchTube
			// 
			resources.ApplyResources(this.labelPitchTube, "labelPitchTube");
			this.labelPitchTube.Name = "labelPitchTube";
			// 
			// upDownPitchTape
			// 
			this.upDownPitchTape.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchTape, "upDownPitchTape");
			this.upDownPitchTape.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchTape.Name = "upDownPitchTape";
			this.upDownPitchTape.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelPitchUnit1
			// 
			resources.ApplyResources(this.labelPitchUnit1, "labelPitchUnit1");
			this.labelPitchUnit1.Name = "labelPitchUnit1";
			// 
			// upDownPitchId
			// 
			this.upDownPitchId.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchId, "upDownPitchId");
			this.upDownPitchId.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchId.Name = "upDownPitchId";
			this.upDownPitchId.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelPitchMarker
			// 
			resources.ApplyResources(this.labelPitchMarker, "labelPitchMarker");
			this.labelPitchMarker.Name = "labelPitchMarker";
			// 
			// upDownPitchMarker
			// 
			this.upDownPitchMarker.DecimalPlaces = 1;
			resources.ApplyResources(this.upDownPitchMarker, "upDownPitchMarker");
			this.upDownPitchMarker.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.upDownPitchMarker.Name = "upDownPitchMarker";
			this.upDownPitchMarker.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// labelPitchUnit2
			// 
			resources.ApplyResources(this.labelPitchUnit2, "labelPitchUnit2");
			this.labelPitchUnit2.Name = "labelPitchUnit2";
			// 
			// labelPitchId
			// 
			resources.ApplyResources(this.labelPitchId, "labelPitchId");
			this.labelPitchId.Name = "labelPitchId";
			// 
			// labelPitchUnit6
			// 
			resources.ApplyResources(this.labelPitchUnit6, "labelPitchUnit6");
			this.labelPitchUnit6.Name = "labelPitchUnit6";
			// 
			// labelPitchUnit3
			// 
			resources.ApplyResources(this.labelPitchUnit3, "labelPitchUnit3");
			this.labelPitchUnit3.Name = "labelPitchUnit3";
			// 
			// labelPitchEnd
			// 
			resources.ApplyResources(this.labelPitchEnd, "labelPitchEnd");
			this.labelPitchEnd.Name = "labelPitchEnd";
			// 
			// labelPitchTape
			// 
			resources.ApplyResources(this.labelPitchTape, "labelPitchTape");
			this.labelPitchTape.Name = "labelPitchTape";
			// 
			// labelPitchUnit5
			// 
			resources.ApplyResources(this.labelPitchUnit5, "labelPitchUnit5");
			this.labelPitchUnit5.Name = "labelPitchUnit5";
			// 
			// labelPitchUnit4
			// 
			resources.ApplyResources(this.labelPitchUnit4, "labelPitchUnit4");
			this.labelPitchUnit4.Name = "labelPitchUnit4";
			// 
			// labelPitchName
			// 
			resources.ApplyResources(this.labelPitchName, "labelPitchName");
			this.labelPitchName.Name = "labelPitchName";
			// 
			// groupSize
			// 
			this.groupSize.BackColor = System.Drawing.Color.Transparent;
			this.groupSize.Controls.Add(this.radioButtonSize60);
			this.groupSize.Controls.Add(this.radioButtonSize13);
			this.groupSize.Controls.Add(this.radioButtonSize24);
			this.groupSize.Controls.Add(this.radioButtonSize20);
			this.groupSize.Controls.Add(this.radioButtonSize40);
			this.groupSize.Controls.Add(this.radioButtonSize30);
			resources.ApplyResources(this.groupSize, "groupSize");
			this.groupSize.Name = "groupSize";
			this.groupSize.TabStop = false;
			// 
			// radioButtonSize60
			// 
			resources.ApplyResources(this.radioButtonSize60, "radioButtonSize60");
			this.radioButtonSize60.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize60.FlatAppearance.BorderSize = 0;
			this.radioButtonSize60.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize60.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize60.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize60.Name = "radioButtonSize60";
			this.radioButtonSize60.TabStop = true;
			this.radioButtonSize60.UseVisualStyleBackColor = false;
			// 
			// radioButtonSize13
			// 
			resources.ApplyResources(this.radioButtonSize13, "radioButtonSize13");
			this.radioButtonSize13.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize13.FlatAppearance.BorderSize = 0;
			this.radioButtonSize13.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize13.Name = "radioButtonSize13";
			this.radioButtonSize13.TabStop = true;
			this.radioButtonSize13.UseVisualStyleBackColor = false;
			// 
			// radioButtonSize24
			// 
			resources.ApplyResources(this.radioButtonSize24, "radioButtonSize24");
			this.radioButtonSize24.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize24.FlatAppearance.BorderSize = 0;
			this.radioButtonSize24.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize24.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize24.Name = "radioButtonSize24";
			this.radioButtonSize24.TabStop = true;
			this.radioButtonSize24.UseVisualStyleBackColor = false;
			// 
			// radioButtonSize20
			// 
			resources.ApplyResources(this.radioButtonSize20, "radioButtonSize20");
			this.radioButtonSize20.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize20.FlatAppearance.BorderSize = 0;
			this.radioButtonSize20.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize20.Name = "radioButtonSize20";
			this.radioButtonSize20.TabStop = true;
			this.radioButtonSize20.UseVisualStyleBackColor = false;
			// 
			// radioButtonSize40
			// 
			resources.ApplyResources(this.radioButtonSize40, "radioButtonSize40");
			this.radioButtonSize40.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize40.FlatAppearance.BorderSize = 0;
			this.radioButtonSize40.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize40.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize40.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize40.Name = "radioButtonSize40";
			this.radioButtonSize40.TabStop = true;
			this.radioButtonSize40.UseVisualStyleBackColor = false;
			// 
			// radioButtonSize30
			// 
			resources.ApplyResources(this.radioButtonSize30, "radioButtonSize30");
			this.radioButtonSize30.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize30.FlatAppearance.BorderSize = 0;
			this.radioButtonSize30.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize30.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize30.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonSize30.Name = "radioButtonSize30";
			this.radioButtonSize30.TabStop = true;
			this.radioButtonSize30.UseVisualStyleBackColor = false;
			// 
			// groupWidth
			// 
			this.groupWidth.BackColor = System.Drawing.Color.Transparent;
			this.groupWidth.Controls.Add(this.radioButtonWidth050);
			this.groupWidth.Controls.Add(this.radioButtonWidth100);
			this.groupWidth.Controls.Add(this.radioButtonWidth200);
			this.groupWidth.Controls.Add(this.radioButtonWidth075);
			resources.ApplyResources(this.groupWidth, "groupWidth");
			this.groupWidth.Name = "groupWidth";
			this.groupWidth.TabStop = false;
			// 
			// radioButtonWidth050
			// 
			resources.ApplyResources(this.radioButtonWidth050, "radioButtonWidth050");
			this.radioButtonWidth050.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth050.FlatAppearance.BorderSize = 0;
			this.radioButtonWidth050.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth050.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth050.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth050.Name = "radioButtonWidth050";
			this.radioButtonWidth050.TabStop = true;
			this.radioButtonWidth050.UseVisualStyleBackColor = false;
			// 
			// radioButtonWidth100
			// 
			resources.ApplyResources(this.radioButtonWidth100, "radioButtonWidth100");
			this.radioButtonWidth100.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth100.FlatAppearance.BorderSize = 0;
			this.radioButtonWidth100.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth100.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth100.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth100.Name = "radioButtonWidth100";
			this.radioButtonWidth100.TabStop = true;
			this.radioButtonWidth100.UseVisualStyleBackColor = false;
			// 
			// radioButtonWidth200
			// 
			resources.ApplyResources(this.radioButtonWidth200, "radioButtonWidth200");
			this.radioButtonWidth200.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth200.FlatAppearance.BorderSize = 0;
			this.radioButtonWidth200.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth200.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth200.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth200.Name = "radioButtonWidth200";
			this.radioButtonWidth200.TabStop = true;
			this.radioButtonWidth200.UseVisualStyleBackColor = false;
			// 
			// radioButtonWidth075
			// 
			resources.ApplyResources(this.radioButtonWidth075, "radioButtonWidth075");
			this.radioButtonWidth075.BackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth075.FlatAppearance.BorderSize = 0;
			this.radioButtonWidth075.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth075.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth075.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.radioButtonWidth075.Name = "radioButtonWidth075";
			this.radioButtonWidth075.TabStop = true;
			this.radioButtonWidth075.UseVisualStyleBackColor = false;
			// 
			// BasicControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.groupWidth);
			this.Controls.Add(this.groupSize);
			this.Controls.Add(this.groupPitch);
			this.Controls.Add(this.groupReoeat);
			resources.ApplyResources(this, "$this");
			this.Name = "BasicControl";
			this.groupReoeat.ResumeLayout(false);
			this.groupReoeat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatTube)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatBlock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatTape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownRepeatMarker)).EndInit();
			this.groupPitch.ResumeLayout(false);
			this.groupPitch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchTube)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchTape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upDownPitchMarker)).EndInit();
			this.groupSize.ResumeLayout(false);
			this.groupSize.PerformLayout();
			this.groupWidth.ResumeLayout(false);
			this.groupWidth.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

        #endregion
    }
}
