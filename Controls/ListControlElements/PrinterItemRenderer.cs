/*
 * Draws each printer entry of an owner-drawn list as an icon followed by the printer name and,
 * when the status sub item is chosen, a status line beneath it. CalcItemPartBounds gives one
 * layout that both the background fill and the content pass use, so the fill skips the icon area
 * where the image is later drawn. A selected row gets a thick highlight frame, other rows a grid
 * line along the bottom, and the combo box edit area gets neither. Colors come from
 * PrinterListConstants.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Printer;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    internal class PrinterItemRenderer : ListItemRendererBase
    {
        /// <summary>
        /// Thickness in pixels of the frame drawn on every side of a selected row.
        /// </summary>
        private const int SelectedFrameWidth = 3;
        private const int ContentsPaddingRight = 3;
        /// <summary>
        /// Gap between the icon and the text; the gap is smaller when a status line is shown.
        /// </summary>
        private const int TextOffsetForDefault = 24;
        private const int TextOffsetForPrinterStatus = 18;

        protected Size PrinterIconSize { get; } = PrinterListConstants.PrinterIconSize;

        public PrinterItemRenderer(Font baseFont, PrinterSubItemType subItemType = PrinterSubItemType.None, int gridLineWidth = 1)
        {
            ItemFont = baseFont;
            SubItemType = subItemType;
            SubItemFont = baseFont;
            GridLineWidth = gridLineWidth;
            // Padding applies only on the right and bottom, with the bottom equal to the grid line
            // width, so content stays clear of the line drawn at the foot of each row.
            ItemPadding = new Padding(0, 0, ContentsPaddingRight, GridLineWidth);
        }

        protected PrinterSubItemType SubItemType { get; }       

        protected Font ItemFont { get; }

        protected Font SubItemFont { get; }

        protected int GridLineWidth { get; }

        public Padding ItemPadding { get; set; }

        /// <summary>
        /// The height is the largest of the icon height and the text height, where with status the
        /// text height is the name font plus the status font stacked. statusHeight stays 0 here, so
        /// it never wins the Max. Example: a 32 pixel icon and a font of height 15 with status give
        /// text 30 and a result of 32; with itemIndex 2 and a 1 pixel grid line, padding Vertical
        /// is 1, so 33.
        /// </summary>
        public override int GetItemFixedHeight(int itemIndex = -1)
        {
            var iconHeight = PrinterIconSize.Height;
            var nameHeight = (int)Math.Round(ItemFont.GetHeight());
            var statusHeight = 0;

            switch (SubItemType)
            {
                case PrinterSubItemType.PrinterStatus:
                    nameHeight += (int)Math.Round(SubItemFont.GetHeight());
                    break;
                default:
                    break;
            }

            int result = (new int[] { iconHeight, nameHeight, statusHeight }).Max();
            // Padding is added only for a real item index, so the default call with -1 returns the
            // bare content height.
            if (itemIndex >= 0)
                result += ItemPadding.Vertical;
            return result;
        }

        /// <summary>
        /// Splits the row into an icon column at the left and a text area starting after the icon
        /// width plus the gap. Example: a row at X 0 that is 300 wide, an icon 32 wide and right
        /// padding 3 give a client width of 297; without status the text starts at X 56 and is 241
        /// wide.
        /// </summary>
        protected (Rectangle IconBounds, Rectangle TextBounds) CalcItemPartBounds(ListItemContext context)
        {
            Rectangle rcClient = context.Bounds;
            // Padding.All is -1 when the sides differ, so deflation happens unless every side is
            // zero.
            if (ItemPadding.All != 0)
                rcClient.Deflate(ItemPadding);

            Rectangle rcIcon = rcClient;
            Rectangle rcText = rcClient;

            int paddingMiddle;

            // The icon keeps the full client height; only its width is narrowed.
            rcIcon.Width = PrinterIconSize.Width;
            paddingMiddle = rcIcon.Width;

            if (SubItemType == PrinterSubItemType.PrinterStatus)
                paddingMiddle += TextOffsetForPrinterStatus;
            else
                paddingMiddle += TextOffsetForDefault;

            rcText.X += paddingMiddle;
            rcText.Width -= paddingMiddle;

            return (rcIcon, rcText);
        }

        protected Rectangle CalcItemIconBounds(ListItemContext context) => CalcItemPartBounds(context).IconBounds;

        protected override void HandleDrawItem(ListItemContext context)
        {
            base.HandleDrawItem(context);
        }

        protected override void OnFirstDrawItem(ListItemContext context)
        {
            base.OnFirstDrawItem(context);
        }

        protected override void OnFillItemBackground(ListItemContext context)
        {
            Rectangle rcIcon;
            Rectangle rcClient;
            Rectangle rcBounds;

            bool drawForEdit = context.IsComboBoxEdit;
            // Selection is ignored for the combo box edit area, so the closed combo shows the
            // plain fill with no frame.
            bool drawForSelected = !drawForEdit && context.IsSelected;
            bool enableFrame = !drawForEdit;

            rcIcon = CalcItemIconBounds(context);

            rcClient = context.Bounds;
            if (enableFrame)
            {
                // Calculate the client bounds that exclude the grid line.
                if (drawForSelected)
                    rcClient.Deflate(SelectedFrameWidth, SelectedFrameWidth);
                else
                    rcClient.Height -= GridLineWidth;
            }

            // Fill the grid line bounds.
            if (enableFrame)
            {
                rcBounds = context.Bounds;
                using (var brush = new SolidBrush(drawForSelected ? 
                    PrinterListConstants.ItemSelectedLineColor : 
                    PrinterListConstants.ItemPrimaryLineColor))
                {
                    using (var rgnClient = new Region(rcClient))
                    using (var rgnGridLine = new Region(rcBounds))
                    {
                        // The ring left between the full bounds and the client rectangle is filled
                        // with the line color, producing either the frame or the bottom grid line.
                        rgnGridLine.Exclude(rgnClient);
                        context.Graphics.FillRegion(brush, rgnGridLine);
                    }
                }
            }

            if (!rcClient.IsEmpty)
            {
                // Fill the client bounds.
                using (var brush = new SolidBrush(drawForSelected ?
                    PrinterListConstants.ItemSelectedFillColor : 
                    PrinterListConstants.ItemPrimaryFillColor))
                {
                    using (var rgnIcon = new Region(rcIcon))
                    using (var rgnClient = new Region(rcClient))
                    {
                        // The icon area is cut out of the fill, so this pass leaves it untouched
                        // and the icon image is drawn there later.
                        rgnClient.Exclude(rgnIcon);
                        context.Graphics.FillRegion(brush, rgnClient);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty, so no focus rectangle is drawn; the selection frame marks the current row
        /// instead.
        /// </summary>
        protected override void OnDrawItemFocusRectangle(ListItemContext context)
        {
        }

        protected override void OnDrawItemContent(ListItemContext context)
        {
            // Items that are not PrinterBase, including the null Item for index -1, get only the
            // background.
            if (context.Item is PrinterBase printer)
            {
                var rects = CalcItemPartBounds(context);
                var rcIcon = rects.IconBounds;
                var rcText = rects.TextBounds;

                // get grid line bounds.
                var rcItemBounds = context.Bounds;
                // This repeats the inner-rectangle logic of OnFillItemBackground, so content is
                // clipped away from the frame or grid line.
                var drawForEdit = context.IsComboBoxEdit;
                var drawForSelected = !drawForEdit && context.IsSelected;
                if (!drawForEdit)
                {
                    if (drawForSelected)
                        rcItemBounds.Deflate(SelectedFrameWidth, SelectedFrameWidth);
                    else
                        rcItemBounds.Height -= GridLineWidth;
                }

                // set clipping
                var oldClipRegion = context.Graphics.ClipBounds;
                // The previous clip bounds were saved first and are restored after drawing, so
                // later drawing on the same Graphics is not limited to this row.
                context.Graphics.SetClip(rcItemBounds);

                OnDrawPrinterIcon(context, printer, rcIcon);

                switch(SubItemType)
                {
                    case PrinterSubItemType.PrinterStatus:
                        // The text area is split into two halves, with the name on top and the
                        // status below; with an odd height the lower half ends one pixel short.
                        // Example: a height of 31 gives halves of 15 starting at Y and at Y + 15.
                        var rcItemText1 = new Rectangle(rcText.X, rcText.Y, rcText.Width, rcText.Height / 2);
                        var rcItemText2 = new Rectangle(rcText.X, rcItemText1.Bottom, rcText.Width, rcText.Height / 2);
                        OnDrawPrinterName(context, printer, rcItemText1);
                        OnDrawPrinterStatus(context, printer, rcItemText2);
                        break;
                    default:
                        OnDrawPrinterName(context, printer, rcText);
                        break;
                }

                // reset clipping
                context.Graphics.SetClip(oldClipRegion);
            }

        }

        private static void OnDrawPrinterIcon(ListItemContext context, PrinterBase printer, Rectangle iconBounds)
        {
            var image = printer.Icon;
            if (image != null)
            {
                var oldInterpolationMode = context.Graphics.InterpolationMode;
                context.Graphics.InterpolationMode = InterpolationMode.High;
                // The image is drawn at its own pixel size from the icon's top-left corner, not
                // scaled to iconBounds; the clip set by the caller trims any overflow, and the
                // interpolation mode is put back afterwards.
                context.Graphics.DrawImage(image, iconBounds.X, iconBounds.Y, image.Width, image.Height);
                context.Graphics.InterpolationMode = oldInterpolationMode;
            }
        }

        private void OnDrawPrinterName(ListItemContext context, PrinterBase printer, Rectangle textBounds)
        {
            // The name is drawn left aligned and vertically centered in its area, with
            // anti-aliasing through the DrawStringAntiAlias extension.
            var text = printer.Name;
            var font = ItemFont;
            var foreColor = PrinterListConstants.PrinterNameTextColor;
            var stringBounds = textBounds;

            using (var format = new StringFormat())
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;

                using (var brush = new SolidBrush(foreColor))
                {
                    context.Graphics.DrawStringAntiAlias(
                        text,
                        font,
                        brush,
                        stringBounds,
                        format);
                }
            }
        }

        private void OnDrawPrinterStatus(ListItemContext context, PrinterBase printer, Rectangle textBounds)
        {
            // The status text comes from GetName on the printer's status and is drawn in the
            // status color with the same alignment as the name.
            var text = printer.Status.GetName();
            var font = SubItemFont;
            var foreColor = PrinterListConstants.PrinterStatusTextColor;
            var stringBounds = textBounds;

            using (var format = new StringFormat())
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;

                using (var brush = new SolidBrush(foreColor))
                {
                    context.Graphics.DrawStringAntiAlias(
                        text, 
                        font,
                        brush,
                        stringBounds, 
                        format
                        );
                }
            }
        }
    }
}
