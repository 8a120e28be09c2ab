using System.Collections;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
	/// <summary>リスト ビュー アイテム用の IComparer を実装する。</summary>
	internal class ListViewItemComparer : IComparer
	{
		/// <summary>現在の列番号を取得または設定にする。</summary>
		public int Column
		{
			get { return this.m_Column; }
			set { this.m_Column = value; }
		}

		/// <summary>現在のソート順序を取得または設置にする。</summary>
		public SortOrder Order
		{
			get { return this.m_Order; }
			set { this.m_Order = value; }
		}

		/// <summary>向き合う 2 つの オブジェクトを比較し、その相対的な順序を示す整数を返す。</summary>
		/// <param name="x">比較する最初のオブジェクト。</param>
		/// <param name="y">比較する 2 番目のオブジェクト。</param>
		/// <returns>
		/// <paramref name="x"/> が、<paramref name="y"/> より小さい場合マイナスの値。<br/>
		/// <paramref name="x"/> と、<paramref name="y"/> が等しい場合 0。<br/>
		/// <paramref name="x"/> が、<paramref name="y"/> より大きい場合プラスの値。<br/>
		/// </returns>
		public int Compare(object x, object y)
		{
			// A negative column, the initial value, means no sort column has been chosen: every
			// pair compares equal and the order is left alone.
			if (this.m_Column < 0)
			{
				return 0;
			}

			// Casts fail for anything but ListViewItem; the column must exist in both items'
			// SubItems or indexing throws.
			var item1 = (ListViewItem)x;
			var item2 = (ListViewItem)y;

			var comp = this.CompareListViewItem(item1, item2);
			// Any order other than Descending, including None, sorts ascending.
			if (this.m_Order == SortOrder.Descending)
			{
				comp = -comp;
			}

			return comp;
		}

		/// <summary>向き合う 2 つの オブジェクトを比較し、その相対的な順序を示す整数を返す。</summary>
		/// <param name="item1">比較する最初のオブジェクト。</param>
		/// <param name="item2">比較する 2 番目のオブジェクト。</param>
		/// <returns>
		/// <paramref name="item1"/> が、<paramref name="item2"/> より小さい場合マイナスの値。<br/>
		/// <paramref name="item1"/> と、<paramref name="item2"/> が等しい場合 0。<br/>
		/// <paramref name="item1"/> が、<paramref name="item2"/> より大きい場合プラスの値。<br/>
		/// </returns>
		protected virtual int CompareListViewItem(ListViewItem item1, ListViewItem item2)
		{
			var value1 = item1.SubItems[this.Column].Text;
			var value2 = item2.SubItems[this.Column].Text;
			// Culture-sensitive text comparison; numeric text sorts as text, so "10" comes before
			// "9".
			return string.Compare(value1, value2);
		}

		/// <summary>列番号を格納する。</summary>
		// ReSharper disable once InconsistentNaming
		private int m_Column = -1;

		/// <summary>ソート順序を格納する。</summary>
		// ReSharper disable once FieldCanBeMadeReadOnly.Local
		// ReSharper disable once InconsistentNaming
		private SortOrder m_Order = SortOrder.Ascending;
	}
}
