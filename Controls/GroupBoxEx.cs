/*
 * Group box that, over the standard group box drawing, paints a filled caption band across its
 * top, the caption text, a one-pixel border and an optional icon at the top right. IconType
 * selects the bitmap through Icon, and IconBounds derives the icon's rectangle from it. OnPaint
 * uses that rectangle to narrow the caption text, and OnMouseClick uses it to raise IconClicked.
 * Colors, padding and the default caption height are static fields shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls
{
	/// <inheritdoc />
	/// <summary>独自の修飾を持つグループ ボックスを表す。</summary>
	public class GroupBoxEx : GroupBox
	{
		#region Constructors

		/// <summary>GroupBoxEx の新しいインスタンスを初期化します。</summary>
		public GroupBoxEx()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Overrides

		/// <inheritdoc />
		protected override void OnPaint(PaintEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");
			}

			// The base group box is painted first, and the caption, border and icon are drawn over
			// it.
			base.OnPaint(e);

			var bounds = this.ClientRectangle;
			// The caption band spans the full client width and runs CaptionHeight pixels down from
			// the top.
			var captionBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, this.CaptionHeight);
			using (var back = new SolidBrush(GroupBoxEx.CaptionBackColor))
			{
				e.Graphics.FillRectangle(back, captionBounds);
			}

			using (var fore = new SolidBrush(GroupBoxEx.CaptionForeColor))
			{
				// Example: with a client width of 200, a 24-pixel icon and padding 10/0/4/0, the
				// text area starts at X 10 and is 200 - 24 - 14 = 162 wide; without an icon,
				// IconSize is 0x0 and the width is 186. The height shrinks by the vertical
				// padding, which is zero.
				var textBounds = captionBounds;
				textBounds.Width -= this.IconSize.Width;
				textBounds.X += GroupBoxEx.CaptionPadding.Left;
				textBounds.Y += GroupBoxEx.CaptionPadding.Top;
				textBounds.Width -= GroupBoxEx.CaptionPadding.Size.Width;
				textBounds.Height -= GroupBoxEx.CaptionPadding.Size.Height;
				using (var format = new StringFormat())
				{
					// Text is centered vertically in the band; its horizontal placement follows
					// CaptionAlignment.
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = GroupBoxEx.ToStringAlignment(this.CaptionAlignment);
					format.Trimming = StringTrimming.None;
					e.Graphics.DrawStringAntiAlias(this.Text, this.Font, fore, textBounds, format);
				}
			}

			// The border is drawn after the caption band, so it sits over the band's edges.
			ControlPaint.DrawBorder(e.Graphics, bounds, GroupBoxEx.BorderColor, ButtonBorderStyle.Solid);

			// The icon is drawn last, above the caption band.
			if (this.IconType != IconType.None)
			{
				e.Graphics.DrawImage(this.Icon, this.IconBounds);
			}
		}

		/// <inheritdoc />
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");
			}

			base.OnMouseClick(e);
			// Only left clicks inside IconBounds raise IconClicked; with no icon IconBounds is
			// empty and contains no point.
			if (e.Button == MouseButtons.Left && this.IconBounds.Contains(e.Location))
			{
				this.IconClicked?.Invoke(this, e);
			}
		}
		#endregion

		#region Properties

		/// <summary>キャプションの水平方向の配置位置を取得または設定する。</summary>
		[DefaultValue(HorizontalAlignment.Left)]
		public HorizontalAlignment CaptionAlignment { get; set; }

		/// <summary>キャプションの高さを取得または設定する。</summary>
		[DefaultValue(40)]
		public int CaptionHeight { get; set; } = GroupBoxEx.DefaultCaptionHeight;

		/// <summary>アイコンの種類を取得または設定する。</summary>
		[DefaultValue(IconType.None)]
		public IconType IconType { get; set; }

		/// <summary>使用するアイコンを説明するビットマップを取得する。</summary>
		/// <value>使用するアイコンを説明するビットマップ。</value>
		[Browsable(false)]
		public Bitmap Icon
		{
			get
			{
				// Only Info and Help map to a bitmap; None and any other value give null.
				switch (this.IconType)
				{
					case IconType.Info:
						return Resources.INFO;

					case IconType.Help:
						return Resources.HELP;

					default:
						return null;
				}
			}
		}

		/// <summary>アイコンのサイズを取得する。</summary>
		/// <value>アイコンのサイズ。</value>
		private Size IconSize => this.IconBounds.Size;

		/// <summary>アイコンの境界を取得する。</summary>
		/// <value>アイコンの境界。</value>
		private Rectangle IconBounds
		{
			get
			{
				// With no icon the result is Rectangle.Empty, which makes IconSize 0x0 so the
				// caption text keeps its full width.
				if (this.Icon == null)
				{
					return Rectangle.Empty;
				}

				var bounds = this.ClientRectangle;
				// The icon keeps its own size and sits flush with the top-right corner of the
				// client area.
				bounds.X = bounds.Right - this.Icon.Width;
				bounds.Size = this.Icon.Size;
				return bounds;
			}
		}

		#endregion

		#region Events

		/// <summary>アイコンがクリックされるときに発生する。</summary>
		public event EventHandler IconClicked;

		#endregion

		#region Others

		/// <summary>文字列の配置を変換する。</summary>
		/// <param name="alignment">文字列の配置。</param>
		/// <returns>文字列の配置位置。</returns>
		private static StringAlignment ToStringAlignment(HorizontalAlignment alignment)
		{
			// Left and any value not listed here fall through to Near.
			switch (alignment)
			{
				case HorizontalAlignment.Left:
					break;

				case HorizontalAlignment.Right:
					return StringAlignment.Far;

				case HorizontalAlignment.Center:
					return StringAlignment.Center;
			}

			return StringAlignment.Near;
		}

		/// <inheritdoc />
		/// <summary>使用されているリソースをすべてクリーンアップします。</summary>
		///
		/// <param name="disposing">マネージ リソースを破棄する場合は true。<br/>
		/// アンマネージ リソースだけを破棄する場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when managed resources are being released and the
			// container exists.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>デザイナー サポートに必要なメソッドです。<br/>
		/// このメソッドの内容を、変更しないでください。</summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.BackColor = Color.Transparent;
			this.ResumeLayout(false);
		}
		

		#endregion

		#region Fields

		/// <summary>境界色を表す。</summary>
		private static Color BorderColor = ThemeColor.Gray2;

		/// <summary>キャプションの背景色を表す。</summary>
		private static Color CaptionBackColor = ThemeColor.Gray2;

		/// <summary>キャプションの前景色を表す。</summary>
		private static Color CaptionForeColor = ThemeColor.White1;

		/// <summary>キャプションのパディングを表す。</summary>
		private static Padding CaptionPadding = new Padding(10, 0, 4, 0);

		/// <summary>既定のキャプションの高さを表す。</summary>
		private static int DefaultCaptionHeight = 40;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;

		#endregion
	}
}
