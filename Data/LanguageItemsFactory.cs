/*
 * Supplies the selectable languages for a printer region. The eight lists are built once as static
 * fields, and GetLanguageItems hands back the same instance on every call for a region, so all
 * callers share it. Single-language lists use the one-argument ParamItems constructor.
 * Multi-language lists also pass English as a second argument.
 */
using System;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
	public static class LanguageItemsFactory
	{
		#region このクラスから参照されているクラス

		/// <summary>
		/// Each one-entry list here names a single language and passes no second argument.
		/// </summary>
		private static readonly ParamItems<Language> Languages_JP = new ParamItems<Language>(new Language[] { Language.Japanese });
		private static readonly ParamItems<Language> Languages_KR = new ParamItems<Language>(new Language[] { Language.Korean });
		private static readonly ParamItems<Language> Languages_EU = new ParamItems<Language>
		(
			new Language[]
			{
				Language.English,
				Language.German,
				Language.French,
				Language.Spanish,
				Language.Italian,
				Language.Russian,
				Language.Turkish,
				Language.Polish,
			},
			Language.English
		);
		private static readonly ParamItems<Language> Languages_US = new ParamItems<Language>
		(
			new Language[]
			{
				Language.English,
				Language.French,
				Language.Spanish,
			},
			Language.English
		);
		private static readonly ParamItems<Language> Languages_CN = new ParamItems<Language>(new Language[] { Language.ChineseSimplified });
		private static readonly ParamItems<Language> Languages_TW = new ParamItems<Language>(new Language[] { Language.ChineseTraditional });
		/// <summary>
		/// TH offers English alone, in the one-argument form, with no Thai entry.
		/// </summary>
		private static readonly ParamItems<Language> Languages_TH = new ParamItems<Language>(new Language[] { Language.English });
		private static readonly ParamItems<Language> Languages_ML = new ParamItems<Language>
		(
			new Language[]
			{
				Language.English,
				Language.Vietnamese
			},
			Language.English
		);
		#endregion

		#region このクラスから参照されているメソッド

		/// <summary>
		/// Regionに従って、使用する言語の選択リストアイテムの情報を取得する。
		/// </summary>
		/// <param name="region">リージョン</param>
		/// <returns>リージョンに従ったリストアイテムの情報。</returns>
		/// <exception cref="NotImplementedException" />
		public static ParamItems<Language> GetLanguageItems(PrinterRegion region)
		{
			// The test-mode check runs before the region switch, so in test mode even an unknown
			// region returns a fresh ParamItems built from null rather than throwing.
			if (AppModel.IsTestMode)
				return new ParamItems<Language>(null);

			switch (region)
			{
				case PrinterRegion.JP:
					return Languages_JP;
				case PrinterRegion.KR:
					return Languages_KR;
				case PrinterRegion.EU:
					return Languages_EU;
				case PrinterRegion.US:
					return Languages_US;
				case PrinterRegion.CN:
					return Languages_CN;
				case PrinterRegion.TW:
					return Languages_TW;
				case PrinterRegion.TH:
					return Languages_TH;
				case PrinterRegion.ML:
					return Languages_ML;
				// A region without a case throws NotImplementedException naming the region instead
				// of falling back to a default list.
				default:
					throw new NotImplementedException("Region=" + region.ToString());
			}
		}

		#endregion
	}
}
