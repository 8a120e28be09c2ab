using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;

namespace Max.LetatwinPro.Layers
{
    partial class FormatListControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatListControl));
            this.groupOrder = new GroupBoxEx();
            this.radioButtonOrderSequence = new ImageRadioButton();
            this.radioButtonOrderRepeat = new ImageRadioButton();
            this.groupFont = new GroupBoxEx();
            this.radioButtonFontClear = new ImageRadioButton();
            this.radioButtonFontVietname = new ImageRadioButton();
            this.radioButtonFontStandard = new ImageRadioButton();
            this.radioButtonFontSquare = new ImageRadioButton();
            this.radioButtonFontBold = new ImageRadioButton();
            this.groupPitchcut = new GroupBoxEx();
            this.radioButtonPitchcutOff = new ImageRadioButton();
            this.radioButtonPitchcutSolid = new ImageRadioButton();
            this.radioButtonPitchcutDot = new ImageRadioButton();
            this.radioButtonPitchcutHalf = new ImageRadioButton();
            this.groupFrame = new GroupBoxEx();
            this.comboBoxFrame = new ComboBoxEx();
            this.radioButtonFrameOn = new ImageRadioButton();
            this.radioButtonFrameOff = new ImageRadioButton();
            this.groupLineSpace = new GroupBoxEx();
            this.radioButtonLineSpaceWide = new ImageRadioButton();
            this.radioButtonLineSpaceStandard = new ImageRadioButton();
            this.radioButtonLineSpaceContact = new ImageRadioButton();
            this.radioButtonLineSpaceClose = new ImageRadioButton();
            this.groupCharSize = new GroupBoxEx();
            this.comboBoxCharSize = new ComboBoxEx();
            this.radioButtonCharSizeOff = new ImageRadioButton();
            this.radioButtonCharSizeExtension = new ImageRadioButton();
            this.radioButtonCharSizeWidth = new ImageRadioButton();
            this.radioButtonCharSizeNormal = new ImageRadioButton();
            this.groupSlash = new GroupBoxEx();
            this.radioButtonSlashOn = new ImageRadioButton();
            this.radioButtonSlashOff = new ImageRadioButton();
            this.groupCharSpace = new GroupBoxEx();
            this.radioButtonCharSpaceWide = new ImageRadioButton();
            this.radioButtonCharSpaceStandard = new ImageRadioButton();
            this.radioButtonCharSpaceClose = new ImageRadioButton();
            this.radioButtonCharSpaceContact = new ImageRadioButton();
            this.groupPitch = new GroupBoxEx();
            this.radioButtonPitchNone = new ImageRadioButton();
            this.radioButtonPitchAuto = new ImageRadioButton();
            this.groupSelect69 = new GroupBoxEx();
            this.radioButtonSelectUnderline = new ImageRadioButton();
            this.radioButtonSelectOff = new ImageRadioButton();
            this.radioButtonSelectDot = new ImageRadioButton();
            this.groupDirection = new GroupBoxEx();
            this.radioButtonDirectionVert = new ImageRadioButton();
            this.radioButtonDirectionHorz = new ImageRadioButton();
            this.groupMode = new GroupBoxEx();
            this.radioButtonModeOn = new ImageRadioButton();
            this.radioButtonModeOff = new ImageRadioButton();
            this.groupOrder.SuspendLayout();
            this.groupFont.SuspendLayout();
            this.groupPitchcut.SuspendLayout();
            this.groupFrame.SuspendLayout();
            this.groupLineSpace.SuspendLayout();
            this.groupCharSize.SuspendLayout();
            this.groupSlash.SuspendLayout();
            this.groupCharSpace.SuspendLayout();
            this.groupPitch.SuspendLayout();
            this.groupSelect69.SuspendLayout();
            this.groupDirection.SuspendLayout();
            this.groupMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOrder
            // 
            this.groupOrder.BackColor = System.Drawing.Color.Transparent;
            this.groupOrder.Controls.Add(this.radioButtonOrderSequence);
            this.groupOrder.Controls.Add(this.radioButtonOrderRepeat);
            this.groupOrder.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupOrder, "groupOrder");
            this.groupOrder.Name = "groupOrder";
            this.groupOrder.TabStop = false;
            this.groupOrder.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonOrderSequence
            // 
            resources.ApplyResources(this.radioButtonOrderSequence, "radioButtonOrderSequence");
            this.radioButtonOrderSequence.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderSequence.FlatAppearance.BorderSize = 0;
            this.radioButtonOrderSequence.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderSequence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderSequence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderSequence.Name = "radioButtonOrderSequence";
            this.radioButtonOrderSequence.TabStop = true;
            this.radioButtonOrderSequence.UseVisualStyleBackColor = false;
            // 
            // radioButtonOrderRepeat
            // 
            resources.ApplyResources(this.radioButtonOrderRepeat, "radioButtonOrderRepeat");
            this.radioButtonOrderRepeat.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderRepeat.FlatAppearance.BorderSize = 0;
            this.radioButtonOrderRepeat.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderRepeat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderRepeat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonOrderRepeat.Name = "radioButtonOrderRepeat";
            this.radioButtonOrderRepeat.TabStop = true;
            this.radioButtonOrderRepeat.Tag = "";
            this.radioButtonOrderRepeat.UseVisualStyleBackColor = false;
            // 
            // groupFont
            // 
            this.groupFont.BackColor = System.Drawing.Color.Transparent;
            this.groupFont.Controls.Add(this.radioButtonFontClear);
            this.groupFont.Controls.Add(this.radioButtonFontVietname);
            this.groupFont.Controls.Add(this.radioButtonFontStandard);
            this.groupFont.Controls.Add(this.radioButtonFontSquare);
            this.groupFont.Controls.Add(this.radioButtonFontBold);
            this.groupFont.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupFont, "groupFont");
            this.groupFont.Name = "groupFont";
            this.groupFont.TabStop = false;
            this.groupFont.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonFontClear
            // 
            resources.ApplyResources(this.radioButtonFontClear, "radioButtonFontClear");
            this.radioButtonFontClear.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontClear.FlatAppearance.BorderSize = 0;
            this.radioButtonFontClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontClear.Name = "radioButtonFontClear";
            this.radioButtonFontClear.TabStop = true;
            this.radioButtonFontClear.UseVisualStyleBackColor = false;
            // 
            // radioButtonFontVietname
            // 
            resources.ApplyResources(this.radioButtonFontVietname, "radioButtonFontVietname");
            this.radioButtonFontVietname.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontVietname.FlatAppearance.BorderSize = 0;
            this.radioButtonFontVietname.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontVietname.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontVietname.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontVietname.Name = "radioButtonFontVietname";
            this.radioButtonFontVietname.TabStop = true;
            this.radioButtonFontVietname.UseVisualStyleBackColor = false;
            // 
            // radioButtonFontStandard
            // 
            resources.ApplyResources(this.radioButtonFontStandard, "radioButtonFontStandard");
            this.radioButtonFontStandard.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontStandard.FlatAppearance.BorderSize = 0;
            this.radioButtonFontStandard.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontStandard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontStandard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontStandard.Name = "radioButtonFontStandard";
            this.radioButtonFontStandard.TabStop = true;
            this.radioButtonFontStandard.Tag = "";
            this.radioButtonFontStandard.UseVisualStyleBackColor = false;
            // 
            // radioButtonFontSquare
            // 
            resources.ApplyResources(this.radioButtonFontSquare, "radioButtonFontSquare");
            this.radioButtonFontSquare.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontSquare.FlatAppearance.BorderSize = 0;
            this.radioButtonFontSquare.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontSquare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontSquare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontSquare.Name = "radioButtonFontSquare";
            this.radioButtonFontSquare.TabStop = true;
            this.radioButtonFontSquare.UseVisualStyleBackColor = false;
            // 
            // radioButtonFontBold
            // 
            resources.ApplyResources(this.radioButtonFontBold, "radioButtonFontBold");
            this.radioButtonFontBold.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontBold.FlatAppearance.BorderSize = 0;
            this.radioButtonFontBold.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontBold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontBold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFontBold.Name = "radioButtonFontBold";
            this.radioButtonFontBold.TabStop = true;
            this.radioButtonFontBold.Tag = "";
            this.radioButtonFontBold.UseVisualStyleBackColor = false;
            // 
            // groupPitchcut
            // 
            this.groupPitchcut.BackColor = System.Drawing.Color.Transparent;
            this.groupPitchcut.Controls.Add(this.radioButtonPitchcutOff);
            this.groupPitchcut.Controls.Add(this.radioButtonPitchcutSolid);
            this.groupPitchcut.Controls.Add(this.radioButtonPitchcutDot);
            this.groupPitchcut.Controls.Add(this.radioButtonPitchcutHalf);
            this.groupPitchcut.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupPitchcut, "groupPitchcut");
            this.groupPitchcut.Name = "groupPitchcut";
            this.groupPitchcut.TabStop = false;
            this.groupPitchcut.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonPitchcutOff
            // 
            resources.ApplyResources(this.radioButtonPitchcutOff, "radioButtonPitchcutOff");
            this.radioButtonPitchcutOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutOff.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchcutOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutOff.Name = "radioButtonPitchcutOff";
            this.radioButtonPitchcutOff.TabStop = true;
            this.radioButtonPitchcutOff.UseVisualStyleBackColor = false;
            // 
            // radioButtonPitchcutSolid
            // 
            resources.ApplyResources(this.radioButtonPitchcutSolid, "radioButtonPitchcutSolid");
            this.radioButtonPitchcutSolid.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutSolid.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchcutSolid.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutSolid.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutSolid.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutSolid.Name = "radioButtonPitchcutSolid";
            this.radioButtonPitchcutSolid.TabStop = true;
            this.radioButtonPitchcutSolid.UseVisualStyleBackColor = false;
            // 
            // radioButtonPitchcutDot
            // 
            resources.ApplyResources(this.radioButtonPitchcutDot, "radioButtonPitchcutDot");
            this.radioButtonPitchcutDot.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutDot.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchcutDot.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutDot.Name = "radioButtonPitchcutDot";
            this.radioButtonPitchcutDot.TabStop = true;
            this.radioButtonPitchcutDot.Tag = "";
            this.radioButtonPitchcutDot.UseVisualStyleBackColor = false;
            // 
            // radioButtonPitchcutHalf
            // 
            resources.ApplyResources(this.radioButtonPitchcutHalf, "radioButtonPitchcutHalf");
            this.radioButtonPitchcutHalf.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutHalf.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchcutHalf.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutHalf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutHalf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchcutHalf.Name = "radioButtonPitchcutHalf";
            this.radioButtonPitchcutHalf.TabStop = true;
            this.radioButtonPitchcutHalf.Tag = "";
            this.radioButtonPitchcutHalf.UseVisualStyleBackColor = false;
            // 
            // groupFrame
            // 
            this.groupFrame.BackColor = System.Drawing.Color.Transparent;
            this.groupFrame.Controls.Add(this.comboBoxFrame);
            this.groupFrame.Controls.Add(this.radioButtonFrameOn);
            this.groupFrame.Controls.Add(this.radioButtonFrameOff);
            this.groupFrame.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupFrame, "groupFrame");
            this.groupFrame.Name = "groupFrame";
            this.groupFrame.TabStop = false;
            this.groupFrame.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // comboBoxFrame
            // 
            this.comboBoxFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxFrame, "comboBoxFrame");
            this.comboBoxFrame.FormattingEnabled = true;
            this.comboBoxFrame.Name = "comboBoxFrame";
            // 
            // radioButtonFrameOn
            // 
            resources.ApplyResources(this.radioButtonFrameOn, "radioButtonFrameOn");
            this.radioButtonFrameOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOn.FlatAppearance.BorderSize = 0;
            this.radioButtonFrameOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOn.Name = "radioButtonFrameOn";
            this.radioButtonFrameOn.TabStop = true;
            this.radioButtonFrameOn.UseVisualStyleBackColor = false;
            this.radioButtonFrameOn.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButtonFrameOff
            // 
            resources.ApplyResources(this.radioButtonFrameOff, "radioButtonFrameOff");
            this.radioButtonFrameOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOff.FlatAppearance.BorderSize = 0;
            this.radioButtonFrameOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonFrameOff.Name = "radioButtonFrameOff";
            this.radioButtonFrameOff.TabStop = true;
            this.radioButtonFrameOff.UseVisualStyleBackColor = false;
            // 
            // groupLineSpace
            // 
            this.groupLineSpace.BackColor = System.Drawing.Color.Transparent;
            this.groupLineSpace.Controls.Add(this.radioButtonLineSpaceWide);
            this.groupLineSpace.Controls.Add(this.radioButtonLineSpaceStandard);
            this.groupLineSpace.Controls.Add(this.radioButtonLineSpaceContact);
            this.groupLineSpace.Controls.Add(this.radioButtonLineSpaceClose);
            this.groupLineSpace.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupLineSpace, "groupLineSpace");
            this.groupLineSpace.Name = "groupLineSpace";
            this.groupLineSpace.TabStop = false;
            this.groupLineSpace.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonLineSpaceWide
            // 
            resources.ApplyResources(this.radioButtonLineSpaceWide, "radioButtonLineSpaceWide");
            this.radioButtonLineSpaceWide.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceWide.FlatAppearance.BorderSize = 0;
            this.radioButtonLineSpaceWide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceWide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceWide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceWide.Name = "radioButtonLineSpaceWide";
            this.radioButtonLineSpaceWide.TabStop = true;
            this.radioButtonLineSpaceWide.UseVisualStyleBackColor = false;
            // 
            // radioButtonLineSpaceStandard
            // 
            resources.ApplyResources(this.radioButtonLineSpaceStandard, "radioButtonLineSpaceStandard");
            this.radioButtonLineSpaceStandard.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceStandard.FlatAppearance.BorderSize = 0;
            this.radioButtonLineSpaceStandard.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceStandard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceStandard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceStandard.Name = "radioButtonLineSpaceStandard";
            this.radioButtonLineSpaceStandard.TabStop = true;
            this.radioButtonLineSpaceStandard.Tag = "";
            this.radioButtonLineSpaceStandard.UseVisualStyleBackColor = false;
            // 
            // radioButtonLineSpaceContact
            // 
            resources.ApplyResources(this.radioButtonLineSpaceContact, "radioButtonLineSpaceContact");
            this.radioButtonLineSpaceContact.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceContact.FlatAppearance.BorderSize = 0;
            this.radioButtonLineSpaceContact.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceContact.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceContact.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceContact.Name = "radioButtonLineSpaceContact";
            this.radioButtonLineSpaceContact.TabStop = true;
            this.radioButtonLineSpaceContact.Tag = "";
            this.radioButtonLineSpaceContact.UseVisualStyleBackColor = false;
            // 
            // radioButtonLineSpaceClose
            // 
            resources.ApplyResources(this.radioButtonLineSpaceClose, "radioButtonLineSpaceClose");
            this.radioButtonLineSpaceClose.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceClose.FlatAppearance.BorderSize = 0;
            this.radioButtonLineSpaceClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonLineSpaceClose.Name = "radioButtonLineSpaceClose";
            this.radioButtonLineSpaceClose.TabStop = true;
            this.radioButtonLineSpaceClose.UseVisualStyleBackColor = false;
            // 
            // groupCharSize
            // 
            this.groupCharSize.BackColor = System.Drawing.Color.Transparent;
            this.groupCharSize.Controls.Add(this.comboBoxCharSize);
            this.groupCharSize.Controls.Add(this.radioButtonCharSizeOff);
            this.groupCharSize.Controls.Add(this.radioButtonCharSizeExtension);
            this.groupCharSize.Controls.Add(this.radioButtonCharSizeWidth);
            this.groupCharSize.Controls.Add(this.radioButtonCharSizeNormal);
            this.groupCharSize.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupCharSize, "groupCharSize");
            this.groupCharSize.Name = "groupCharSize";
            this.groupCharSize.TabStop = false;
            this.groupCharSize.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // comboBoxCharSize
            // 
            this.comboBoxCharSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCharSize, "comboBoxCharSize");
            this.comboBoxCharSize.FormattingEnabled = true;
            this.comboBoxCharSize.Name = "comboBoxCharSize";
            // 
            // radioButtonCharSizeOff
            // 
            resources.ApplyResources(this.radioButtonCharSizeOff, "radioButtonCharSizeOff");
            this.radioButtonCharSizeOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeOff.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSizeOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeOff.Name = "radioButtonCharSizeOff";
            this.radioButtonCharSizeOff.TabStop = true;
            this.radioButtonCharSizeOff.UseVisualStyleBackColor = false;
            // 
            // radioButtonCharSizeExtension
            // 
            resources.ApplyResources(this.radioButtonCharSizeExtension, "radioButtonCharSizeExtension");
            this.radioButtonCharSizeExtension.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeExtension.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSizeExtension.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeExtension.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeExtension.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeExtension.Name = "radioButtonCharSizeExtension";
            this.radioButtonCharSizeExtension.TabStop = true;
            this.radioButtonCharSizeExtension.Tag = "";
            this.radioButtonCharSizeExtension.UseVisualStyleBackColor = false;
            // 
            // radioButtonCharSizeWidth
            // 
            resources.ApplyResources(this.radioButtonCharSizeWidth, "radioButtonCharSizeWidth");
            this.radioButtonCharSizeWidth.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeWidth.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSizeWidth.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeWidth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeWidth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeWidth.Name = "radioButtonCharSizeWidth";
            this.radioButtonCharSizeWidth.TabStop = true;
            this.radioButtonCharSizeWidth.UseVisualStyleBackColor = false;
            this.radioButtonCharSizeWidth.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButtonCharSizeNormal
            // 
            resources.ApplyResources(this.radioButtonCharSizeNormal, "radioButtonCharSizeNormal");
            this.radioButtonCharSizeNormal.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeNormal.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSizeNormal.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeNormal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeNormal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSizeNormal.Name = "radioButtonCharSizeNormal";
            this.radioButtonCharSizeNormal.TabStop = true;
            this.radioButtonCharSizeNormal.Tag = "";
            this.radioButtonCharSizeNormal.UseVisualStyleBackColor = false;
            // 
            // groupSlash
            // 
            this.groupSlash.BackColor = System.Drawing.Color.Transparent;
            this.groupSlash.Controls.Add(this.radioButtonSlashOn);
            this.groupSlash.Controls.Add(this.radioButtonSlashOff);
            this.groupSlash.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupSlash, "groupSlash");
            this.groupSlash.Name = "groupSlash";
            this.groupSlash.TabStop = false;
            this.groupSlash.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonSlashOn
            // 
            resources.ApplyResources(this.radioButtonSlashOn, "radioButtonSlashOn");
            this.radioButtonSlashOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOn.FlatAppearance.BorderSize = 0;
            this.radioButtonSlashOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOn.Name = "radioButtonSlashOn";
            this.radioButtonSlashOn.TabStop = true;
            this.radioButtonSlashOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonSlashOff
            // 
            resources.ApplyResources(this.radioButtonSlashOff, "radioButtonSlashOff");
            this.radioButtonSlashOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOff.FlatAppearance.BorderSize = 0;
            this.radioButtonSlashOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSlashOff.Name = "radioButtonSlashOff";
            this.radioButtonSlashOff.TabStop = true;
            this.radioButtonSlashOff.UseVisualStyleBackColor = false;
            // 
            // groupCharSpace
            // 
            this.groupCharSpace.BackColor = System.Drawing.Color.Transparent;
            this.groupCharSpace.Controls.Add(this.radioButtonCharSpaceWide);
            this.groupCharSpace.Controls.Add(this.radioButtonCharSpaceStandard);
            this.groupCharSpace.Controls.Add(this.radioButtonCharSpaceClose);
            this.groupCharSpace.Controls.Add(this.radioButtonCharSpaceContact);
            this.groupCharSpace.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupCharSpace, "groupCharSpace");
            this.groupCharSpace.Name = "groupCharSpace";
            this.groupCharSpace.TabStop = false;
            this.groupCharSpace.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonCharSpaceWide
            // 
            resources.ApplyResources(this.radioButtonCharSpaceWide, "radioButtonCharSpaceWide");
            this.radioButtonCharSpaceWide.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceWide.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSpaceWide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceWide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceWide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceWide.Name = "radioButtonCharSpaceWide";
            this.radioButtonCharSpaceWide.TabStop = true;
            this.radioButtonCharSpaceWide.UseVisualStyleBackColor = false;
            // 
            // radioButtonCharSpaceStandard
            // 
            resources.ApplyResources(this.radioButtonCharSpaceStandard, "radioButtonCharSpaceStandard");
            this.radioButtonCharSpaceStandard.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceStandard.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSpaceStandard.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceStandard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceStandard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceStandard.Name = "radioButtonCharSpaceStandard";
            this.radioButtonCharSpaceStandard.TabStop = true;
            this.radioButtonCharSpaceStandard.Tag = "";
            this.radioButtonCharSpaceStandard.UseVisualStyleBackColor = false;
            // 
            // radioButtonCharSpaceClose
            // 
            resources.ApplyResources(this.radioButtonCharSpaceClose, "radioButtonCharSpaceClose");
            this.radioButtonCharSpaceClose.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceClose.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSpaceClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceClose.Name = "radioButtonCharSpaceClose";
            this.radioButtonCharSpaceClose.TabStop = true;
            this.radioButtonCharSpaceClose.UseVisualStyleBackColor = false;
            // 
            // radioButtonCharSpaceContact
            // 
            resources.ApplyResources(this.radioButtonCharSpaceContact, "radioButtonCharSpaceContact");
            this.radioButtonCharSpaceContact.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceContact.FlatAppearance.BorderSize = 0;
            this.radioButtonCharSpaceContact.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceContact.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceContact.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonCharSpaceContact.Name = "radioButtonCharSpaceContact";
            this.radioButtonCharSpaceContact.TabStop = true;
            this.radioButtonCharSpaceContact.Tag = "";
            this.radioButtonCharSpaceContact.UseVisualStyleBackColor = false;
            // 
            // groupPitch
            // 
            this.groupPitch.BackColor = System.Drawing.Color.Transparent;
            this.groupPitch.Controls.Add(this.radioButtonPitchNone);
            this.groupPitch.Controls.Add(this.radioButtonPitchAuto);
            this.groupPitch.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupPitch, "groupPitch");
            this.groupPitch.Name = "groupPitch";
            this.groupPitch.TabStop = false;
            this.groupPitch.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonPitchNone
            // 
            resources.ApplyResources(this.radioButtonPitchNone, "radioButtonPitchNone");
            this.radioButtonPitchNone.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchNone.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchNone.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchNone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchNone.Name = "radioButtonPitchNone";
            this.radioButtonPitchNone.TabStop = true;
            this.radioButtonPitchNone.UseVisualStyleBackColor = false;
            // 
            // radioButtonPitchAuto
            // 
            resources.ApplyResources(this.radioButtonPitchAuto, "radioButtonPitchAuto");
            this.radioButtonPitchAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchAuto.FlatAppearance.BorderSize = 0;
            this.radioButtonPitchAuto.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchAuto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchAuto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPitchAuto.Name = "radioButtonPitchAuto";
            this.radioButtonPitchAuto.TabStop = true;
            this.radioButtonPitchAuto.Tag = "";
            this.radioButtonPitchAuto.UseVisualStyleBackColor = false;
            // 
            // groupSelect69
            // 
            this.groupSelect69.BackColor = System.Drawing.Color.Transparent;
            this.groupSelect69.Controls.Add(this.radioButtonSelectUnderline);
            this.groupSelect69.Controls.Add(this.radioButtonSelectOff);
            this.groupSelect69.Controls.Add(this.radioButtonSelectDot);
            this.groupSelect69.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupSelect69, "groupSelect69");
            this.groupSelect69.Name = "groupSelect69";
            this.groupSelect69.TabStop = false;
            this.groupSelect69.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonSelectUnderline
            // 
            resources.ApplyResources(this.radioButtonSelectUnderline, "radioButtonSelectUnderline");
            this.radioButtonSelectUnderline.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectUnderline.FlatAppearance.BorderSize = 0;
            this.radioButtonSelectUnderline.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectUnderline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectUnderline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectUnderline.Name = "radioButtonSelectUnderline";
            this.radioButtonSelectUnderline.TabStop = true;
            this.radioButtonSelectUnderline.UseVisualStyleBackColor = false;
            // 
            // radioButtonSelectOff
            // 
            resources.ApplyResources(this.radioButtonSelectOff, "radioButtonSelectOff");
            this.radioButtonSelectOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectOff.FlatAppearance.BorderSize = 0;
            this.radioButtonSelectOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectOff.Name = "radioButtonSelectOff";
            this.radioButtonSelectOff.TabStop = true;
            this.radioButtonSelectOff.Tag = "";
            this.radioButtonSelectOff.UseVisualStyleBackColor = false;
            // 
            // radioButtonSelectDot
            // 
            resources.ApplyResources(this.radioButtonSelectDot, "radioButtonSelectDot");
            this.radioButtonSelectDot.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectDot.FlatAppearance.BorderSize = 0;
            this.radioButtonSelectDot.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonSelectDot.Name = "radioButtonSelectDot";
            this.radioButtonSelectDot.TabStop = true;
            this.radioButtonSelectDot.UseVisualStyleBackColor = false;
            // 
            // groupDirection
            // 
            this.groupDirection.BackColor = System.Drawing.Color.Transparent;
            this.groupDirection.Controls.Add(this.radioButtonDirectionVert);
            this.groupDirection.Controls.Add(this.radioButtonDirectionHorz);
            this.groupDirection.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupDirection, "groupDirection");
            this.groupDirection.Name = "groupDirection";
            this.groupDirection.TabStop = false;
            this.groupDirection.IconClicked += new System.EventHandler(GroupBox_IconClicked);
            // 
            // radioButtonDirectionVert
            // 
            resources.ApplyResources(this.radioButtonDirectionVert, "radioButtonDirectionVert");
            this.radioButtonDirectionVert.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionVert.FlatAppearance.BorderSize = 0;
            this.radioButtonDirectionVert.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionVert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionVert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionVert.Name = "radioButtonDirectionVert";
            this.radioButtonDirectionVert.TabStop = true;
            this.radioButtonDirectionVert.UseVisualStyleBackColor = false;
            // 
            // radioButtonDirectionHorz
            // 
            resources.ApplyResources(this.radioButtonDirectionHorz, "radioButtonDirectionHorz");
            this.radioButtonDirectionHorz.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionHorz.FlatAppearance.BorderSize = 0;
            this.radioButtonDirectionHorz.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionHorz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionHorz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonDirectionHorz.Name = "radioButtonDirectionHorz";
            this.radioButtonDirectionHorz.TabStop = true;
            this.radioButtonDirectionHorz.UseVisualStyleBackColor = false;
            // 
            // groupMode
            // 
            this.groupMode.BackColor = System.Drawing.Color.Transparent;
            this.groupMode.Controls.Add(this.radioButtonModeOn);
            this.groupMode.Controls.Add(this.radioButtonModeOff);
            this.groupMode.IconType = Max.LetatwinPro.Controls.IconType.Help;
            resources.ApplyResources(this.groupMode, "groupMode");
            this.groupMode.Name = "groupMode";
            this.groupMode.TabStop = false;
            this.groupMode.IconClicked += new System.EventHandler(this.GroupBox_IconClicked);
            // 
            // radioButtonModeOn
            // 
            resources.ApplyResources(this.radioButtonModeOn, "radioButtonModeOn");
            this.radioButtonModeOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOn.FlatAppearance.BorderSize = 0;
            this.radioButtonModeOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOn.Name = "radioButtonModeOn";
            this.radioButtonModeOn.TabStop = true;
            this.radioButtonModeOn.UseVisualStyleBackColor = false;
            // 
            // radioButtonModeOff
            // 
            resources.ApplyResources(this.radioButtonModeOff, "radioButtonModeOff");
            this.radioButtonModeOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOff.FlatAppearance.BorderSize = 0;
            this.radioButtonModeOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonModeOff.Name = "radioButtonModeOff";
            this.radioButtonModeOff.TabStop = true;
            this.radioButtonModeOff.UseVisualStyleBackColor = false;
            // 
            // FormatListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupOrder);
            this.Controls.Add(this.groupFont);
            this.Controls.Add(this.groupPitchcut);
            this.Controls.Add(this.groupFrame);
            this.Controls.Add(this.groupLineSpace);
            this.Controls.Add(this.groupCharSize);
            this.Controls.Add(this.groupSlash);
            this.Controls.Add(this.groupCharSpace);
            this.Controls.Add(this.groupPitch);
            this.Controls.Add(this.groupSelect69);
            this.Controls.Add(this.groupDirection);
            this.Controls.Add(this.groupMode);
            resources.ApplyResources(this, "$this");
            this.Name = "FormatListControl";
            this.groupOrder.ResumeLayout(false);
            this.groupOrder.PerformLayout();
            this.groupFont.ResumeLayout(false);
            this.groupFont.PerformLayout();
            this.groupPitchcut.ResumeLayout(false);
            this.groupPitchcut.PerformLayout();
            this.groupFrame.ResumeLayout(false);
            this.groupFrame.PerformLayout();
            this.groupLineSpace.ResumeLayout(false);
            this.groupLineSpace.PerformLayout();
            this.groupCharSize.ResumeLayout(false);
            this.groupCharSize.PerformLayout();
            this.groupSlash.ResumeLayout(false);
            this.groupSlash.PerformLayout();
            this.groupCharSpace.ResumeLayout(false);
            this.groupCharSpace.PerformLayout();
            this.groupPitch.ResumeLayout(false);
            this.groupPitch.PerformLayout();
            this.groupSelect69.ResumeLayout(false);
            this.groupSelect69.PerformLayout();
            this.groupDirection.ResumeLayout(false);
            this.groupDirection.PerformLayout();
            this.groupMode.ResumeLayout(false);
            this.groupMode.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBoxEx groupMode;
        private GroupBoxEx groupPitch;
        private GroupBoxEx groupCharSize;
        private GroupBoxEx groupPitchcut;
        private GroupBoxEx groupDirection;
        private GroupBoxEx groupCharSpace;
        private GroupBoxEx groupLineSpace;
        private GroupBoxEx groupFont;
        private GroupBoxEx groupSelect69;
        private GroupBoxEx groupSlash;
        private GroupBoxEx groupFrame;
        private GroupBoxEx groupOrder;

        private ImageRadioButton radioButtonModeOn;
        private ImageRadioButton radioButtonModeOff;
        private ImageRadioButton radioButtonPitchNone;
        private ImageRadioButton radioButtonPitchAuto;
        private ImageRadioButton radioButtonCharSizeOff;
        private ImageRadioButton radioButtonCharSizeExtension;
        private ImageRadioButton radioButtonCharSizeWidth;
        private ImageRadioButton radioButtonCharSizeNormal;
        private ImageRadioButton radioButtonPitchcutOff;
        private ImageRadioButton radioButtonPitchcutSolid;
        private ImageRadioButton radioButtonPitchcutDot;
        private ImageRadioButton radioButtonPitchcutHalf;
        private ImageRadioButton radioButtonDirectionVert;
        private ImageRadioButton radioButtonDirectionHorz;
        private ImageRadioButton radioButtonCharSpaceWide;
        private ImageRadioButton radioButtonCharSpaceStandard;
        private ImageRadioButton radioButtonCharSpaceClose;
        private ImageRadioButton radioButtonCharSpaceContact;
        private ImageRadioButton radioButtonLineSpaceWide;
        private ImageRadioButton radioButtonLineSpaceStandard;
        private ImageRadioButton radioButtonLineSpaceContact;
        private ImageRadioButton radioButtonLineSpaceClose;
        private ImageRadioButton radioButtonFontClear;
        private ImageRadioButton radioButtonFontVietname;
        private ImageRadioButton radioButtonFontStandard;
        private ImageRadioButton radioButtonFontSquare;
        private ImageRadioButton radioButtonFontBold;
        private ImageRadioButton radioButtonSelectUnderline;
        private ImageRadioButton radioButtonSelectOff;
        private ImageRadioButton radioButtonSelectDot;
        private ImageRadioButton radioButtonSlashOn;
        private ImageRadioButton radioButtonSlashOff;
        private ImageRadioButton radioButtonFrameOn;
        private ImageRadioButton radioButtonFrameOff;
        private ImageRadioButton radioButtonOrderSequence;
        private ImageRadioButton radioButtonOrderRepeat;
        private ComboBoxEx comboBoxFrame;
        private ComboBoxEx comboBoxCharSize;
    }
}
