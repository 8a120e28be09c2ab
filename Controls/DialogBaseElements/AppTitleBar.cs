/*
 * A title bar control that lays a dark caption panel with an image background across its top.
 * Mouse down and move events on that panel are sent to the base class handlers, so pressing and
 * dragging on the caption uses the same handling as the bar itself.
 */
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{
    public class AppTitleBar : TitleBarBase
    {
        private System.ComponentModel.IContainer components;
        private Panel panel_caption;

        public AppTitleBar()
        {
            InitializeComponent();
            TitleBarColorChanged += HandleTitleBarColorChangedEvent;
        }

        void HandleTitleBarColorChangedEvent(object sender, ColorChangedEventArgs e)
        {
        }

		protected void AppTitleBar_MouseDown(object sender, MouseEventArgs e)
		{
            // The caption panel is wired to these handlers in InitializeComponent, so they also
            // run for presses on the panel rather than only on the bar.
            HandleMouseDownEvent(e);
		}

		protected void AppTitleBar_MouseMove(object sender, MouseEventArgs e)
		{
            HandleMouseMoveEvent(e);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_caption = new Panel();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.panel_caption.BackColor = Color.FromArgb(51, 51, 51);
            this.panel_caption.BackgroundImage = Resources.TITLEBAR;
            this.panel_caption.BackgroundImageLayout = ImageLayout.None;
            this.panel_caption.Location = new Point(0, 1);
            this.panel_caption.Margin = new Padding(0);
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new Size(526, 55);
            this.panel_caption.TabIndex = 4;
            this.panel_caption.MouseDown += new MouseEventHandler(this.AppTitleBar_MouseDown);
            this.panel_caption.MouseMove += new MouseEventHandler(this.AppTitleBar_MouseMove);
            // 
            // AppTitleBar
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.panel_caption);
            this.Name = "AppTitleBar";
            this.Controls.SetChildIndex(this.panel_caption, 0);
            this.ResumeLayout(false);
        }
	}
}
