/*
 * Adds character size and width to the text-only line serializer, so a line round-trips with these
 * two format settings. CopyFrom and CopyTo run the base text copy first and then copy the two
 * fields.
 */
using System;
using System.Collections.Generic;

namespace Max.LetatwinPro.Data
{
	[Serializable]
	public class LineEasySerializer : LineTextSerializer
	{
		#region publicフィールド

		/// <summary>
		/// These defaults hold only until CopyFrom overwrites them from a line.
		/// </summary>
		public CharSize CharSize = CharSize.Medium;
		public CharWidth CharWidth = CharWidth.Normal;
		#endregion

		#region コンストラクタ

		public LineEasySerializer()
		{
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
			// The base CopyFrom chooses the text: the formatted text without numbering marks when
			// the line's NumberingCount is above 0, otherwise the raw string.
			if (line == null)
				throw new ArgumentNullException("line", "Parameter cannot be null.");

			base.CopyFrom(line);
			this.CharSize = line.CharSize;
			this.CharWidth = line.CharWidth;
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
		public override void CopyTo(Line line, Action action)
		{
			// There is no null check here. The base CopyTo throws ArgumentNullException before the
			// line is touched, then sets the raw string with true as its second argument.
			base.CopyTo(line, action);
			line.CharSize = this.CharSize;
			line.CharWidth = this.CharWidth;
		}
		/// <summary>
		/// 記号カウントの行数を取得する。
		/// </summary>
		public override int NumberingCount { get { return(0); } }
		#endregion
	}
}
