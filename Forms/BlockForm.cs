/*
 * Shows the used blocks of a BlockList as rows in three side-by-side list views, a check column, a
 * row-number column and a block detail list, so the user can pick which blocks to keep checked.
 * SetBlockList must run before the form loads, because Load builds its rows from targetBlockList
 * and reads checkedStates for each row. The checkedStates array is the shared state: clicks in the
 * check column and the check-all box update it together with the row colours, and CheckedResult
 * hands the same array back. Scrolling any of the three lists moves the other two to the same top
 * row. When nothing is checked, OK is refused through closePermission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Forms
{
    /// <summary>
    /// Row index is the link between all three lists and checkedStates: row i of each list and
    /// checkedStates[i] all describe the i-th used block.
    /// </summary>
    public class BlockForm : DialogBase
    {
        #region ////// Public Members //////

        /// <summary>
        /// Set by SetBlockList and read once in BlockForm_Load to fill the lists.
        /// </summary>
        public BlockList targetBlockList;

		#endregion ////// Public Members //////

		#region ////// Constants //////

		protected static readonly Color CommonTextColor = Color.Black;
        protected static readonly Color CommonBackColor = Color.White;
        protected static readonly Color CommonGridColor = Color.DarkGray;
        protected static readonly Color CheckAreaBackColor = SystemColors.Control;
        protected static readonly Color ColumnHeaderBackColor = Color.DimGray;
        protected static readonly Color ListItemBackColor = Color.White;
        /// <summary>
        /// Checked rows share this background in the block list, while the row-number list uses
        /// RowHeaderCheckedBackColor with blue text instead.
        /// </summary>
        protected static readonly Color ListItemCheckedBackColor = Color.MediumAquamarine;
        protected static readonly Color RowHeaderBackColor = Color.SteelBlue;
        protected static readonly Color RowHeaderCheckedBackColor = Color.MediumAquamarine;
        protected static readonly Color RowHeaderCheckedTextColor = Color.Blue;

        /// <summary>
        /// Used both as the ImageList size and as the size of the fallback bitmaps drawn in
        /// LoadCheckIconImages.
        /// </summary>
        private static readonly Size CheckedIconSize = new Size(32, 32);
        /// <summary>
        /// Counts enum members: CheckListColumn has one member, so each check row gets one
        /// sub-item; LabelListColumn has three, so each label row gets three.
        /// </summary>
        private static readonly int CheckListColumnCount = Enum.GetValues(typeof(CheckListColumn)).Length;
        private static readonly int LabelListColumnCount = Enum.GetValues(typeof(LabelListColumn)).Length;
        /// <summary>
        /// Listed in blockListView's column order, four line columns followed by repeat, length,
        /// underline, invert and rotation; its length of 9 gives the number of sub-items added per
        /// block row.
        /// </summary>
        private static readonly BlockDataId[] BlockListColumnIDs = new[]
        {
            BlockDataId.Line1,
            BlockDataId.Line2,
            BlockDataId.Line3,
            BlockDataId.Line4,
            BlockDataId.Repeat,
            BlockDataId.Length,
            BlockDataId.Underline,
            BlockDataId.InvertBW,
            BlockDataId.Rotate180
        };
        private static readonly int BlockListColumnCount = BlockListColumnIDs.Length;

        /// <summary>
        /// Taken off each line cell before drawing its preview: 3 pixels left, top and right, none
        /// at the bottom.
        /// </summary>
        private readonly Padding BlockItemDrawOffset = new Padding(3, 3, 3, 0);

        protected enum CheckListColumn
        {
            ItemCheck = 0,
        }

        /// <summary>
        /// Values double as image indexes: Unchecked is 0 and Checked is 1, matching the order in
        /// which LoadCheckIconImages adds the off and on images.
        /// </summary>
        protected enum CheckValue
		{
            Unchecked,
            Checked,
		}

        /// <summary>
        /// Only RowNumber (index 1) carries text; the other two columns stay empty.
        /// </summary>
        protected enum LabelListColumn
        {
            Dummy2 = 0,
            RowNumber,
            Dummy3,
        }

        #endregion ////// Constants //////

        #region ////// Properties //////

		/// <summary>
		/// One list feeds the check-all box, the small images of the check and label lists and the
		/// state images of the block list.
		/// </summary>
		protected ImageList checkedImageList { get; } = new ImageList
        {
            ImageSize = CheckedIconSize,
            ColorDepth = ColorDepth.Depth32Bit,
        };

        #endregion ////// Properties //////

        #region ////// Member variables //////

        /// <summary>
        /// Top row index last applied to all three lists; -1 until the first scroll sync.
        /// </summary>
        protected int TopItemIndex = -1;
        /// <summary>
        /// One entry per used block, aligned with the row index; null until SetBlockList is called.
        /// </summary>
        protected bool[] checkedStates;
        /// <summary>
        /// Set to false by buttonOk_Click to veto the close that follows; BlockForm_FormClosing
        /// then cancels once and sets it back to true.
        /// </summary>
        protected bool closePermission = true;

        #endregion ////// Member variables //////

        #region ////// Constructor //////

        public BlockForm()
        {
            InitializeComponent();

            // Update base class.
            CaptionImage = Properties.Resources.TB_PRINT;

            if (!DesignMode)
            {
                // The images are loaded before the list is attached, so ImageIndex 0 (Unchecked)
                // already exists when the check-all box is assigned.
                LoadCheckIconImages();

                checkAllBox.ImageList = checkedImageList;
                checkAllBox.ImageIndex = (int)CheckValue.Unchecked;

                checkListView.SmallImageList = checkedImageList;
                labelListView.SmallImageList = checkedImageList;
                blockListView.StateImageList = checkedImageList;

                // The two narrow lists show no scroll bars of their own; their top row follows
                // blockListView through SyncListView_TopItemChanged.
                checkListView.ShowVerticalScrollBar = false;
                checkListView.ShowHorizontalScrollBar = false;
                labelListView.ShowVerticalScrollBar = false;
                labelListView.ShowHorizontalScrollBar = false;
            }
        }

        /// <summary>
        /// Fills checkedImageList with exactly two images, off at index 0 and on at index 1; the
        /// list is cleared first so a second call does not append another pair.
        /// </summary>
        protected void LoadCheckIconImages()
        {
			checkedImageList.Images.Clear();
			foreach (string imageName in new[] { @"BLOCK_OFF", @"BLOCK_ON" })
            {
				// A resource that is missing or is not an Image gives null here, and a 32x32
				// substitute is drawn in its place.
				Image image = Properties.Resources.ResourceManager.GetObject(imageName) as Image;
                if (image == null)
                {
                    // Example: the fallback starts as a transparent 32x32 bitmap; Deflate(4, 4)
                    // shrinks the rectangle to X=4, Y=4, 24x24, so a 4-pixel transparent margin
                    // stays around the square.
                    image = new Bitmap(CheckedIconSize.Width, CheckedIconSize.Height);
                    Rectangle graphRect = new Rectangle(0, 0, CheckedIconSize.Width, CheckedIconSize.Height);

                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.Transparent);
                        // Item checked
                        if (imageName.Contains(@"ON"))
                        {
                            using (SolidBrush checkedBrush = new SolidBrush(ThemeColor.Highlight1))
                            using (Pen checkMarkPen = new Pen(ThemeColor.White1, 3.0f))
                            {
                                graphRect.Deflate(4, 4);
                                g.FillRectangle(checkedBrush, graphRect);

                                // The two strokes, from (8,16) to (14,24) and from (14,24) to
                                // (24,8), form a tick inside the 24x24 filled square.
                                g.DrawLine(checkMarkPen, 8, 16, 14, 24);
                                g.DrawLine(checkMarkPen, 14, 24, 24, 8);
                            }
                        }
                        // Item unchecked
                        else
                        {
                            using (SolidBrush uncheckedBrush = new SolidBrush(ThemeColor.White1))
                            {
                                graphRect.Deflate(4, 4);
                                g.FillRectangle(uncheckedBrush, graphRect);
                            }
                        }
                    }
                }
                checkedImageList.Images.Add(image);
            }
        }

        /// <summary>
        /// Always produces exactly UsedCount states, defaulting each to checked and copying
        /// initStates over the front. Example: UsedCount 3 and initStates {false} give {false,
        /// true, true}; extra initStates entries beyond UsedCount are ignored.
        /// </summary>
        public void SetBlockList(BlockList blockList, IEnumerable<bool> initStates = null)
        {
            if (blockList == null)
            {
                // A null list is rejected at once rather than failing later in BlockForm_Load.
                throw new ArgumentNullException(nameof(blockList), "Parameter cannot be null.");
            }

            int usedBlockCount = blockList.UsedCount;
            targetBlockList = blockList;

            bool[] initCheckedStates = Enumerable.Repeat(true, usedBlockCount).ToArray();
			if (initStates != null)
            {
                int checkedStateCount = Math.Min(usedBlockCount, initStates?.Count() ?? 0);
                for (int i = 0; i < checkedStateCount; i++)
                {
                    // ElementAt walks the sequence up to position i, so a lazily computed
                    // initStates is enumerated again on every pass of this loop.
                    initCheckedStates[i] = initStates.ElementAt(i);
                }
            }
            checkedStates = initCheckedStates;
        }

        /// <summary>
        /// Returns the live checkedStates array, not a copy, so it reflects every toggle made in
        /// the dialog; nothing resets it when the dialog is cancelled, and the dialog result is
        /// what tells the outcomes apart.
        /// </summary>
        public IEnumerable<bool> CheckedResult
		{
            get { return checkedStates; }
		}

        #endregion ////// Constructor //////

        #region ////// Initialization methods //////

        /// <summary>
        /// Runs on Load and replaces several designer colours with the class constants; the title
        /// swaps them, white text on black.
        /// </summary>
        private void InitControlStyles()
        {
            // Title
            labelTitle.BackColor = CommonTextColor;
            // The title deliberately takes CommonBackColor as its text colour, the reverse of the
            // other controls.
            labelTitle.ForeColor = CommonBackColor;

            // Root panel
            rootTablePanel.BackColor = SystemColors.Control;
            rootTablePanel.BorderStyle = BorderStyle.FixedSingle;

            // 'Check All' area
            checkAllBox.BackColor = CheckAreaBackColor;
            // Every flat-appearance state gets the same colour, so the check-all box does not
            // change colour on hover, press or check; only its image changes.
            checkAllBox.FlatAppearance.BorderColor = CheckAreaBackColor;
            checkAllBox.FlatAppearance.CheckedBackColor = CheckAreaBackColor;
            checkAllBox.FlatAppearance.MouseDownBackColor = CheckAreaBackColor;
            checkAllBox.FlatAppearance.MouseOverBackColor = CheckAreaBackColor;
            checkAllLabel.BackColor = ColumnHeaderBackColor;
            checkAllLabel.ForeColor = CommonTextColor;

            // List top separator
            separatorLabel.BackColor = CommonGridColor;

            // Check column
            checkListView.Columns[(int)CheckListColumn.ItemCheck].Text = string.Empty;
            checkListView.BackColor = CheckAreaBackColor;
            checkListView.ForeColor = CommonTextColor;
            checkListView.GridColor = CheckAreaBackColor;
            checkListView.HighlightBackColor = CheckAreaBackColor;
            checkListView.HighlightForeColor = CommonTextColor;
            checkListView.HighlightGridColor = Color.Transparent;
            checkListView.HeaderBackColor = CheckAreaBackColor;
            checkListView.HeaderForeColor = CommonTextColor;
            checkListView.HeaderGridColor = CheckAreaBackColor;
            checkListView.HeaderFont = checkListView.Font;

            // Line number column
            labelListView.Columns[(int)LabelListColumn.RowNumber].Text = string.Empty;
            labelListView.BackColor = RowHeaderBackColor;
            labelListView.ForeColor = CommonTextColor;
            labelListView.GridColor = CommonGridColor;
            labelListView.HighlightBackColor = RowHeaderCheckedBackColor;
            labelListView.HighlightForeColor = CommonTextColor;
            labelListView.HighlightGridColor = Color.Transparent;
            labelListView.HeaderBackColor = ColumnHeaderBackColor;
            labelListView.HeaderForeColor = CommonTextColor;
            labelListView.HeaderGridColor = CommonGridColor;
            labelListView.HeaderFont = labelListView.Font;

            // Block list column
            ListView.ColumnHeaderCollection columns = blockListView.Columns;

            // The four line headers are formatted with 1-based numbers, 1 to 4, through the
            // ColumnHeader_Row resource.
            columns[0].Text = string.Format(Properties.Resources.ColumnHeader_Row, 0 + 1);
            columns[1].Text = string.Format(Properties.Resources.ColumnHeader_Row, 1 + 1);
            columns[2].Text = string.Format(Properties.Resources.ColumnHeader_Row, 2 + 1);
            columns[3].Text = string.Format(Properties.Resources.ColumnHeader_Row, 3 + 1);
            columns[4].Text = Properties.Resources.ColumnHeader_Repeat;
            columns[5].Text = Properties.Resources.ColumnHeader_PitchLength;
            columns[6].Text = Properties.Resources.ColumnHeader_Underline;
            columns[7].Text = Properties.Resources.ColumnHeader_Invert;
            columns[8].Text = Properties.Resources.ColumnHeader_Rotation;

            // Column widths are bounded below by the current width of the first line column and
            // above by the width of the whole list.
            blockListView.MinimumColumnWidth = columns[0].Width;
            blockListView.MaximumColumnWidth = blockListView.Width;

            blockListView.BackColor = ListItemBackColor;
            blockListView.ForeColor = CommonTextColor;
            blockListView.GridColor = CommonGridColor;
            blockListView.HighlightBackColor = ListItemCheckedBackColor;
            blockListView.HighlightForeColor = CommonTextColor;
            blockListView.HighlightGridColor = Color.Transparent;
            blockListView.HeaderBackColor = ColumnHeaderBackColor;
            blockListView.HeaderForeColor = CommonTextColor;
            blockListView.HeaderGridColor = CommonGridColor;
            blockListView.HeaderFont = blockListView.Font;
        }

        /// <summary>
        /// Builds one row per used block in each of the three lists, so the row index is the same
        /// in all of them. BeginUpdate/EndUpdate batch the redraws. checkedStates[itemIndex] is
        /// read for every row, so the array must have been sized by SetBlockList from the same
        /// list.
        /// </summary>
        private void LoadListViewItems(BlockList blockList)
        {
            string repeatUnit = Properties.Resources.RepeatUnit;
            string lengthUnit = AppModel.LengthUnit.GetDisplayName();
            checkListView.BeginUpdate();
            labelListView.BeginUpdate();
            blockListView.BeginUpdate();

            checkListView.Items.Clear();
            labelListView.Items.Clear();
            blockListView.Items.Clear();
            int itemIndex = 0;
            foreach (Block block in blockList.UsedItems)
            {
                // Check and label rows keep the row index in Tag, while block rows keep the Block
                // itself, which CustomDrawBlockListViewSubItem reads back.
                ListViewItem checkListItem = new ListViewItem
                {
                    Tag = itemIndex,
                };
                checkListItem.SubItems.Clear();
                // 'SubItems.Clear()' removes the Text property of all the items.
                // We need to manually create the 'SubItem' objects instead.
                for (int i = 0; i < CheckListColumnCount; i++)
                {
                    checkListItem.SubItems.Add(string.Empty);
                }
                checkListView.Items.Add(checkListItem);

                ListViewItem labelListItem = new ListViewItem
                {
                    Tag = itemIndex,
                };
                for (int i = 0; i < LabelListColumnCount; i++)
                {
                    labelListItem.SubItems.Add(string.Empty);
                }
                // Row numbers are 1-based: the row at index 0 shows "1".
                labelListItem.SubItems[(int)LabelListColumn.RowNumber].Text = (itemIndex + 1).ToString();
                labelListView.Items.Add(labelListItem);

                ListViewItem blockListItem = new ListViewItem
                {
                    Tag = block,
                };
                for (int i = 0; i < BlockListColumnCount; i++)
                {
                    blockListItem.SubItems.Add(string.Empty);
                }
                // Texts are displayed manually.
                blockListItem.SubItems[0].Text = string.Empty;
                blockListItem.SubItems[1].Text = string.Empty;
                blockListItem.SubItems[2].Text = string.Empty;
                blockListItem.SubItems[3].Text = string.Empty;
                blockListItem.SubItems[4].Text = $@"{block.RepeatText} {repeatUnit}";
                blockListItem.SubItems[5].Text = $@"{block.LengthText} {lengthUnit}";
                blockListItem.SubItems[6].Text = block.Underline.GetDisplayName();
                blockListItem.SubItems[7].Text = block.InvertBW.GetDisplayName();
                blockListItem.SubItems[8].Text = block.Rotate180.GetDisplayName();
                blockListView.Items.Add(blockListItem);

                // New rows start unchecked, and SetCheckListViewChecked only acts on a change, so
                // only rows whose state is true are repainted in the checked colours.
                SetCheckListViewChecked(itemIndex, checkedStates[itemIndex]);
				itemIndex++;
            }
            checkListView.EndUpdate();
            labelListView.EndUpdate();
            blockListView.EndUpdate();
        }

        /// <summary>
        /// Gives the check and label lists the same header height as blockListView and makes their
        /// bottom edge match its row area, so rows in all three line up.
        /// </summary>
        protected void AdjustListViewHeights()
        {
            // The header is pinned by a minimum equal to the target and a maximum one pixel above
            // it. The height difference combines the header change with the gap to blockListView's
            // height, minus its horizontal scroll bar when one is showing.
            void UpdateListViewHeight(ListViewEx listViewEx, int controlHeight, int headerHeight, bool hasHorzScrollBar)
            {
                int diff = 0;
                bool sizeChanged = false;

                int headerOrigHeight = listViewEx.HeaderHeight;
                if (headerOrigHeight != headerHeight)
                {
                    listViewEx.HeaderMinimumHeight = headerHeight;
                    listViewEx.HeaderMaximumHeight = headerHeight + 1;
                    diff += headerHeight - headerOrigHeight;
                    sizeChanged = true;
                }

                int origHeight = listViewEx.Height;
                int horzScrollBarShift = hasHorzScrollBar ? SystemInformation.HorizontalScrollBarHeight : 0;
                // Example: blockListView header 30 and height 400 with a 17-pixel scroll bar; a
                // side list with header 24 and height 380 gets diff = 6 + (400 - 380 - 17) = 9, so
                // its new height is 389.
                diff += controlHeight - origHeight - horzScrollBarShift;

                if (diff != 0)
                {
                    listViewEx.Size = new Size(listViewEx.Width, origHeight + diff);
                    sizeChanged = true;
                }

                // Refreshes only when the header or the size actually changed.
                if (sizeChanged)
                {
                    listViewEx.Refresh();
                }
            }

            // These values are read from blockListView once, and both side lists are measured
            // against them.
            int headerHeight = blockListView.HeaderHeight;
            bool hasHorzScrollBar = blockListView.HasHorizontalScrollBar;
            int controlHeight = blockListView.Height;

            UpdateListViewHeight(checkListView, controlHeight, headerHeight, hasHorzScrollBar);
            UpdateListViewHeight(labelListView, controlHeight, headerHeight, hasHorzScrollBar);
        }

        #endregion ////// Initialization methods //////

        #region ////// common methods //////

        /// <summary>
        /// The sync handlers are detached while TopItem is set, so moving this list does not raise
        /// its own TopItemChanged and start another round of syncing. A topIndex of -1 means there
        /// is no top item, and only the handlers are reset.
        /// </summary>
        private void SetListViewVertScroll(ListViewEx targetListView, int topIndex)
        {
            ClearListViewItemEvents(targetListView);
            if (topIndex >= 0)
            {
                targetListView.TopItem = targetListView.Items[topIndex];
                targetListView.Refresh();
            }
            SetupListViewItemEvents(targetListView);
        }

        /// <summary>
        /// Does nothing when the row already has this state. Otherwise it sets the check, recolours
        /// the row-number cell and the block row, and redraws just that row in each list.
        /// </summary>
        private void SetCheckListViewChecked(int itemIndex, bool isChecked)
        {
            if (checkListView.Items[itemIndex].Checked != isChecked)
            {
                checkListView.Items[itemIndex].Checked = isChecked;

                Color rowHeaderBackColor = isChecked ? RowHeaderCheckedBackColor : RowHeaderBackColor;
                labelListView.Items[itemIndex].BackColor = rowHeaderBackColor;

                Color rowHeaderTextColor = isChecked ? RowHeaderCheckedTextColor : CommonTextColor;
                labelListView.Items[itemIndex].SubItems[(int)LabelListColumn.RowNumber].ForeColor = rowHeaderTextColor;
                labelListView.RedrawItems(itemIndex, itemIndex, true);

                Color listItemBackColor = isChecked ? ListItemCheckedBackColor : ListItemBackColor;
                blockListView.Items[itemIndex].BackColor = listItemBackColor;
                blockListView.RedrawItems(itemIndex, itemIndex, true);
            }
        }

        /// <summary>
        /// CheckedChanged is detached while Checked is set, so updating the box from code does not
        /// run checkAllBox_CheckedChanged and overwrite every row. With the default forcedUpdate,
        /// the set happens even when the value is unchanged.
        /// </summary>
        private void ResetCheckAllBoxState(bool isChecked, bool forcedUpdate = true)
        {
            if (forcedUpdate || checkAllBox.Checked != isChecked)
            {
                checkAllBox.CheckedChanged -= checkAllBox_CheckedChanged;
                checkAllBox.Checked = isChecked;
                checkAllBox.CheckedChanged += checkAllBox_CheckedChanged;
            }
            // The image is refreshed on every call, whether or not Checked was set.
            checkAllBox.ImageIndex = (checkAllBox.Checked == true) ? (int)CheckValue.Checked : (int)CheckValue.Unchecked;
        }

        /// <summary>
        /// False for an empty array, so with zero blocks OK is always refused.
        /// </summary>
        private bool HasCheckedAny
        {
            get { return checkedStates.Any(f => f == true); }
        }

        /// <summary>
        /// True for an empty array, so with zero blocks the check-all box starts checked.
        /// </summary>
        private bool HasCheckedAll
        {
            get { return checkedStates.All(f => f == true); }
        }

        #endregion ////// common methods //////

        #region ////// Event handlers for Form //////

        /// <summary>
        /// The order matters: colours first, then rows, then heights, and the event handlers only
        /// after the rows exist, so filling the lists does not trigger scroll syncing.
        /// </summary>
        private void BlockForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitControlStyles();

                LoadListViewItems(targetBlockList);

                AdjustListViewHeights();

                // 'ListViewEx' controls auto-scroll based on the scroll temporarily stored 'Location' parameter,
                // when this form is restored from minimised state. In such a case, the top index will be seen as temporarily having changed 
                // on all the 'ListView' controls, sending an event that causes them to be out of sync. To solve this, the events 
                // are cleared, and event-catching functions are added afterwards.

                SetupListViewItemEvents(checkListView);
                checkListView.ColumnWidthChanging += FixedListView_ColumnWidthChanging;
                checkListView.KeyDown += FixedListView_KeyDown;
                checkListView.PreviewKeyDown += FixedListView_PreviewKeyDown;
                // The callback returns true for cells it draws itself; here that is only the check
                // column.
                checkListView.CustomDrawSubItemCallback = CustomDrawCheckListViewSubItem;

                SetupListViewItemEvents(labelListView);
                labelListView.ColumnWidthChanging += FixedListView_ColumnWidthChanging;
                labelListView.KeyDown += FixedListView_KeyDown;
                labelListView.PreviewKeyDown += FixedListView_PreviewKeyDown;

                SetupListViewItemEvents(blockListView);
                blockListView.ColumnWidthChanged += blockListView_ColumnWidthChanged;
                blockListView.SizeChanged += blockListView_SizeChanged;
                blockListView.KeyDown += FixedListView_KeyDown;
                blockListView.PreviewKeyDown += FixedListView_PreviewKeyDown;
                blockListView.CustomDrawSubItemCallback = CustomDrawBlockListViewSubItem;

                // The check-all box starts checked only when every block is checked.
                ResetCheckAllBoxState(HasCheckedAll);

                closePermission = true;
            }
        }

        /// <summary>
        /// When OK was refused, this close is cancelled and the flag reset, so a later Cancel or
        /// close goes through normally. The refused close still arrives because buttonOk has
        /// DialogResult.OK, which closes the modal form after its Click handler runs.
        /// </summary>
        private void BlockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(!closePermission)
            {
                closePermission = true;
                e.Cancel = true;
                return;
            }
            // Removes the handlers added in BlockForm_Load, so no sync or resize handling runs
            // while the lists are torn down.
            ClearListViewItemEvents(checkListView);
            checkListView.ColumnWidthChanging -= FixedListView_ColumnWidthChanging;

            ClearListViewItemEvents(labelListView);
            labelListView.ColumnWidthChanging -= FixedListView_ColumnWidthChanging;

            ClearListViewItemEvents(blockListView);
            blockListView.ColumnWidthChanged -= blockListView_ColumnWidthChanged;
            blockListView.SizeChanged -= blockListView_SizeChanged;
		}

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The dialog may close only when at least one block is checked.
            if(!HasCheckedAny)
			{
                // Shows the message and arms the veto that BlockForm_FormClosing applies to the
                // close that follows.
                MessageId.Block_NotSelected.Show();
                closePermission = false;
			}
        }

        /// <summary>
        /// ListViewEx TopItemChanged 이벤트 핸들러 추가 함수
        /// </summary>
        /// <param name="listViewEx"></param>
        private void SetupListViewItemEvents(ListViewEx listViewEx)
        {
            // Both sync handlers are added and removed as a pair, through this method and
            // ClearListViewItemEvents.
            listViewEx.TopItemChanged += SyncListView_TopItemChanged;
            listViewEx.SelectedIndexChanged += SyncListView_SelectedIndexChanged;
        }

        /// <summary>
        /// ListViewEx TopItemChanged 이벤트 핸들러 삭제 함수
        /// </summary>
        /// <param name="listViewEx"></param>
        private void ClearListViewItemEvents(ListViewEx listViewEx)
        {
            listViewEx.TopItemChanged -= SyncListView_TopItemChanged;
            listViewEx.SelectedIndexChanged -= SyncListView_SelectedIndexChanged;
        }
        #endregion ////// Event handlers for Form //////

        #region ////// Event handlers for Controls //////

        /// <summary>
        /// Clears any selection as soon as it appears, so rows never show a selected state;
        /// checking goes through mouse clicks on the check column instead. Clearing raises this
        /// event again, but the count is then zero.
        /// </summary>
        private void SyncListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewEx thisListView = sender as ListViewEx;
            if (thisListView != null && thisListView.SelectedItems.Count > 0)
            {
                thisListView.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Works out which list scrolled and moves the other two to its top row. Example:
        /// blockListView scrolls to top index 5 while TopItemIndex is 0; the check and label lists
        /// are set to row 5 and TopItemIndex becomes 5, so later events for the same index change
        /// nothing.
        /// </summary>
        private void SyncListView_TopItemChanged(object sender, EventArgs e)
        {
            ListViewEx sourceListView = null;
            var syncedListViews = new List<ListViewEx>();

            if (sender == blockListView)
            {
                sourceListView = blockListView;
                syncedListViews.Add(checkListView);
                syncedListViews.Add(labelListView);
            }
            if (sender == checkListView)
            {
                sourceListView = checkListView;
                syncedListViews.Add(blockListView);
                syncedListViews.Add(labelListView);
            }
            if (sender == labelListView)
            {
                sourceListView = labelListView;
                syncedListViews.Add(blockListView);
                syncedListViews.Add(checkListView);
            }

            // 'TopItem' is null when no 'ListViewItem' has been added yet.
            if (sourceListView != null)
            {
                // A list with no rows reports -1 here, which SetListViewVertScroll treats as
                // nothing to scroll to.
                int newTopIndex = sourceListView.TopItem?.Index ?? -1;
                if(TopItemIndex != newTopIndex)
				{
                    foreach (ListViewEx listView in syncedListViews)
                    {
                        SetListViewVertScroll(listView, newTopIndex);
                    }
                    TopItemIndex = newTopIndex;
                }
            }
        }

        /// <summary>
        /// Attached only to the check and label lists; it cancels each drag and restores the
        /// current width, so their columns keep their designed widths.
        /// </summary>
        private void FixedListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (!(sender is ListViewEx thisListView))
            {
                return;
            }
            // Cancel header resize update.
            e.Cancel = true;
            e.NewWidth = thisListView.Columns[e.ColumnIndex].Width;
        }

        private void FixedListView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown event is handled to prevent the event from being bubbled up to parent Form control,
            // causing FormClosing event to fire and telling the user regarding the unsaved data.
            if (!(sender is ListViewEx))
            {
                return;
            }
            e.SuppressKeyPress = true;
        }

        private void FixedListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Designate TAB or LEFT/RIGHT/UP/DOWN directions as input keys.
            if (!(sender is ListViewEx))
            {
                return;
            }
            e.IsInputKey = true;
        }

        /// <summary>
        /// Draws the on or off image, centred in the check column, according to the row's Checked
        /// value, and returns true; other columns return false.
        /// </summary>
        private bool CustomDrawCheckListViewSubItem(ListViewEx thisListView, DrawListViewSubItemEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            if (columnIndex == (int)CheckListColumn.ItemCheck)//ColumnHeaderd[0] = ItemCheck
            {
                bool isChecked = e.Item.Checked;
                int imageIndex = isChecked ?
                    (int)CheckValue.Checked : (int)CheckValue.Unchecked;
                Image image = checkedImageList.Images[imageIndex];
                Rectangle targetBounds = e.Bounds;
                // Centered within a cell.
                ListViewEx.DrawItemImage(e.Graphics, image, targetBounds, ContentAlignment.MiddleCenter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles a row only for a left click that lands on the check sub-item of an existing row.
        /// It updates the row colours, then checkedStates, then the check-all box without firing
        /// its handler.
        /// </summary>
        private void CheckListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewEx thisListView = sender as ListViewEx;

            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The sender is cast without a check, and this handler is attached only to
            // checkListView.
            ListViewHitTestInfo hitTestInfo = thisListView.HitTest(e.Location);

            if (hitTestInfo.Item == null || hitTestInfo.SubItem == null)
            {
                return;
			}

            // Toggle check value, only if the left mouse button was clicked on the first sub-item.
            if (hitTestInfo.Item.SubItems.IndexOf(hitTestInfo.SubItem) != (int)CheckListColumn.ItemCheck)
            {
                return;
            }
            int itemIndex = hitTestInfo.Item.Index;
            bool isChecked = !hitTestInfo.Item.Checked;

            SetCheckListViewChecked(itemIndex, isChecked);

            // The array is updated after the visuals, and the check-all state just below is
            // computed from it.
            checkedStates[itemIndex] = isChecked;

            ResetCheckAllBoxState(HasCheckedAll);
        }

        /// <summary>
        /// Column widths can add or remove blockListView's horizontal scroll bar, which changes the
        /// heights the side lists must match.
        /// </summary>
        private void blockListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (!(sender is ListViewEx))
            {
                return;
            }

            AdjustListViewHeights();
        }

        /// <summary>
        /// A resize of blockListView changes its height and possibly its scroll bar, so the side
        /// lists are matched to it again.
        /// </summary>
        private void blockListView_SizeChanged(object sender, EventArgs e)
        {
            if (!(sender is ListViewEx))
            {
                return;
            }

            AdjustListViewHeights();
        }
		
		/// <summary>
		/// Columns 0 to 3 draw the matching Line of the row's Block as a preview and return true
		/// even when the line is empty, leaving the cell blank. Other columns return false.
		/// </summary>
		private bool CustomDrawBlockListViewSubItem(ListViewEx thisListView, DrawListViewSubItemEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                //image box.
                case 0:
                case 1:
                case 2:
                case 3:
                    // With a null Tag or a Tag that is not a Block, the null-conditional gives a
                    // null line, which the check below skips.
                    Line line = (e.Item.Tag as Block)?.Lines[e.ColumnIndex];

                    // Text can be null if the list item is being re-rendered sequentially while the list view
                    // is being cleared.
                    if (!Line.IsNullOrEmpty(line))
                    {
                        // As preview font size is set to 10f, displaying the previews with proper visual sizes requires
                        // a little offsetting.
                        Rectangle textBounds = RectangleExtension.Deflate(e.Bounds, BlockItemDrawOffset);

                        SimplePreviewRenderer.DrawCotnent(e.Graphics, textBounds, line.WordList, e.SubItem.Font);
                    }

                    return true;
                default: return false;
            }
        }

		#endregion ////// Event handlers for Controls //////

		#region ////// CheckAll Check box control //////

		/// <summary>
		/// A user click sets every row to the box's new state. ResetCheckAllBoxState runs first to
		/// switch the box image, and it re-sets the same value with the handler detached.
		/// </summary>
		private void checkAllBox_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkAllBox.Checked;

            ResetCheckAllBoxState(isChecked);

            // Walks the whole of checkedStates, so it relies on the list rows matching the array
            // length.
            for (int i = 0; i < checkedStates.Length; i++)
            {
                SetCheckListViewChecked(i, isChecked);

                checkedStates[i] = isChecked;
            }
        }

		#endregion ////// CheckAll Check box control //////

		#region Windows Form Designer generated code

        /// <summary>
        /// Container from the standard form pattern, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Max.LetatwinPro.Controls.ColorButton buttonOk;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;
        /// <summary>
        /// Shows one row per block: four line previews drawn by CustomDrawBlockListViewSubItem,
        /// then repeat, length, underline, invert and rotation as text.
        /// </summary>
        private Max.LetatwinPro.Controls.ListViewEx blockListView;
        private System.Windows.Forms.ColumnHeader line1ColumnHeader;
        private System.Windows.Forms.ColumnHeader line2ColumnHeader;
        private System.Windows.Forms.ColumnHeader line3ColumnHeader;
        private System.Windows.Forms.ColumnHeader line4ColumnHeader;
        private System.Windows.Forms.ColumnHeader repeatColumnHeader;
        private System.Windows.Forms.ColumnHeader lengthColumnHeader;
        private System.Windows.Forms.ColumnHeader ulineColumnHeader;
        private System.Windows.Forms.ColumnHeader invertColumnHeader;
        private System.Windows.Forms.ColumnHeader rotateColumnHeader;
        private System.Windows.Forms.TableLayoutPanel rootTablePanel;
        private System.Windows.Forms.CheckBox checkAllBox;
        private System.Windows.Forms.Label checkAllLabel;
        /// <summary>
        /// Has a single column that holds the check image; clicks on it toggle the row.
        /// </summary>
        private Max.LetatwinPro.Controls.ListViewEx checkListView;
        private System.Windows.Forms.ColumnHeader itemCheck;
        /// <summary>
        /// Shows the 1-based row number in its middle column, between two empty columns.
        /// </summary>
        private Max.LetatwinPro.Controls.ListViewEx labelListView;
        private System.Windows.Forms.ColumnHeader rowNumber;
        private System.Windows.Forms.ColumnHeader dummy2;
        private System.Windows.Forms.ColumnHeader dummy3;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelRoot;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the rest of the
            // form.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockForm));
			this.buttonOk = new Max.LetatwinPro.Controls.ColorButton();
			this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
			this.rootTablePanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelListView = new Max.LetatwinPro.Controls.ListViewEx();
			this.dummy2 = new System.Windows.Forms.ColumnHeader();
			this.rowNumber = new System.Windows.Forms.ColumnHeader();
			this.dummy3 = new System.Windows.Forms.ColumnHeader();
			this.checkAllBox = new System.Windows.Forms.CheckBox();
			this.checkAllLabel = new System.Windows.Forms.Label();
			this.blockListView = new Max.LetatwinPro.Controls.ListViewEx();
			this.line1ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.line2ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.line3ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.line4ColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.repeatColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.lengthColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.ulineColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.invertColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.rotateColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.checkListView = new Max.LetatwinPro.Controls.ListViewEx();
			this.itemCheck = new System.Windows.Forms.ColumnHeader();
			this.separatorLabel = new System.Windows.Forms.Label();
			this.panelRoot = new System.Windows.Forms.Panel();
			this.rootTablePanel.SuspendLayout();
			this.panelRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			this.buttonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
			this.buttonOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
			this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(145)))), ((int)(((byte)(167)))));
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.buttonOk.Highlighted = true;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
			// rootTablePanel
			// 
			this.rootTablePanel.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.rootTablePanel, "rootTablePanel");
			this.rootTablePanel.Controls.Add(this.labelTitle, 0, 0);
			this.rootTablePanel.Controls.Add(this.labelListView, 1, 3);
			this.rootTablePanel.Controls.Add(this.checkAllBox, 0, 1);
			this.rootTablePanel.Controls.Add(this.checkAllLabel, 1, 1);
			this.rootTablePanel.Controls.Add(this.blockListView, 2, 3);
			this.rootTablePanel.Controls.Add(this.checkListView, 0, 3);
			this.rootTablePanel.Controls.Add(this.separatorLabel, 1, 2);
			this.rootTablePanel.Name = "rootTablePanel";
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.rootTablePanel.SetColumnSpan(this.labelTitle, 3);
			this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelTitle.Name = "labelTitle";
			// 
			// labelListView
			// 
			this.labelListView.AutoArrange = false;
			this.labelListView.BackColor = System.Drawing.Color.White;
			this.labelListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labelListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dummy2,
            this.rowNumber,
            this.dummy3});
			resources.ApplyResources(this.labelListView, "labelListView");
			this.labelListView.ForeColor = System.Drawing.Color.Black;
			this.labelListView.FullRowSelect = true;
			this.labelListView.GridColor = System.Drawing.Color.DarkGray;
			this.labelListView.HeaderBackColor = System.Drawing.Color.DimGray;
			this.labelListView.HeaderFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelListView.HeaderForeColor = System.Drawing.Color.White;
			this.labelListView.HeaderGridColor = System.Drawing.Color.DarkGray;
			this.labelListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.labelListView.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelListView.HeaderWordWrap = false;
			this.labelListView.HideSelection = false;
			this.labelListView.HighlightBackColor = System.Drawing.Color.MediumAquamarine;
			this.labelListView.HighlightForeColor = System.Drawing.Color.Blue;
			this.labelListView.HighlightGridColor = System.Drawing.Color.RoyalBlue;
			this.labelListView.MultiSelect = false;
			this.labelListView.Name = "labelListView";
			this.labelListView.UseCompatibleStateImageBehavior = false;
			this.labelListView.View = System.Windows.Forms.View.Details;
			// 
			// dummy2
			// 
			resources.ApplyResources(this.dummy2, "dummy2");
			// 
			// rowNumber
			// 
			resources.ApplyResources(this.rowNumber, "rowNumber");
			// 
			// dummy3
			// 
			resources.ApplyResources(this.dummy3, "dummy3");
			// 
			// checkAllBox
			// 
			resources.ApplyResources(this.checkAllBox, "checkAllBox");
			this.checkAllBox.BackColor = System.Drawing.SystemColors.Control;
			this.checkAllBox.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.checkAllBox.FlatAppearance.BorderSize = 0;
			this.checkAllBox.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
			this.checkAllBox.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
			this.checkAllBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.checkAllBox.Name = "checkAllBox";
			this.rootTablePanel.SetRowSpan(this.checkAllBox, 2);
			this.checkAllBox.UseVisualStyleBackColor = false;
			// 
			// checkAllLabel
			// 
			this.checkAllLabel.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.checkAllLabel, "checkAllLabel");
			this.rootTablePanel.SetColumnSpan(this.checkAllLabel, 2);
			this.checkAllLabel.Name = "checkAllLabel";
			// 
			// blockListView
			// 
			this.blockListView.AutoArrange = false;
			this.blockListView.BackColor = System.Drawing.Color.White;
			this.blockListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.blockListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.line1ColumnHeader,
            this.line2ColumnHeader,
            this.line3ColumnHeader,
            this.line4ColumnHeader,
            this.repeatColumnHeader,
            this.lengthColumnHeader,
            this.ulineColumnHeader,
            this.invertColumnHeader,
            this.rotateColumnHeader});
			resources.ApplyResources(this.blockListView, "blockListView");
			this.blockListView.ForeColor = System.Drawing.Color.Black;
			this.blockListView.FullRowSelect = true;
			this.blockListView.GridColor = System.Drawing.Color.DarkGray;
			this.blockListView.HeaderBackColor = System.Drawing.Color.DimGray;
			this.blockListView.HeaderFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.blockListView.HeaderForeColor = System.Drawing.Color.White;
			this.blockListView.HeaderGridColor = System.Drawing.Color.DarkGray;
			this.blockListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.blockListView.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.blockListView.HeaderWordWrap = false;
			this.blockListView.HideSelection = false;
			this.blockListView.HighlightBackColor = System.Drawing.Color.MediumAquamarine;
			this.blockListView.HighlightForeColor = System.Drawing.Color.Blue;
			this.blockListView.HighlightGridColor = System.Drawing.Color.RoyalBlue;
			this.blockListView.MultiSelect = false;
			this.blockListView.Name = "blockListView";
			this.blockListView.UseCompatibleStateImageBehavior = false;
			this.blockListView.View = System.Windows.Forms.View.Details;
			// 
			// line1ColumnHeader
			// 
			resources.ApplyResources(this.line1ColumnHeader, "line1ColumnHeader");
			// 
			// line2ColumnHeader
			// 
			resources.ApplyResources(this.line2ColumnHeader, "line2ColumnHeader");
			// 
			// line3ColumnHeader
			// 
			resources.ApplyResources(this.line3ColumnHeader, "line3ColumnHeader");
			// 
			// line4ColumnHeader
			// 
			resources.ApplyResources(this.line4ColumnHeader, "line4ColumnHeader");
			// 
			// repeatColumnHeader
			// 
			resources.ApplyResources(this.repeatColumnHeader, "repeatColumnHeader");
			// 
			// lengthColumnHeader
			// 
			resources.ApplyResources(this.lengthColumnHeader, "lengthColumnHeader");
			// 
			// ulineColumnHeader
			// 
			resources.ApplyResources(this.ulineColumnHeader, "ulineColumnHeader");
			// 
			// invertColumnHeader
			// 
			resources.ApplyResources(this.invertColumnHeader, "invertColumnHeader");
			// 
			// rotateColumnHeader
			// 
			resources.ApplyResources(this.rotateColumnHeader, "rotateColumnHeader");
			// 
			// checkListView
			// 
			this.checkListView.AutoArrange = false;
			this.checkListView.BackColor = System.Drawing.SystemColors.Control;
			this.checkListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.checkListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.itemCheck});
			resources.ApplyResources(this.checkListView, "checkListView");
			this.checkListView.ForeColor = System.Drawing.Color.Black;
			this.checkListView.FullRowSelect = true;
			this.checkListView.GridColor = System.Drawing.Color.DarkGray;
			this.checkListView.GridStyle = Max.LetatwinPro.Controls.ListViewEx.CustomGridStyle.None;
			this.checkListView.HeaderBackColor = System.Drawing.SystemColors.Control;
			this.checkListView.HeaderFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.checkListView.HeaderForeColor = System.Drawing.Color.White;
			this.checkListView.HeaderGridColor = System.Drawing.Color.DarkGray;
			this.checkListView.HeaderGridStyle = Max.LetatwinPro.Controls.ListViewEx.CustomGridStyle.None;
			this.checkListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.checkListView.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkListView.HeaderWordWrap = false;
			this.checkListView.HideSelection = false;
			this.checkListView.HighlightBackColor = System.Drawing.SystemColors.Control;
			this.checkListView.HighlightForeColor = System.Drawing.SystemColors.Control;
			this.checkListView.HighlightGridColor = System.Drawing.SystemColors.Control;
			this.checkListView.MultiSelect = false;
			this.checkListView.Name = "checkListView";
			this.checkListView.UseCompatibleStateImageBehavior = false;
			this.checkListView.View = System.Windows.Forms.View.Details;
			this.checkListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CheckListView_MouseClick);
			// 
			// itemCheck
			// 
			resources.ApplyResources(this.itemCheck, "itemCheck");
			// 
			// separatorLabel
			// 
			resources.ApplyResources(this.separatorLabel, "separatorLabel");
			this.rootTablePanel.SetColumnSpan(this.separatorLabel, 2);
			this.separatorLabel.Name = "separatorLabel";
			// 
			// panelRoot
			// 
			this.panelRoot.Controls.Add(this.rootTablePanel);
			this.panelRoot.Controls.Add(this.buttonCancel);
			this.panelRoot.Controls.Add(this.buttonOk);
			resources.ApplyResources(this.panelRoot, "panelRoot");
			this.panelRoot.Name = "panelRoot";
			// 
			// BlockForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelRoot);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BlockForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockForm_FormClosing);
			this.Load += new System.EventHandler(this.BlockForm_Load);
			this.Controls.SetChildIndex(this.panelRoot, 0);
			this.rootTablePanel.ResumeLayout(false);
			this.rootTablePanel.PerformLayout();
			this.panelRoot.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion

	}
}
