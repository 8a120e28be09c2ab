using System;
using System.ComponentModel;
using System.Windows.Forms;

using TextHelper = Max.LetatwinPro.Data.TextHelper;
using Logger = Max.LetatwinPro.Common.Logger;
using LengthConverter = Max.LetatwinPro.Common.LengthConverter;
using NativeMethods = Max.LetatwinPro.Common.NativeMethods;

namespace Max.LetatwinPro.Controls
{
	/// <summary>
	/// Representatino of MS NumericUpDown control of .Net
	/// </summary>
	public class NumericUpDownEx : NumericUpDown
	{
		// UserControlの継承なしであるが、イベントはControlを継承しているので
		// 内部でイベントの処理は行うことができる。
		public NumericUpDownEx()
		{
		}

		private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

		protected const int EditPaddingLeft = 3;
		protected const int EditPaddingRight = 3;

		/// <summary>
		/// The control's own limits, kept apart from base.Minimum and base.Maximum. The base range
		/// is widened to admit typed or assigned values, and these limits are restored only by
		/// SetRange and the up/down buttons.
		/// </summary>
		protected decimal maximumValue;
		protected decimal minimumValue;

		/// <summary>
		/// コントロールのアップダウン部分に表示するテキストを取得または設定します。現在は、単位を表示するために使用しています。
		/// </summary>
		protected string unitString = "";
		/// <summary>
		/// コントロールのアップダウン部分に表示するテキストを取得または設定します。現在は、単位を表示するために使用しています。
		/// </summary>
		[DefaultValue("")]
        public string UnitString
		{
            get { return unitString; }
            set
            {
				if (unitString != value)
				{
                    unitString = value;
					UpdateEditText();
                }
            }
        }
        public bool HasUnitString
		{
            get { return !string.IsNullOrEmpty(unitString); }
        }

		/// <summary>
		/// 数値入力部分のコントロール
		/// </summary>
		public TextBox UpDownEdit
		{
			get
			{
				return this.Controls[1] as TextBox;
			}
		}

		/// <summary>
		/// 数値
		/// </summary>
		public new decimal Value
		{
			get{ return base.Value; }
			set
			{
				// NumericUpDown.Value throws outside Minimum..Maximum, so the base range is
				// widened first to take the new value.
				this.AdjustRange(value);
				base.Value = value;
			}
		}

		/// <summary>
		/// 下限を取得
		/// </summary>
		[ReadOnly(true)]
		[Description("[読み取り専用] 数値のアップダウン コントロールの最小値を示します。")]
		public new decimal Minimum
		{
			// Read-only here so that limits change only through SetRange, which sets both copies.
			get { return base.Minimum; }
		}/// <summary>
		 /// 上限を取得
		 /// </summary>
		[ReadOnly(true)]
		[Description("[読み取り専用] 数値のアップダウン コントロールの最大値を示します。")]
		public new decimal Maximum
		{
			get { return base.Maximum; }
		}

		/// <summary>
		/// 値を範囲に入れ替える
		/// </summary>
		public decimal GetRangeValue(decimal value)
		{
			// 小数点以下の末端に補正している
			decimal minValue = LengthConverter.AdjustMinValue(this.minimumValue);
			decimal maxValue = LengthConverter.AdjustMaxValue(this.maximumValue);

			// If the adjusted minimum exceeds the adjusted maximum, the maximum wins.
			value = Math.Max(value, minValue);
			value = Math.Min(value, maxValue);
		
			return value;
		}

		/// <summary>
		/// 制限範囲を設定
		/// </summary>
		public void SetRange(decimal minimum, decimal maximum)
		{
			//設定したmaximumより、プロパティで設定したvalueが大きくなってしまうので順番大事
			base.Minimum = this.minimumValue = minimum;
			// This also undoes any widening from AdjustRange, and the base clamps the current
			// Value into the new range.
			base.Maximum = this.maximumValue = maximum;
		}

		/// <summary>
		/// 現在の値が制限値に入っているかを確認する
		/// </summary>
		public bool ValidateRange()
		{
			// 小数点以下の末端に補正している
			decimal minValue = LengthConverter.AdjustMinValue(this.minimumValue);
			decimal maxValue = LengthConverter.AdjustMaxValue(this.maximumValue);

			return ValidateRange(minValue, maxValue);
		}
		/// <summary>
		/// 現在の値が指定値の範囲ないかを確認する
		/// </summary>
		public bool ValidateRange(decimal minimum, decimal maximum)
		{
			return (minimum <= this.Value && this.Value <= maximum);
		}

		/// <summary>
		/// コントロールの表示がない確認する
		/// </summary>
		public bool ValidateText()
		{
			// Empty text, or text that still fails to parse after unit removal, counts as invalid.
			if (string.IsNullOrEmpty(base.Text)) return false;

			decimal inputValue;

			// 数値に変換できないならば
			if ( TryParseDecimalText(base.Text, out inputValue) == false) return false;
			return true;
		}

		/// <summary>
		/// 上限値と下限値を単位付き文字列に変換する
		/// </summary>
		public (string minimum, string maximum) RangeToString()
		{
			// Integer displays report the raw limits. ToString follows the current culture.
			decimal minValue = this.minimumValue;
			decimal maxValue = this.maximumValue;

			// 小数点以下の末端に補正している
			if ( 0 < this.DecimalPlaces)
			{
				minValue = LengthConverter.AdjustMinValue(this.minimumValue);
				maxValue = LengthConverter.AdjustMaxValue(this.maximumValue);
			}

			return (minValue.ToString(), maxValue.ToString());
		}

		/// <summary>
		/// 上ボタン押下処理
		/// </summary>
		public override void UpButton() 
		{
			// The typed text is committed first through the widening Value setter. Narrowing the
			// base range afterwards pulls an out-of-range value back to the nearer limit before
			// the step.
			this.UpdateValue();

			//UpDownButtonではbase.Increment分だけ増減しようとして
			//このコントロールで設定したMinimum,Maximumを超えたら強制的に補正される
			base.Minimum = this.minimumValue;
			base.Maximum = this.maximumValue;
			
			base.UpButton();
		}/// <summary>
		 /// 下ボタン押下処理
		 /// </summary>
		public override void DownButton()
		{
			// Same order as UpButton.
			this.UpdateValue();

			//UpDownButtonではbase.Increment分だけ増減しようとして
			//このコントロールで設定したMinimum,Maximumを超えたら強制的に補正される
			base.Minimum = this.minimumValue;
			base.Maximum = this.maximumValue;

			base.DownButton(); 
		}

		/// <summary>
		/// 入力値から上限値、下限値の再調整を行う
		/// </summary>
		private void AdjustRange(decimal value)
		{
			// Only widens the base range, never narrows it.
			if (base.Maximum < value)
				base.Maximum = value;
			if (base.Minimum > value)
				base.Minimum = value;
		}

		/// <summary>
		/// 入力部の値をプロパティに反映する
		/// ここでは本クラスで設定した上下範囲は無視する
		/// </summary>
		private void UpdateValue()
		{
			decimal dcmValue;
			if (this.TryParseDecimalText(this.Text, out dcmValue))
			{
				if (dcmValue != this.Value)
				{
					// 親クラスの設定値の範囲で設定する。
					this.Value = dcmValue; // 入力値に下限値や最大値が引き摺られて設定されないようにしている。
				}
			}
		}

		/// <summary>
		/// 文字を数値に変換する
		/// </summary>
		private bool TryParseDecimalText(string text, out decimal value)
		{
			// 単位付き文字列を数値化する場合、単位を除去する
			text = TextHelper.ConvertToAsciiMulti(this.Text).AsciiText;

			// 文字列を数値に変換する
			return decimal.TryParse(text, out value);
		}

		/// <summary>
		/// ウィンドウハンドル作成処理
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// UpDownEdit is null when Controls[1] is not a TextBox. The margins belong to the
			// edit's window, so they can only be sent once handles exist.
			if (this.UpDownEdit != null)
			{
				// 左右にパディングをつける。
				// EM_SETMARGINS(211)で EC_LEFTMARGIN | EC_RIGHTMARGIN を指定し、
				// HIWORD(lParam):右余白、LOWORD(lParam):左余白 を設定する
				// 参考 → http://msdn.microsoft.com/ja-jp/library/windows/desktop/bb761648(v=vs.85).aspx
				NativeMethods.SendMessage(this.UpDownEdit.Handle, 0xd3, (IntPtr)EditPaddingLeft, (IntPtr)0x030003);
			}
		}
		/// <summary>
		/// レイアウト処理
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Mono docks its text box over the whole width, where the spin buttons would cover right-aligned text.
			if (IsMono && this.UpDownEdit != null) this.UpDownEdit.Width = this.Controls[0].Left - EditPaddingRight;
		}
		private bool hasBeenFocused;
		/// <summary>
		/// フォーカス取得処理
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// Mono's up-down text box skips the select-all that a text box does on its first focus without the mouse.
			if (IsMono && !this.hasBeenFocused && MouseButtons == MouseButtons.None) this.UpDownEdit?.SelectAll();
			this.hasBeenFocused = true;
		}
		/// <summary>
		/// テキスト変更処理
		/// </summary>
		protected override void OnTextBoxTextChanged(object source, EventArgs e)
		{
			// 親クラスの処理を直接呼び出すと値が入力値によって 範囲値が補正されてしまう

			// 単位付き文字列を数値化する場合、単位を除去する
			decimal dcmValue;
			// Value does not change while typing; only the base range widens to admit the parsed
			// number.
			if (this.TryParseDecimalText(this.Text, out dcmValue) && dcmValue != this.Value)
			{
				this.AdjustRange(dcmValue);
			}

			Logger.Instance.Debug("UpDown.OnTextBoxTextChanged.X");
		}
		/// <summary>
		/// 編集テキストを検証し パラメータをチェックする
		/// </summary>
		protected override void ValidateEditText()
		{
			// The base parse runs on the raw text first. The converted text may then set Value,
			// and UpdateEditText rewrites the box from the final Value.
			this.ParseEditText();

			// 詳細調査
			var inputData = TextHelper.ConvertToAsciiMulti(this.Text);
			if ( inputData.NextCalculate && decimal.TryParse(inputData.AsciiText, out decimal dcmValue))
			{
				if ( this.Value != dcmValue) this.Value = dcmValue;
			}

			this.UpdateEditText();
		}

		/// <summary>
		/// 値が更新された
		/// </summary>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// ローカルメッセージ処理ではうまくいかない
			// （http://www.atmarkit.co.jp/fdotnet/dotnettips/241focustolostfocus/focustolostfocus.html?page=5）
			// validatingを拾うしか無い
			base.OnValidating(e);
			// Runs after base.OnValidating, so Validating handlers still see the value from before
			// the typed text is committed.
			UpdateValue();
		}

		#region "なで回数"/"数値" 操作 (UpDownControlHelper)

		/// <summary>
		/// 回数の範囲と初期値を設定する
		/// </summary>
		public void SetCounterRange(Common.ParamRange<int> countRange)
		{
			Helper.UpDownControlHelper.SetCounterRange(this, countRange);
		}

		/// <summary>
		/// 回数の範囲と初期値を設定する（小数部は切り捨て）
		/// </summary>
		public void SetCounterRange(Common.ParamRange<decimal> countRange)
		{
			Helper.UpDownControlHelper.SetCounterRange(this, countRange);
		}

		/// <summary>
		/// 回数を範囲に収めて設定する
		/// </summary>
		public void SetCounterValue(int count)
		{
			Helper.UpDownControlHelper.SetCounterValue(this, count);
		}

		/// <summary>
		/// 範囲に収めた回数を取得する
		/// </summary>
		public int GetCounterValue()
		{
			return Helper.UpDownControlHelper.GetCounterValue(this);
		}

		/// <summary>
		/// 長さ（ローカル単位）の範囲と初期値を表示単位で設定する
		/// </summary>
		public void SetLengthRange(Common.ParamRange<decimal> lengthRange)
		{
			Helper.UpDownControlHelper.SetLengthRange(this, lengthRange);
		}

		/// <summary>
		/// 長さ（ローカル単位）を表示単位で設定する
		/// </summary>
		public void SetLengthValue(decimal valueRaw)
		{
			Helper.UpDownControlHelper.SetLengthValue(this, valueRaw);
		}

		/// <summary>
		/// 表示中の長さをローカル単位で取得する
		/// </summary>
		public decimal GetLengthValue()
		{
			return Helper.UpDownControlHelper.GetLengthValue(this);
		}

		/// <summary>
		/// フォーカスを移し、テキストを全選択する
		/// </summary>
		public void SetFocus()
		{
			Helper.UpDownControlHelper.SetFocus(this);
		}

		#endregion
	}
}
