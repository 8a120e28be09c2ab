using System;

namespace Max.LetatwinPro.Data
{
	/// <summary>
	/// Saveable form of a line that keeps only its text. The derived serializers add formatting and
	/// numbering.
	/// </summary>
	[Serializable]
	public class LineTextSerializer : ILineSerializer
	{
		#region publicフィールド

		public string Text;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// LineSerializerクラスの新しいインスタンスを初期化する
		/// </summary>
		public LineTextSerializer()
		{
		}
		/// <summary>
		/// LineSerializerクラスの新しいインスタンスを初期化する
		/// </summary>
		/// <param name="text">行の文字列</param>
		public LineTextSerializer(string text)
		{
			this.Text = text;
		}
		#endregion

		#region ILineSerializerインターフェース

		/// <summary>
		/// LineオブジェクトからLineSerializerオブジェクトのフィールドにコピーする。
		/// </summary>
		/// <param name="line">コピー元のオブジェクト。</param>
		/// <exception cref="System.ArgumentNullException" />
		public virtual void CopyFrom(Line line)
		{
			// For a line with numbering, the text is stored with the numbering marks taken out.
			// Otherwise the unformatted string is stored.
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			// 記号カウント行数は、書式化済み文字列(記号カウント行数を含む文字列)から記号カウント行数を除いた文字列をセットする。
			// 記号カウント行以外は、書式化前の文字列をセットする。
			if (0 < line.NumberingCount)
				this.Text = line.WordList.WithoutNumberingMarks.ToString();
			else
				this.Text = line.RawString;
		}
		/// <summary>
		/// LineSerializerオブジェクトのフィールドからLineオブジェクトにコピーする。
		/// </summary>
		/// <param name="line">コピー先のオブジェクト。</param>
		/// <param name="action">
		/// 記号カウント開始参照行の位置フィールドを、位置だけ変更するときは null を指定する。
		/// 開始参照行の位置フィールドを変更する必要があるときはその Action を指定する。
		/// </param>
		/// <exception cref="System.ArgumentNullException" />
		public virtual void CopyTo(Line line, Action action)
		{
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			// Passes true where LineSerializer passes false, so lines restored from text alone
			// take the other path through SetRawString.
			line.SetRawString(this.Text, true, action);
		}
		/// <summary>
		/// LineSerializerオブジェクトのフィールドからブロックの指定行にコピーする。
		/// </summary>
		/// <param name="block">コピー先のブロック。</param>
		/// <param name="index">コピー先の行の番号 0-3。</param>
		/// <param name="action">CopyTo(Line, Action) と同じ。</param>
		/// <exception cref="System.ArgumentNullException" />
		public void CopyTo(Block block, int index, Action action)
		{
			if (block == null)
				throw new ArgumentNullException("block", "Parameter cannot be null.");

			// The line is copied through the virtual CopyTo, so each serializer copies its own
			// fields; the block then reports the line as changed.
			this.CopyTo(block.Lines[index], action);
			block.SetLinePropertyChanged(index);
		}
		/// <summary>
		/// 記号カウントの行数を取得する。
		/// </summary>
		public virtual int NumberingCount { get { return(0); } }
		#endregion
	}
}
