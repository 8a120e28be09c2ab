/* 実装されている機能・特徴
 * 
 * 1. 複数の選択肢から1つ選ぶことのできるタブコントロール
 * 
 * 2. 指定しなくてもサイズを調整してくれるレイアウト機能
 * 　（サイズの小さい背景ボタンは一定のサイズを割り込まないように制限されます）
 */

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;


namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// タブコントロール
    /// </summary>
    public partial class FileTabControl : UserControl
    {
        /* ----- 内部クラスの定義 ----- */

        /// <summary>
        /// タブコントロールで使われるイベント引数
        /// </summary>
        public delegate void FileTabEventHandler(object sender, FileTabEventArgs e);

        /// <summary>
        /// タブコントロールで使われるハンドルされたイベント引数
        /// </summary>
        public delegate void FileTabHandledEventHandler(object sender, FileTabHandledEventArgs e);

        /// <summary>
        /// タブコントロールで使われるキャンセルされたイベント引数
        /// </summary>
        public delegate void FileTabCancelEventHandler(object sender, FileTabCancelEventArgs e);


        /// <summary>
        /// タブコントロールのイベント引数を参照するためのインターフェースです
        /// </summary>
        private interface IFileTabEventArgs
        {
            /// <summary>
            /// イベント発生時のタブ選択肢の表示テキストを返します
            /// </summary>
            string ItemLabel { get; }

            /// <summary>
            /// イベント発生時のタブ選択肢の値を返します
            /// </summary>
            object ItemValue { get; }
        }


        /// <summary>
        /// タブコントロールのイベント引数
        /// </summary>
        public class FileTabEventArgs : EventArgs, IFileTabEventArgs
        {
            /// <summary>
            /// イベント発生時のタブ選択肢の表示テキスト
            /// </summary>
            public string ItemLabel { get; }

            /// <summary>
            /// イベント発生時のタブ選択肢の値
            /// </summary>
            public object ItemValue { get; }

            /// <summary>
            /// 指定された表示名とオブジェクトでイベント引数の新しいインスタンスを初期化します
            /// </summary>
            /// <param name="label">タブ選択肢の表示テキスト</param>
            /// <param name="value">タブ選択肢の値</param>
            public FileTabEventArgs(string label, object value)
            {
                ItemLabel = label;
                ItemValue = value;
            }
        }


        /// <summary>
        /// タブコントロールのハンドルされたイベント引数
        /// </summary>
        public class FileTabHandledEventArgs : HandledEventArgs, IFileTabEventArgs
        {
            /// <summary>
            /// イベント発生時のタブ選択肢の表示テキスト
            /// </summary>
            public string ItemLabel { get; }

            /// <summary>
            /// イベント発生時のタブ選択肢の値
            /// </summary>
            public object ItemValue { get; }

            /// <summary>
            /// 指定された表示名とオブジェクトでイベント引数の新しいインスタンスを初期化します
            /// </summary>
            /// <param name="label">タブ選択肢の表示テキスト</param>
            /// <param name="value">タブ選択肢の値</param>
            public FileTabHandledEventArgs(string label, object value)
            {
                ItemLabel = label;
                ItemValue = value;
            }
        }


        /// <summary>
        /// タブコントロールのキャンセルされたイベント引数
        /// </summary>
        public class FileTabCancelEventArgs : CancelEventArgs, IFileTabEventArgs
        {
            /// <summary>
            /// イベント発生時のタブ選択肢の表示テキスト
            /// </summary>
            public string ItemLabel { get; }

            /// <summary>
            /// イベント発生時のタブ選択肢の値
            /// </summary>
            public object ItemValue { get; }

            /// <summary>
            /// 指定された表示名とオブジェクトでイベント引数の新しいインスタンスを初期化します
            /// </summary>
            /// <param name="label">タブ選択肢の表示テキスト</param>
            /// <param name="value">タブ選択肢の値</param>
            public FileTabCancelEventArgs(string label, object value)
            {
                ItemLabel = label;
                ItemValue = value;
            }
        }


        /// <summary>
        /// タブコントロールの選択肢で使われるボタンです
        /// </summary>
        protected class InnerButton : RadioButton
        {
            /// <summary>
            /// テキストの描画領域を参照します
            /// </summary>
            protected Rectangle drawBounds;

            /// <summary>
            /// テキストのレイアウトに使われる矩形領域を参照します
            /// </summary>
            protected Rectangle textBounds;

            /// <summary>
            /// テキストと画像のレイアウトに使われる矩形領域を参照します
            /// </summary>
            protected Rectangle imageBounds;

            /// <summary>
            /// 画像の描画原点を参照します
            /// </summary>
            protected Point imageDrawOrigin;

            /// <summary>
            /// マウスがこのボタンにある場合にtrueを参照します
            /// </summary>
            protected bool isMouseOver = false;

            /// <summary>
            /// マウスボタンが押されたことがある場合にtrueを参照します
            /// </summary>
            protected bool isMouseDown = false;

            /// <summary>
            /// マウスポインタがボタン画像内にある場合にtrueを参照します
            /// </summary>
            protected bool isImageMouseOver = false;

            /// <summary>
            /// マウスボタンがボタン画像内で押されたことがあるようであればtrueを参照します
            /// </summary>
            protected bool isImageMouseDown = false;


            /// <summary>
            /// ボタン画像がクリックされると発生します
            /// </summary>
            public event EventHandler ImageClickedLocal;


            /// <summary>
            /// オブジェクトのオーナーとラベルとオブジェクトを指定して
            /// タブインナーボタンの新しいインスタンスを初期化します
            /// </summary>
            /// <param name="owner">ボタンの親となるタブコントロール</param>
            /// <param name="label">ボタンに表示される名称</param>
            /// <param name="value">ボタンで使われる値</param>
            /// <exception cref="ArgumentNullException">関数にnullが渡されました</exception>
            public InnerButton(FileTabControl owner, string label, object value)
            {
                // The owner supplies every color, the shared close icon and the two event handlers
                // below, so a button cannot be built without one.
                if (owner == null)
                {
                    throw new ArgumentNullException(nameof(owner), "Parameter cannot be null.");
                }

                // With AutoCheck on, a click checks this button and the framework unchecks sibling
                // radio buttons in the same container, which is how a single tab stays selected.
                AutoCheck = true;
                AutoEllipsis = true;
                // Appearance.Button with FlatStyle.Flat gives each radio button a flat tab look;
                // OnPaint below then draws the background, border, icon and text itself.
                Appearance = Appearance.Button;
                FlatStyle = FlatStyle.Flat;
                TextAlign = ContentAlignment.MiddleLeft;
                ImageAlign = ContentAlignment.TopRight;
                TextImageRelation = TextImageRelation.TextBeforeImage;
                // UseMnemonic is off so an ampersand in a label is not treated as an access-key
                // marker.
                UseMnemonic = false;
                // TabStop is off, so the tabs are skipped when focus moves with the Tab key.
                TabStop = false;
                UseVisualStyleBackColor = false;

                // These colors are copied once, so later changes to the owner's public color
                // fields do not reach FlatAppearance of existing buttons; OnPaint, however, reads
                // the owner's current colors through the Get methods on every paint.
                ForeColor = owner.ButtonForeColor;
                BackColor = owner.ButtonBackColor;
                FlatAppearance.BorderColor = owner.ButtonBorderColor;
                FlatAppearance.CheckedBackColor = owner.ButtonCheckedBackColor;
                FlatAppearance.MouseOverBackColor = owner.ButtonMouseOverBackColor;
                FlatAppearance.MouseDownBackColor = owner.ButtonMouseDownBackColor;
                // Dock Fill stretches the button over its TableLayoutPanel cell, so the column
                // widths computed in RecalcTableItemLayout decide how wide each tab is.
                Dock = DockStyle.Fill;
                Margin = Constants.ButtonMargin;
                Padding = Constants.ButtonPadding;

                Owner = owner;
                Value = value;
                // Every button gets the same Image instance, which the owner creates once in its
                // constructor.
                Image = owner.ButtonIconImage;
                Text = label;

                // The owner's private handlers are attached here: CheckedChanged drives selection
                // through RadioButton_CheckedChanged, and a completed click on the icon reaches
                // RadioButton_ImageClicked.
                CheckedChanged += owner.RadioButton_CheckedChanged;
                ImageClickedLocal += owner.RadioButton_ImageClicked;
            }


            /// <summary>
            /// タブ選択肢ボタンクリック時に返されるオブジェクトを取得します
            /// </summary>
            public object Value { get; }


            /// <summary>
            /// このオブジェクトの親となるタブコントロールを取得します
            /// </summary>
            protected FileTabControl Owner { get; }

            /// <summary>
            /// ボタンに描画できる画像が存在する場合にtrueを参照します
            /// </summary>
            protected bool CanUseImage
            {
                get
                {
                    // LayoutTextAndImage empties imageBounds when the button is too narrow, so the
                    // icon is then neither drawn nor hit-tested even though Image is set.
                    return Image != null && !imageBounds.IsEmpty;
                }
            }


            /// <summary>
            /// コントロールの位置やサイズが変更されたときにイベントが発生します
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);

                // Layout, size and checked-state changes all recompute the text and icon
                // rectangles that OnPaint and the mouse handlers read.
                LayoutTextAndImage();
            }

            /// <summary>
            /// コントロールのサイズが変更されたときにイベントが発生します
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnSizeChanged(EventArgs e)
            {
                base.OnSizeChanged(e);

                // A size change needs fresh rectangles too, because the icon box is placed against
                // the right edge of the drawing area and would otherwise be hit-tested at its old
                // position.
                LayoutTextAndImage();
            }


            /// <summary>
            /// キーが処理される前にイベントが発生します
            /// </summary>
            /// <param name="msg">windowsのメッセージになります</param>
            /// <param name="keyData">キーの情報です</param>
            /// <returns>キーを処理した場合にTrue</returns>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                // Masking with Keys.KeyCode drops Shift, Ctrl and Alt, so an arrow key is
                // swallowed whatever modifiers are held.
                var keyCode = keyData & Keys.KeyCode;
                switch(keyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        // Returning true marks the key as handled, so the base processing does not
                        // see the arrow keys.
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }


            /// <summary>
            /// ユーザーがマウスでボタン上にカーソルを合わせたときに発生します
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnMouseEnter(EventArgs e)
            {
                base.OnMouseEnter(e);
                isMouseOver = true;
            }

            /// <summary>
            /// ユーザーがマウスをこのボタンから離したときに発生します
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                // Leaving the button clears both hover flags, so GetButtonBackColor and
                // GetImageBackColor fall back to the checked or normal colors.
                isMouseOver = false;
                isImageMouseOver = false;
            }


            /// <summary>
            /// ユーザーがマウスカーソルを移動すると発生します
            /// </summary>
            /// <exception cref="ArgumentNullException">イベント引数がnullです</exception>
            /// <param name="e">イベント引数</param>
            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (e == null)
                {
                    throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
                }
                base.OnMouseMove(e);

                if (CanUseImage)
                {
                    // The hover test uses the same imageBounds that LayoutTextAndImage computed,
                    // so it matches exactly the area where the icon background is filled.
                    isImageMouseOver = imageBounds.Contains(e.Location);
                    // Repainting on each move lets the result of GetImageBackColor appear as soon
                    // as the pointer crosses into or out of the icon area inside the button.
                    Invalidate();
                }
            }

            /// <summary>
            /// ユーザーがマウスポインタをボタン上の位置に置いたときに発生します
            /// </summary>
            /// <exception cref="ArgumentNullException">イベント引数にnullが渡されました</exception>
            /// <param name="e">イベント引数</param>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e == null)
                {
                    throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
                }
                base.OnMouseDown(e);

                // Only the left button counts as a press; the flags record whether the press began
                // on the icon, which OnMouseUp later uses to tell a close-icon click from a tab
                // click.
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = true;
                    isImageMouseDown = (CanUseImage && imageBounds.Contains(e.Location));
                }
            }

            /// <summary>
            /// ユーザーのマウスボタンが離されたときに発生します
            /// </summary>
            /// <exception cref="ArgumentNullException">イベント引数がnullです</exception>
            /// <param name="e">イベント引数</param>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (e == null)
                {
                    throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
                }

                // When the press began on the icon, the base handler gets coordinates (-1, -1),
                // which lie outside the client area, so the release is handled as if it happened
                // off the button rather than as a click on the tab.
                if (isImageMouseDown)
                {
                    var mouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, -1, -1, e.Delta);
                    base.OnMouseUp(mouseEventArgs);

                    // The close event fires only when both the press and the release are inside
                    // the icon; dragging off the icon before releasing does nothing.
                    if (imageBounds.Contains(e.Location))
                    {
                        ImageClickedLocal?.Invoke(this, EventArgs.Empty);
                    }
                }
                else
                {
                    base.OnMouseUp(e);
                }
                // Both press flags are cleared on every release, whichever branch ran, so no press
                // state carries over to the next press.
                isMouseDown = false;
                isImageMouseDown = false;
            }


            /// <summary>
            /// CheckedChangedイベントを発生させます
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnCheckedChanged(EventArgs e)
            {
                base.OnCheckedChanged(e);

                LayoutTextAndImage();
            }


            /// <summary>
            /// 現在のエレメントのカラーを取得します
            /// </summary>
            /// <returns>現在のボタンに表示されているカラーを返します</returns>
            protected virtual Color GetButtonBackColor()
            {
                // The checks run in priority order: a press outside the icon, then hover outside
                // the icon, then the checked state, then the normal color. Example: hovering the
                // icon of the selected tab sets isImageMouseOver, skips the hover color and
                // returns ButtonCheckedBackColor, while only the icon area gets highlighted.
                if (isMouseDown && !isImageMouseDown)
                {
                    return Owner.ButtonMouseDownBackColor;
                }
                else if (isMouseOver && !isImageMouseOver)
                {
                    return Owner.ButtonMouseOverBackColor;
                }
                else if (Checked)
                {
                    return Owner.ButtonCheckedBackColor;
                }
                return Owner.ButtonBackColor;
            }

            /// <summary>
            /// 現在のエレメントのカラーを取得します
            /// </summary>
            /// <returns>現在のボタンに表示されているカラーを返します</returns>
            protected virtual Color GetButtonBorderColor()
            {
                // The owner's default for this is Color.Empty, in which case OnPaint draws no
                // border at all.
                return Owner.ButtonBorderColor;
            }

            /// <summary>
            /// 現在のエレメントのカラーを取得します
            /// </summary>
            /// <returns>現在の選択エレメントのテキストの色を返します</returns>
            protected virtual Color GetButtonTextColor()
            {
                return Owner.ButtonForeColor;
            }

            /// <summary>
            /// 現在のエレメントの文字列の設定を取得します
            /// </summary>
            /// <returns>現在の選択エレメントのテキストの書式設定を返します</returns>
            protected virtual StringFormat GetButtonTextFormat()
            {
                // OnPaint uses this shared instance without disposing it, since every button draws
                // with the same format.
                return Owner.ButtonStringFormat;
            }

            /// <summary>
            /// 現在のエレメントのカラーを取得します
            /// </summary>
            /// <returns>現在のボタンに表示されているカラーを返します</returns>
            protected virtual Color GetImageBackColor()
            {
                // Returns Color.Empty when the pointer is neither pressing nor hovering on the
                // icon, and OnPaint then leaves the icon area showing the button background.
                if (isMouseDown && isImageMouseDown)
                {
                    return Owner.ImageMouseDownBackColor;
                }
                else if (isMouseOver && isImageMouseOver)
                {
                    return Owner.ImageMouseOverBackColor;
                }
                return Color.Empty;
            }


            /// <summary>
            /// ボタンを描画するのに必要なデータを提供します
            /// </summary>
            /// <exception cref="ArgumentNullException">イベント引数にnullが指定されました</exception>
            /// <param name="e">イベント引数</param>
            protected override void OnPaint(PaintEventArgs e)
            {
                if (e == null)
                {
                    throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
                }

                // ボタンの背景を描画する
                var backColor = GetButtonBackColor();
                // An empty color skips the fill, so a subclass that overrides GetButtonBackColor
                // to return Color.Empty leaves the background unpainted.
                if (!backColor.IsEmpty)
                {
                    using (var backBrush = new SolidBrush(backColor))
                    {
                        // Only the region being repainted, ClipRectangle, is filled rather than
                        // the whole client area.
                        e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
                    }
                }

                // ボタンの枠線を描画する
                var borderColor = GetButtonBorderColor();
                if (!borderColor.IsEmpty)
                {
                    using (var borderPen = new Pen(borderColor, 1))
                    {
                        var borderRect = RectangleExtension.Deflate(e.ClipRectangle, 0, 0, 1, 1);
                        e.Graphics.DrawRectangle(borderPen, borderRect);
                    }
                }

                // ボタンの画像を描画する
                if (CanUseImage)
                {
                    // ボタンの背景
                    var backColor2 = GetImageBackColor();
                    // The icon background is filled before the icon is drawn, so the highlight
                    // sits behind the glyph; Color.Empty skips the fill.
                    if (!backColor2.IsEmpty)
                    {
                        using (var backBrush2 = new SolidBrush(backColor2))
                        {
                            e.Graphics.FillRectangle(backBrush2, imageBounds);
                        }
                    }

                    // ボタンの画像
                    e.Graphics.DrawImage(Image, imageDrawOrigin);
                }

                // ボタンのテキストを描画する
                var textColor = GetButtonTextColor();
                // Text is skipped for an empty label or an empty color; otherwise it goes into
                // textBounds when the icon is shown and into drawBounds when it is not, so a
                // narrow tab gives its full width to the text.
                if (!textColor.IsEmpty && !string.IsNullOrEmpty(Text))
                {
                    var rect = CanUseImage ? textBounds : drawBounds;

                    if (!rect.IsEmpty)
                    {
                        using (var textBrush = new SolidBrush(textColor))
                        {
                            // テキストを設定する
                            var format = GetButtonTextFormat();
                            e.Graphics.DrawStringAntiAlias(Text, Font, textBrush, rect, format);
                        }
                    }
                }
            }


            /// <summary>
            /// コントロールを描画するのに使用する矩形をレイアウトする
            /// </summary>
            protected void LayoutTextAndImage()
            {
                // Recomputes drawBounds, textBounds, imageBounds and imageDrawOrigin, which
                // OnPaint, CanUseImage and the mouse handlers all read, so stale values here mean
                // the icon is drawn and hit-tested in the wrong place.
                drawBounds = RectangleExtension.Deflate(ClientRectangle, Padding);

                var useImage = Image != null;
                // The icon is dropped when drawBounds is narrower than twice the icon width.
                // Example: a 16-pixel-wide icon needs drawBounds at least 32 pixels wide; at 31
                // the whole width goes to text and imageBounds becomes empty.
                if (useImage && drawBounds.Width < Image.Width * 2f)
                {
                    useImage = false;
                }

                if (useImage)
                {
                    // The icon box includes ImagePadding on each side: with a padding of 1 and a
                    // 16x16 icon the box is 18x18, and textBounds gets drawBounds width minus 18
                    // minus ImageAndTextSpacing of 1.
                    var imageBoundsWidth = Image.Width + Constants.ImagePadding.Horizontal;
                    var imageBoundsHeight = Image.Height + Constants.ImagePadding.Vertical;

                    textBounds = new Rectangle(drawBounds.Left, drawBounds.Top,
                        drawBounds.Width - imageBoundsWidth - Constants.ImageAndTextSpacing, drawBounds.Height);

                    // Integer division centers the box vertically; for a drawBounds height of 22
                    // and a box height of 18 the offset is 2. A box taller than drawBounds gives a
                    // negative offset and overhangs both edges.
                    var imageTop = (drawBounds.Height - imageBoundsHeight) / 2;
                    // The box sits flush with the right edge of drawBounds, leaving textBounds on
                    // the left.
                    imageBounds = new Rectangle(drawBounds.Right - imageBoundsWidth, drawBounds.Top + imageTop,
                        imageBoundsWidth, imageBoundsHeight);

                    // The icon is drawn inside the box, offset by the left and top of
                    // ImagePadding, so with a padding of 1 it starts one pixel in from the box
                    // corner.
                    imageDrawOrigin = new Point(imageBounds.X + Constants.ImagePadding.Left,
                        imageBounds.Y + Constants.ImagePadding.Top);
                }
                else
                {
                    textBounds = drawBounds;
                    // An empty imageBounds is what makes CanUseImage false.
                    imageBounds = Rectangle.Empty;
                    imageDrawOrigin = Point.Empty;
                }
            }
        }


        /* ----- デフォルト設定 ----- */

        protected class Constants
        {
            /// <summary>
            /// The private constructor keeps this holder of static defaults from being instantiated
            /// from outside.
            /// </summary>
            private Constants()
            {
            }


            /// <summary>
            /// ボタンの余白の最小値の規定値です
            /// </summary>
            public static readonly Padding ButtonMargin = new Padding(2, 2, 2, 0);

            /// <summary>
            /// ボタンの内部余白の最小値の規定値（画像サイズ計算に使用）です
            /// </summary>
            public static readonly Padding ButtonPadding = new Padding(2, 2, 2, 2);

            /// <summary>
            /// PNG化したアイコン画像の余白の規定値です
            /// </summary>
            public static readonly Padding ImagePadding = new Padding(1, 1, 1, 1);

            /// <summary>
            /// テキストと画像のコントロール間の水平方向の幅です
            /// </summary>
            public static readonly int ImageAndTextSpacing = 1;

            /// <summary>
            /// アイコン作成に使用するフォント名の規定値です
            /// </summary>
            public static readonly string IconFontName = "Webdings";

            /// <summary>
            /// アイコン作成に使用するフォントサイズの規定値です
            /// </summary>
            public static readonly float IconFontSize = 11;

            /// <summary>
            /// アイコンの前景色の規定値です
            /// </summary>
            public static readonly Color IconForeColor = ThemeColor.Black1;

            /// <summary>
            /// アイコン作成に使用するフォントの単位の規定値です
            /// </summary>
            public static readonly GraphicsUnit IconFontUnit = GraphicsUnit.Point;

            /// <summary>
            /// アイコン作成に使用するフォントスタイルです
            /// </summary>
            public static readonly FontStyle IconFontStyle = FontStyle.Regular;

            /// <summary>
            /// 閉じるアイコンフォントの文字コードです
            /// </summary>
            public static readonly char IconCloseCharCode = 'r';
        }


        /* ----- その他 ----- */

        protected bool isTableLayouting = false;

        /// <summary>
        /// ボタン用のToolTipコントロールの参照
        /// </summary>
        protected ToolTip toolTip;

        /// <summary>
        /// アイテムを保持するリストへの参照
        /// </summary>
        protected List<InnerButton> listItems = new List<InnerButton>();

        /// <summary>
        /// リストボックスの選択アイテムのインデックスが参照されます
        /// </summary>
        protected int selectedIndex = -1;


        /// <summary>
        /// タブの選択肢が変更されるとイベントが発生します
        /// </summary>
        public event EventHandler SelectedItemChanged = null;


        /// <summary>
        /// タブのインデックスが変更されるとイベントが発生します
        /// </summary>
        public event EventHandler SelectedIndexChanged = null;


        /// <summary>
        /// タブメニューの画像がクリックされた時に発生します
        /// </summary>
        public event FileTabHandledEventHandler ImageClicked;


        /// <summary>
        /// 選択項目を削除する際に発生します
        /// </summary>
        public event FileTabCancelEventHandler ItemRemoving;


        /// <summary>
        /// 閉じるアイコンの画像を保持する
        /// </summary>
        protected Image ButtonIconImage { get; }

        /// <summary>
        /// ボタンの文字列の設定形式を保持する
        /// </summary>
        protected StringFormat ButtonStringFormat { get; }


        /// <summary>
        /// タブのトータル数の最大値
        /// </summary>
        public int MaximumTabCount { get; set; } = 10;


        /// <summary>
        /// タブ数が少ない場合の最小数
        /// </summary>
        public int MinimumTabCount { get; set; } = 2;


        /// <summary>
        /// アクティブなタブの最小横幅（最大幅の何%までか）
        /// </summary>
        public float MinimumActiveTabWidthPercent { get; set; } = 25f;


        /// <summary>
        /// ToolTip機能そのもののオン／オフを切り替えます
        /// </summary>
        public bool UseToolTip { get; set; } = true;


        /// <summary>
        /// ボタン文字列の前景色
        /// </summary>
        public Color ButtonForeColor = ThemeColor.Gray1;

        /// <summary>
        /// ボタンの背景色
        /// </summary>
        public Color ButtonBackColor = ThemeColor.Gray3;

        /// <summary>
        /// ボタンの枠の色
        /// </summary>
        public Color ButtonBorderColor = Color.Empty;

        /// <summary>
        /// ボタンが選択されているときの背景色
        /// </summary>
        public Color ButtonCheckedBackColor = ThemeColor.White1;

        /// <summary>
        /// ボタンの上をマウスが移動したときの背景色
        /// </summary>
        public Color ButtonMouseOverBackColor = ThemeColor.Highlight2;

        /// <summary>
        /// ボタンがクリックされたときの背景色
        /// </summary>
        public Color ButtonMouseDownBackColor = ThemeColor.Highlight2;

        /// <summary>
        /// ボタンの上をマウスが移動したときのアイコンの背景色
        /// </summary>
        public Color ImageMouseOverBackColor = ThemeColor.Highlight2;

        /// <summary>
        /// ボタンがクリックされたときのアイコンの背景色
        /// </summary>
        public Color ImageMouseDownBackColor = ThemeColor.Highlight2;


        /// <summary>
        /// タブコントロールの新しいインスタンスを初期化します
        /// </summary>
        public FileTabControl()
        {
            // InitializeComponent must run first because it creates tableLayoutPanel, which every
            // later layout pass fills with the tab buttons.
            InitializeComponent();

            // The close icon and string format are built once here and shared by all buttons,
            // which read them through their Owner.
            ButtonIconImage = CreateCloseIconBitmap();
            ButtonStringFormat = CreateButtonStringFormat();
            // One ToolTip serves every button. UseToolTip is checked on each add, insert, rename,
            // remove and clear, so switching it off after items exist leaves their existing tips
            // attached.
            toolTip = new ToolTip();
            toolTip.RemoveAll();
        }


        /// <summary>
        /// 選択肢の数を取得します
        /// </summary>
        [Browsable(false)]
        public int Count
        {
            get
            {
                return listItems.Count;
            }
        }


        /// <summary>
        /// 選択されたアイテムのインデックスを取得または設定します
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                // Setting the index is ignored while the control is empty; otherwise SelectItem
                // runs with its default of no notification. A value below -1 is treated as -1 and
                // clears the selection, and a value at or above Count throws.
                if (listItems.Count > 0)
                {
                    SelectItem(value);
                }
            }
        }


        /// <summary>
        /// 選択されたアイテムのオブジェクトを取得します
        /// </summary>
        [Browsable(false)]
        public object SelectedItem
        {
            get
            {
                // -1 marks no selection; every method that changes the list keeps any other value
                // a valid index into listItems.
                if (selectedIndex < 0)
                {
                    return null;
                }
                else
                {
                    // Returns the tab's Value, not its label; GetSelectedItemLabel gives the text.
                    return listItems[selectedIndex].Value;
                }
            }
        }


        /// <summary>
        /// 現在選択されているオブジェクトを取得します
        /// </summary>
        /// <returns>現在選択されているインデックスのオブジェクトを返します</returns>
        [Browsable(false)]
        protected InnerButton SelectedButton
        {
            get
            {
                if (selectedIndex < 0)
                {
                    return null;
                }
                else
                {
                    return listItems[selectedIndex];
                }
            }
        }


        /// <summary>
        /// リストの最後のインデックスを取得します
        /// </summary>
        [Browsable(false)]
        protected int LastIndex
        {
            get
            {
                // Gives -1 when the list is empty.
                return listItems.Count - 1;
            }
        }


        /// <summary>
        /// 指定された位置にあるタブ項目のオブジェクトを取得します
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">指定されたインデックスはアイテム数の範囲外です</exception>
        /// <param name="index">取得する位置のインデックス</param>
        /// <returns>選択肢の指定された位置にあるオブジェクト</returns>
        public object GetItem(int index)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }
            return listItems[index].Value;
        }

        /// <summary>
        /// タブで選択されたアイテムの名称を取得します
        /// </summary>
        public string GetSelectedItemLabel()
        {
            // Returns an empty string rather than null when nothing is selected.
            return SelectedButton?.Text ?? string.Empty;
        }


        /// <summary>
        /// 指定されたオブジェクトが有効なタブアイテムである位置を取得します
        /// </summary>
        /// <param name="value">検索するオブジェクト</param>
        /// <returns>見つかった場合はオブジェクトの0から始まるインデックス、見つからなかった場合は -1</returns>
        public int FindValue(object value)
        {
            for (int l = 0; l < listItems.Count; l++)
            {
                // == on two object operands compares references, so a separately boxed number or a
                // different string instance with equal content does not match; the first match
                // from the front wins.
                if (listItems[l].Value == value)
                {
                    return l;
                }
            }
            return -1;
        }

        /// <summary>
        /// 指定された名称を持つタブアイテムの位置を取得します
        /// </summary>
        /// <param name="label">検索するタブアイテム名</param>
        /// <returns>見つかった場合は名称の0から始まるインデックス、見つからなかった場合は -1</returns>
        public int FindLabel(string label)
        {
            for (int l = 0; l < listItems.Count; l++)
            {
                // Labels are compared with string equality, which is case-sensitive, and the first
                // of any duplicate labels is returned.
                if (listItems[l].Text == label)
                {
                    return l;
                }
            }
            return -1;
        }


        /// <summary>
        /// 指定された <paramref name="value"/>で示される項目がタブコントロールに存在するかを判定します
        /// </summary>
        /// <param name="value">タブアイテムを検索するオブジェクト</param>
        /// <returns>オブジェクトが見つかった場合は <see langword="true"/>、見つからなかった場合は <see langword="false"/></returns>
        public bool ContainsValue(object value)
        {
            return FindValue(value) >= 0;
        }


        /// <summary>
        /// アイテム一覧を列挙する反復子を取得します
        /// </summary>
        /// <returns>コレクション内のオブジェクトを列挙するためのエンミュレータ</returns>
        public IEnumerator<object> GetEnumerator()
        {
            // The projection is lazy, so values are read from listItems as the enumerator
            // advances, and adding or removing tabs mid-enumeration makes the List enumerator
            // throw. A public GetEnumerator is enough for foreach to walk the control's values.
            return (from l in listItems
                        select l.Value).GetEnumerator();
        }


        /// <summary>
        /// 指定されたインデックスにあるタブアイテムを選択します
        /// </summary>
        /// <param name="index">選択するインデックス</param>
        /// <param name="needNotifyChanged">イベントを発生させるかどうかの判断</param>
        public void SelectItem(int index, bool needNotifyChanged = false)
        {
            // Only the upper bound is checked: any negative index is accepted and clamped to -1
            // below, which clears the selection.
            if (index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            // The old index and button are captured before anything changes, so the two change
            // events below can be decided independently.
            int oldIndex = SelectedIndex;
            InnerButton oldButton = SelectedButton;

            // selectedIndex is stored before SelectButton checks the button. Checking raises
            // CheckedChanged, whose handler calls SelectItem again with notification on; that
            // nested call already sees the new index and the same button, so it raises no events
            // of its own.
            selectedIndex = Math.Max(-1, index);
            if (selectedIndex >= 0)
            {
                SelectButton(selectedIndex);
            }
            else if (oldButton != null)
            {
                // Clearing the selection unchecks the previous button directly, since no other
                // radio button is checked that would uncheck it.
                oldButton.Checked = false;
            }
            // The relayout gives the newly selected column the active width and narrows the old
            // one.
            PerformControlLayout();

            if (needNotifyChanged)
            {
                // The two events are decided separately: the index can change while the selected
                // button stays the same, as after an insert before it, and buttons are compared by
                // reference.
                if (oldIndex != SelectedIndex)
                {
                    NotifySelectionIndexChangedToListener();
                }
                if (oldButton != SelectedButton)
                {
                    NotifySelectionItemChangedToListener();
                }
            }
        }


        /// <summary>
        /// 指定された要素をリストに追加します
        /// </summary>
        /// <param name="label">選択肢に表示されているテキスト</param>
        /// <param name="value">選択肢で返されるオブジェクト</param>
        /// <param name="selectNewItem">追加したタブを選択した状態にするかどうか</param>
        /// <param name="needNotifyChanged">イベントを発生させるかどうかの判断</param>
        /// <returns>追加した項目のインデックス（追加できなかった場合は-1）</returns>
        public int AddItem(string label, object value, bool selectNewItem = true, bool needNotifyChanged = true)
        {
            // A full control rejects the new tab and returns -1 without creating a button.
            if (Count == MaximumTabCount)
            {
                return -1;
            }

            int oldIndex = SelectedIndex;
            InnerButton oldButton = SelectedButton;
            var button = new InnerButton(this, label, value);

            if(UseToolTip)
            {
                toolTip.SetToolTip(button, label);
            }
            listItems.Add(button);

            int index = LastIndex;
            // Because the new button is appended at the end, leaving selectNewItem false keeps
            // selectedIndex pointing at the same tab.
            if (selectNewItem)
            {
                selectedIndex = index;
            }
            // The new button is not checked here; RecalcTableItemLayout checks the button at
            // selectedIndex while isTableLayouting is set, so RadioButton_CheckedChanged ignores
            // that change.
            PerformControlLayout();

            // Example: adding a third tab while index 0 is selected and selectNewItem is true
            // moves the index from 0 to 2 and changes the button, so both SelectedIndexChanged and
            // SelectedItemChanged fire.
            if (needNotifyChanged)
            {
                if (oldIndex != SelectedIndex)
                {
                    NotifySelectionIndexChangedToListener();
                }
                if (oldButton != SelectedButton)
                {
                    NotifySelectionItemChangedToListener();
                }
            }

            return index;
        }


        /// <summary>
        /// 指定された要素をリストの指定された位置に挿入します
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">指定されたインデックスはアイテム数の範囲外です</exception>
        /// <param name="index">要素を挿入する位置</param>
        /// <param name="label">選択肢に表示されているテキスト</param>
        /// <param name="value">選択肢で返されるオブジェクト</param>
        /// <param name="selectNewItem">追加したタブを選択した状態にするかどうか</param>
        /// <param name="needNotifyChanged">イベントを発生させるかどうかの判断</param>
        /// <returns>アイテムの挿入が成功した場合はtrue</returns>
        public bool InsertItem(int index, string label, object value, bool selectNewItem = true, bool needNotifyChanged = true)
        {
            // A full control returns false before the index is validated, so an out-of-range index
            // does not throw in that case.
            if (Count == MaximumTabCount)
            {
                return false;
            }
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            // Inserting at Count is an append and is delegated to AddItem, whose -1 result becomes
            // false.
            if (index == Count)
            {
                return AddItem(label, value, selectNewItem, needNotifyChanged) >= 0;
            }

            int oldIndex = SelectedIndex;
            InnerButton oldButton = SelectedButton;

            var button = new InnerButton(this, label, value);

            if (UseToolTip)
            {
                toolTip.SetToolTip(button, label);
            }

            listItems.Insert(index, button);

            // Without selecting the new tab, the selected index shifts when the insertion is at or
            // before it, so it keeps referring to the same button. Example: with index 2 selected,
            // inserting at 1 moves the selection to 3; the button is unchanged, so only
            // SelectedIndexChanged fires below. With no selection, -1 is left as is.
            if (selectNewItem)
            {
                selectedIndex = index;
            }
            else if (index <= selectedIndex)
            {
                selectedIndex++;
            }

            PerformControlLayout();

            if (needNotifyChanged)
            {
                if (oldIndex != SelectedIndex)
                {
                    NotifySelectionIndexChangedToListener();
                }
                if (oldButton != SelectedButton)
                {
                    NotifySelectionItemChangedToListener();
                }
            }

            return true;
        }


        /// <summary>
        /// 指定された位置にあるアイテムのラベルを変更します
        /// </summary>
        public void RenameItemLabel(int index, string newLabel)
        {
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            var button = listItems[index];
            // Only the text and the tooltip change; the tab's position, value and selection stay
            // as they are, and no event is raised.
            button.Text = newLabel;

            if (UseToolTip)
            {
                toolTip.SetToolTip(button, newLabel);
            }
        }


        /// <summary>
        /// 指定された位置にある要素を選択肢から削除します
        /// </summary>
        /// <param name="index">削除する項目のインデックス</param>
        /// <param name="needNotifyChanged">イベントを発生させるかどうかの判断</param>
        /// <returns>削除が成功したら <see langword="true"/>、失敗した場合は <see langword="false"/></returns>
        public bool RemoveItem(int index, bool needNotifyChanged = true)
        {
            // An empty control returns false before the index check, so any index is accepted
            // without an exception then.
            if (Count == 0)
            {
                return false;
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), "Index is out of range.");
            }

            int oldIndex = SelectedIndex;
            InnerButton oldButton = SelectedButton;

            var button = listItems[index];
            // The button leaves the list here and leaves the table on the next
            // RecalcTableItemLayout, which clears and refills the table's controls.
            listItems.RemoveAt(index);

            if (UseToolTip)
            {
                this.toolTip.SetToolTip(button, null);
            }

            // If the removed tab was not the selected one, the selected button is kept and its
            // index looked up again, since it may have shifted; if it was, the tab that slid into
            // its slot is chosen, or the new last tab when the removed one was last.
            InnerButton newButton;
            if (Count == 0)
            {
                newButton = null;
            }
            else if (index != selectedIndex)
            {
                newButton = oldButton;
            }
            else if (index >= LastIndex)
            {
                // Example: tabs A, B, C with C at index 2 selected; removing index 2 leaves A, B
                // with LastIndex 1, and B becomes selected.
                newButton = listItems[LastIndex];
            }
            else
            {
                // Example: tabs A, B, C, D with B at index 1 selected; removing index 1 leaves A,
                // C, D, and C, now at index 1, is selected, so the index is unchanged but
                // SelectedItemChanged still fires.
                newButton = listItems[index];
            }
            // IndexOf also covers the empty and unselected cases: a null newButton is not in the
            // list, so selectedIndex becomes -1.
            selectedIndex = listItems.IndexOf(newButton);
            PerformControlLayout();

            if (needNotifyChanged)
            {
                if (oldIndex != SelectedIndex)
                {
                    NotifySelectionIndexChangedToListener();
                }
                if (oldButton != SelectedButton)
                {
                    NotifySelectionItemChangedToListener();
                }
            }

            return true;
        }


        /// <summary>
        /// 選択肢に含まれている要素をすべて削除します
        /// </summary>
        /// <param name="needNotifyChanged">イベントを発生させるかどうかの判断</param>
        public void Clear(bool needNotifyChanged = true)
        {
            int oldIndex = SelectedIndex;
            InnerButton oldButton = SelectedButton;

            // Tooltips are detached before the list is emptied, since afterwards the buttons can
            // no longer be reached through listItems.
            if (UseToolTip)
            {
                foreach (InnerButton button in listItems)
                {
                    toolTip.SetToolTip(button, null);
                }
            }

            listItems.Clear();
            selectedIndex = -1;
            // Relayout with an empty list clears the table's controls and leaves MinimumTabCount
            // empty columns.
            PerformControlLayout();

            if (needNotifyChanged)
            {
                if (oldIndex != SelectedIndex)
                {
                    NotifySelectionIndexChangedToListener();
                }
                if (oldButton != SelectedButton)
                {
                    NotifySelectionItemChangedToListener();
                }
            }
        }


        /// <summary>
        /// 指定されたインナーボタンを選択する
        /// </summary>
        /// <param name="button">指定するインナーボタン</param>
        /// <param name="needNotifyChanged">通知する必要があるかどうか</param>
        protected void SelectItem(InnerButton button, bool needNotifyChanged = false)
        {
            // A button that is not in the list gives -1, which SelectItem treats as clearing the
            // selection.
            var index = listItems.ToList().IndexOf(button);
            SelectItem(index, needNotifyChanged);
        }


        /// <summary>
        /// 指定されたインナーボタンを選択肢から削除する
        /// </summary>
        /// <param name="button">指定するインナーボタン</param>
        /// <param name="needNotifyChanged">通知する必要があるかどうか</param>
        protected bool RemoveItem(InnerButton button, bool needNotifyChanged = true)
        {
            // A button that is not in the list gives -1; RemoveItem then throws
            // ArgumentOutOfRangeException, or returns false when the control is empty.
            var index = listItems.ToList().IndexOf(button);
            return RemoveItem(index, needNotifyChanged);
        }


        /// <summary>
        /// 選択されているアイテムを再レイアウトします
        /// </summary>
        /// <remarks>選択肢に新たな変更が加わった時に実行される</remarks>
        /// <param name="action">テーブルに対するデリゲート</param>
        /// <exception cref="ArgumentNullException">引数にnullが渡されました</exception>
        protected void PerformControlLayout(Action<TableLayoutPanel> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action), "Parameter cannot be null.");
            }

            // isTableLayouting stays true for the whole rebuild, so the CheckedChanged events
            // caused by re-adding and re-checking buttons are ignored by
            // RadioButton_CheckedChanged instead of starting another SelectItem.
            isTableLayouting = true;
            
            // Layout is suspended while columns and controls are replaced; the action runs after
            // the recalculation, so it sees, and can adjust, the new columns before the panel lays
            // out.
            tableLayoutPanel.SuspendLayout();
            RecalcTableItemLayout(tableLayoutPanel);
            action(tableLayoutPanel);
            tableLayoutPanel.ResumeLayout();
            tableLayoutPanel.PerformLayout();

            isTableLayouting = false;
        }


        /// <summary>
        /// 選択されているアイテムを追加の処理なしで再レイアウトします
        /// </summary>
        protected void PerformControlLayout()
        {
            // Every item operation goes through this overload; the empty action means only the
            // recalculation is applied.
            PerformControlLayout(table => { });
        }


        /// <summary>
        /// 選択肢の横方向のサイズを指定された数で等分にして返す
        /// </summary>
        /// <remarks>マジックナンバーの非推奨化</remarks>
        /// <exception cref="OverflowException">整数表現可能な最小値を下回ったとき</exception>
        /// <param name="numTabs">分割する要素数</param>
        /// <returns>アクティブなタブとその他のタブの横幅 (%)</returns>
        protected (float widthActive, float widthInactive) CalcTableItemWidthPercents(int numTabs)
        {
            if (numTabs < Int32.MinValue + 1)
            {
                throw new OverflowException("Below the minimum value of int.");
            }

            // The active tab gets an equal share but never less than MinimumActiveTabWidthPercent.
            // The rest is split among the other tabs and rounded down to 0.01, and the active tab
            // takes the remainder so the columns add up to 100, up to float rounding. Example with
            // 3 tabs and the default 25: equal share 33.33, inactive floor(66.67 / 2 / 0.01) *
            // 0.01 = 33.33, active 100 - 66.66 = 33.34.
            float widthActive = Math.Max(100f / numTabs, MinimumActiveTabWidthPercent);
            float widthInactiveStep = 0.01f;
            // Example with 10 tabs: the equal share of 10 is below 25, so active starts at 25;
            // inactive = floor(75 / 9 / 0.01) * 0.01 = 8.33; active becomes 100 - 8.33 * 9 =
            // 25.03.
            float widthInactive = (float)Math.Floor((100f - widthActive) / (numTabs - 1) / widthInactiveStep) * widthInactiveStep;
            widthActive = 100f - widthInactive * (numTabs - 1);

            return (widthActive, widthInactive);
        }


        /// <summary>
        /// 追加された新たなアイテムを加えて列数、列の割合等を再計算し適用する
        /// </summary>
        /// <exception cref="ArgumentNullException">引数にnullが渡されました</exception>
        /// <param name="table">適用するテーブルの列数</param>
        protected void RecalcTableItemLayout(TableLayoutPanel table)
        {
            if (table == null)
            {
                throw new ArgumentNullException(nameof(table), "Parameter cannot be null.");
            }

            // The table always has at least MinimumTabCount columns, so a lone tab takes only part
            // of the strip. Example: with one tab and the default of 2 there are two columns, and
            // the second stays empty.
            int maxTabs = Math.Max(MinimumTabCount, Count);
            var (widthActive, widthInactive) = CalcTableItemWidthPercents(maxTabs);

            table.ColumnCount = maxTabs;
            table.ColumnStyles.Clear();
            for (int i = 0; i < maxTabs; i++)
            {
                var style = new ColumnStyle();
                // Only the column at selectedIndex gets the active width; with no selection every
                // column gets the inactive width.
                style.Width = (i == selectedIndex) ? widthActive : widthInactive;
                style.SizeType = SizeType.Percent;
                table.ColumnStyles.Add(style);
            }

            // The controls are removed and re-added in list order on every pass, and the panel
            // fills its single row left to right, so each button lands in the column matching its
            // list index.
            table.Controls.Clear();
            table.Controls.AddRange(listItems.ToArray());

            // After the buttons are re-added, the selected one is checked again so its Checked
            // state matches selectedIndex after the rebuild.
            if (listItems.Count > 0 && selectedIndex >= 0)
            {
                SelectButton(selectedIndex);
            }
        }


        /// <summary>
        /// 選択項目がクリックされた時に呼出します
        /// </summary>
        /// <param name="sender">選択項目</param>
        /// <param name="e">イベント引数</param>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking events are ignored, as are changes made during a layout pass; a button
            // that becomes checked outside one, for example by a user click, becomes the selection
            // with change events raised.
            var innerButton = sender as InnerButton;
            if (innerButton.Checked && !isTableLayouting)
            {
                SelectItem(innerButton, true);
            }
        }


        /// <summary>
        /// リストボックスのインデックスが変更されたときに発生します
        /// </summary>
        protected void NotifySelectionIndexChangedToListener()
        {
            // Raised with EventArgs.Empty; listeners read the new SelectedIndex from the control,
            // which has already been updated when this runs.
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// タブのオブジェクトが変更されたときに発生します
        /// </summary>
        protected void NotifySelectionItemChangedToListener()
        {
            // Raised with EventArgs.Empty after the selection is stored; listeners read
            // SelectedItem or GetSelectedItemLabel for the new tab.
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// 削除ボタン(画像)が押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_ImageClicked(object sender, EventArgs e)
        {
            // Only InnerButton subscribes this handler, so sender is one of this control's
            // buttons. ImageClicked is asked first and a Handled result stops here; otherwise
            // ItemRemoving may cancel, and if none does the tab is removed with change events.
            var button = (InnerButton)sender;

            // カスタムイベントで処理済みとされた場合は削除しない
            if (CustomImageClickedEventListener(button))
            {
                return;
            }
            if (CustomRemoveItemEventListener(button))
            {
                // The index is looked up at click time, since earlier inserts or removals may have
                // moved the button.
                var index = listItems.IndexOf(button);
                RemoveItem(index, true);
            }
        }


        /// <summary>
        /// ユーザーによって削除ボタン(画像)が押されたときに発生します
        /// </summary>
        /// <param name="button">ユーザーのクリックに関連する項目のボタン</param>
        /// <returns>呼び出しに応じて返却される値を返します</returns>
        /// <exception cref="ArgumentNullException">引数にnullが渡されました</exception>
        protected bool CustomImageClickedEventListener(InnerButton button)
        {
            bool value = false;

            // With no ImageClicked subscribers the click counts as unhandled, and the button is
            // not checked for null.
            if (ImageClicked != null)
            {
                if (button == null)
                {
                    throw new ArgumentNullException(nameof(button), "Parameter cannot be null.");
                }

                var e = new FileTabHandledEventArgs(button.Text, button.Value);
                ImageClicked(this, e);
                // Every subscriber shares one arguments object and runs in turn, so the value of
                // Handled left by the last one decides.
                value = e.Handled;
            }
            return value;
        }


        /// <summary>
        /// アイテムが削除されたときに発生します
        /// </summary>
        /// <param name="button">削除された項目のオブジェクト</param>
        /// <returns>呼び出しに応じて返却される値を返します</returns>
        /// <exception cref="ArgumentNullException">引数にnullが渡されました</exception>
        protected bool CustomRemoveItemEventListener(InnerButton button)
        {
            bool value = false;

            // With no ItemRemoving subscribers nothing can cancel, so the method returns true and
            // the tab is removed.
            if (ItemRemoving != null)
            {
                if (button == null)
                {
                    throw new ArgumentNullException(nameof(button), "Parameter cannot be null.");
                }

                var e = new FileTabCancelEventArgs(button.Text, button.Value);
                ItemRemoving(this, e);
                value = e.Cancel;
            }
            // Inverted so that true means go ahead: true when there are no subscribers or Cancel
            // stayed false, false when Cancel was left true.
            return !value;
        }


        /// <summary>
        /// 操作ボタン文字列の初期設定
        /// </summary>
        /// <returns>操作ボタン文字列の設定形式</returns>
        protected static StringFormat CreateButtonStringFormat()
        {
            // Text starts at the left edge, is centered vertically, stays on one line and ends in
            // an ellipsis when it does not fit its rectangle.
            return CreateStringFormat(StringAlignment.Near, StringAlignment.Center,
                StringTrimming.EllipsisCharacter, StringFormatFlags.NoWrap);
        }


        /// <summary>
        /// 指定された文字列で文字列の書式を作成する
        /// </summary>
        /// <param name="horzAlign">文字列の水平のアライメント</param>
        /// <param name="vertAlign">文字列の垂直のアライメント</param>
        /// <param name="trimming">文字列の外部へのはみ出しの制御に関わる</param>
        /// <param name="flags">文字列の書式を一般的に制御するフラグ</param>
        /// <returns>指定された文字列に基づき作られた文慈列の書式</returns>
        protected static StringFormat CreateStringFormat(
            StringAlignment horzAlign = StringAlignment.Near,
            StringAlignment vertAlign = StringAlignment.Center,
            StringTrimming trimming = StringTrimming.None,
            StringFormatFlags flags = 0)
        {
            // The caller owns the returned StringFormat; CreateCharacterBitmap disposes its copy
            // after drawing, while the button format is kept for the control's lifetime.
            return new StringFormat
            {
                Alignment = horzAlign,
                LineAlignment = vertAlign,
                Trimming = trimming,
                FormatFlags = flags,
            };
        }


        /// <summary>
        /// 閉じるアイコンの画像を作成
        /// </summary>
        /// <returns>指定された規定値と文字コードに基づいて生成された画像</returns>
        protected static Image CreateCloseIconBitmap()
        {
            // The font is needed only while the glyph is rendered, so it is disposed once the
            // bitmap has been made.
            using (var font = new Font(Constants.IconFontName, Constants.IconFontSize,
                Constants.IconFontStyle, Constants.IconFontUnit))
            {
                return CreateCharacterBitmap(font,
                    Constants.IconCloseCharCode, Constants.IconForeColor);
            }
        }


        /// <summary>
        /// フォントの文字コードからイメージを作成する
        /// </summary>
        /// <remarks>中央揃えが限定的になる</remarks>
        /// <exception cref="ArgumentNullException">引数にnullが渡されました</exception>
        /// <param name="font">作成する際に使用するフォント</param>
        /// <param name="code">指定されたフォントの文字コード</param>
        /// <param name="color">使用する前景色</param>
        /// <returns>指定されたフォント、文字コード、色から生成された画像</returns>
        protected static Image CreateCharacterBitmap(Font font, char code, Color color)
        {
            if (font == null)
            {
                throw new ArgumentNullException(nameof(font), "Parameter cannot be null.");
            }

            // The canvas is a square twice the font height, leaving room around the glyph.
            // Example: a font height of 15 gives a 30x30 bitmap.
            var bitmapSize = font.GetHeight() * 2;  // スケーリングによる補間用の余裕を持たせる
            var bitmapIntSize = (int)Math.Ceiling(bitmapSize);
            var bitmap = new Bitmap(bitmapIntSize, bitmapIntSize);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                var codeString = code.ToString();

                // 描画品質を上げる
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // フォントの文字コードのサイズを測る
                var charSize = graphics.MeasureString(codeString, font);
                // The smaller of the measured width and height sets the side of the square that is
                // cut out, so the icon comes out square.
                var charSizeValue = Math.Min(charSize.Width, charSize.Height);

                // ビットマップを作成し、文字コードを描画する
                using (var format = CreateStringFormat(StringAlignment.Center, StringAlignment.Center,
                    StringTrimming.None))
                {
                    var rect = new Rectangle(Point.Empty, bitmap.Size);
                    graphics.DrawStringAntiAlias(codeString, font, brush, rect, format);
                }

                // 文字コードのサイズからビットマップ上の中央位置を割り出し、
                // その位置から画像の切り抜きと切り抜かれる領域を作り
                // ビットマップをクローンしていきます
                var offsetValue = (int)Math.Floor((bitmapSize - charSizeValue) / 2);
                // Continuing the example, a measured size of 20x17 gives a side of 17 and an
                // offset of floor((30 - 17) / 2) = 6, so the 17x17 square starting at (6, 6) is
                // cut from around the center of the 30x30 canvas, where the glyph was drawn
                // centered.
                var (point, size) = (new Point(offsetValue, offsetValue), (int)Math.Ceiling(charSizeValue));
                var cropRect = new Rectangle(point, new Size(size, size));
                // Clone copies the cropped region into a new bitmap with the same pixel format,
                // and that smaller bitmap is the one returned.
                bitmap = bitmap.Clone(cropRect, bitmap.PixelFormat);
            }
            return bitmap;
        }


        /// <summary>
        /// 選択エレメントの表示を更新する
        /// </summary>
        /// <param name="index">現在の選択エレメントのインデックス</param>
        /// <param name="select">現在の選択しているエレメントがセットされている場合のみTrue</param>
        private void SelectButton(int index, bool select = true)
        {
            // Checking one button lets radio-button auto-checking clear its siblings in the same
            // container; called with false it only unchecks this one. Callers pass only
            // non-negative indexes within listItems.
            listItems[index].Checked = select;
        }
    }
}
