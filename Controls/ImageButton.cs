/*
 * Flat button that shows one of two images from its own ImageList and switches between them as
 * Enabled changes. SetImages builds the list and then calls UpdateProperties, which picks the
 * index; OnEnabledChanged calls UpdateProperties again on every change.
 */
using System;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
	/// <summary>画像付きのボタンを表す。</summary>
	public class ImageButton : Button
	{
		#region Constructors

		/// <summary>ImageButton の新しいインスタンスを初期化します。</summary>
		public ImageButton()
		{
			this.InitializeComponent();
		}
		#endregion

		#region Overrides

		/// <summary>
		/// <see cref="EnabledChanged"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			this.UpdateProperties();
		}

		#endregion

		#region Operations

		/// <summary>イメージを設定する。</summary>
		/// <param name="images">無効のイメージと有効のイメージ。</param>
		public void SetImages(params System.Drawing.Image[] images)
		{
			// Anything other than exactly two images is ignored, and the current list stays in
			// place.
			if ((images == null) || (images.Length != 2))
			{
				return;
			}
			
			// Both images are stored at the first image's size with 32-bit color depth.
			var list = new ImageList()
			{
				ImageSize = images[0].Size,
				ColorDepth = ColorDepth.Depth32Bit,
			};
			list.Images.Clear();
			list.Images.AddRange(images);
			base.ImageList = list;
			this.UpdateProperties();
		}

		/// <summary>各プロパティを更新する。</summary>
		protected void UpdateProperties()
		{
			if (base.ImageList != null)
			{
				// Convert.ToInt32 maps false to 0 and true to 1, so index 0 is the disabled image
				// and index 1 the enabled one, matching the order SetImages expects.
				base.ImageIndex = Convert.ToInt32(base.Enabled);
			}
		}

		#endregion

		#region Others

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容を、コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.FlatStyle = FlatStyle.Flat;
			this.ResumeLayout(false);
		}
		#endregion

		#region Fields

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
