/*
 * A scrollable control that draws a WordList through SimplePreviewRenderer. Drawing goes into an
 * off-screen BufferedGraphics that is then rendered to the screen. SetContent stores the content,
 * sizes AutoScrollMinSize from the measured content and invalidates the control. OnPaint clears
 * the buffer and redraws the whole preview each time, and OnResize reallocates the buffer. When no
 * real horizontal scroll bar is shown, a disabled track is painted along the bottom and the
 * drawing height shrinks to leave room for it.
 */
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// シンプルなプレビュー表示のユーザーコントロールです。
    /// </summary>
    public class SimplePreviewControl : ScrollableControl
    {
        /// <summary>
        /// 常に水平スクロールバーを表示するかを取得、設定します。
        /// </summary>
        protected bool AlwaysShowHorizontalScrollBar
        {
            // Read-only and initialised to true, so the painted track appears whenever the real
            // horizontal scroll bar is absent.
            get;
        } = true;

        /// <summary>
        /// Left margin in pixels between the control edge and the content.
        /// </summary>
        private const int DrawOffsetX = 3;
        /// <summary>
        /// context is BufferedGraphicsManager.Current, which is shared. buffer belongs to this
        /// control and is disposed and reallocated by RecreateBuffer.
        /// </summary>
        private BufferedGraphicsContext context;
        private BufferedGraphics buffer;
        private WordList wordList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        public SimplePreviewControl()
        {
            this.InitializeComponent();

            this.AutoScroll = true;

            context = BufferedGraphicsManager.Current;
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        /// <param name="container">このコンポーネントを格納するContainer</param>
        /// <remarks>
        /// required for Windows.Forms Class Composition Designer support
        /// </remarks>
        public SimplePreviewControl(System.ComponentModel.IContainer container)
            : this()
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container), "Parameter cannot be null.");
            }
            container.Add(this);
        }

        /// <summary>
        /// The old buffer is disposed before a new one is allocated, using a temporary Graphics for
        /// this control.
        /// </summary>
        private void RecreateBuffer(Rectangle bounds)
        {
            if (buffer != null)
            {
                buffer.Dispose();
                buffer = null;
            }
            using (Graphics g = this.CreateGraphics())
            {
                buffer = context.Allocate(g, bounds);
            }
        }

        /// <summary>
        /// OnPaintイベントで描画処理を行います。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException(nameof(e), "Parameter cannot be null.");
            }

            base.OnPaint(e);

            Size clientSize = this.ClientSize;
            Rectangle clientBounds = new Rectangle(0, 0, clientSize.Width, clientSize.Height);

            Point scrollPos = this.AutoScrollPosition;
            Rectangle clipRect = e.ClipRectangle;

            e.Graphics.TranslateTransform(scrollPos.X, scrollPos.Y);

            // The buffer is rebuilt when it is missing or when its visible clip bounds differ from
            // the client rectangle.
            if (buffer == null || buffer.Graphics.VisibleClipBounds != clientBounds)
            {
                this.RecreateBuffer(clientBounds);
            }

            buffer.Graphics.Clear(this.BackColor);
            // Clear runs before SetClip, so the whole buffer is wiped, while drawing is limited to
            // the invalidated area.
            buffer.Graphics.SetClip(clipRect);

            int displayHeight = clientBounds.Height;
            // For example, with a 200 by 100 client area and a 17-pixel bar height, the track
            // occupies y 83 to 100 and the content gets 83 pixels.
            if (this.HScroll == false && this.AlwaysShowHorizontalScrollBar)
            {
                int scrollHeight = SystemInformation.HorizontalScrollBarHeight;
                int scrollWidth = this.ClientSize.Width;
                int scrollX = 0;
                int scrollY = this.ClientSize.Height - scrollHeight;
                Rectangle scrollBounds = new Rectangle(scrollX, scrollY, scrollWidth, scrollHeight);
                ScrollBarRenderer.DrawRightHorizontalTrack(buffer.Graphics, scrollBounds, System.Windows.Forms.VisualStyles.ScrollBarState.Disabled);

                displayHeight -= scrollHeight;
            }

            Size contentSize = SimplePreviewRenderer.CalcContentSize(buffer.Graphics, this.wordList, this.Font);
            // The rectangle starts at the scroll position, which is zero or negative, and is
            // shifted 3 pixels right. Its height is displayHeight minus Top, so the bottom stays
            // fixed; for example, Y -20 with displayHeight 83 gives height 103 and a bottom edge
            // at 83.
            Rectangle contentBounds = new Rectangle(scrollPos, contentSize);
            contentBounds.Offset(DrawOffsetX, 0);
            contentBounds.Height = displayHeight - contentBounds.Top;

            SimplePreviewRenderer.DrawCotnent(buffer.Graphics, contentBounds, this.wordList, this.Font);

            buffer.Render(e.Graphics);
        }

        /// <summary>
        /// OnResizeイベントで描画処理を行います。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Every resize reallocates the buffer at the new client size.
            this.RecreateBuffer(new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height));
        }

        /// <summary>
        /// 表示するコンテンツを設定します。
        /// </summary>
        /// <param name="words">表示する文字単語群</param>
        public void SetContent(WordList words)
        {
            // A null argument leaves wordList null, which empties the preview and turns off
            // scrolling.
            this.wordList = words?.Clone();

            this.AdjustScrollAndSize();

            this.Invalidate();
        }

        /// <summary>
        /// 表示するコンテンツを設定します。
        /// </summary>
        /// <param name="text">表示する文字列定義群</param>
        public void SetContent(string text)
        {
            // The string is handed to the WordList constructor to build the displayed words.
            this.wordList = new WordList(text);

            this.AdjustScrollAndSize();

            this.Invalidate();
        }

        private void AdjustScrollAndSize()
        {
            Size size = Size.Empty;
            // A null or empty list yields Size.Empty, so no scroll range is set.
            if (this.wordList != null && this.wordList.Count > 0)
            {
                using (var g = this.CreateGraphics())
                {
                    size = SimplePreviewRenderer.CalcContentSize(g, this.wordList, this.Font);
                }
            }

            // Setting this drives the scroll bars; the content size is measured with the control's
            // current Font.
            this.AutoScrollMinSize = size;
        }

        /// <summary>
        /// このインスタンスによって使用されているリソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は<see langword="true"/>、マネージ リソースを破棄しない場合は<see langword="false"/>。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
