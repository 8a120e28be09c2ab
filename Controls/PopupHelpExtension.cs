/*
 * Shows a help picture for a PopupHelp value in a popup at the mouse cursor. ResourceTable maps
 * each value to an image resource name and marks whether that image differs by length unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

// ReSharper disable once CheckNamespace
namespace Max.LetatwinPro.Controls
{
	/// <summary>PopupHelp 向けの拡張メソッドを提供する。</summary>
	public static class PopupHelpExtension
	{
		/// <summary>リソースのテーブル。</summary>
		private static readonly (PopupHelp id, string name, bool isUnitDependency)[] ResourceTable =
		{
			(PopupHelp.CutPos, "PARAM_CUTPOS", true),
			(PopupHelp.HeadPos, "PARAM_HEADPOS", true),
			(PopupHelp.HeadPosDot, "PARAM_HEADPOS_Dot", false),
			(PopupHelp.FeedPos, "PARAM_FEEDPOS", true),
			(PopupHelp.CopyMargin, "PARAM_COPYMARGIN", true),
			(PopupHelp.PrintSpeed, "PARAM_SPEED", false),
			(PopupHelp.EndFeed, "PARAM_ENDFEED", false),
			(PopupHelp.TopFeed, "PARAM_TOPFEED", false),
			(PopupHelp.PrintDensity8, "PARAM_DENSITY8", false),
			(PopupHelp.PrintDensity9, "PARAM_DENSITY9", false),
		};

		/// <summary>ポップアップ ヘルプを表示する。</summary>
		/// <param name="popup">Popup ヘルプ ID</param>
		public static void Show(this PopupHelp popup)
		{
			// Array.Find returns the first table entry whose id matches.
			var item = Array.Find(PopupHelpExtension.ResourceTable, x => x.id == popup);
			var resourceName = item.name;
			// Unit-dependent entries get an "_Inch" suffix in inch mode: CutPos becomes
			// "PARAM_CUTPOS_Inch", while HeadPosDot stays "PARAM_HEADPOS_Dot".
			if (AppModel.IsLengthUnitInch && item.isUnitDependency)
			{
				resourceName += "_Inch";
			}
			
			var image = (Image) Resources.ResourceManager.GetObject(resourceName);
			// AutoSize makes the picture box take on the image's size.
			var view = new PictureBox()
			{
				Image = image,
				SizeMode = PictureBoxSizeMode.AutoSize,
			};
			
			// A ToolStripDropDown holds only ToolStripItems, so the picture box is wrapped in a
			// ToolStripControlHost; the dropdown then opens at the cursor's screen position.
			var frame = new ToolStripDropDown();
			var host = new ToolStripControlHost(view);
			frame.Items.Add(host);
			frame.Show(Cursor.Position);
		}
	}
}
