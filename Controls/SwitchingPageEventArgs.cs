using System;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// タブ切り替え時に送られるイベントのイベント引数クラスです。
    /// </summary>
    public class SwitchingPageEventArgs : EventArgs
    {
		/// <summary>
		/// イベントで渡す値を取得、設定します。
		/// </summary>
		public object Value { get; private set;}
        /// <summary>
        /// イベント引数クラスを初期化します。
        /// </summary>
        /// <param name="value">タブ切り替え時に渡す値</param>
        public SwitchingPageEventArgs(object value)
		{
			// Not checked for null. Receivers cast Value themselves.
			this.Value = value;
		}
	}
}
