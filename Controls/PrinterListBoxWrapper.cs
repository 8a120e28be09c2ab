/*
 * Wraps an owner-drawn list box of PrinterBase items. Callers add items with AddItemRange and read
 * or set the selection through the wrapper. Drawing is handed to a PrinterItemRenderer, created
 * only in the Load handler from the Font and SubItemType at that moment. SubItemType must
 * therefore be set before the control loads, and until then DrawItem paints nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Printer;

namespace Max.LetatwinPro.Controls
{
	// プリンターリストのリストボックスのラッパーコントロール
	public partial class PrinterListBoxWrapper : UserControl
	{
		private PrinterItemRenderer itemRenderer = null;

		public PrinterListBoxWrapper()
		{
			InitializeComponent();

			// ダブルバッファを使用するように設定する
			this.printerListBox.GetType().InvokeMember("DoubleBuffered",
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty,
				null, this.printerListBox, new object[] { true });
		}

		/// <summary>
		/// 表示するアイテムのタイプ
		/// </summary>
		public PrinterSubItemType SubItemType { get; set; }

		/// <summary>
		/// 選択されているインデックス
		/// </summary>
		public int SelectedIndex
		{
			get { return this.printerListBox.SelectedIndex; }
			set { this.printerListBox.SelectedIndex = value; }
		}

		/// <summary>
		/// 選択されているプリンター
		/// </summary>
		public PrinterBase SelectedItem
		{
			// Gives null when nothing is selected or the selected object is not a PrinterBase.
			get { return this.printerListBox.SelectedItem as PrinterBase; }
			set { this.printerListBox.SelectedItem = value; }
		}

		/// <summary>
		/// アイテムのリストを追加します
		/// </summary>
		public void AddItemRange(IList<PrinterBase> items)
		{
			// Appends after any items already in the list; a null list throws from ToArray.
			this.printerListBox.Items.AddRange(items.ToArray());
		}

		/// <summary>
		/// アイテムをダブルクリックした
		/// </summary>
		public event MouseEventHandler ItemDoubleClick;

		/// <summary>
		/// ロード時
		/// </summary>
		private void ThisUserControl_Load(object sender, EventArgs e)
		{
			// 描画クラス
			this.itemRenderer = new PrinterItemRenderer(this.Font, this.SubItemType, 1);

			// アイテムの高さを固定化
			this.printerListBox.ItemHeight = this.itemRenderer.GetItemFixedHeight(0);
			// Redraws at once so existing items appear at the new fixed height.
			this.printerListBox.Refresh();
		}

		// リストボックスのアイテムの描画時
		private void printerListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is -1 when the list box draws with no item, for example when it is empty.
			if (this.itemRenderer != null && e.Index >= 0)
			{
				this.itemRenderer.HandleDrawItem(this.printerListBox, e);
			}
		}

		// リストボックスのダブルクリック時
		private void printerListBox_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a double click on an item is reported, with the wrapper as sender.
			if (this.printerListBox.IndexFromPoint(e.Location) != ListBox.NoMatches)
			{
				// The original mouse arguments are passed on unchanged.
				this.ItemDoubleClick?.Invoke(this, e);
			}
		}
	}
}
