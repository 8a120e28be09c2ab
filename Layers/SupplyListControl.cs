/*
 * Shows the supplies of one printer model as a list with category and standard filters, favorite
 * stars on each row and header labels that sort by column. SetValues, reached through InitData or
 * when the page becomes visible, builds the list through InitSupplyTable, which loads the full
 * table and fills both combo boxes. Each combo change runs ExtractSupplyItems, which filters that
 * table and rebuilds the rows through ResetListViewItems while trying to keep the current
 * selection. Favorite flags live in favoriteDict, keyed by supply id, and are copied onto each
 * row's Checked state, which the sub-item draw callback paints as a star. Selection changes are
 * raised through SelectedItemChanged, and GetValues and VerifyValues write the chosen supply back
 * into the shared SwitchingData and adjust print settings that the supply cannot support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using ListControlElements = Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Layers
{
    /// <summary>
    /// purchasing supplies draw items.
    /// </summary>
    /// <remarks>
    /// Controls/ListControlElements/ListViewConstants.cs を参照
    /// </remarks>
    public class SupplyListControl : SwitchingPage
    {
        /// <summary>
        /// The size of this resource image fixes the supply icon size, the icon column width and,
        /// through the state image list, the row height.
        /// </summary>
        private static readonly Size SupplyIconSize = Resources.MAX_TUBE.Size;
        private static readonly Padding SupplyIconPadding = new Padding(2, 0, 2, 0);
        private static readonly Size FavoriteIconSize = Resources.FAVOTITE_ON.Size;
        private static readonly Color SupplyListFrameColor = SystemColors.WindowFrame;
        private static readonly Color SupplyListScrollColor = SystemColors.Control;
        private static readonly Color SupplyItemBackColor = ListControlElements.ListViewConstants.ItemBackColor;
        private static readonly Color SupplyItemTextColor = ThemeColor.Black1;
        private static readonly Color SupplyItemGridColor = ListControlElements.ListViewConstants.ItemGridColor;
        private static readonly Color SupplyItemSelectedBackColor = ListControlElements.ListViewConstants.SelectedItemBackColor;
        private static readonly Color SupplyItemSelectedTextColor = SupplyItemTextColor;
        private static readonly Color SupplyItemSelectedBorderColor = ListControlElements.ListViewConstants.SelectedItemBorderColor;
        private static readonly Color SupplyItemDisabledBackColor = ListControlElements.ListViewConstants.DisabledItemBackColor;
        private static readonly Color SupplyItemDisabledTextColor = SupplyItemTextColor;
        private static readonly Color SupplyHeaderBackColor = ListControlElements.ListViewConstants.HeaderBackColor;
        private static readonly Color SupplyHeaderTextColor = ListControlElements.ListViewConstants.HeaderForeColor;
        /// <summary>
        /// The icon cell is the icon plus the horizontal padding of 2 on each side, with no
        /// vertical padding. For example, a 40x30 icon gives a 44x30 cell.
        /// </summary>
        private static readonly Size SupplyIconCellSize =
            new Size(SupplyIconSize.Width + SupplyIconPadding.Horizontal, SupplyIconSize.Height + SupplyIconPadding.Vertical);
        /// <summary>
        /// The star is placed 2 pixels from the left and centred vertically against the supply
        /// icon. For example, a 30-pixel-high supply icon and a 20-pixel-high star give an offset
        /// of (2, 5).
        /// </summary>
        private static readonly Point FavoriteIconOffset =
            new Point(SupplyIconPadding.Left, SupplyIconPadding.Top + (SupplyIconSize.Height - FavoriteIconSize.Height) / 2);
        /// <summary>
        /// The favorite column leaves the same margin on both sides of the star. With the offset
        /// (2, 5) and a 20x20 star, the column is 24x30.
        /// </summary>
        private static readonly Size FavoriteColumnSize =
            new Size(FavoriteIconSize.Width + FavoriteIconOffset.X * 2, FavoriteIconSize.Height + FavoriteIconOffset.Y * 2);
        /// <summary>
        /// The enum has six members, so this is 6. It is the number of list view columns, and it is
        /// also the index of the extra layout column to the right of them.
        /// </summary>
        private static readonly int ListViewColumnCount = Enum.GetValues(typeof(ColumnId)).Length;

        private const int SupplyListSelectBorderWidth = 3;
        private const int SupplyListHorzGridWidth = 2;

        /// <summary>
        /// The numeric order of these members is used directly as the index into the list view
        /// Columns, the layout ColumnStyles and each item's SubItems. Reordering the members, or
        /// the designer columns, moves data into the wrong column.
        /// </summary>
        private enum ColumnId
        {
            Icon, ItemName, Favorite, Product, MediaSize, Standards
        }

        /// <summary>
        /// Sorts rows by the text of the column that RunListviewColumnSorter stores in the
        /// inherited Column property.
        /// </summary>
        private class SupplyItemComparer : ListViewItemComparer
        {
            public SupplyItemComparer()
            { }

            protected override int CompareListViewItem(ListViewItem item1, ListViewItem item2) =>
                SupplyListControl.CompareListViewItem(Column, item1, item2);
        }

        /// <summary>
        /// Shared page data given by InitData. It is null until then, and SetValues does nothing
        /// while it is null.
        /// </summary>
        private SwitchingData switchingData = null;
        /// <summary>
        /// The printer model that the list was last built for. SetValues rebuilds only when the
        /// model in switchingData differs from this value.
        /// </summary>
        private PrinterModel printerModel = default;


        /// <summary>
        /// The unfiltered table for the current printer. Every filter in ExtractSupplyItems starts
        /// again from it.
        /// </summary>
        protected SupplyTable originalSupplyTable { get; private set; } = null;

        /// <summary>
        /// Parallel to the category combo items: entry i is the value behind combo index i.
        /// </summary>
        protected List<MediaType> categoryItems { get; private set; } = null;

        /// <summary>
        /// Parallel to the standards combo items in the same way as categoryItems.
        /// </summary>
        protected List<MediaStandard> standardsItems { get; private set; } = null;

        /// <summary>
        /// Filled again on each rebuild. The image at index i belongs to the i-th supply in the
        /// table that was passed to ResetListViewItems.
        /// </summary>
        protected ImageList supplyImageList { get; } =
            new ImageList{ ImageSize = SupplyIconSize, ColorDepth = ColorDepth.Depth32Bit };

        /// <summary>
        /// Holds exactly two images: index 0 is the unchecked star and index 1 is the checked star.
        /// </summary>
        protected ImageList favoriteImageList { get; } =
            new ImageList{ ImageSize = FavoriteIconSize, ColorDepth = ColorDepth.Depth32Bit };

        /// <summary>
        /// Maps a supply id to its favorite flag. Un-favoriting stores false rather than removing
        /// the key, so readers must check the value.
        /// </summary>
        protected Dictionary<string, bool> favoriteDict { get; private set; } = new Dictionary<string, bool>();


        public SupplyListControl()
        {
            // This call must come first, because it creates the controls that the rest of the
            // constructor configures.
            InitializeComponent();

            //
            // favoriteImageList の初期化
            //
            favoriteImageList.Images.Clear();
            // Add order matters: CustomDrawListViewSubItem picks image 1 for checked rows and
            // image 0 for the others.
            favoriteImageList.Images.Add(LoadFavoriteIcon(false));
            favoriteImageList.Images.Add(LoadFavoriteIcon(true));

            //
            // rootTableLayout.ColumnStyles 初期化
            //
            rootTableLayout.ColumnStyles[(int)ColumnId.Icon].SizeType = SizeType.Absolute;
            // The icon and favorite columns get fixed widths. The remaining columns keep their
            // designer sizing, and AdjustColumnWidths copies the result onto the list view.
            rootTableLayout.ColumnStyles[(int)ColumnId.Icon].Width = SupplyIconCellSize.Width;
            rootTableLayout.ColumnStyles[(int)ColumnId.Favorite].SizeType = SizeType.Absolute;
            rootTableLayout.ColumnStyles[(int)ColumnId.Favorite].Width = FavoriteColumnSize.Width;
            // Layout column 6 sits past the six list columns, and the list view spans all seven
            // columns. This column reserves room for the vertical scroll bar, plus 4 pixels and
            // the list's right margin.
            rootTableLayout.ColumnStyles[ListViewColumnCount].Width =
                SystemInformation.VerticalScrollBarWidth + 4 + suppliesListView.Margin.Right;

            //
            // 色などの設定
            //
            rootTableLayout.BackColor = SupplyHeaderBackColor;
            rootTableLayout.ForeColor = SupplyHeaderTextColor;
            suppliesListView.BackColor = SupplyListFrameColor;
            suppliesListView.ForeColor = SupplyItemTextColor;
            suppliesListView.GridColor = SupplyItemGridColor;
            suppliesListView.HighlightBackColor = SupplyItemSelectedBackColor;
            suppliesListView.HighlightForeColor = SupplyItemSelectedTextColor;
            suppliesListView.HighlightGridColor = SupplyItemSelectedBorderColor;
            // A state image list whose images are 1 pixel wide and one pixel taller than the icon
            // cell makes each row tall enough to show the icon cell.
            suppliesListView.StateImageList = new ImageList{ ImageSize = new Size(1, SupplyIconCellSize.Height + 1) };
            suppliesListView.DrawItemPadding = new Padding(0);
            suppliesListView.ItemIconAlignment = ContentAlignment.TopLeft;
            suppliesListView.HighlightBorderWidth = SupplyListSelectBorderWidth;
            suppliesListView.HorizontalGridWidth = SupplyListHorzGridWidth;
            suppliesListView.GridStyle = ListViewEx.CustomGridStyle.Horizontal;
            suppliesListView.MultiSelect = false;
            suppliesListView.ShowHorizontalScrollBar = false;

            //
            // 事前登録
            //
            suppliesListView.ListViewItemSorter = new SupplyItemComparer();
            // With these callbacks the control paints the rows, the favorite column and the
            // leftover area beside the scroll bars itself.
            suppliesListView.CustomDrawItemCallback = CustomDrawListViewItem;
            suppliesListView.CustomDrawSubItemCallback = CustomDrawListViewSubItem;
            suppliesListView.CustomDrawExtraCallback = CustomDrawListViewExtraArea;
        }


        /// <summary>
        /// The getter reads the supply stored in the first selected row's Tag. The setter selects
        /// the matching row and scrolls to it, and does nothing when no row matches.
        /// </summary>
        public ISupplyItem SelectedItem
        {
            get { return GetLinkedSupplyItem(GetSelectedListViewItem()); }
            set { SelectItem(value, scrollToItem: true); }
        }

        public MediaType SelectedCategory
        {
            // A combo with no selection (index -1) is read as index 0, the Undef (all) entry.
            // categoryItems is null until InitSupplyTable runs, so this getter must not be used
            // earlier.
            get { return categoryItems[Math.Max(0, categoryComboBox.SelectedIndex)]; }
            // Values that are not in categoryItems are ignored. While combo events are attached, a
            // change runs ExtractSupplyItems.
            set { SelectCategory(value); }
        }

        public MediaStandard SelectedStandard
        {
            // Same -1 to 0 fallback as SelectedCategory; index 0 is always MediaStandard.Undef.
            get { return standardsItems[Math.Max(0, standardsComboBox.SelectedIndex)]; }
            set { SelectStandard(value); }
        }

        /// <summary>
        /// The getter yields only the ids whose flag is true.
        /// </summary>
        public IEnumerable<string> FavoriteNames
        {
            get { return favoriteDict.Where(pair => pair.Value).Select(pair => pair.Key); }
            set
            {
                favoriteDict.Clear();
                // A null value leaves the dictionary empty and skips ResetFavoriteState, so row
                // check marks already shown stay as they are.
                if (value != null)
                {
                    foreach (var name in value)
                    {
                        favoriteDict[name] = true;
                    }
                    // ResetFavoriteState only sets checks on matching rows and never clears them.
                    ResetFavoriteState();
                }
            }
        }


        #region C# Event Handler Method

        /// <summary>
        /// Occurs when the selected item changes.
        /// </summary>
        [Category("Custom")]
        public event EventHandler SelectedItemChanged;

        #endregion


        //
        // public メソッド
        //
        public void InitSupplyTable(PrinterModel printer)
        {
            // Handlers are detached so that setting SelectedIndex to 0 on the combos below does
            // not run ExtractSupplyItems while the lists are half built.
            SuspendListViewEvents();
            SuspendComboBoxEvents();

            //
            // 初期化
            //
            originalSupplyTable = AppModel.GetSupplyTable(printer);

            //
            // categoryComboBox の初期化
            //
            categoryItems = new List<MediaType> { MediaType.Undef, MediaType.X_Favorite };
            // Index 0 is "all" (Undef) and index 1 is the favorites pseudo-category. The table's
            // own categories follow, with Undef dropped so it appears only once.
            categoryItems.AddRange(from x in originalSupplyTable.GetCategories() where x != MediaType.Undef select x);
            categoryComboBox.Items.Clear();
            foreach (var category in categoryItems)
            {
                // Undef is shown with the "all" resource text. The other entries use their display
                // names, so the combo text index matches categoryItems.
                categoryComboBox.Items.Add((category == MediaType.Undef) ? Resources.MediaType_X_All : category.GetDisplayName());
            }
            categoryComboBox.SelectedIndex = 0;

            //
            // standardsComboBox の初期化
            //
            standardsItems = new List<MediaStandard> { MediaStandard.Undef };
            // Undef stays at index 0 as "all" and X_Others is always last. ExtractSupplyItems
            // turns X_Others into a filter for items without a standard.
            standardsItems.AddRange(from x in originalSupplyTable.GetStandards() where x != MediaStandard.Undef select x);
            standardsItems.Add(MediaStandard.X_Others);
            standardsComboBox.Items.Clear();
            foreach (var standard in standardsItems)
            {
                standardsComboBox.Items.Add((standard == MediaStandard.Undef) ? Resources.MediaStandard_X_All : standard.GetDisplayName());
            }
            standardsComboBox.SelectedIndex = 0;

            // ResetListViewItems resumes both event groups itself. Suspend and Resume are not
            // counted, so the handlers are already attached again from this point on.
            ResetListViewItems(originalSupplyTable);

            // Columns are resized after the rows exist, so the list view columns match the header
            // labels in layout row 0.
            AdjustColumnWidths();

            ResumeListViewEvents();
            ResumeComboBoxEvents();
        }

        /// <summary>
        /// All SelectItem overloads leave the current selection unchanged when no row matches.
        /// </summary>
        public void SelectItem(ISupplyItem supplyItem, bool scrollToItem = false)
        {
            var lvItem = FindListViewItem(supplyItem);
            SelectListViewItem(lvItem, scrollToItem);
        }

        /// <summary>
        /// Matching is done by the supply item's Equals overload for type, size, color and
        /// standard. Undef defaults are passed to it as they are.
        /// </summary>
        public void SelectItem(MediaType type, MediaSize size, MediaColor color = MediaColor.Undef, MediaStandard standard = MediaStandard.Undef,
            bool scrollToItem = false)
        {
            var lvItem = FindListViewItem(type, size, color, standard);
            SelectListViewItem(lvItem, scrollToItem);
        }

        /// <summary>
        /// The id is compared through the supply item's Equals(string) overload, the same lookup
        /// that ResetFavoriteState uses.
        /// </summary>
        public void SelectItem(string supplyId, bool scrollToItem = false)
        {
            var lvItem = FindListViewItem(supplyId);
            SelectListViewItem(lvItem, scrollToItem);
        }

        /// <summary>
        /// Selects the first row in current display order, after any sort, whose supply is
        /// supported. When no row is supported, nothing changes.
        /// </summary>
        public void SelectFirstSupportedItem(bool scrollToItem = false)
        {
            var lvItem = FindFirstSupportedListViewItem();
            SelectListViewItem(lvItem, scrollToItem);
        }

        /// <summary>
        /// Setting SelectedIndex raises the combo's change event. While handlers are attached, this
        /// refilters the list.
        /// </summary>
        protected void SelectCategory(MediaType category)
        {
            var index = categoryItems.IndexOf(category);
            if (index >= 0)
            {
                categoryComboBox.SelectedIndex = index;
            }
        }

        protected void SelectStandard(MediaStandard standard)
        {
            var index = standardsItems.IndexOf(standard);
            if (index >= 0)
            {
                standardsComboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// MultiSelect is false, so at most one row is selected. Null means no selection.
        /// </summary>
        protected ListViewItem GetSelectedListViewItem()
        {
            var thisListView = suppliesListView;
            return (thisListView.SelectedItems.Count > 0) ? thisListView.SelectedItems[0] : null;
        }

        /// <summary>
        /// Column i of the list view takes the width of layout column i, for i from 0 to 5, which
        /// keeps each list column aligned under its header label in the table layout.
        /// </summary>
        protected void AdjustColumnWidths()
        {
            var columnBounds = rootTableLayout.GetColumnWidths();
            for (var i = 0; i < ListViewColumnCount; ++i)
            {
                suppliesListView.Columns[i].Width = columnBounds[i];
            }
        }

        /// <summary>
        /// The image is looked up in the resources by the item's ListImageKey. When no image is
        /// found, a solid block of the icon size is drawn instead.
        /// </summary>
        protected static Image LoadSupplyIcon(ISupplyItem supplyItem)
        {
            if (supplyItem == null)
            {
                throw new ArgumentNullException(nameof(supplyItem), $"Parameter cannot be null.");
            }

            if (Resources.ResourceManager.GetObject(supplyItem.ListImageKey) is Image image)
            {
                return image;
            }

            //
            // Design.resx で Icon が設定されていない場合のオプション
            // 単色のイメージを作成
            //
            var bitmap = new Bitmap(SupplyIconSize.Width, SupplyIconSize.Height);
            // Only four media colors have their own fallback color. Any other value, including
            // Undef, gets LightPink.
            var color =
                (supplyItem.MediaColor == MediaColor.Transparent) ? Color.Silver :
                (supplyItem.MediaColor == MediaColor.Yellow) ? Color.Gold :
                (supplyItem.MediaColor == MediaColor.Black) ? Color.DimGray :
                (supplyItem.MediaColor == MediaColor.White) ? Color.SkyBlue :
                Color.LightPink;
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, 0, 0, SupplyIconSize.Width, SupplyIconSize.Height);
            }
            return bitmap;
        }

        /// <summary>
        /// The resource image for the requested state is used when present. Otherwise a yellow (on)
        /// or gray (off) five-pointed star is drawn at the favorite icon size.
        /// </summary>
        protected static Image LoadFavoriteIcon(bool enabled)
        {
            var key = enabled ? "FAVOTITE_ON" : "FAVOTITE_OFF";
            if (Resources.ResourceManager.GetObject(key) is Image image)
            {
                return image;
            }

            //
            // Design.resx で Icon が設定されていない場合のオプション
            // ★を描画
            //
            var bitmap = new Bitmap(FavoriteIconSize.Width, FavoriteIconSize.Height);
            var color = enabled ? Color.Yellow : Color.Gray;
            var area = new Rectangle(0, 0, FavoriteIconSize.Width, FavoriteIconSize.Height);

            // 星形の角度(5分割)
            var rad = Math.PI / 180.0 * 72;

            // 星形のサイズ
            var cx = (float)Math.Round(area.Width / 2.0);
            var cy = (float)Math.Round(area.Width / 2.0);

            // Worked example for a 20x20 area: cx and cy are 10, x1 = round(10 sin 72°) = 10, y1 =
            // round(10 sin 144°) = 6, x2 = round(10 cos 72°) = 3, y2 = round(10 cos 144°) = -8.
            var x1 = (float)Math.Round(cx * Math.Sin(rad));
            var y1 = (float)Math.Round(cx * Math.Sin(2.0 * rad));
            var x2 = (float)Math.Round(cx * Math.Cos(rad));
            var y2 = (float)Math.Round(cy * Math.Cos(2.0 * rad));

            // 星形の座標
            var center = new PointF(cx, cy);
            // With the numbers above, the points are (10,0), (16,18), (0,7), (20,7) and (4,18).
            // Joining them in this order connects every second tip, which draws the star outline.
            var star = new PointF[5]
            {
                new PointF(center.X, center.Y - cx),
                new PointF(center.X + y1, center.Y - y2),
                new PointF(center.X - x1, center.Y - x2),
                new PointF(center.X + x1, center.Y - x2),
                new PointF(center.X - y1, center.Y - y2),
            };

            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                // Winding fill also fills the inner pentagon where the lines cross. Alternate fill
                // would leave it hollow.
                g.FillPolygon(brush, star, FillMode.Winding);
            }
            return bitmap;
        }


        /// <summary>
        /// Removing a handler that is not attached does nothing, so calling Suspend twice is
        /// harmless.
        /// </summary>
        protected void SuspendListViewEvents()
        {
            var thisListView = suppliesListView;
            thisListView.SelectedIndexChanged -= suppliesListView_SelectedIndexChanged;
        }

        /// <summary>
        /// Detaching first guarantees the handler is attached exactly once, however many Resume
        /// calls come in a row.
        /// </summary>
        protected void ResumeListViewEvents()
        {
            SuspendListViewEvents();

            var thisListView = suppliesListView;
            thisListView.SelectedIndexChanged += suppliesListView_SelectedIndexChanged;
        }

        protected void SuspendComboBoxEvents()
        {
            categoryComboBox.SelectedIndexChanged -= categoryComboBox_SelectedIndexChanged;
            standardsComboBox.SelectedIndexChanged -= standardsComboBox_SelectedIndexChanged;
        }

        protected void ResumeComboBoxEvents()
        {
            SuspendComboBoxEvents();

            categoryComboBox.SelectedIndexChanged += categoryComboBox_SelectedIndexChanged;
            standardsComboBox.SelectedIndexChanged += standardsComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Runs on every combo change. It narrows the full table by category, then by standard,
        /// rebuilds the rows and always raises SelectedItemChanged at the end.
        /// </summary>
        public void ExtractSupplyItems()
        {
            //
            // テーブルの内容から絞り込み抽出を行う。
            //
            var category = SelectedCategory;
            var standard = SelectedStandard;
            var querySupplies = originalSupplyTable;
            // The favorites category filters on favoriteDict. Undef means no category filter, and
            // any other value keeps items of that category.
            if (category == MediaType.X_Favorite)
            {
                querySupplies = querySupplies.ExtractFavorites(favoriteDict);
            }
            else if (category != MediaType.Undef)
            {
                querySupplies = querySupplies.ExtractItems(category);
            }
            // X_Others is not a real standard; it lists the items that have no standard (Undef).
            if (standard == MediaStandard.X_Others)
            {
                querySupplies = querySupplies.ExtractItems(MediaStandard.Undef);
            }
            else if (standard != MediaStandard.Undef)
            {
                querySupplies = querySupplies.ExtractItems(standard);
            }

            // SelectedItem が無効にならないように覚えておく
            var currentSelectValue = SelectedItem;

            // The previous selection is passed in so that it is selected again if it is still in
            // the filtered set. The rebuild runs with events suspended, so it reports no selection
            // change of its own.
            ResetListViewItems(querySupplies, currentSelectValue);

            // 解除された場合はアイテムを選択
            if (SelectedItem == null)
            {
                // When the old item was filtered out, the first supported row is chosen instead.
                // After it, the notification below runs regardless of whether the selection really
                // changed.
                SelectFirstSupportedItem(scrollToItem: true);
            }

            NotifySelectedItemChanged();
        }

        /// <summary>
        /// Replaces all rows with the items of the given table, in table order. It restores
        /// favorite checks and, when selectItem is given and still present, selects and scrolls to
        /// it. Both event groups are suspended during the rebuild and are attached again when it
        /// returns.
        /// </summary>
        protected void ResetListViewItems(SupplyTable supplies, ISupplyItem selectItem = null)
        {
            SuspendListViewEvents();
            SuspendComboBoxEvents();

            //
            // テーブルの内容で更新
            //
            suppliesListView.Items.Clear();
            // Image indexes restart at 0 for every rebuild, matching the running index below.
            supplyImageList?.Images.Clear();
            var index = 0;
            // A null or empty table leaves the list empty and keeps the previous SmallImageList
            // assignment.
            var isEmpty = supplies == null || supplies.Items.Count() <= 0;
            if (!isEmpty)
            {
                var listViewItems = new List<ListViewItem>();
                foreach (var supplyItem in supplies.Items)
                {
                    //
                    // 追加されているサブアイテム数に合わせてリストビューのサブアイテムも追加
                    // 列 情報
                    // 0     StateImageList
                    // 1     ItemName => 名称
                    // 2     All < Standards
                    // 3 	 ProductName => メーカー
                    // 4     MediaSize => サイズ
                    // 5     MediaStandard => 規格
                    //
                    var item = new ListViewItem("", 0)
                    {
                        Checked = false,
                        ImageIndex = -1,
                        Tag = supplyItem,
                    };
                    listViewItems.Add(item);

                    // サムネイル画像を追加
                    supplyImageList.Images.Add(LoadSupplyIcon(supplyItem));
                    // Each row's icon index equals its position in the table, because exactly one
                    // image is added per item.
                    item.ImageIndex = index;

                    // ListViewItem.ListViewSubItemCollection initialize
                    for (var i = 0; i < ListViewColumnCount; ++i)
                    {
                        // The constructor already creates sub-item 0 for the item text. Six more
                        // are appended here, so every ColumnId index from 0 to 5 exists. The Icon
                        // and Favorite columns keep empty text and are drawn instead.
                        item.SubItems.Add(String.Empty);
                    }

                    // 各属性を文字列に変換して設定
                    item.SubItems[(int)ColumnId.ItemName].Text = supplyItem.GetDisplayName();
                    // Blank product names, a zero MediaSize and a zero MediaStandard are shown as
                    // "-". These placeholders also take part in text sorting.
                    item.SubItems[(int)ColumnId.Product].Text = !String.IsNullOrWhiteSpace(supplyItem.ProductName) ? supplyItem.ProductName : "-";
                    item.SubItems[(int)ColumnId.MediaSize].Text = supplyItem.MediaSize != 0 ? supplyItem.MediaSize.GetDisplayName() : "-";
                    item.SubItems[(int)ColumnId.Standards].Text = supplyItem.MediaStandard != 0 ? supplyItem.MediaStandard.GetDisplayName() : "-";

                    // Unsupported items are still listed, but colored as disabled. Selection
                    // helpers and GetValues skip them.
                    if (!supplyItem.IsSupported)
                    {
                        item.BackColor = SupplyItemDisabledBackColor;
                        item.ForeColor = SupplyItemDisabledTextColor;
                    }

                    ++index;
                }
                // All rows are added in one call, after the image list is complete, and only then
                // is the image list attached to the list view.
                suppliesListView.Items.AddRange(listViewItems.ToArray());
                suppliesListView.SmallImageList = supplyImageList;
            }

            // Favorite checks can be restored only after the rows exist, because they are found by
            // searching the list.
            ResetFavoriteState();

            // 一時的に解除されていた場合は選択を戻す
            if (selectItem != null)
            {
                // This goes through the SelectedItem setter, so the restored row is also scrolled
                // into view.
                SelectedItem = selectItem;
            }

            ResumeListViewEvents();
            ResumeComboBoxEvents();
        }

        /// <summary>
        /// For each id flagged true, the matching visible row is checked. Ids without a row in the
        /// current filter are skipped. Selection events are detached meanwhile.
        /// </summary>
        protected void ResetFavoriteState()
        {
            SuspendListViewEvents();

            foreach (var pair in favoriteDict)
            {
                if (pair.Value)
                {
                    var item = FindListViewItem(pair.Key);
                    if (item != null)
                    {
                        item.Checked = true;
                    }
                }
            }

            ResumeListViewEvents();
        }

        /// <summary>
        /// A null row leaves the selection unchanged. Scrolling is done only for a row that belongs
        /// to a list, which is when its Index is 0 or greater.
        /// </summary>
        protected void SelectListViewItem(ListViewItem lvItem, bool scrollToItem = false)
        {
            var thisListView = suppliesListView;
            if (lvItem != null)
            {
                lvItem.Selected = true;
                if (scrollToItem && lvItem.Index >= 0)
                {
                    thisListView.EnsureVisible(lvItem.Index);
                }
            }
        }

        protected static ISupplyItem GetLinkedSupplyItem(ListViewItem lvItem) => lvItem?.Tag as ISupplyItem;

        /// <summary>
        /// A row without a linked supply counts as not supported.
        /// </summary>
        static bool IsListViewItemEnabled(ListViewItem lvItem)
        {
            var enabled = false;
            var item = GetLinkedSupplyItem(lvItem);
            if (item != null)
            {
                enabled = item.IsSupported;
            }
            return enabled;
        }

        /// <summary>
        /// A linear scan in display order. The first row whose supply equals the argument is
        /// returned, or null when there is none.
        /// </summary>
        protected ListViewItem FindListViewItem(ISupplyItem supplyItem)
        {
            foreach (ListViewItem item in suppliesListView.Items)
            {
                if (GetLinkedSupplyItem(item).Equals(supplyItem))
                {
                    return item;
                }
            }
            return null;
        }

        protected ListViewItem FindListViewItem(
            MediaType type, MediaSize size,
            MediaColor color = MediaColor.Undef, MediaStandard standard = MediaStandard.Undef)
        {
            foreach (ListViewItem item in suppliesListView.Items)
            {
                if (GetLinkedSupplyItem(item).Equals(type, size, color, standard))
                {
                    return item;
                }
            }
            return null;
        }

        protected ListViewItem FindListViewItem(string supplyId)
        {
            foreach (ListViewItem item in suppliesListView.Items)
            {
                if (GetLinkedSupplyItem(item).Equals(supplyId))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The scan starts at startIndex, which defaults to the top row, and goes in current
        /// display order.
        /// </summary>
        protected ListViewItem FindFirstSupportedListViewItem(int startIndex = 0)
        {
            var thisListView = suppliesListView;
            for (var i = startIndex; i < thisListView.Items.Count; ++i)
            {
                var item = thisListView.Items[i];
                if (IsListViewItemEnabled(item))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Clicking the column that is already sorted flips the order. Clicking a different column
        /// sorts it ascending. For example, clicking the product label twice gives ascending and
        /// then descending.
        /// </summary>
        private void RunListviewColumnSorter(int columnIndex)
        {
            var thisListView = suppliesListView;
            var sorter = thisListView.ListViewItemSorter as ListViewItemComparer;
            if (columnIndex == sorter.Column)
            {
                // 逆転
                sorter.Order = (sorter.Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            }
            else
            {
                // リセット
                sorter.Column = columnIndex;
                sorter.Order = SortOrder.Ascending;
            }
            // ソート実行
            // 選択アイテムが見えなくなることへの処理は ListViewsubClass.Sort メソッドに実装されている
            thisListView.Sort();
        }

        //
        // ソート用メソッド
        //
        protected static int CompareListViewItem(int columnIndex, ListViewItem item1, ListViewItem item2)
        {
            if (item1 == null)
            {
                throw new ArgumentNullException(nameof(item1), $"Parameter cannot be null.");
            }

            if (item2 == null)
            {
                throw new ArgumentNullException(nameof(item2), $"Parameter cannot be null.");
            }

            // Rows are compared by the plain text of the chosen sub-item using String.Compare. The
            // Icon and Favorite columns have empty text, so they compare as equal.
            var text1 = item1.SubItems[columnIndex].Text;
            var text2 = item2.SubItems[columnIndex].Text;
            return String.Compare(text1, text2);
        }


        //
        // event handling
        //
        private void SupplyListControl_Load(object sender, EventArgs e)
        {
            // Widths are copied again once the layout has real sizes at load time.
            AdjustColumnWidths();
        }

        /// <summary>
        /// Both filters share one path: any change in either combo refilters from the full table
        /// with both current selections.
        /// </summary>
        private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExtractSupplyItems();
        }

        private void standardsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExtractSupplyItems();
        }

        /// <summary>
        /// User selection changes are forwarded as SelectedItemChanged. This handler is detached
        /// during rebuilds.
        /// </summary>
        private void suppliesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifySelectedItemChanged();
        }

        private void NotifySelectedItemChanged()
        {
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rows with a negative Index return false without drawing. Supported rows use the normal
        /// and selected colors. Unsupported rows use the disabled colors whether selected or not,
        /// so their selection shows only through the border color.
        /// </summary>
        private bool CustomDrawListViewItem(ListViewEx thisListView, DrawListViewItemEventArgs e)
        {
            if (e.Item.Index < 0)
            {
                return false;
            }

            // デフォルト設定
            var textColor = SupplyItemTextColor;
            var backColor = SupplyItemBackColor;
            var gridColor = SupplyItemGridColor;
            var selectedTextColor = SupplyItemSelectedTextColor;
            var selectedBackColor = SupplyItemSelectedBackColor;
            var selectedBorderColor = SupplyItemSelectedBorderColor;

            if (!GetLinkedSupplyItem(e.Item).IsSupported)
            {
                // サポート無し
                textColor = SupplyItemDisabledTextColor;
                backColor = SupplyItemDisabledBackColor;
                selectedTextColor = SupplyItemDisabledTextColor;
                selectedBackColor = SupplyItemDisabledBackColor;
            }

            // アイテム背景を描く
            thisListView.DrawDefaultItemBackground(e, backColor, selectedBackColor, selectedBorderColor);

            // アイテムの文字を書く
            thisListView.DrawDefaultItemContent(e, textColor, selectedTextColor);

            // グリッドラインを描く
            thisListView.DrawDefaultItemGridLine(e, gridColor);

            return true;
        }

        /// <summary>
        /// Only the favorite column is custom drawn: the star matching the row's Checked state is
        /// centred in the cell. Other columns return false.
        /// </summary>
        private bool CustomDrawListViewSubItem(ListViewEx thisListView, DrawListViewSubItemEventArgs e)
        {
            if (e.ColumnIndex == (int)ColumnId.Favorite)
            {
                //
                // 前のアイテムを消去とお気に入りを描く
                //
                var index = e.Item.Checked ? 1 : 0;
                var image = favoriteImageList.Images[index];
                var bounds = e.Bounds;
                ListViewEx.DrawItemImage(e.Graphics, image, bounds, ContentAlignment.MiddleCenter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The strip below the rows gets the item back color and the strip beside them gets the
        /// scroll area color. Empty rectangles are skipped.
        /// </summary>
        private bool CustomDrawListViewExtraArea(ListViewEx thisListView, Graphics graphics, Rectangle rightBounds, Rectangle bottomBounds)
        {
            // スクロールバーの使われていない領域を塗る
            if (!bottomBounds.IsEmpty)
            {
                using (var scrollBrush = new SolidBrush(SupplyItemBackColor))
                {
                    graphics.FillRectangle(scrollBrush, bottomBounds);
                }
            }
            if (!rightBounds.IsEmpty)
            {
                using (var scrollBrush = new SolidBrush(SupplyListScrollColor))
                {
                    graphics.FillRectangle(scrollBrush, rightBounds);
                }
            }
            return true;
        }

        /// <summary>
        /// Only a left click inside the star's own rectangle in the favorite column toggles the
        /// favorite. Clicks elsewhere in the row fall through to normal selection.
        /// </summary>
        private void suppliesListView_MouseClick(object sender, MouseEventArgs e)
        {
            var thisListView = sender as ListViewEx;
            if (e.Button != MouseButtons.Left) return;

            // クリックしたアイテムの取得
            var hitTestInfo = thisListView.HitTest(e.Location);
            if (hitTestInfo.Item == null || hitTestInfo.SubItem == null)
            {
                return;
            }

            // クリックしたカラムの確認
            var columnIndex = hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem);
            if (columnIndex != (int)ColumnId.Favorite) return;

            // 星マークを描いてある領域かどうかの確認
            var bounds = hitTestInfo.Item.SubItems[columnIndex].Bounds;
            // The star rectangle is FavoriteIconOffset from the cell's top left. For example, a
            // cell at (300, 60) with offset (2, 5) and a 20x20 star gives a hit area from (302,
            // 65) to (322, 85).
            var favoriteBounds = new Rectangle(FavoriteIconOffset, FavoriteIconSize);
            favoriteBounds.Offset(bounds.Location);
            if (!favoriteBounds.Contains(e.Location)) return;

            // お気に入りの切り替え
            var favorite = !hitTestInfo.Item.Checked;
            // Checked is the row's favorite flag, which the sub-item draw reads to pick the star
            // image.
            hitTestInfo.Item.Checked = favorite;

            // 切り替えた状態を保存
            var supplyItem = GetLinkedSupplyItem(hitTestInfo.Item);
            // The new state is recorded under the supply id so that it survives refiltering.
            // Un-favoriting stores false.
            favoriteDict[supplyItem.SupplyId] = favorite;
        }

        /// <summary>
        /// Double clicks are handed to the shared page data, if it has been set.
        /// </summary>
        private void suppliesListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switchingData?.PerformDoubleClick(sender, e);
        }

        /// <summary>
        /// Keeps list columns aligned with the layout columns whenever the panel is resized.
        /// </summary>
        private void rootTableLayout_SizeChanged(object sender, EventArgs e)
        {
            AdjustColumnWidths();
        }

        /// <summary>
        /// The category label sorts by the item name column. No label sorts the icon or favorite
        /// columns.
        /// </summary>
        private void categoryLabel_Click(object sender, EventArgs e)
        {
            RunListviewColumnSorter((int)ColumnId.ItemName);
        }

        private void productNameLabel_Click(object sender, EventArgs e)
        {
            RunListviewColumnSorter((int)ColumnId.Product);
        }

        private void mediaSizeLabel_Click(object sender, EventArgs e)
        {
            RunListviewColumnSorter((int)ColumnId.MediaSize);
        }

        private void standardsLabel_Click(object sender, EventArgs e)
        {
            RunListviewColumnSorter((int)ColumnId.Standards);
        }

        //
        // SwitchingPage Overrides
        //
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Showing the page reloads from the shared data. Hiding it writes the current
            // selection back through GetValues.
            if (this.Visible)
            {
                SetValues();
            }
            else
            {
                this.GetValues();
            }
        }

        /// <summary>
        /// Stores the shared data and builds the list at once for its printer.
        /// </summary>
        public override void InitData(SwitchingData data)
        {
            switchingData = data;
            SetValues();
        }

        /// <summary>
        /// The list is rebuilt only when the printer differs from the one used last time. The
        /// finally block raises SelectedItemChanged even after that early return or an exception.
        /// When switchingData is null, the method returns before the try, so nothing is raised.
        /// </summary>
        private void SetValues()
        {
            if (switchingData == null) return;

            try
            {
                var printer = switchingData.PrinterModel;
                if (printer == printerModel) return;
                printerModel = printer;

                // An existing media option wins. Otherwise the selection last saved in user
                // settings is used.
                var supplyId = (switchingData.MediaOption != null) ?
                    SupplyItem.CreateSupplyId(switchingData.MediaOption) :
                    AppModel.UserSettings.Supply.SelectName;
                var favorites = AppModel.UserSettings.Supply.GetFavoriteNames();

                // Favorites are applied after the table is built, because ResetFavoriteState needs
                // the rows to exist.
                InitSupplyTable(printer);
                FavoriteNames = favorites;
                if (supplyId != null)
                {
                    SelectItem(supplyId, scrollToItem: true);
                }

                // 選択されていない場合はアイテムを選択
                if (SelectedItem == null)
                {
                    // When the saved item is missing or absent from this printer's table, the
                    // first supported row is selected.
                    SelectFirstSupportedItem(scrollToItem: true);
                }
            }
            finally
            {
                //
                // 通知イベントによって PreviewLayer の表示などが更新される
                //
                NotifySelectedItemChanged();
            }
        }

        /// <summary>
        /// Writes a new media option only for a selected, supported item. Otherwise the existing
        /// MediaOption is left unchanged.
        /// </summary>
        public override void GetValues()
        {
            var supplyItem = SelectedItem;
            if (supplyItem != null && supplyItem.IsSupported)
            {
                var table = AppModel.GetMediaTable(switchingData.PrinterModel);
                switchingData.MediaOption = new MediaOption(table, supplyItem);
            }
        }

        /// <summary>
        /// Returns false when nothing is selected, or when the selected supply is unsupported
        /// (after showing a message). Otherwise it adjusts the shared print format to fit the
        /// supply and returns true. Each adjustment runs only when its flag is set in
        /// switchingData.Validation and a current document exists.
        /// </summary>
        public override bool VerifyValues()
        {
            // セットされていない場合は無効
            var supplyItem = SelectedItem;
            if (supplyItem == null)
            {
                return false;
            }

            // サポートされていない場合はエラー表示して無効
            if (!supplyItem.IsSupported)
            {
                MessageId.Supply_NotSupported.Show();
                return false;
            }

            // 用紙回転に関わるパラメータ等の確認をここで行って無効にしない
            var doc = AppModel.CurrentDoc;
            if (doc != null)
            {
                var printer = switchingData.PrinterModel;
                var mediaOption = new MediaOption(AppModel.GetMediaTable(printer), supplyItem);

                //
                // テーブルモードが有効でブロックが1つもない場合は帳票モードに変更する
                // 帳票を初めて開いた直後に用紙が行列方向を切替え機能がブロックなし・テーブルモード有効となるので、その対策
                // Validation メンバーの表記はこの機能のために追加されているもの
                //
                if (switchingData.Validation.HasBitFlag(SettingValidation.Supply.TableMode) && doc.IsTableMode)
                {
                    // Table mode stays as it is when the supply supports it. Otherwise the user is
                    // asked to switch to the normal layout, and refusing makes the whole
                    // verification fail.
                    if (!mediaOption.MediaType.IsTableModeSupport())
                    {
                        var switchConfirmed = Document.IsSwitchTableMode(LayoutMode.Normal);
                        if (!switchConfirmed) return false;

                        switchingData.PrintFormat.LayoutMode = LayoutMode.Normal;
                    }
                }

                //
                // 両面印刷
                //
                if (switchingData.Validation.HasBitFlag(SettingValidation.Supply.DuplexPrinting))
                {
                    // Duplex printing is switched off without any prompt when the supply cannot
                    // print both sides.
                    if (switchingData.PrintFormat.DuplexPrinting == DuplexPrinting.On &&
                        !mediaOption.MediaType.IsDuplexPrintingSupport())
                    {
                        switchingData.PrintFormat.DuplexPrinting = DuplexPrinting.Off;
                    }
                }

                //
                // 選択された用紙種類からサポートされていない切り取り設定ならデフォルトに切り替える。
                //
                if (switchingData.Validation.HasBitFlag(SettingValidation.Supply.PitchCut))
                {
                    var printFormat = switchingData.PrintFormat;
                    var subItems = doc.ConfigTable.GetSubItems(printFormat, mediaOption);
                    // A pitch cut setting that is not allowed for this supply and format falls
                    // back to the allowed default.
                    if (!subItems.PitchCutItems.Contains(printFormat.PitchCut))
                    {
                        printFormat.PitchCut = subItems.PitchCutItems.Default;
                    }
                }

                //
                // ブロック数
                //
                if (switchingData.Validation.HasBitFlag(SettingValidation.Supply.BlockCount))
                {
                    // CSV rows are counted when there are any, and used blocks otherwise. For
                    // example, with 0 CSV rows, 12 used blocks and a limit of 10, the message
                    // shows 10.
                    var count = ((0 < doc.CsvRowCount) ? doc.CsvRowCount : doc.BlockList.UsedCount);
                    var limit = AppModel.GetMaxBlockCount(printer, mediaOption.MediaType);
                    // Exceeding the block limit only warns. Verification still succeeds.
                    if (limit < count)
                    {
                        MessageId.BlockEdit_CountOver.Show(limit);
                    }
                }
            }

            return true;
        }

        //
        // 以下は自動生成
        //
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Row 0 of rootTableLayout holds the header labels, the category
        /// combo and a nested panel with the standards label and combo. Row 1 holds the list view
        /// spanning all seven columns. Colors set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplyListControl));
            this.rootTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.suppliesListView = new Max.LetatwinPro.Controls.ListViewEx();
            this.columnIcon = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnFavorite = new System.Windows.Forms.ColumnHeader();
            this.columnProduct = new System.Windows.Forms.ColumnHeader();
            this.columnMediaSize = new System.Windows.Forms.ColumnHeader();
            this.columnStandards = new System.Windows.Forms.ColumnHeader();
            this.categoryLabel = new System.Windows.Forms.Label();
            this.productNameLabel = new System.Windows.Forms.Label();
            this.mediaSizeLabel = new System.Windows.Forms.Label();
            this.categoryComboBox = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.ulTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.standardsLabel = new System.Windows.Forms.Label();
            this.standardsComboBox = new Max.LetatwinPro.Controls.ComboBoxEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rootTableLayout.SuspendLayout();
            this.ulTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rootTableLayout
            // 
            resources.ApplyResources(this.rootTableLayout, "rootTableLayout");
            this.rootTableLayout.Controls.Add(this.suppliesListView, 0, 1);
            this.rootTableLayout.Controls.Add(this.categoryLabel, 0, 0);
            this.rootTableLayout.Controls.Add(this.productNameLabel, 3, 0);
            this.rootTableLayout.Controls.Add(this.mediaSizeLabel, 4, 0);
            this.rootTableLayout.Controls.Add(this.categoryComboBox, 1, 0);
            this.rootTableLayout.Controls.Add(this.ulTableLayoutPanel, 5, 0);
            this.rootTableLayout.Name = "rootTableLayout";
            this.rootTableLayout.SizeChanged += new System.EventHandler(this.rootTableLayout_SizeChanged);
            // 
            // suppliesListView
            // 
            this.suppliesListView.BackColor = System.Drawing.Color.White;
            this.suppliesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIcon,
            this.columnName,
            this.columnFavorite,
            this.columnProduct,
            this.columnMediaSize,
            this.columnStandards});
            this.rootTableLayout.SetColumnSpan(this.suppliesListView, 7);
            this.suppliesListView.CustomDrawHeader = false;
            resources.ApplyResources(this.suppliesListView, "suppliesListView");
            this.suppliesListView.ForeColor = System.Drawing.Color.Black;
            this.suppliesListView.FullRowSelect = true;
            this.suppliesListView.GridColor = System.Drawing.Color.DarkGray;
            this.suppliesListView.HeaderBackColor = System.Drawing.Color.DimGray;
            this.suppliesListView.HeaderFont = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.suppliesListView.HeaderForeColor = System.Drawing.Color.White;
            this.suppliesListView.HeaderGridColor = System.Drawing.Color.DarkGray;
            this.suppliesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.suppliesListView.HideSelection = false;
            this.suppliesListView.HighlightBackColor = System.Drawing.Color.MediumAquamarine;
            this.suppliesListView.HighlightForeColor = System.Drawing.Color.Blue;
            this.suppliesListView.HighlightGridColor = System.Drawing.Color.RoyalBlue;
            this.suppliesListView.MultiSelect = false;
            this.suppliesListView.Name = "suppliesListView";
            this.suppliesListView.UseCompatibleStateImageBehavior = false;
            this.suppliesListView.View = System.Windows.Forms.View.Details;
            this.suppliesListView.SelectedIndexChanged += new System.EventHandler(this.suppliesListView_SelectedIndexChanged);
            this.suppliesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.suppliesListView_MouseClick);
            this.suppliesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.suppliesListView_MouseDoubleClick);
            // 
            // columnStandards
            // 
            resources.ApplyResources(this.columnStandards, "columnStandards");
            // 
            // categoryLabel
            // 
            resources.ApplyResources(this.categoryLabel, "categoryLabel");
            this.categoryLabel.Name = "categoryLabel";
            this.categoryLabel.Click += new System.EventHandler(this.categoryLabel_Click);
            // 
            // productNameLabel
            // 
            resources.ApplyResources(this.productNameLabel, "productNameLabel");
            this.productNameLabel.Name = "productNameLabel";
            this.productNameLabel.Click += new System.EventHandler(this.productNameLabel_Click);
            // 
            // mediaSizeLabel
            // 
            resources.ApplyResources(this.mediaSizeLabel, "mediaSizeLabel");
            this.mediaSizeLabel.Name = "mediaSizeLabel";
            this.mediaSizeLabel.Click += new System.EventHandler(this.mediaSizeLabel_Click);
            // 
            // categoryComboBox
            // 
            resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
            // 
            // ulTableLayoutPanel
            // 
            resources.ApplyResources(this.ulTableLayoutPanel, "ulTableLayoutPanel");
            this.ulTableLayoutPanel.Controls.Add(this.standardsLabel, 0, 0);
            this.ulTableLayoutPanel.Controls.Add(this.standardsComboBox, 1, 0);
            this.ulTableLayoutPanel.Name = "ulTableLayoutPanel";
            // 
            // standardsLabel
            // 
            resources.ApplyResources(this.standardsLabel, "standardsLabel");
            this.standardsLabel.Name = "standardsLabel";
            this.standardsLabel.Click += new System.EventHandler(this.standardsLabel_Click);
            // 
            // standardsComboBox
            // 
            resources.ApplyResources(this.standardsComboBox, "standardsComboBox");
            this.standardsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.standardsComboBox.FormattingEnabled = true;
            this.standardsComboBox.Name = "standardsComboBox";
            this.standardsComboBox.SelectedIndexChanged += new System.EventHandler(this.standardsComboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.rootTableLayout, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // SupplyListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "SupplyListControl";
            this.Load += new System.EventHandler(this.SupplyListControl_Load);
            this.rootTableLayout.ResumeLayout(false);
            this.rootTableLayout.PerformLayout();
            this.ulTableLayoutPanel.ResumeLayout(false);
            this.ulTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer components, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its column widths drive the list view column widths through AdjustColumnWidths.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel rootTableLayout;
        private Max.LetatwinPro.Controls.ListViewEx suppliesListView;
        private Max.LetatwinPro.Controls.ComboBoxEx standardsComboBox;
        private System.Windows.Forms.Label categoryLabel;
        private System.Windows.Forms.Label productNameLabel;
        private System.Windows.Forms.Label mediaSizeLabel;
        private System.Windows.Forms.ColumnHeader columnIcon;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnFavorite;
        private System.Windows.Forms.ColumnHeader columnProduct;
        private System.Windows.Forms.ColumnHeader columnMediaSize;
        private System.Windows.Forms.ColumnHeader columnStandards;
        private Max.LetatwinPro.Controls.ComboBoxEx categoryComboBox;
        private System.Windows.Forms.TableLayoutPanel ulTableLayoutPanel;
        private System.Windows.Forms.Label standardsLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
