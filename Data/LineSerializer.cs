/*
 * Serializes a line with its text, character size and width, cell merge type and numbering
 * entries. CopyFrom does not call the base version: it always takes RawString as the text and
 * copies the fields itself. Numbering entries are cloned in both directions, so serializer and
 * line never share Numbering instances. CopyTo passes false to SetRawString, whereas the text-only
 * base passes true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Max.LetatwinPro.Data
{
	[Serializable]
	public class LineSerializer : LineEasySerializer
	{
		#region publicフィールド

		public CellMergeType CellMergeType;
		public List<Numbering> NumberingList = new List<Numbering>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// LineSerializerクラスの新しいインスタンスを初期化する
		/// </summary>
		public LineSerializer()
		{
		}
		#endregion

		#region スタティクメソッド

		/// <summary>
		/// LineからLineSerializerインスタンスを作成し取得する。
		/// </summary>
		/// <param name="line">作成元のオブジェクト。</param>
		/// <returns>作成された LineSerializer オブジェクト。</returns>
		public static LineSerializer Create(Line line)
		{
			// Create runs this class's CopyFrom, so a null line throws ArgumentNullException.
			LineSerializer serializer = new LineSerializer();
			serializer.CopyFrom(line);
			return (serializer);
		}
		#endregion

		#region ILineSerializerインターフェース

		/// <summary>
		/// LineオブジェクトからLineSerializerオブジェクトのフィールドにコピーする。
		/// </summary>
		/// <param name="line">コピー元のオブジェクト。</param>
		/// <exception cref="System.ArgumentNullException" />
		public override void CopyFrom(Line line)
		{
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			// 記号カウント行では、PrintMedia変更時に書式化データを消してしまっているので、書式化前の文字列をセットする。
			// それ以外の行では、変更されていないのでセットして良い。
			this.Text = line.RawString;
			this.CharSize = line.CharSize;
			this.CharWidth = line.CharWidth;
			this.CellMergeType = line.CellMergeType;
			// Clearing first keeps repeated CopyFrom calls on one serializer from stacking up
			// entries from earlier lines.
			NumberingList.Clear();
			foreach (Numbering numbering in line.NumberingList)
			{
				// Each entry is stored as a clone, so later edits to the line's numbering leave
				// this snapshot unchanged.
				NumberingList.Add(numbering.Clone());
			}
		}
		/// <summary>
		/// LineSerializerオブジェクトのフィールドからLineオブジェクトにコピーする。
		/// </summary>
		/// <param name="line">コピー先のオブジェクト。</param>
		/// <param name="action">
		/// 記号カウント開始参照行の位置フィールドを、位置だけ変更するときは null を指定する。
		/// 開始参照行の位置フィールドを変更する必要があるときはその Action を指定する。
		/// </param>
		/// <exception cref="ArgumentNullException" />
		public override void CopyTo(Line line, Action action)
		{
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			// Unlike the base CopyTo, this passes false as the second argument, and the action is
			// forwarded unchanged.
			line.SetRawString(this.Text, false, action);
			line.CharSize = this.CharSize;
			line.CharWidth = this.CharWidth;
			line.CellMergeType = this.CellMergeType;
			// A clone of each stored entry is added to the line's NumberingList, so the line does
			// not hold this serializer's objects.
			foreach (Numbering numbering in this.NumberingList)
			{
				line.NumberingList.Add(numbering.Clone());
			}
		}
		#endregion

		#region publicメソッド

		/// <summary>
		/// LineSerializerオブジェクトのフィールドからLineオブジェクトの書式フィールド（フォントサイズ・文字幅・セル結合位置）にコピーする。
		/// </summary>
		/// <param name="line">コピー先のオブジェクト。</param>
		/// <exception cref="System.ArgumentNullException" />
		public void CopyFormatTo(Line line)
		{
			// CopyFormatTo copies only the three format fields, leaving the line's text and
			// numbering entries untouched.
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			line.CharSize = this.CharSize;
			line.CharWidth = this.CharWidth;
			line.CellMergeType = this.CellMergeType;
		}
		#endregion

		#region オーバーライドメソッド

		/// <summary>
		/// 記号カウントの行数を取得する。
		/// </summary>
		public override int NumberingCount
		{
			get
			{
				// NumberingList is a public field and can be set to null, which yields 0 instead
				// of an exception.
				var list = this.NumberingList;
				return ((list == null) ? 0 : list.Count());
			}
		}
		#endregion
	}
}
