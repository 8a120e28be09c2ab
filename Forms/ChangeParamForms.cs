/*
 * Six concrete ChangeForm dialogs, which differ only in their SetFormData. Four of them read a
 * ParamItems list from AppModel.CurrentConfigSubItems and open the combo box with its values and
 * default. The repeat and pitch forms read the current block template's value and limits and open
 * the numeric box. Each form takes its title and preview image from resources.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System.Linq;

namespace Max.LetatwinPro.Forms
{
    /// <summary>文字サイズ用変更フォーム</summary>
    public class ChangeTextSizeForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            ParamItems<CharSize> charSize = AppModel.CurrentConfigSubItems.CharSizeItems;
            // The list's Default, not the template's current setting, is what gets preselected.
            SetupComboBox(Resources.FormTitle_CharSize, Resources.CHANGE_CHARSIZE,
                            charSize.Values, charSize.Default);
        }
    }

    /// <summary>文字の詰め用変更フォーム</summary>
    public class ChangeTextWidthForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            ParamItems<CharWidth> charWidth = AppModel.CurrentConfigSubItems.CharWidthItems;
            SetupComboBox(Resources.FormTitle_CharWidth, Resources.CHANGE_CHARWIDTH,
                            charWidth.Values, charWidth.Default);
        }
    }

    /// <summary>連続印刷数用変更フォーム</summary>
    public class ChangeRepeatForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            // テンプレートの繰り返し数を取得
            int repeat = AppModel.CurrentBlockTemplate.Repeat;

            // 繰り返し数の上下限値を取得
            int rptMin = AppModel.CurrentConfigSubItems.MinRepeatCount;
            // The limits come from the configuration while the initial value comes from the
            // template; for example, a repeat of 3 with limits 1 and 99 opens the box at 3 within
            // 1 to 99.
            int rptMax = AppModel.CurrentConfigSubItems.MaxRepeatCount;

            // mm単位の数値入力ではない
            bool isLengthMode = false;

            // 数値の扱いについて、上下限はMin値とMax値を使用
            // 初期値は繰り返し数を使用する。
            SetupNumericUpDown(Resources.FormTitle_Repeat, Resources.CHANGE_REPEAT,
                Resources.RepeatUnit, rptMin, rptMax, repeat, isLengthMode);
        }
    }

    /// <summary>文字送り変更フォーム</summary>
    public class ChangePitchLengthForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            // テンプレートの文字送りを取得
            decimal pitchLength = AppModel.CurrentBlockTemplate.Length;

            // 文字送りの上下限値をテンプレート上限mm値にて取得
            decimal tmplMax = AppModel.CurrentBlockTemplate.MaxLength;
            // These bounds come from the template itself, not the configuration, and are passed
            // below as min then max. Length mode is on, so the box uses the display name of
            // AppModel.LengthUnit as its unit.
            decimal tmplMin = AppModel.CurrentBlockTemplate.MinLength;

            // mm単位の数値入力と判定する
            bool isLengthMode = true;

            // 数値の扱いについて、上下限はテンプレートで定義したMax値とMin値を使用
            // 初期値は文字送り値を使用する。
            SetupNumericUpDown(Resources.FormTitle_PitchLength, Resources.CHANGE_LENGTH,
                AppModel.LengthUnit.GetDisplayName(), tmplMin, tmplMax, pitchLength, isLengthMode);
        }
    }

    /// <summary>下線変更フォーム</summary>
    public class ChangeUnderlineForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            ParamItems<Underline> underline = AppModel.CurrentConfigSubItems.UnderlineItems;
            SetupComboBox(Resources.FormTitle_Underline, Resources.CHANGE_UNDERLINE,
                            underline.Values, underline.Default);
        }
    }

    /// <summary>反転変更フォーム</summary>
    public class ChangeInversionForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            // As with the other combo forms, the chosen value comes back only through Value;
            // nothing in this class writes it back to the model.
            ParamItems<InvertBW> invert = AppModel.CurrentConfigSubItems.InvertBWItems;
            SetupComboBox(Resources.FormTitle_Invert, Resources.CHANGE_INVERSION,
                            invert.Values, invert.Default);
        }
    }

    /// <summary>回転変更フォーム</summary>
    public class ChangeRotationForm : ChangeForm
    {
        /// <summary>フォームの初期値を設定する</summary>
        protected override void SetFormData()
        {
            // ここでは横中央と横右に相当する回転値は表示しない
            var rotateItems = new ParamItems<Rotate180>(
                AppModel.CurrentConfigSubItems.Rotate180Items.Values
                .Where(x => x == Rotate180.Off || x != Rotate180.On)
                .ToArray());

            // The values and default passed here come from the rebuilt ParamItems, not from
            // Rotate180Items.Default.
            SetupComboBox(Resources.FormTitle_Rotation, Resources.CHANGE_ROTATION,
                            rotateItems.Values, rotateItems.Default);
        }
    }
}
