/*
 * Runs a print dialog that sends the current document to a chosen printer. On load it builds the
 * block range flags, the list of print options with the document's own option at index 0, and the
 * ranges for copies and length correction, which depend on duplex and auto pitch. The Print button
 * stays disabled until the base form reports a Ready printer status. Pressing Print validates the
 * input and builds an LmpPrintParam. It then starts a background task that passes the bytes from
 * Lmp.GetLmpStream to the printer, and shows a modal status form whose result closes this dialog
 * or cancels the task. The length check and the print parameters both read the block range through
 * PrintBlockChecks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class LmpPrintForm : LmpForm
    {
        public LmpPrintForm() : base(false)
        {
            InitializeComponent();
            CaptionImage = Resources.TB_PRINT;

            // Both buttons are hidden; their handlers only switch the base form's timer through
            // TimerEnable and TimerDisable.
            button1.Visible = false;
            button2.Visible = false;
        }

        private void PrintForm_Load(object sender, EventArgs e)
        {
            var document = AppModel.CurrentDoc;

            // ?>t??P???|?b???^????
            SetLengthUnitLabels();

            // AND?u?i???X?`?F?b?N?h
            radioButtonRangeOff.Checked = true;

            // ?L?X?g?p???a????
            var blockCount = document?.BlockList.UsedCount ?? 0;
            // One true flag per used block means "all blocks". With no document or no used blocks
            // the array is empty. blockCheckList starts as this same array and is replaced only
            // when the block dialog returns OK.
            blockCheckListAll = Enumerable.Repeat(true, blockCount).ToArray();
            blockCheckList = blockCheckListAll;

            // ?????????????|??
            var switchingData = new SwitchingData();
            // SwitchingData must be initialised before InitPrintOptions and
            // printParamSettings.InitData, which both read its config table, format, media option
            // and user defaults.
            switchingData.Init(document);

            // ?p?????I???R???{?{?b?N?X
            var options = InitPrintOptions(switchingData, document);

            // ?L?X?g?p???p???????|??
            printParamSettings.InitData(switchingData);

            // ?????????{?^???A?p?????g?p?s???|??
            comboBoxRegisteredName.DisplayMember = nameof(PrintOption.Name);
            comboBoxRegisteredName.DataSource = options;
            // Index 0 is the document's option that InitPrintOptions inserted. PrintOption is
            // assigned explicitly so the settings panel holds it even if no selection event fires.
            comboBoxRegisteredName.SelectedIndex = 0;
            PrintOption = comboBoxRegisteredName.SelectedValue as PrintOption;

            // ?v???{???{?^???|??
            SetPrinterComboBox(printerComboBox);

            // ?v???{???{?^???o????
            buttonPrint.Enabled = false;

            // ????????p????????
            radioButtonAppSettings.Checked = true;

            // ??????????????
            if (document.PrintFormat.DuplexPrinting == DuplexPrinting.On)
            {
                // ?????D???T?C?h?????X?g????
                // 1?????Œ蓙?n
                var range = new ParamRange<int>(1, 1, 1);
                // With duplex on, copies are fixed to the range 1..1 with default 1 and the
                // control is disabled, so only one copy can pass validation.
                UpDownControlHelper.SetCounterRange(upDownCopies, range);
                // ????????????
                UpDownControlHelper.SetCounterValue(upDownCopies, range.Default);
                // ?????D??
                upDownCopies.Enabled = false;
            }
            else
            {
                // ?R???s?[?????͈͐ݒ?
                UpDownControlHelper.SetCounterRange(upDownCopies, Constants.CopiesRange);
                // ?R???s?[???f?t?H???g?l??
                UpDownControlHelper.SetCounterValue(upDownCopies, Constants.CopiesRange.Default);
            }

            // ???Œ蒷
            if (document.PrintFormat.AutoPitch == AutoPitch.On ||
                document.PrintFormat.DuplexPrinting == DuplexPrinting.On)
            {
                // ???Œ蒷????
                upDownLength.Enabled = false;
            }
            else
            {
                // ??????????????
                UpDownControlHelper.SetLengthRange(upDownLength, Constants.OverallLengthRange);
                // ???Œ蒷?f?t?H???g?l???Z?b?g
                UpDownControlHelper.SetLengthValue(upDownLength, Constants.OverallLengthRange.Default);
            }

            // ???????o???????????A?u?i???X?`?F?b?N?v???g?p?s?Ƃ??A
            // ?u?S????v??I????
            if (switchingData.PrintFormat.IsTableMode)
            {
                // In table mode both range buttons are disabled while "Off" is already checked, so
                // every block is printed.
                radioButtonRangeOff.Enabled = false;
                radioButtonRangeOn.Enabled = false;
            }
        }

        /// <summary>
        /// ?p???????g?p?s??????n???????
        /// </summary>
        protected PrintOption PrintOption
        {
            // Forwards to the settings panel, so a change in the registered-name combo box changes
            // the option the panel edits.
            get => printParamSettings.PrintOption;
            set => printParamSettings.PrintOption = value;
        }

        private void borderRadioButtonRangeOn_Click(object sender, EventArgs e)
        {
            // Runs after the check state changes and acts only when the button is now checked, so
            // clicking it again reopens the dialog to edit the selection. The dialog starts from
            // the current flags. Any result but OK switches back to "Off" and keeps the earlier
            // selection.
            if (radioButtonRangeOn.Checked)
            {
                using (var form = new BlockForm())
                {
                    form.SetBlockList(AppModel.CurrentDoc.BlockList, blockCheckList);
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        radioButtonRangeOff.Checked = true;
                        return;
                    }
                    blockCheckList = form.CheckedResult;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            TimerEnable();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            TimerDisable();
        }

        protected override void ChangeSelectPrinter()
        {
            // Called by the base form when the selected printer changes; it recomputes the Print
            // button state.
            ChangeButtonEnabled();
        }

        protected override void ChangeStatus()
        {
            // Called by the base form when the printer status changes; it recomputes the Print
            // button state.
            ChangeButtonEnabled();
        }

        /// <summary>
        /// ?{?^???L????????b?Z??
        /// </summary>
        private void ChangeButtonEnabled()
        {
            // Print is enabled only while the status is Ready. Status changes can arrive off the
            // UI thread, so the update is marshalled with Invoke when required.
            var enablePrint = new MethodInvoker(() =>
            {
                buttonPrint.Enabled = StatusType == PrinterStatusType.Ready;
            });
            if (InvokeRequired)
            {
                Invoke(enablePrint);
            }
            else
            {
                enablePrint();
            }
        }

        private void comboBoxRegisteredName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // The as-cast yields null when the selected value is not a PrintOption.
            PrintOption = comboBox.SelectedValue as PrintOption;
        }

        private void radioButtonPrintPrinterSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons of the pair route here, so any change re-reads which one is
            // checked.
            SelectPrintSetting();
        }

        private void radioButtonPrintEditorSetting_CheckedChanged(object sender, EventArgs e)
        {
            SelectPrintSetting();
        }

        /// <summary>
        /// ?????t???P????????p????ݒ?
        /// </summary>
        private void SetLengthUnitLabels()
        {
            // The same display name is used as the unit in the length-correction range message.
            var text = AppModel.LengthUnit.GetDisplayName();
            labelUnit.Text = text;
        }

        private static List<PrintOption> InitPrintOptions(SwitchingData switchingData, Document doc)
        {
            // Uses a clone of the document's option, or, with no document, one built from the
            // switching data's config table, format and media option.
            PrintOption printOption = doc?.PrintOption.Clone() ??
                              PrintOption.Create(switchingData.ConfigTable, switchingData.PrintFormat, switchingData.MediaOption);
            printOption.Load();
            // Inserting at index 0 makes Items[0] the document's option, which MakePrinterOptions
            // relies on. ToList gives the combo box its own list instead of the user defaults
            // list.
            switchingData.UserDefaults.PrintOptions.Insert(0, printOption);
            return switchingData.UserDefaults.PrintOptions.ToList();
        }

        /// <summary>
        /// ?????I??????
        /// </summary>
        private void SelectPrintSetting()
        {
            var useEditorSettings = radioButtonAppSettings.Checked;

            // printParamSettings.Enabled doubles as the "use app settings" flag that
            // MakePrinterOptions and ValidatePrintParameter read.
            printParamSettings.Enabled = useEditorSettings;
            comboBoxRegisteredName.Enabled = useEditorSettings;
        }

        private LmpPrintParam MakePrinterOptions()
        {
            // Returns null when there is no document or validation fails, and buttonPrint_Click
            // then stops without printing.
            if (AppModel.CurrentDoc == null)
            {
                return null;
            }

            // ?????????`?F?b?N?????؂ɍs?Ȃ?
            if (!ValidatePrintParameter())
            {
                return null;
            }

            var options = new LmpPrintParam();

            // ??????
            var copies = UpDownControlHelper.GetCounterValue(upDownCopies);
            // Copies and length correction are read only after ValidatePrintParameter has checked
            // them against their ranges.
            options.TrySetCopies(copies);
            // ???Œ蒷?̒???
            var correction = UpDownControlHelper.GetLengthValue(upDownLength);
            options.TrySetOverallLengthCorrection(correction);

            // ???p???ݒ?????HADC???g???ꍇ????I?????A??????R???{????Œ蒷?̒????					
            options.UsePcParam = printParamSettings.Enabled;
            // With app settings the panel's current option is sent. Otherwise Items[0], the
            // document's own option, is sent regardless of the combo box selection.
            options.PrintOption = options.UsePcParam ? PrintOption : comboBoxRegisteredName.Items[0] as PrintOption;

            // ???????͈?
            options.PrintBlock = PrintBlockChecks;

            return options;
        }

        /// <summary>
        /// ?????????`?F?b?N
        /// ?r?d?r?FLMPRINT.cs vCheckData(HWND hWnd)
        /// </summary>
        private bool ValidatePrintParameter()
        {
            // ??????
            if (!upDownCopies.ValidateRange())
            {
                // The copies message shows the allowed minimum and maximum with an empty unit.
                var (min, max) = upDownCopies.RangeToString();
                MessageId.Print_FieldCheck.Show(min, max, string.Empty);
                UpDownControlHelper.SetFocus(upDownCopies);
                return false;
            }

            var document = AppModel.CurrentDoc;

            // The blocks come from PrintBlockChecks, so the length checks use the same range that
            // will be printed.
            var blocks = ExtractPrintBlocks();
            // Returns the total length of the chosen blocks and the allowed correction bounds,
            // which are in millimetres as the MmToAny calls below show.
            var (totalLength, correctionMin, correctionMax) = document.GetPrintLengthAndCorrection(blocks);

            // ?P???̖{?̒?
            if (!document.CheckSinglePrintLength(totalLength))
            {
                MessageId.Print_PartOverallLength.Show();
                buttonCancel.Focus();
                return false;
            }

            var copies = UpDownControlHelper.GetCounterValue(upDownCopies);
            // ?????????????̖{?̒?
            if (!document.CheckMultiPrintLength(totalLength, copies))
            {
                MessageId.Print_CopiesOverallLength.Show();
                UpDownControlHelper.SetFocus(upDownCopies);
                return false;
            }

            // ???Œ蒷?̒????l
            if (document.PrintFormat.AutoPitch == AutoPitch.Off)
            {
                // Runs only with auto pitch off, matching the load handler, which disables the
                // length control under auto pitch. The bounds are converted to the current unit
                // and adjusted, and the message shows those adjusted values, matching the range
                // the control was checked against.
                var minOriginal = LengthConverter.MmToAny(correctionMin);
                var maxOriginal = LengthConverter.MmToAny(correctionMax);
                var minAdjusted = LengthConverter.AdjustMinValue(minOriginal);
                var maxAdjusted = LengthConverter.AdjustMaxValue(maxOriginal);

                if (!upDownLength.ValidateRange(minAdjusted, maxAdjusted))
                {
                    MessageId.Print_FieldCheck.Show(minAdjusted, maxAdjusted, AppModel.LengthUnit.GetDisplayName());
                    UpDownControlHelper.SetFocus(upDownLength);
                    return false;
                }
            }

            // ???p???ݒ??HADC???g???ꍇ
            if (printParamSettings.Enabled)
            {
                // Panel values are checked only when the panel is in use. A failure returns false
                // without showing a message here.
                if (!printParamSettings.VerifyValues())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ?L?X?g???P??ͭX?g????????????o????i?[
        /// </summary>
        private IEnumerable<Block> ExtractPrintBlocks()
        {
            // Flags match used blocks by position. For example, flags [true, false, true] select
            // used blocks 0 and 2. Flags beyond the block count would make ElementAt throw, so the
            // flag count must equal UsedCount.
            var blocks = AppModel.CurrentDoc.BlockList.UsedItems;
            var index = 0;

            var printBlocks = new List<Block>();
            foreach (var check in PrintBlockChecks)
            {
                if (check)
                {
                    var block = blocks.ElementAt(index);
                    printBlocks.Add(block);
                }
                index++;
            }

            return printBlocks;
        }

        /// <summary>
        /// ???{?^???????s
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Checks run in this order: document, then parameters (which may show messages), then
            // the printer. Any missing one stops the print.
            if (AppModel.CurrentDoc == null)
            {
                return;
            }

            var param = MakePrinterOptions();
            if (param == null)
            {
                return;
            }

            if (GetSelectPrinter() == null)
            {
                return;
            }
			
            // The status timer is paused for the whole send and restored to its earlier value at
            // the end, whatever the dialog result.
            var savedStatusTimerEnable = StatusTimerEnable;
            StatusTimerEnable = false;
            buttonPrint.Enabled = false;
            // The token source lives until the status form closes, so Cancel in the status form
            // can still signal the running task.
            using (var tokenSource = new CancellationTokenSource())
            {
                // start printing async
                Print(AppModel.CurrentDoc, param, tokenSource);

                // show status form
                using (_statusForm = new StatusForm(CaptionText, CaptionImage))
                {
                    _statusForm.StartPosition = FormStartPosition.CenterParent;
                    _statusForm.Owner = this;
                    _statusForm.SetSendingStatus(StatusForm.SendStatus.Sending);
                    // ShowDialog blocks here while the background task started just above sends
                    // the data.
                    DialogResult dr = _statusForm.ShowDialog();
                    // OK remembers the selected printer's name and closes with OK. Cancel signals
                    // the token and closes with Cancel. Any other result leaves this dialog open.
                    if (dr == DialogResult.OK)
                    {
                        var index = printerComboBox.SelectedIndex;
                        if (index > -1)
                        {
                            SelectPrinterName = printerComboBox.GetItem(index).Name;
                        }
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        tokenSource.Cancel();
                        DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    // The field is cleared before the using block disposes the status form.
                    _statusForm = null;

                    if (printParamSettings.Enabled)
                    {
                        // The option is saved only when app settings were used, and whatever the
                        // status form returned.
                        param.PrintOption.Save();
                    }
                }
            }

            buttonPrint.Enabled = true;
            StatusTimerEnable = savedStatusTimerEnable;
        }

        /// <summary>
        /// The token passed to Task.Run stops the work only if it is cancelled before the work
        /// starts. Socket errors, IO errors wrapping a socket error, and access errors are logged
        /// and swallowed. Other exceptions fault the returned task. The result is always 0.
        /// </summary>
        private async Task<int> Print(Document currentDoc, LmpPrintParam param, CancellationTokenSource tokenSource)
        {
            try
            {
                await Task.Run(() =>
                    {
                        // The stream is built on the worker thread and disposed once PrintFile
                        // returns.
                        using (var ms = Lmp.GetLmpStream(currentDoc, param))
                        {
                            PrintFile(ms, tokenSource.Token);
                        }
                    },
                    tokenSource.Token);
            }
            catch (SocketException ex)
            {
                Logger.Instance.Exception(ex);
            }
            catch (IOException ex) when (ex.InnerException is SocketException innerEx)
            {
                Logger.Instance.Exception(innerEx);
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Instance.Exception(ex);
            }
            return 0;
        }

        protected void PrintFile(MemoryStream ms, CancellationToken cancellationToken)
        {
            if (ms == null)
            {
                throw new ArgumentNullException(nameof(ms), "Parameter cannot be null.");
            }
            // With no printer nothing is sent and no result is reported.
            var printer = GetLmpPrinter();
            if (printer != null)
            {
                // ToArray copies the whole stream content regardless of its current position.
                var bytes = ms.ToArray();
                var result = printer.PrintFile(bytes, cancellationToken);
                // The send result goes to the base form's UpdateSendResult.
                UpdateSendResult(result);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LmpPrintForm));
            this.buttonPrint = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            this.groupPrintParams = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.radioButtonPrinterSettings = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonAppSettings = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.comboBoxRegisteredName = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.labelRegisteredName = new System.Windows.Forms.Label();
            this.printParamSettings = new Max.LetatwinPro.Layers.PrintParamSettings();
            this.groupPrintSettings = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.panelBlock = new System.Windows.Forms.Panel();
            this.radioButtonRangeOff = new Max.LetatwinPro.Controls.BorderRadioButton();
            this.radioButtonRangeOn = new Max.LetatwinPro.Controls.BorderRadioButton();
            this.upDownLength = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.upDownCopies = new Max.LetatwinPro.Controls.NumericUpDownEx();
            this.labelUnit = new System.Windows.Forms.Label();
            this.labelLength = new System.Windows.Forms.Label();
            this.labelCopies = new System.Windows.Forms.Label();
            this.labelRange = new System.Windows.Forms.Label();
            this.groupSelectPrinter = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.printerComboBox = new Max.LetatwinPro.Controls.PrinterComboBoxWrapper();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.groupPrintParams.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.groupPrintSettings.SuspendLayout();
            this.panelBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCopies)).BeginInit();
            this.groupSelectPrinter.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.buttonPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            this.buttonPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonPrint.Highlighted = true;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupPrintParams
            // 
            this.groupPrintParams.BackColor = System.Drawing.Color.Transparent;
            this.groupPrintParams.CaptionHeight = 24;
            this.groupPrintParams.Controls.Add(this.panelSettings);
            this.groupPrintParams.Controls.Add(this.comboBoxRegisteredName);
            this.groupPrintParams.Controls.Add(this.labelRegisteredName);
            this.groupPrintParams.Controls.Add(this.printParamSettings);
            resources.ApplyResources(this.groupPrintParams, "groupPrintParams");
            this.groupPrintParams.Name = "groupPrintParams";
            this.groupPrintParams.TabStop = false;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.radioButtonPrinterSettings);
            this.panelSettings.Controls.Add(this.radioButtonAppSettings);
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.Name = "panelSettings";
            // 
            // radioButtonPrinterSettings
            // 
            resources.ApplyResources(this.radioButtonPrinterSettings, "radioButtonPrinterSettings");
            this.radioButtonPrinterSettings.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonPrinterSettings.FlatAppearance.BorderSize = 0;
            this.radioButtonPrinterSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPrinterSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPrinterSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonPrinterSettings.Name = "radioButtonPrinterSettings";
            this.radioButtonPrinterSettings.TabStop = true;
            this.radioButtonPrinterSettings.UseVisualStyleBackColor = false;
            this.radioButtonPrinterSettings.CheckedChanged += new System.EventHandler(this.radioButtonPrintPrinterSetting_CheckedChanged);
            // 
            // radioButtonAppSettings
            // 
            resources.ApplyResources(this.radioButtonAppSettings, "radioButtonAppSettings");
            this.radioButtonAppSettings.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAppSettings.FlatAppearance.BorderSize = 0;
            this.radioButtonAppSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAppSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAppSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonAppSettings.Name = "radioButtonAppSettings";
            this.radioButtonAppSettings.TabStop = true;
            this.radioButtonAppSettings.UseVisualStyleBackColor = false;
            this.radioButtonAppSettings.CheckedChanged += new System.EventHandler(this.radioButtonPrintEditorSetting_CheckedChanged);
            // 
            // comboBoxRegisteredName
            // 
            this.comboBoxRegisteredName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRegisteredName, "comboBoxRegisteredName");
            this.comboBoxRegisteredName.Name = "comboBoxRegisteredName";
            this.comboBoxRegisteredName.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegisteredName_SelectedIndexChanged);
            // 
            // labelRegisteredName
            // 
            resources.ApplyResources(this.labelRegisteredName, "labelRegisteredName");
            this.labelRegisteredName.Name = "labelRegisteredName";
            // 
            // printParamSettings
            // 
            resources.ApplyResources(this.printParamSettings, "printParamSettings");
            this.printParamSettings.Name = "printParamSettings";
            // 
            // groupPrintSettings
            // 
            this.groupPrintSettings.BackColor = System.Drawing.Color.Transparent;
            this.groupPrintSettings.CaptionHeight = 24;
            this.groupPrintSettings.Controls.Add(this.panelBlock);
            this.groupPrintSettings.Controls.Add(this.upDownLength);
            this.groupPrintSettings.Controls.Add(this.upDownCopies);
            this.groupPrintSettings.Controls.Add(this.labelUnit);
            this.groupPrintSettings.Controls.Add(this.labelLength);
            this.groupPrintSettings.Controls.Add(this.labelCopies);
            this.groupPrintSettings.Controls.Add(this.labelRange);
            resources.ApplyResources(this.groupPrintSettings, "groupPrintSettings");
            this.groupPrintSettings.Name = "groupPrintSettings";
            this.groupPrintSettings.TabStop = false;
            // 
            // panelBlock
            // 
            this.panelBlock.Controls.Add(this.radioButtonRangeOff);
            this.panelBlock.Controls.Add(this.radioButtonRangeOn);
            resources.ApplyResources(this.panelBlock, "panelBlock");
            this.panelBlock.Name = "panelBlock";
            // 
            // radioButtonRangeOff
            // 
            resources.ApplyResources(this.radioButtonRangeOff, "radioButtonRangeOff");
            this.radioButtonRangeOff.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOff.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.radioButtonRangeOff.FlatAppearance.BorderSize = 2;
            this.radioButtonRangeOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioButtonRangeOff.Name = "radioButtonRangeOff";
            this.radioButtonRangeOff.TabStop = true;
            this.radioButtonRangeOff.UseVisualStyleBackColor = false;
            // 
            // radioButtonRangeOn
            // 
            resources.ApplyResources(this.radioButtonRangeOn, "radioButtonRangeOn");
            this.radioButtonRangeOn.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.radioButtonRangeOn.FlatAppearance.BorderSize = 2;
            this.radioButtonRangeOn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioButtonRangeOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioButtonRangeOn.Name = "radioButtonRangeOn";
            this.radioButtonRangeOn.TabStop = true;
            this.radioButtonRangeOn.UseVisualStyleBackColor = false;
            this.radioButtonRangeOn.Click += new System.EventHandler(this.borderRadioButtonRangeOn_Click);
            // 
            // upDownLength
            // 
            this.upDownLength.DecimalPlaces = 1;
            resources.ApplyResources(this.upDownLength, "upDownLength");
            this.upDownLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.upDownLength.Name = "upDownLength";
            this.upDownLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // upDownCopies
            // 
            resources.ApplyResources(this.upDownCopies, "upDownCopies");
            this.upDownCopies.Name = "upDownCopies";
            this.upDownCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelUnit
            // 
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            // 
            // labelLength
            // 
            resources.ApplyResources(this.labelLength, "labelLength");
            this.labelLength.Name = "labelLength";
            // 
            // labelCopies
            // 
            resources.ApplyResources(this.labelCopies, "labelCopies");
            this.labelCopies.Name = "labelCopies";
            // 
            // labelRange
            // 
            resources.ApplyResources(this.labelRange, "labelRange");
            this.labelRange.Name = "labelRange";
            // 
            // groupSelectPrinter
            // 
            this.groupSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.groupSelectPrinter.CaptionHeight = 24;
            this.groupSelectPrinter.Controls.Add(this.printerComboBox);
            resources.ApplyResources(this.groupSelectPrinter, "groupSelectPrinter");
            this.groupSelectPrinter.Name = "groupSelectPrinter";
            this.groupSelectPrinter.TabStop = false;
            // 
            // printerComboBox
            // 
            resources.ApplyResources(this.printerComboBox, "printerComboBox");
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.SelectedIndex = -1;
            this.printerComboBox.SubItemType = Max.LetatwinPro.Controls.ListControlElements.PrinterSubItemType.PrinterStatus;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.groupSelectPrinter);
            this.panelRoot.Controls.Add(this.button2);
            this.panelRoot.Controls.Add(this.groupPrintSettings);
            this.panelRoot.Controls.Add(this.button1);
            this.panelRoot.Controls.Add(this.groupPrintParams);
            this.panelRoot.Controls.Add(this.buttonCancel);
            this.panelRoot.Controls.Add(this.buttonPrint);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // 
            // LmpPrintForm
            // 
            this.AcceptButton = this.buttonPrint;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LmpPrintForm";
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.groupPrintParams.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.groupPrintSettings.ResumeLayout(false);
            this.groupPrintSettings.PerformLayout();
            this.panelBlock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upDownLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownCopies)).EndInit();
            this.groupSelectPrinter.ResumeLayout(false);
            this.groupSelectPrinter.PerformLayout();
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Block flags from the last accepted BlockForm, used while "Select blocks" is checked.
        /// </summary>
        private IEnumerable<bool> blockCheckList;
        /// <summary>
        /// All-true flags set once on load, used while "Off" is checked.
        /// </summary>
        private IEnumerable<bool> blockCheckListAll;

        /// <summary>
        /// The flags of the chosen print range, which the print and its length check both read:
        /// the chosen blocks while "Select blocks" is checked, else every block.
        /// </summary>
        private IEnumerable<bool> PrintBlockChecks => radioButtonRangeOn.Checked ? blockCheckList : blockCheckListAll;

        private IContainer components;
        private Controls.GroupBoxEx groupSelectPrinter;
        private Controls.GroupBoxEx groupPrintSettings;
        private Controls.GroupBoxEx groupPrintParams;
        private Controls.ColorButton buttonPrint;
        private Controls.ColorButton buttonCancel;
        private Layers.PrintParamSettings printParamSettings;
        private System.Windows.Forms.Label labelRegisteredName;
        private Controls.ComboBoxEx comboBoxRegisteredName;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelCopies;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.Label labelLength;
        private Controls.ImageRadioButton radioButtonPrinterSettings;
        private Controls.ImageRadioButton radioButtonAppSettings;
        private Max.LetatwinPro.Controls.BorderRadioButton radioButtonRangeOff;
        private Max.LetatwinPro.Controls.BorderRadioButton radioButtonRangeOn;
        private Button button1;
        private Button button2;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownLength;
        private Max.LetatwinPro.Controls.NumericUpDownEx upDownCopies;
        private PrinterComboBoxWrapper printerComboBox;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Panel panelBlock;
        private System.Windows.Forms.Panel panelRoot;

    }
}
