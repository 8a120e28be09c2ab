/*
 * Holds one set of print settings, fills it with defaults from a config table, and copies it to
 * and from the per-model user settings. Create and each Clear overload lead into the four-argument
 * Clear, which asks the config table for the sub-items matching layout mode, duplex mode and
 * media, then takes each range's Default. Save and Load pick the settings object for SDP or 5XX
 * models from the current printer model. OffsetY serves SDP models and OffsetY5XX serves 5XX
 * models.
 */
using System;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
	public class PrintOption
	{
		/// <summary>
		/// 印刷オプション名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// カット位置[mm](未使用)
		/// </summary>
		public decimal CutPosition { get; set; }

		/// <summary>
		/// 上下オフセット[mm](スピーディータイプ用)
		/// </summary>
		public decimal OffsetY { get; set; }

		/// <summary>
		/// 上下オフセット[mm](5XXタイプ/3Xタイプ用)
		/// </summary>
		public int OffsetY5XX { get; set; }

		/// <summary>
		/// 左右オフセット[mm](スピーディータイプ用)
		/// </summary>
		public decimal OffsetX { get; set; }

		/// <summary>
		/// 印刷濃度
		/// </summary>
		public uint Density { get; set; }

		/// <summary>
		/// 印刷速度(MediaStandardを除く)
		/// </summary>
		public PrintSpeed PrintSpeed { get; set; }

		/// <summary>
		/// 印刷に合わせて手動でカット(上蓋カットの有無)
		/// </summary>
		public PrintTearOff PrintTearOff { get; set; }

		/// <summary>
		/// 印刷開始前の送り
		/// </summary>
		public PrintFirstFeed PrintFirstFeed { get; set; }

		/// <summary>
		/// 印刷部数と余白
		/// </summary>
		public PrintCopiesMargin PrintCopiesMargin { get; set; }

		public PrintOption()
		{
		}

		/// <summary>
		/// With a null configTable no Clear runs, so every property keeps its type default and Name
		/// stays null rather than empty.
		/// </summary>
		public static PrintOption Create(IConfigTable configTable, PrintFormat format, MediaOption media)
		{
			var option = new PrintOption();
			if (configTable != null)
			{
				option.Clear(configTable, format, media);
			}

			return option;
		}

		public PrintOption Clone()
		{
			// MemberwiseClone copies property values one level deep, so any reference-typed value
			// is shared with the original.
			return (PrintOption)MemberwiseClone();
		}

		/// <summary>
		/// 複数部数オプション使用レイアウトモード
		/// </summary>
		public void Clear(LayoutMode layoutMode = LayoutMode.Normal)
		{
			// Does nothing when AppModel has no current config table; otherwise duplex printing is
			// forced off and media is null.
			var currentConfigTable = AppModel.CurrentConfigTable;
			if (currentConfigTable != null)
			{
				Clear(currentConfigTable, layoutMode, DuplexPrinting.Off);
			}
		}

		public virtual void Clear(IConfigTable configTable, PrintFormat format, MediaOption media)
		{
			// A null format falls back to the zero values of LayoutMode and DuplexPrinting.
			Clear(configTable, format?.LayoutMode ?? default(LayoutMode), format?.DuplexPrinting ?? default(DuplexPrinting), media);
		}

		/// <summary>
		/// 指定したレイアウトモードに従って印刷オプションの設定値をクリアします。
		/// </summary>
		/// <param name="layoutMode">レイアウトモード</param>
		/// <param name="duplexPrinting">両面印刷の有無</param>
		public virtual void Clear(IConfigTable configTable, LayoutMode layoutMode = LayoutMode.Normal, DuplexPrinting duplexPrinting = DuplexPrinting.Off, MediaOption media = null)
		{
			if (configTable == null)
			{
				throw new ArgumentNullException("configTable", "Parameter cannot be null.");
			}

			IConfigSubItems configSubItems = configTable.GetSubItems(layoutMode, duplexPrinting, media);

			Name = string.Empty;
			// Each ?. chain tolerates a null sub-item set or a missing range, and the field then
			// gets 0 or its type's default. Every field is therefore overwritten on every call,
			// and Name is always reset to empty.
			CutPosition = configSubItems?.CutPositionRange?.Default ?? 0;
			OffsetY = configSubItems?.OffsetYRangeSDP?.Default ?? 0;
			OffsetY5XX = configSubItems?.OffsetYRange5XX?.Default ?? 0;
			OffsetX = configSubItems?.OffsetXRange?.Default ?? 0;
			Density = configSubItems?.DensityRange?.Default ?? 0;
			PrintSpeed = configSubItems?.PrintSpeedItems?.Default ?? default(PrintSpeed);
			PrintTearOff = configSubItems?.PrintTearOffItems?.Default ?? default(PrintTearOff);
			PrintFirstFeed = configSubItems?.PrintFirstFeedItems?.Default ?? default(PrintFirstFeed);
			PrintCopiesMargin = configSubItems?.PrintCopiesMarginItems?.Default ?? default(PrintCopiesMargin);
		}

		public void Save()
		{
			PrinterModel currentModel = AppModel.CurrentPrinterModel;
			// Models that are neither SDP nor 5XX save nothing. The 5XX branch stores OffsetY5XX
			// as lmf.OffsetY and does not store OffsetX, PrintTearOff or PrintCopiesMargin.
			if (currentModel.IsSDP())
			{
				// スピーディータイプのみ
				LmpPrintOption lmp = AppModel.UserSettings.LmpOption;
				lmp.CutPosition = CutPosition;
				lmp.OffsetY = OffsetY;
				lmp.OffsetX = OffsetX;
				lmp.Density = Density;
				lmp.PrintSpeed = PrintSpeed;
				lmp.PrintTearOff = PrintTearOff;
				lmp.PrintFirstFeed = PrintFirstFeed;
				lmp.PrintCopiesMargin = PrintCopiesMargin;
			}
			else if (currentModel.Is5XX())
			{
				// 5XXタイプのみ
				LmfPrintOption lmf = AppModel.UserSettings.LmfOption;
				lmf.CutPosition = CutPosition;
				lmf.OffsetY = OffsetY5XX;
				lmf.Density = Density;
				lmf.PrintSpeed = PrintSpeed;
				lmf.PrintFirstFeed = PrintFirstFeed;
			}
		}

		public void Load()
		{
			PrinterModel currentModel = AppModel.CurrentPrinterModel;
			// Mirrors Save. Fields that the chosen settings object lacks keep their current
			// values, and other models leave every property unchanged.
			if (currentModel.IsSDP())
			{
				// スピーディータイプのみ
				LmpPrintOption lmp = AppModel.UserSettings.LmpOption;
				CutPosition = lmp.CutPosition;
				OffsetY = lmp.OffsetY;
				OffsetX = lmp.OffsetX;
				Density = lmp.Density;
				PrintSpeed = lmp.PrintSpeed;
				PrintTearOff = lmp.PrintTearOff;
				PrintFirstFeed = lmp.PrintFirstFeed;
				PrintCopiesMargin = lmp.PrintCopiesMargin;
			}
			else if (currentModel.Is5XX())
			{
				// 5XXタイプのみ
				LmfPrintOption lmf = AppModel.UserSettings.LmfOption;
				CutPosition = lmf.CutPosition;
				OffsetY5XX = lmf.OffsetY;
				Density = lmf.Density;
				PrintSpeed = lmf.PrintSpeed;
				PrintFirstFeed = lmf.PrintFirstFeed;
			}
		}

		/// <summary>
		/// ダンプデバッグ
		/// </summary>
		/// <param name="depth">インデント深さ</param>
		public virtual void Dump(int depth = 0)
		{
			// The indent is depth spaces, so depth 2 prefixes each logged line with two spaces.
			string indent = new string(' ', depth);
			Logger.Instance.Debug(indent + "Name: " + Name);
			Logger.Instance.Debug(indent + $"CutPosition: {CutPosition}");
			Logger.Instance.Debug(indent + $"OffsetY(SDP): {OffsetY}");
			Logger.Instance.Debug(indent + $"OffsetY(5XX): {OffsetY5XX}");
			Logger.Instance.Debug(indent + $"OffsetX: {OffsetX}");
			Logger.Instance.Debug(indent + $"Density: {Density}");
			Logger.Instance.Debug(indent + $"PrintSpeed: {PrintSpeed}");
			Logger.Instance.Debug(indent + $"PrintTearOff: {PrintTearOff}");
			Logger.Instance.Debug(indent + $"PrintFirstFeed: {PrintFirstFeed}");
			Logger.Instance.Debug(indent + $"PrintCopiesMargin: {PrintCopiesMargin}");
		}

	}
}
