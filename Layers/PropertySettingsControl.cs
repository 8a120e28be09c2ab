/*
 * Shows a read-only summary of the current document's printer model, media, print format, duplex
 * setting and file comment, reading every value from AppModel. UpdateSetPropetySetting refreshes
 * all sections, and ApplyResources reloads localized fonts and texts before calling it. Format
 * values are staged in formatParams, where each entry pairs a value label with pending text;
 * SetFormat fills the texts, then copies them to the labels in one pass. The edit buttons change
 * nothing themselves: while a document is open they raise EditButtonClicked with a menu name for
 * the host to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Layers
{
  public partial class PropertySettingsControl : UserControl, IApplyResources
  {
    #region Member classes

    /// <summary>
    /// Keys of formatParams; the constructor binds each id to exactly one value label.
    /// </summary>
    private enum FormatId { LayoutMode, AutoCharSize, AutoPitch, PitchCut, TextDirection,
                                CharSpan, LineSpan, PrintFont, Select69, ZeroSlash, BlockFrame, NumberingOrder }
    /// <summary>
    /// Pairs a value label with the text SetFormat has staged for it; the text reaches the label
    /// only in SetFormat's final loop.
    /// </summary>
    private class FormatItem
    {
      public Label Control;
      public string Value;
      public FormatItem(Label label, string value)
      {
        this.Control = label;
        this.Value = value;
      }
    }

    #endregion

    #region Member variables

    private const string undefValueStr = "-";

    /// <summary>
    /// Filled once in the constructor with all twelve FormatId keys; SetFormat indexes it directly,
    /// so a key left out here would throw KeyNotFoundException there.
    /// </summary>
    private Dictionary<FormatId, FormatItem> formatParams = new Dictionary<FormatId, FormatItem>();

    #endregion

    #region Constructor

    public PropertySettingsControl()
    {
      InitializeComponent();

      // Theme colors are set after InitializeComponent so they replace the colors applied from
      // resources.
      this.BackColor = ThemeColor.Gray4;
      labelTitle.BackColor = ThemeColor.Gray2;
      buttonProduct.FlatAppearance.BorderColor = ThemeColor.FocusHighlight1;
      buttonProduct.FlatAppearance.MouseOverBackColor = ThemeColor.FocusHighlight2;
      buttonSupply.FlatAppearance.BorderColor = ThemeColor.FocusHighlight1;
      buttonSupply.FlatAppearance.MouseOverBackColor = ThemeColor.FocusHighlight2;
      buttonFormat.FlatAppearance.BorderColor = ThemeColor.FocusHighlight1;
      buttonFormat.FlatAppearance.MouseOverBackColor = ThemeColor.FocusHighlight2;
      buttonDuplex.FlatAppearance.BorderColor = ThemeColor.FocusHighlight1;
      buttonDuplex.FlatAppearance.MouseOverBackColor = ThemeColor.FocusHighlight2;
      buttonComment.FlatAppearance.BorderColor = ThemeColor.FocusHighlight1;
      buttonComment.FlatAppearance.MouseOverBackColor = ThemeColor.FocusHighlight2;

      // Without duplex support, table rows 21 to 23 (the duplex header and button in row 22, the
      // value in row 23) are collapsed, and their summed height is taken off every nested
      // container up to the control itself; for example, row heights of 10, 20 and 20 shrink
      // tableLayout, panelLayout, tableRoot and this by 50 pixels each. These indexes must stay in
      // step with the designer's rows.
      if (!AppModel.Region.IsDuplexPrintingSupport())
      {
        float height = 0;
        for (int i = 21; i <= 23; i++)
        {
          height += this.tableLayout.RowStyles[i].Height;
          this.tableLayout.RowStyles[i].Height = 0;
          
        }
        this.buttonDuplex.Visible = false;
        // The cast to int drops any fractional part of the summed height.
        Size sizeReduction = new Size(0, (int)height);
        this.tableLayout.Size -= sizeReduction;
        this.panelLayout.Size -= sizeReduction;
        this.tableRoot.Size -= sizeReduction;
        this.Size -= sizeReduction;
      }

      this.formatParams.Clear();
      this.formatParams[FormatId.LayoutMode] = new FormatItem(this.valueLayoutMode, string.Empty);
      this.formatParams[FormatId.AutoCharSize] = new FormatItem(this.valueAutoCharSize, string.Empty);
      this.formatParams[FormatId.AutoPitch] = new FormatItem(this.valueAutoPitch, string.Empty);
      this.formatParams[FormatId.PitchCut] = new FormatItem(this.valuePitchCut, string.Empty);
      this.formatParams[FormatId.TextDirection] = new FormatItem(this.valueTextDirection, string.Empty);
      this.formatParams[FormatId.CharSpan] = new FormatItem(this.valueTextSpace, string.Empty);
      this.formatParams[FormatId.LineSpan] = new FormatItem(this.valueLineSpace, string.Empty);
      this.formatParams[FormatId.PrintFont] = new FormatItem(this.valuePrintFont, string.Empty);
      this.formatParams[FormatId.Select69] = new FormatItem(this.valueSelect69, string.Empty);
      this.formatParams[FormatId.ZeroSlash] = new FormatItem(this.valueZeroSlash, string.Empty);
      this.formatParams[FormatId.BlockFrame] = new FormatItem(this.valueFrame, string.Empty);
      this.formatParams[FormatId.NumberingOrder] = new FormatItem(this.valueOrder, string.Empty);
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Reloads localized fonts and texts for the control's runtime type, then refreshes the values,
    /// because display names can change with the language.
    /// </summary>
    public void ApplyResources()
    {
      ComponentResourceManager resources = new ComponentResourceManager(this.GetType());
      this.Font = (Font)resources.GetObject("$this.Font");
      this.labelTitle.Text = resources.GetString("labelTitle.Text");
      foreach (Control c in this.tableLayout.Controls)
      {
        // Name is read by reflection on each child's runtime type; the designer sets Name even on
        // the local label01 to label14, so their resource keys match.
        string name = (string)c.GetType().GetProperty("Name").GetValue(c);
        string text = resources.GetString(name + ".Text");
        Font font = (Font)resources.GetObject(name + ".Font");
        if (font != null)
        {
          c.Font = font;
        }
        // Only labels named "label..." get new text, so "value..." labels and buttons keep their
        // current text; a missing resource key gives null text.
        if ((c is Label) && (name.StartsWith("label")))
        {
          c.Text = text;
        }
      }

      this.UpdateSetPropetySetting();
    }

    /// <summary>
    /// Refreshes every section in turn; each part reads AppModel directly, so the order only
    /// affects the sequence of screen updates.
    /// </summary>
    public void UpdateSetPropetySetting()
    {
      this.UpdatePrinterModel();
      this.SetMedia();
      this.SetFormat();
      this.SetDuplex();
      this.SetFileComment();
    }

    public void UpdatePrinterModel()
    {
      PrinterRegion region = AppModel.Region;
      PrinterModel model = AppModel.CurrentPrinterModel;
      // An Undef model shows an empty string rather than "-".
      this.valueProduct.Text = model != PrinterModel.Undef ? PrinterTableFactory.GetPrinterName(region, model) : string.Empty;
    }

    public void SetMedia()
    {
      MediaOption media = AppModel.CurrentMediaOption;
      // With no media option, both the type and the size show "-".
      this.valueMediaType.Text = media?.MediaType.GetDisplayName() ?? "-";
      if (media?.MediaType == MediaType.GenericLabel)
      {
        // A generic label has no named size, so width and length are shown in millimeters,
        // rounded, through the GenericLabelFormat pattern.
        this.valueMediaSize.Text = string.Format(Resources.GenericLabelFormat, LengthConverter.MakeDisplayText(media.GenericLabelWidth, LengthUnit.Millimeter, LengthRoundingMode.Round), LengthConverter.MakeDisplayText(media.GenericLabelLength, LengthUnit.Millimeter, LengthRoundingMode.Round));
      }
      else
      {
        this.valueMediaSize.Text = media?.MediaSize.GetDisplayName() ?? "-";
      }
    }

    public void SetFormat()
    {
      Document doc = AppModel.CurrentDoc;
      PrintFormat format = doc?.PrintFormat;

      // 全項目をハイフン'-'にしておく
      foreach (FormatItem item in this.formatParams.Values)
      {
        // Every item starts at "-" so nothing shown for a previous document remains when a field
        // doesn't apply.
        item.Value = "-";
      }

      bool activeLayoutMode = false;
      bool activeCharSpan = false;
      bool activePrintFont = false;
      bool activeSelect69 = false;
      bool activeZeroSlash = false;

      if (doc != null)
      {
        MediaOption mediaOption = doc.MediaOption;
        PrintFormat printFormat = doc.PrintFormat;
        // The config table decides, for this format and media pair, which of the five optional
        // settings this document offers.
        IConfigSubItems subItems = doc.ConfigTable.GetSubItems(printFormat, mediaOption);
        activeLayoutMode = subItems.LayoutModeItems.Supported;
        activeCharSpan = subItems.CharSpanItems.Supported;
        activePrintFont = subItems.PrintFontItems.Supported;
        activeSelect69 = subItems.Select69Items.Supported;
        activeZeroSlash = subItems.ZeroSlashItems.Supported;
      }

      // These five fields show a value only when a format exists and the config table marks the
      // setting as supported.
      if (format != null)
      {
        this.formatParams[FormatId.LayoutMode].Value = activeLayoutMode ? format.LayoutMode.GetDisplayName() : "-";
        this.formatParams[FormatId.CharSpan].Value = activeCharSpan ? format.CharSpan.GetDisplayName() : "-";
        this.formatParams[FormatId.PrintFont].Value = activePrintFont ? format.PrintFont.GetDisplayName() : "-";
        this.formatParams[FormatId.Select69].Value = activeSelect69 ? format.Select69.GetDisplayName() : "-";
        this.formatParams[FormatId.ZeroSlash].Value = activeZeroSlash ? format.ZeroSlash.GetDisplayName() : "-";
      }

      // The auto-layout fields mean something only in Normal mode. In any other mode they stay
      // "-".
      if (format != null && format.LayoutMode == Data.LayoutMode.Normal)
      {
        this.formatParams[FormatId.AutoCharSize].Value = format.AutoCharSize.GetDisplayName();
        this.formatParams[FormatId.AutoPitch].Value = format.AutoPitch.GetDisplayName();
        this.formatParams[FormatId.PitchCut].Value = format.PitchCut.GetDisplayName();
        this.formatParams[FormatId.TextDirection].Value = format.TextDirection.GetDisplayName();
        this.formatParams[FormatId.LineSpan].Value = format.LineSpan.GetDisplayName();
        this.formatParams[FormatId.BlockFrame].Value = format.BlockFrame.GetDisplayName();
        this.formatParams[FormatId.NumberingOrder].Value = format.NumberingOrder.GetDisplayName();
      }

      // All twelve staged values reach their labels here in one pass, after every rule above has
      // run.
      foreach (FormatItem item in this.formatParams.Values)
      {
        item.Control.Text = item.Value;
      }
    }

    /// <summary>
    /// Shows the duplex setting only when the printer is SDP and the media type supports duplex
    /// printing, otherwise "-"; with no document, the label keeps its previous text.
    /// </summary>
    public void SetDuplex()
    {
      Document doc = AppModel.CurrentDoc;
      if (doc != null)
      {
        this.valueDuplexType.Text =
          !doc.Printer.IsSDP() || !doc.MediaOption.MediaType.IsDuplexPrintingSupport() ? "-" :
          doc.PrintFormat.DuplexPrinting.GetDisplayName();
      }
    }

    public void SetFileComment()
    {
      Document document = AppModel.CurrentDoc;
      bool isSDPModel = AppModel.CurrentPrinterModel.IsSDP();
      // A non-SDP model shows "-"; an SDP model with no document shows an empty box.
      this.textBoxComment.Text = !isSDPModel ? "-" : document?.Comments ?? string.Empty;
    }

    #endregion

    #region Events

    /// <summary>
    /// PropertyName carries a menu name such as "menuFileFormat" that tells subscribers which edit
    /// action was requested.
    /// </summary>
    public event PropertyChangedEventHandler EditButtonClicked;

    #endregion

    #region Event handlers

    /// <summary>
    /// Each click handler ignores the click while no document is open, so subscribers are only told
    /// about edits of an existing document.
    /// </summary>
    private void buttonProduct_Click(object sender, EventArgs e)
    {
      if (AppModel.CurrentDoc == null)
      {
        return;
      }

      EditButtonClicked?.Invoke(this, new PropertyChangedEventArgs("menuFileProduct"));
    }

    private void buttonSupply_Click(object sender, EventArgs e)
    {
      if (AppModel.CurrentDoc == null)
      {
        return;
      }

      EditButtonClicked?.Invoke(this, new PropertyChangedEventArgs("menuFileSupply"));
    }

    private void buttonFormat_Click(object sender, EventArgs e)
    {
      if (AppModel.CurrentDoc == null)
      {
        return;
      }

      EditButtonClicked?.Invoke(this, new PropertyChangedEventArgs("menuFileFormat"));
    }

    private void buttonDuplex_Click(object sender, EventArgs e)
    {
      if (AppModel.CurrentDoc == null)
      {
        return;
      }

      EditButtonClicked?.Invoke(this, new PropertyChangedEventArgs("menuFileDuplex"));
    }

    private void buttonComment_Click(object sender, EventArgs e)
    {
      if (AppModel.CurrentDoc == null)
      {
        return;
      }

      EditButtonClicked?.Invoke(this, new PropertyChangedEventArgs("menuFileComment"));
    }
    
    /// <summary>
    /// Buttons start with a zero-width border; hovering shows a one-pixel border in the
    /// FocusHighlight1 color set in the constructor, and MouseLeave sets it back to zero.
    /// </summary>
    private void ButtonSettings_MouseEnter(object sender, EventArgs e)
    {
      Button button = sender as Button;
      if (button != null)
      {
        button.FlatAppearance.BorderSize = 1;
      }
    }

    private void ButtonSettings_MouseLeave(object sender, EventArgs e)
    {
      Button button = sender as Button;
      if (button != null)
      {
        button.FlatAppearance.BorderSize = 0;
      }
    }

    #endregion
  }
}
