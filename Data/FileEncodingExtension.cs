/*
 * Maps each FileEncoding value to a .NET Encoding through a switch. UTF8 returns the shared
 * Encoding.UTF8 instance, and the other four cases look their encoding up by name.
 */
using System;
using System.Text;

namespace Max.LetatwinPro.Data
{
	public static class FileEncodingExtension
	{
		#region このクラスから参照されているメソッド

		/// <summary>
		/// エンコーディングに対応したEncodingオブジェクトを取得する
		/// </summary>
		/// <param name="encoding">取得したいEncodingオブジェクトに対応するFileEncoding</param>
		/// <returns>指定されたFileEncodingに対応するEncodingのオブジェクト。</returns>
		/// <exception cref="System.NotSupportedException" />
		public static Encoding GetEncoding(this FileEncoding encoding)
		{
			switch (encoding)
			{
				case FileEncoding.UTF8:
					return Encoding.UTF8;
				case FileEncoding.SJIS:
					return Encoding.GetEncoding("shift-jis");
				case FileEncoding.KS:
					return Encoding.GetEncoding("korean");
				case FileEncoding.GB:
					return Encoding.GetEncoding("GB2312");
				case FileEncoding.BIG5:
					return Encoding.GetEncoding("Big5");
				// Any FileEncoding value without a case, including a newly added one, raises
				// NotSupportedException carrying that value's name.
				default:
					throw new NotSupportedException(string.Format("FileEncoding=" + encoding.ToString()));
			}
		}
		#endregion
	}
}
