/*
 * Wraps an owner-drawn, drop-down-list ComboBox of ConnectPrinter items together with a label that
 * takes its place when the list is empty. Every add, insert, remove and clear goes through the
 * wrapper so that OnItemCountChanged can swap which of the two is visible. That swap only works
 * once the handle exists, so Load calls it again. Load also builds the PrinterItemRenderer that
 * draws items, takes the item height from it, and pads the items so the combo box fills the
 * wrapper's client height. The combo box's selection change is re-raised as the wrapper's own
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Printer;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls
{
	// プリンターリストのコンボボックスのラッパーコントロール
    public partial class PrinterComboBoxWrapper : UserControl
    {
		/// <summary>
		/// Null until Load; until then DrawItem draws nothing.
		/// </summary>
		private PrinterItemRenderer itemRenderer = null;

		public PrinterComboBoxWrapper()
        {
            // After the designer builds the combo box, its DoubleBuffered property is switched on
            // through reflection, because it is not public.
            InitializeComponent();

			// ダブルバッファを使用するように設定する
			this.printerComboBox.GetType().InvokeMember("DoubleBuffered",
				BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty,
				null, this.printerComboBox, new object[] { true });
        }

		/// <summary>
		/// Hidden from the Properties window only; get and set pass straight to the base control.
		/// </summary>
		[Browsable(false)]
		public new System.Windows.Forms.AutoScaleMode AutoScaleMode
		{
			get { return base.AutoScaleMode; }
			set { base.AutoScaleMode = value; }
		}
		[Browsable(false)]
		public new bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; }
		}

		/// <summary>
		/// 表示するアイテムのタイプ
		/// </summary>
		public PrinterSubItemType SubItemType { get; set; }

		/// <summary>
		/// アイテム数
		/// </summary>
		public int Count { get { return this.printerComboBox.Items.Count; } }

		/// <summary>
		/// 選択されているインデックス
		/// </summary>
		public int SelectedIndex
		{
			get { return this.printerComboBox.SelectedIndex; }
			set { this.printerComboBox.SelectedIndex = value; }
		}

		/// <summary>
		/// 選択されているプリンター
		/// </summary>
		public ConnectPrinter SelectedItem { get { return this.printerComboBox.SelectedItem as ConnectPrinter; } }

		/// <summary>
		/// 選択されているインデックスのプリンターを返します
		/// </summary>
		public ConnectPrinter GetItem(int index)
		{
			// The `as` cast gives null for an item that is not a ConnectPrinter.
			return this.printerComboBox.Items[index] as ConnectPrinter;
		}

		/// <summary>
		/// プリンターのリストを取得します
		/// </summary>
		public IEnumerator<ConnectPrinter> GetEnumerator()
		{
			// A public GetEnumerator is enough for foreach to work on the wrapper; OfType skips
			// items of other types.
			return this.printerComboBox.Items.OfType<ConnectPrinter>().GetEnumerator();
		}

		/// <summary>
		/// アイテムを追加します
		/// </summary>
		public int AddItem(ConnectPrinter item)
		{
			int index = this.printerComboBox.Items.Add(item);
			// Every change to the item list ends with this call so that the label or the combo box
			// shows.
			OnItemCountChanged(EventArgs.Empty);
			return index; 
		}

		/// <summary>
		/// アイテムのリストを追加します
		/// </summary>
		public void AddItemRange(ConnectPrinter[] items)
		{
			this.printerComboBox.Items.AddRange(items);
			OnItemCountChanged(EventArgs.Empty);
		}

		/// <summary>
		/// アイテムのリストを追加します
		/// </summary>
		public void AddItemRange(IList<ConnectPrinter> items)
		{
			// The list is copied to an array because Items.AddRange takes an array; one
			// notification covers the whole batch.
			this.printerComboBox.Items.AddRange(items.ToArray());
			OnItemCountChanged(EventArgs.Empty);
		}

		/// <summary>
		/// アイテムを挿入します
		/// </summary>
		public void InsertItem(int index, ConnectPrinter item)
		{
			this.printerComboBox.Items.Insert(index, item);
			OnItemCountChanged(EventArgs.Empty);
		}

		/// <summary>
		/// アイテムを削除します
		/// </summary>
		public void RemoveItem(int index)
		{
			this.printerComboBox.Items.RemoveAt(index);
			OnItemCountChanged(EventArgs.Empty);
		}

		/// <summary>
		/// アイテムをクリアします
		/// </summary>
		public void Clear()
		{
			this.printerComboBox.Items.Clear();
			OnItemCountChanged(EventArgs.Empty);
		}

		/// <summary>
		/// 指定のアイテムが含まれているかを確認します
		/// </summary>
		public bool Contains(ConnectPrinter item)
		{
			return this.printerComboBox.Items.Contains(item);
		}

		/// <summary>
		/// ロード時
		/// </summary>
		private void ThisUserControl_Load(object sender, EventArgs e)
		{
			// 描画クラス
			this.itemRenderer = new PrinterItemRenderer(this.Font, this.SubItemType, 1);

			// ラベル部分のフォント名はこのコンポーネントと同じ
			this.printerNoneLabel.Font = new System.Drawing.Font(this.Font.Name, PrinterListConstants.EmptyFontSize, this.Font.Unit);
			this.printerNoneLabel.Text = Resources.PrinterStatusType_NotExists;
			this.printerNoneLabel.ForeColor = PrinterListConstants.EmptyTextForeColor;
			this.printerNoneLabel.BackColor = PrinterListConstants.EmptyTextBackColor;

			// アイテムの高さを固定化 + アイテム高さの調整
			this.printerComboBox.ItemHeight = this.itemRenderer.GetItemFixedHeight(-1);
			// ドロップボックスのクライアント高さが選択中のコンボボックス（閉じているとき）の高さと違うことがあるという（らしい）。
			// その逆が見たことがありますが、まあ、調整を行います。
			int desired = this.ClientSize.Height;
			// The closed combo box's client height can differ from the wrapper's; any difference
			// is spread over the item padding and added to ItemHeight.
			int actual = printerComboBox.ClientSize.Height;
			if (Math.Abs(desired - actual) > 0)
			{
				int dy = desired - actual;
				// Split with the odd pixel at the bottom: dy 5 gives top 2 and bottom 3. A
				// negative dy shrinks them the same way: -3 gives -1 and -2.
				int top = dy / 2;
				int bottom = dy - top;

				// アイテムの余白を更新
				this.itemRenderer.ItemPadding = new Padding(
					this.itemRenderer.ItemPadding.Left,
					this.itemRenderer.ItemPadding.Top + top,
					this.itemRenderer.ItemPadding.Right,
					this.itemRenderer.ItemPadding.Bottom + bottom
				);

				// アイテムを更新
				this.printerComboBox.ItemHeight += dy;

				// 表示を更新
				printerComboBox.Refresh();
			}

			// 表示を更新するためにここから更新しないと表示が変わらない。。。
			OnItemCountChanged(EventArgs.Empty);
		}

		
		/// <summary>
		/// 選択しているプリンター変更時
		/// </summary>
		public event EventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if ( this.SelectedIndexChanged != null)
			{
				this.SelectedIndexChanged(this, e);
			}
		}
		/// <summary>
		/// アイテムの数が増減した
		/// </summary>
		protected virtual void OnItemCountChanged(EventArgs e)
		{
			// Skipped in the designer and before the handle exists; Load calls it again once both
			// hold.
			if ( !this.DesignMode && this.IsHandleCreated)
			{
				// The combo box shows only while it holds at least one item; otherwise the "not
				// exists" label fills the space.
				bool visible = 0 < this.Count;

				// プリンターのアイテムがあるかを表示
				this.printerComboBox.Visible = visible;
				this.printerNoneLabel.Visible = !visible;
			}
		}

		// コンボボックスの選択アイテム変更時
		private void printerComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnSelectedIndexChanged(e);
		}

		// コンボボックスのドロップダウン表示時
		private void printerComboBox_DropDown(object sender, EventArgs e)
		{
		}

		// コンボボックスのアイテムの描画時
		private void printerComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// DrawItem can fire before Load creates the renderer.
			if (this.itemRenderer != null)
			{
				this.itemRenderer.HandleDrawItem(this.printerComboBox, e);
			}
		}

		/// <summary>
		/// Reflects the height as adjusted in Load.
		/// </summary>
		public int ItemHeight { get { return this.printerComboBox.ItemHeight; } }

    }
}
