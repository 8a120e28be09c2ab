using System;
using System.IO;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Data
{
	/// <summary>
	/// Maps each FileType value to its file extension and its description, and a file path back to
	/// its FileType.
	/// </summary>
	public static class FileTypeExtension
	{
		/// <summary>
		/// The types that have a file extension, in the order they are matched.
		/// </summary>
		private static readonly FileType[] FileTypes = { FileType.LMP, FileType.LMF, FileType.CSV };

		/// <summary>
		/// ファイル種別に対応した拡張子を取得する
		/// </summary>
		/// <param name="fileType">ファイル種別</param>
		/// <returns>先頭のピリオドを含む拡張子</returns>
		/// <exception cref="System.NotSupportedException" />
		public static string GetFileExtension(this FileType fileType)
		{
			switch (fileType)
			{
				case FileType.LMP:
					return Resources.FileExtension_LMP;
				case FileType.LMF:
					return Resources.FileExtension_LMF;
				case FileType.CSV:
					return Resources.FileExtension_CSV;
				default:
					throw new NotSupportedException("FileType=" + fileType.ToString());
			}
		}

		/// <summary>
		/// ファイル種別に対応した説明を取得する
		/// </summary>
		/// <param name="fileType">ファイル種別</param>
		/// <returns>ファイルの種類の表示名</returns>
		/// <exception cref="System.NotSupportedException" />
		public static string GetFileDescription(this FileType fileType)
		{
			switch (fileType)
			{
				case FileType.LMP:
					return Resources.FileType_LMP;
				case FileType.LMF:
					return Resources.FileType_LMF;
				case FileType.CSV:
					return Resources.FileType_CSV;
				default:
					throw new NotSupportedException("FileType=" + fileType.ToString());
			}
		}

		/// <summary>
		/// ファイルパスの拡張子からファイル種別を取得する
		/// </summary>
		/// <param name="path">ファイルパス</param>
		/// <returns>拡張子に対応したファイル種別。該当しない場合は Undef</returns>
		public static FileType GetFileType(this string path)
		{
			// The extension is compared without regard to case, so "A.LMP" and "a.lmp" are both
			// LMP files.
			var extension = Path.GetExtension(path);
			foreach (var fileType in FileTypes)
			{
				if (string.Equals(extension, fileType.GetFileExtension(), StringComparison.OrdinalIgnoreCase))
				{
					return fileType;
				}
			}
			return FileType.Undef;
		}
	}
}
