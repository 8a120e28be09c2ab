/*
 * Models the supply items a printer can use, stores the list as checksummed XML, builds it from
 * CSV, and answers lookups over it. Each SupplyItem derives a text ID from size, standard and
 * color. Its Equals overloads compare either by that ID, tolerating a missing color part, or field
 * by field, with Undef as a wildcard. SupplyTable wraps a sequence of items: its Extract and
 * Exclude methods return new tables over the same item objects, and its Find methods return the
 * first match or null. Both XML directions serialize through WriteXml, so the checksum computed on
 * save can be recomputed on load.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
	[Serializable]
	public class SupplyItem : ISupplyItem
	{
		/// <summary>
		/// A '.' precedes the color and a '_' precedes the standard. Equals(string) splits only at
		/// the last '.', so the standard stays inside the base part.
		/// </summary>
		private const char SupplyIdMediaColorSeparator = '.';
		private const char SupplyIdMediaStandardSeparator = '_';

		/// <summary>
		/// Built on first read and cached in localSupplyId, so later changes to MediaSize,
		/// MediaColor or MediaStandard do not alter an ID already read. Being get-only, it is not
		/// written by XmlSerializer, so a loaded item rebuilds its ID from the deserialized fields.
		/// </summary>
		public string SupplyId
		{
			get
			{
				if (string.IsNullOrEmpty(localSupplyId))
				{
					localSupplyId = CreateSupplyId(MediaSize, MediaColor, MediaStandard);
				}

				return localSupplyId;
			}
		}

		protected string localSupplyId = string.Empty;
		public MediaType MediaType { get; set; }
		public string ProductName { get; set; } = string.Empty;
		public MediaSize MediaSize { get; set; }
		public string ListImageKey { get; set; } = string.Empty;
		public string BackImageKey { get; set; } = string.Empty;
		public MediaStandard MediaStandard { get; set; }
		public MediaColor MediaColor { get; set; }
		public bool IsSupported { get; set; } = false;

		/// <summary>
		/// Xmlシリアライズ用
		/// </summary>
		public SupplyItem()
		{
		}

		/// <summary>
		/// 供給品アイテム作成（全項目）
		/// </summary>
		/// <param name="mediaType">メディアタイプ(外枠サイズを考慮しないサイズ区分)</param>
		/// <param name="mediaSize">メディアサイズ</param>
		/// <param name="mediaColor">色</param>
		/// <param name="mediaStandard">規格</param>
		/// <param name="productName">製品名を表すプロダクト名</param>
		/// <param name="listImageKey">リスト画像のリソースキー</param>
		/// <param name="backImageKey">背景画像のリソースキー</param>
		/// <param name="isSupported">対応有無</param>
		public SupplyItem(MediaType mediaType, MediaSize mediaSize, MediaColor mediaColor, MediaStandard mediaStandard, string productName, string listImageKey, string backImageKey, bool isSupported)
			: this()
		{
			MediaType = mediaType;
			MediaSize = mediaSize;
			MediaColor = mediaColor;
			MediaStandard = mediaStandard;
			ProductName = productName;
			ListImageKey = listImageKey;
			BackImageKey = backImageKey;
			IsSupported = isSupported;
		}

		/// <summary>
		/// メディアタイプの表示名を取得
		/// </summary>
		/// <returns>メディアタイプの表示名</returns>
		public string GetDisplayName() => MediaType.GetDisplayName();

		/// <summary>
		/// 供給品アイテム自信とインスタンスを比較
		/// </summary>
		/// <param name="supplyItem">比較対象とする供給品アイテムのインスタンス</param>
		/// <returns>true: 同等, false: 同等でない</returns>
		public bool Equals(ISupplyItem supplyItem)
		{
			// A null item gives false; otherwise the comparison uses the other item's SupplyId.
			return (supplyItem != null) ? Equals(supplyItem.SupplyId) : false;
		}

		/// <summary>
		/// 供給品アイテム自信とIDを比較
		/// </summary>
		/// <param name="supplyId">供給品ID</param>
		/// <returns>true: 同等, false: 同等でない</returns>
		public bool Equals(string supplyId)
		{
			// Exact match first; otherwise both IDs are split at their last '.'. For an item with
			// ID "S_T.C", "S_T" matches because one side lacks a color and the bases agree.
			// "S_T.D" fails because both have colors and they differ, and "S.C" fails because the
			// bases "S_T" and "S" differ. A null argument reaches LastIndexOf and throws
			// NullReferenceException.
			if (SupplyId == supplyId)
			{
				return true;
			}

			// supplyIdを、media色無しとする。
			(string baseSupplyId, string mediaColorText) = SplitSupplyId(SupplyId, SupplyIdMediaColorSeparator);
			(string baseId, string mediaColorText2) = SplitSupplyId(supplyId, SupplyIdMediaColorSeparator);
			if (!string.IsNullOrEmpty(mediaColorText) && !string.IsNullOrEmpty(mediaColorText2) && mediaColorText != mediaColorText2)
			{
				// Media色IDともにあるのに、色が違う場合はfalse
				return false;
			}

			// それ以外は、SupplyId(baseSupplyId)とbaseIdで一致するか比較
			return baseSupplyId == baseId;
		}

		/// <summary>
		/// 供給品アイテム自信と引数で指定したプロッパティを比較
		/// </summary>
		/// <param name="type">MediaType</param>
		/// <param name="size">MediaSize</param>
		/// <param name="color">MediaColor（Undefは、指定無しとして比較）</param>
		/// <param name="standard">MediaStandard（Undefは、指定無しとして比較）</param>
		/// <returns>true: 同等, false: 同等でない</returns>
		public bool Equals(MediaType type, MediaSize size, MediaColor color = MediaColor.Undef, MediaStandard standard = MediaStandard.Undef)
		{
			// Type and size must always match. Color and standard are checked only when the caller
			// passes a value other than Undef, so an Undef argument accepts any value on the item.
			// A non-Undef argument rejects an item whose own field is Undef.
			if (MediaType != type || MediaSize != size)
			{
				return false;
			}

			if (standard != MediaStandard.Undef)
			{
				if (MediaStandard != standard)
				{
					return false;
				}
			}

			if (color != MediaColor.Undef)
			{
				if (MediaColor != color)
				{
					return false;
				}
			}

			return true;
		}

		public static string CreateSupplyId(MediaSize mediaSize, MediaColor mediaColor = MediaColor.Undef, MediaStandard mediaStandard = MediaStandard.Undef)
		{
			// Appends the standard and then the color, each only when not Undef. Size S alone
			// gives "S", size S with color C gives "S.C", and standard T with color C gives
			// "S_T.C".
			string supplyId = mediaSize.ToString();
			if (mediaStandard != MediaStandard.Undef)
			{
				supplyId = supplyId + SupplyItem.SupplyIdMediaStandardSeparator + mediaStandard.ToString();
			}

			if (mediaColor != MediaColor.Undef)
			{
				supplyId = supplyId + SupplyItem.SupplyIdMediaColorSeparator + mediaColor.ToString();
			}

			return supplyId;
		}

		public static string CreateSupplyId(MediaOption mediaOption)
		{
			if (mediaOption == null)
			{
				throw new ArgumentNullException("mediaOption", "Parameter cannot be null.");
			}

			return CreateSupplyId(mediaOption.MediaSize, mediaOption.MediaColor, mediaOption.MediaStandard);
		}

		/// <summary>
		/// SupplyIdを、区切り文字で分割
		/// </summary>
		/// <param name="baseText">SupplyId</param>
		/// <param name="separetor">区切り文字</param>
		/// <returns>(left, right) = (区切り文字の左側, 区切り文字の右側) どちらかが、Empty文字列の可能性あり。</returns>
		internal static (string, string) SplitSupplyId(string baseText, char separetor)
		{
			// Splits at the last separator, so "S_T.C" gives ("S_T", "C"). Text without the
			// separator gives (whole text, ""), and a trailing separator gives an empty right
			// part.
			int separatorIndex = baseText.LastIndexOf(separetor);
			if (0 <= separatorIndex)
			{
				return (baseText.Substring(0, separatorIndex), baseText.Substring(separatorIndex + 1));
			}
			else
			{
				return (baseText, string.Empty);
			}
		}
	}

	/// <summary>
	/// 供給品リスト(xml保存用)
	/// </summary>
	[Serializable]
	public class SupplyList
	{
		/// <summary>
		/// 供給品
		/// </summary>
		public List<SupplyItem> Items { get; set; }

		/// <summary>
		/// Xmlシリアライズ用
		/// </summary>
		public SupplyList()
		{
			// XmlSerializer uses this constructor and then fills the empty list from the Items
			// element.
			Items = new List<SupplyItem>();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="items">供給品アイテム</param>
		public SupplyList(List<SupplyItem> items)
		{
			Items = items;
		}

		/// <summary>
		/// データ整合性チェックのためのチェックサム値(シリアライズ対象)
		/// </summary>
		[XmlAttribute("Value")]
		public int Checksum { get; set; }
	}

	public class SupplyTable
	{
		/// <summary>
		/// Values double as zero-based column indexes, so member order must match the CSV columns:
		/// MediaType is column 0 and Supported is column 7.
		/// </summary>
		private enum CsvColumn
		{
			MediaType,
			Product,
			MediaSize,
			Standards,
			ListImage,
			BackImage,
			MediaColor,
			Supported,
		}
		private const char CsvDelimiterCode = ',';
		private const string CsvSupportMark = "Enable";

		protected IEnumerable<SupplyItem> LocalItems;
		/// <summary>
		/// A null LocalItems counts as empty. Count() enumerates the whole sequence on every call.
		/// </summary>
		protected bool HasAnyItems => Items?.Count() > 0;

		public IEnumerable<ISupplyItem> Items
		{
			get { return LocalItems; }
		}

		/// <summary>
		/// 供給品が登録されていない状態なら true
		/// </summary>
		public bool IsEmpty => !HasAnyItems;

		/// <summary>
		/// 初期化処理状態にする
		/// </summary>
		public SupplyTable()
		{
			LocalItems = new SupplyItem[] { };
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="items">供給品アイテム列挙</param>
		public SupplyTable(IEnumerable<SupplyItem> items)
		{
			LocalItems = items;
		}

		/// <summary>
		/// 供給品アイテムの中にあるメディアタイプを列挙
		/// </summary>
		/// <returns>メディアタイプ</returns>
		public List<MediaType> GetCategories()
		{
			// Undef is seeded into the set, so the result always contains it, even for an empty
			// table, and duplicate types collapse to one entry.
			HashSet<MediaType> collection = new HashSet<MediaType>() { MediaType.Undef };
			if (HasAnyItems)
			{
				foreach (var item in Items)
				{
					collection.Add(item.MediaType);
				}
			}

			return collection.ToList();
		}

		/// <summary>
		/// 供給品アイテムの中にある規格を列挙
		/// </summary>
		/// <returns>規格</returns>
		public List<MediaStandard> GetStandards()
		{
			// As with categories, Undef is always present and duplicates collapse.
			HashSet<MediaStandard> collection = new HashSet<MediaStandard> { MediaStandard.Undef };
			if (HasAnyItems)
			{
				foreach (var item in Items)
				{
					collection.Add(item.MediaStandard);
				}
			}

			return collection.ToList();
		}

		/// <summary>
		/// 供給品アイテムの抽出
		/// </summary>
		/// <param name="filterMethod">抽出方法</param>
		protected SupplyTable ExtractItems(Func<SupplyItem, bool> filterMethod)
		{
			if (filterMethod == null)
			{
				throw new ArgumentNullException("filterMethod", "Parameter cannot be null.");
			}

			// The new table holds references to the same SupplyItem objects that pass the filter.
			// An empty source gives an empty table, never null.
			var collection = new List<SupplyItem>();
			if (HasAnyItems)
			{
				foreach (SupplyItem item in LocalItems)
				{
					if (filterMethod(item))
					{
						collection.Add(item);
					}
				}
			}

			return new SupplyTable(collection);
		}

		/// <summary>
		/// お気に入り製品アイテムの抽出
		/// </summary>
		/// <param name="favoriteDict">各製品のお気に入り有無</param>
		public SupplyTable ExtractFavorites(Dictionary<string, bool> favoriteDict)
		{
			// Items are looked up by SupplyId, so keys must be in CreateSupplyId form; an ID
			// missing from the dictionary counts as not favorite.
			return ExtractItems(item => { return favoriteDict.TryGetValue(item.SupplyId, out var value) ? value : false; });
		}

		/// <summary>
		/// メディアタイプで供給品アイテムを抽出
		/// </summary>
		/// <param name="mediaType">メディアタイプ</param>
		public SupplyTable ExtractItems(MediaType mediaType)
		{
			return ExtractItems(item => { return item.MediaType == mediaType; });
		}

		public SupplyTable ExtractItems(MediaStandard standard)
		{
			return ExtractItems(item => { return item.MediaStandard == standard; });
		}

		public SupplyTable ExcludeItems(MediaType mediaType)
		{
			return ExtractItems(item => { return item.MediaType != mediaType; });
		}

		/// <summary>
		/// 検索条件に完全合致するサプライアイテムを取得する
		/// </summary>
		/// <param name="type">MediaType</param>
		/// <param name="size">MediaSize</param>
		/// <param name="color">MediaColor</param>
		/// <param name="standard">MediaStandard</param>
		/// <returns></returns>
		public ISupplyItem FindItem(MediaType type, MediaSize size, MediaColor color = MediaColor.Undef, MediaStandard standard = MediaStandard.Undef)
		{
			if (HasAnyItems)
			{
				foreach (var item in Items)
				{
					// Returns the first item in sequence order, so with an Undef color or standard
					// the earliest item of that type and size wins.
					if (item.Equals(type, size, color, standard))
					{
						return item;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 検索条件に最も近いサプライアイテムを取得する
		/// </summary>
		/// <param name="type">MediaType</param>
		/// <param name="size">MediaSize</param>
		/// <param name="color">MediaColor</param>
		/// <param name="standard">MediaStandard</param>
		/// <returns></returns>
		public ISupplyItem FindItemFuzzy(MediaType type, MediaSize size, MediaColor color = MediaColor.Undef, MediaStandard standard = MediaStandard.Undef)
		{
			// 完全一致検索
			ISupplyItem item = FindItem(type, size, color, standard);
			// Falls back in a fixed order, each step widening the query with Undef as wildcard.
			// For color C and standard T it tries (C, T), (C, any), (any, T), then (any, any). The
			// last step runs only when both were given, since otherwise an earlier step was
			// already the all-wildcard query. Type and size are never relaxed.
			if (item != null)
			{
				return item;
			}

			// StandardをUndefにした状態で検索
			if (standard != MediaStandard.Undef)
			{
				item = FindItem(type, size, color, MediaStandard.Undef);
				if (item != null)
				{
					return item;
				}
			}

			// Colorを、UndefにしたStateで検索
			if (color != MediaColor.Undef)
			{
				item = FindItem(type, size, MediaColor.Undef, standard);
				if (item != null)
				{
					return item;
				}
			}

			// Colorを、 standardをUndefにして検索
			if (color != MediaColor.Undef && standard != MediaStandard.Undef)
			{
				item = FindItem(type, size, MediaColor.Undef, MediaStandard.Undef);
				if (item != null)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// 検索条件に完全一致する製品を取得する
		/// </summary>
		/// <param name="supplyId">供給品ID</param>
		public ISupplyItem FindItemExact(string supplyId)
		{
			if (HasAnyItems)
			{
				foreach (var item in Items)
				{
					if (item.Equals(supplyId))
					{
						return item;
					}
				}
			}

			return null;
		}
		/// <summary>
		/// 検索条件に完全合致するサプライアイテムを取得する
		/// </summary>
		/// <param name="obj">式用素材設定値</param>
		/// <returns>
		/// 対応する製品の情報
		/// 完全一致するものが存在しない場合は、null
		/// </returns>
		public ISupplyItem FindItem(MediaOption obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj", "Parameter cannot be null.");
			}

			return FindItem(obj.MediaType, obj.MediaSize, obj.MediaColor, obj.MediaStandard);
		}

		/// <summary>
		/// 検索条件に最も近いサプライアイテムを取得する
		/// </summary>
		/// <param name="obj">式用素材設定値</param>
		/// <returns>
		/// 対応する製品の情報
		/// 完全一致するものが存在しない場合は、最も近いものを抽出
		/// 最も近いものも存在しない場合は、null
		/// </returns>
		public ISupplyItem FindItemFuzzy(MediaOption obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj", "Parameter cannot be null.");
			}

			return FindItemFuzzy(obj.MediaType, obj.MediaSize, obj.MediaColor, obj.MediaStandard);
		}

		/// <summary>
		/// 検索条件に完全合致するサプライアイテムを取得する
		/// </summary>
		/// <param name="obj">式用素材設定値</param>
		/// <returns>
		/// 対応する製品の情報
		/// 完全一致するものが存在しない場合は、null
		/// </returns>
		public ISupplyItem FindItemExact(MediaOption obj)
		{
			// CreateSupplyId throws ArgumentNullException for a null obj. Because the ID omits
			// MediaType, items that differ only in type can match.
			return FindItemExact(SupplyItem.CreateSupplyId(obj));
		}

		/// <summary>
		/// 供給品一覧を更新する(XMLから)
		/// </summary>
		/// <param name="xmlPath">xmlのパス</param>
		/// <returns>true：読み込み成功、false：読み込み失敗</returns>
		public bool TryLoadXml(string xmlPath)
		{
			// Replaces LocalItems only on success. Nothing is caught here, so a checksum mismatch
			// or malformed XML throws to the caller, while a missing file returns false and keeps
			// the current items.
			bool isSuccess = false;
			if (TryLoadXmlInternal(xmlPath, out List<SupplyItem> container))
			{
				LocalItems = container;
				isSuccess = true;
			}

			return isSuccess;
		}

		/// <summary>
		/// 供給品Table生成
		/// </summary>
		/// <param name="xmlPath">xmlパス</param>
		/// <param name="container">SupplyTable生成失敗時はnull</param>
		/// <returns>falseなら生成失敗</returns>
		public static bool TryLoadXml(string xmlPath, out SupplyTable container)
		{
			// Any exception from reading, deserializing or checking the checksum is logged and
			// reported as false, with container left null.
			container = null;
			try
			{
				if (TryLoadXmlInternal(xmlPath, out List<SupplyItem> list))
				{
					container = new SupplyTable(list);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
			}

			return container != null;
		}

		/// <summary>
		/// 供給品ロード実施部分
		/// </summary>
		/// <param name="xmlPath">xmlパス</param>
		/// <param name="container">供給品リスト、失敗時はnull</param>
		/// <returns>失敗したら、falseとcontainer = null</returns>
		protected static bool TryLoadXmlInternal(string xmlPath, out List<SupplyItem> container)
		{
			container = null;
			SupplyList supplyList = null;
			// A missing file leaves supplyList null, so the method returns false without throwing.
			if (File.Exists(xmlPath))
			{
				using (var stream = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
				{
					var serializer = new XmlSerializer(typeof(SupplyList));
					supplyList = (SupplyList)serializer.Deserialize(stream);
				}
			}

			int? localChecksum = supplyList?.Checksum;
			// Verification runs only when the stored checksum is positive. A Value attribute of 0,
			// a negative value, or no attribute at all (which deserializes to 0) loads unchecked.
			if (localChecksum > 0)
			{
				int calcChecksum = 0;
				using (var memoryStream = new MemoryStream())
				{
					// The list is re-serialized with Checksum 0, reproducing the first pass of
					// TrySaveXmlInternal. The check therefore hashes the re-serialized data rather
					// than the raw file bytes, and whitespace edits that deserialize to the same
					// data still pass.
					supplyList.Checksum = 0;
					WriteXml(memoryStream, supplyList);
					calcChecksum = AppModel.GetChecksum(memoryStream, 0, (int)memoryStream.Length);
				}
				if (localChecksum != calcChecksum)
				{
					supplyList = null;
					throw new InvalidDataException("SupplyTable.TryLoadXmlInternal corrupted. (" + xmlPath + ")");
				}
			}
			container = supplyList?.Items;
			return container != null;
		}

		/// <summary>
		/// 供給品一覧を保存
		/// </summary>
		/// <param name="xmlPath">xmlのパス</param>
		/// <returns>true：保存成功、false：保存失敗</returns>
		public bool TrySaveXml(string xmlPath)
		{
			bool result = false;
			try
			{
				// ToList copies the current sequence into a list before saving. Any exception,
				// including a null LocalItems or a file access error, is logged and gives false.
				result = TrySaveXmlInternal(xmlPath, LocalItems.ToList());
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
			}

			return result;
		}

		protected static bool TrySaveXmlInternal(string xmlPath, List<SupplyItem> container)
		{
			// The checksum is hashed over the serialization with Checksum 0, then stored in the
			// Value attribute and serialized again. TryLoadXmlInternal repeats the first pass to
			// verify it.
			var supplyList = new SupplyList(container);

			using (var memoryStream = new MemoryStream())
			{
				// 1.Checksum=0でシリアライズ
				supplyList.Checksum = 0;
				WriteXml(memoryStream, supplyList);

				// 2.シリアライズした結果から、Checksumの値を取得
				supplyList.Checksum = AppModel.GetChecksum(memoryStream, 0, (int)memoryStream.Length);

				// 3.Checksumを設定してシリアライズ
				memoryStream.Position = 0;
				WriteXml(memoryStream, supplyList);

				// 供給品リスト用XMLファイルを出力
				memoryStream.Position = 0;
				// FileMode.Create truncates an existing file, and the file is opened only after
				// both passes have run in memory.
				using (var fileStream = new FileStream(xmlPath, FileMode.Create))
				{
					memoryStream.CopyTo(fileStream);
				}
			}

			return true;
		}

		private static void WriteXml(MemoryStream ms, SupplyList supplyList)
		{
			// The writer is not flushed or disposed here, so any bytes it still buffers may not
			// reach the stream. Load and save share this path, so their checksums stay consistent
			// with each other. Line breaks are fixed to CR+LF (what Windows writes anyway), so the
			// checksum of a shipped list does not depend on the system it is checked on.
			var xmlWriter = new XmlTextWriter(new StreamWriter(ms, System.Text.Encoding.UTF8) { NewLine = "\r\n" })
			{
				Formatting = Formatting.Indented
			};

			var nameSpace = new XmlSerializerNamespaces();
			nameSpace.Add("ns", Constants.XmlNamespace);

			// The "ns" prefix, UTF-8 encoding and indented formatting all shape the hashed bytes.
			// Changing any of them changes the checksum that lists saved earlier no longer match.
			var serializer = new XmlSerializer(supplyList.GetType());
			serializer.Serialize(xmlWriter, supplyList, nameSpace);
			nameSpace = null;
			xmlWriter = null;
		}
		/// <summary>
		/// 供給品一覧を更新する(CSVから)
		/// </summary>
		/// <param name="csvPath">csvのパス</param>
		/// <returns>true：読み込み成功、false：読み込み失敗</returns>
		public bool TryLoadCsv(string csvPath)
		{
			// Replaces LocalItems only when the file exists. I/O errors are not caught here, but
			// bad tokens never throw because they fall back to defaults.
			bool isSuccess = false;
			if (TryLoadCsvInternal(csvPath, out List<SupplyItem> container))
			{
				LocalItems = container;
				isSuccess = true;
			}

			return isSuccess;
		}

		/// <summary>
		/// 供給品Table生成
		/// </summary>
		/// <param name="csvPath">csvパス</param>
		/// <param name="container">SupplyTable生成失敗時はnull</param>
		/// <returns>falseなら生成失敗</returns>
		public static bool TryLoadCsv(string csvPath, out SupplyTable container)
		{
			container = null;
			try
			{
				if (TryLoadCsvInternal(csvPath, out List<SupplyItem> itemList))
				{
					container = new SupplyTable(itemList);
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
			}

			return container != null;
		}

		/// <summary>
		/// 供給品ロード実施部分
		/// </summary>
		/// <param name="csvPath">csvパス</param>
		/// <param name="container">供給品リスト、失敗時はnull</param>
		/// <returns>失敗したら、falseとcontainer = null</returns>
		protected static bool TryLoadCsvInternal(string csvPath, out List<SupplyItem> container)
		{
			// A missing file gives false. An existing file always gives true, even when it holds
			// only the header.
			container = null;
			if (File.Exists(csvPath))
			{
				container = new List<SupplyItem>();
				using (StreamReader reader = new StreamReader(csvPath))
				{
					// 1行目はタイトル行なので除外
					reader.ReadLine();

					while (reader.EndOfStream == false)
					{
						// Fields are split on every comma with no quoting. Short rows leave
						// missing columns empty, and a blank line still produces an item with
						// default values.
						string[] tokenArray = reader.ReadLine().Split(CsvDelimiterCode);
						var type = GetTokenEnum<MediaType>(tokenArray, CsvColumn.MediaType);
						var size = GetTokenEnum<MediaSize>(tokenArray, CsvColumn.MediaSize);
						var color = GetTokenEnum<MediaColor>(tokenArray, CsvColumn.MediaColor);
						var standard = GetTokenEnum<MediaStandard>(tokenArray, CsvColumn.Standards);
						string product = GetTokenString(tokenArray, CsvColumn.Product);
						string listImage = GetTokenString(tokenArray, CsvColumn.ListImage);
						string backImage = GetTokenString(tokenArray, CsvColumn.BackImage);
						bool isSupported = GetTokenBoolean(tokenArray, CsvColumn.Supported);
						SupplyItem item = new SupplyItem(type, size, color, standard, product, listImage, backImage, isSupported);
						container?.Add(item);
					}
				}
			}
			return container != null;
		}

		private static string GetTokenString(string[] tokens, CsvColumn column)
		{
			int index = (int)column;
			// A column index beyond the row's length yields an empty string rather than throwing.
			if (0 <= index && index < tokens.Length)
			{
				return tokens[index];
			}
			return string.Empty;
		}

		private static EnumT GetTokenEnum<EnumT>(string[] tokens, CsvColumn column)
			where EnumT : struct, IConvertible
		{
			// Parsing ignores case, and Enum.TryParse also accepts numeric text. An empty or
			// unknown token yields default(EnumT), the zero value.
			if (Enum.TryParse(GetTokenString(tokens, column), true, out EnumT result))
			{
				return result;
			}
			return default(EnumT);
		}

		private static bool GetTokenBoolean(string[] tokens, CsvColumn column)
		{
			string boolText = GetTokenString(tokens, column);
			if (!string.IsNullOrEmpty(boolText))
			{
				// The exact text "Enable", or "true" in any letter case, gives true. Anything
				// else, including "enable", gives false.
				if (boolText == CsvSupportMark)
				{
					return true;
				}
				return (string.Compare(boolText, bool.TrueString, true) == 0);
			}
			return false;
		}
	}
}
