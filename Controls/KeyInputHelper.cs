using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
	/// <summary>
	/// Recognises edit shortcut key combinations by exact equality with keyData, so any extra
	/// modifier makes a check fail.
	/// </summary>
	internal static class KeyInputHelper
	{
		/// <summary>全て選択 コードを表す。</summary>
		public static readonly Keys SelectAllShortcutKey = Keys.A | Keys.Control;

		/// <summary>コピー コードを表す。</summary>
		public static readonly Keys CopyShortcutKey = Keys.C | Keys.Control;

		/// <summary>コピー コードを表す。</summary>
		public static readonly Keys CopyShortcutKey2 = Keys.Insert | Keys.Control;

		/// <summary>貼り付け コードを表す。</summary>
		public static readonly Keys PasteShortcutKey = Keys.V | Keys.Control;

		/// <summary>貼り付け コードを表す。</summary>
		public static readonly Keys PasteShortcutKey2 = Keys.Insert | Keys.Shift;

		/// <summary>切り取り コードを表す。</summary>
		public static readonly Keys CutShortcutKey = Keys.X | Keys.Control;

		/// <summary>切り取り コードを表す。</summary>
		public static readonly Keys CutShortcutKey2 = Keys.Delete | Keys.Shift;

		/// <summary>元に戻す コードを表す。</summary>
		public static readonly Keys UndoShortcutKey = Keys.Z | Keys.Control;

		/// <summary>やり直す コードを表す。</summary>
		public static readonly Keys RedoShortcutKey = Keys.Y | Keys.Control;

		
		/// <summary>やり直す コードを表す。</summary>
		public static readonly Keys RedoShortcutKey2 = Keys.Z | Keys.Shift | Keys.Control;

		/// <summary>ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsAnyShortCutKey(Keys keyData)
		{
			// Both forms of each shortcut are accepted; Redo also matches Ctrl+Shift+Z.
			return KeyInputHelper.IsSelectAllShortCutKey(keyData)
				|| KeyInputHelper.IsCopyShortcutKey(keyData)
				|| KeyInputHelper.IsPasteShortcutKey(keyData)
				|| KeyInputHelper.IsCutShortcutKey(keyData)
				|| KeyInputHelper.IsUndoShortcutKey(keyData)
				|| KeyInputHelper.IsRedoShortcutKey(keyData);
		}

		/// <summary>全て選択 ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>全て選択 ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsSelectAllShortCutKey(Keys keyData) => keyData == KeyInputHelper.SelectAllShortcutKey;

		/// <summary>コピー ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>コピー ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsCopyShortcutKey(Keys keyData) => keyData == KeyInputHelper.CopyShortcutKey || keyData == KeyInputHelper.CopyShortcutKey2;

		/// <summary>貼り付け ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>貼り付け ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsPasteShortcutKey(Keys keyData) => keyData == KeyInputHelper.PasteShortcutKey || keyData == KeyInputHelper.PasteShortcutKey2;

		/// <summary>切り取り ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>切り取り ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsCutShortcutKey(Keys keyData) => keyData == KeyInputHelper.CutShortcutKey || keyData == KeyInputHelper.CutShortcutKey2;

		/// <summary>元に戻す ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>元に戻す ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsUndoShortcutKey(Keys keyData) => keyData == KeyInputHelper.UndoShortcutKey;

		/// <summary>やり直す ショートカット キーかどうか調べる。</summary>
		/// <param name="keyData">キー コード。</param>
		/// <returns>やり直す ショートカット キーの場合、true。それ以外は、false。</returns>
		public static bool IsRedoShortcutKey(Keys keyData) => keyData == KeyInputHelper.RedoShortcutKey || keyData == KeyInputHelper.RedoShortcutKey2;
	}
}
