/*
 * Captures a MediaOption's settings as public fields for serialization. The constructor imports
 * from a MediaOption at once. Export builds a new MediaOption from the fields for a printer model
 * chosen by the caller.
 */
using System;
using System.Xml.Serialization;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
	[Serializable]
	public class MediaSerializer
	{
		#region publicフィールド

		public MediaType MediaType;
		public MediaSize MediaSize;
		public MediaStandard MediaStandard;
		public MediaColor MediaColor;
		public Decimal GenericLabelWidth;
		public Decimal GenericLabelLength;
		public Decimal GenericLabelMargin;
		public string BackImageKey;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// MediaSerializerクラスの新しいインスタンスを初期化する。
		/// </summary>
		/// <param name="media">データを取り込むMediaOptionオブジェクト。</param>
		public MediaSerializer(MediaOption media)
		{
			// Because construction goes through Import, a null media throws ArgumentNullException
			// from the constructor.
			this.Import(media);
		}
		#endregion

		#region publicメソッド

		/// <summary>
		/// MediaOptionクラスのデータを取り込む
		/// </summary>
		/// <param name="media">取り込むデータを持つMediaOptionオブジェクト。</param>
		/// <exception cref="System.ArgumentNullException" />
		public void Import(MediaOption media)
		{
			if (media == null)
				throw new ArgumentNullException("media", "Parameter cannot be null.");

			// All eight fields are copied one by one, so a new MediaOption setting needs a field
			// here, a line here and an argument in Export.
			this.MediaType = media.MediaType;
			this.MediaSize = media.MediaSize;
			this.MediaStandard = media.MediaStandard;
			this.MediaColor = media.MediaColor;
			this.GenericLabelWidth = media.GenericLabelWidth;
			this.GenericLabelLength = media.GenericLabelLength;
			this.GenericLabelMargin = media.GenericLabelMargin;
			this.BackImageKey = media.BackImageKey;
		}

		/// <summary>
		/// MediaOption構造体にフィールドのデータを格納する
		/// </summary>
		/// <param name="printer">プリンタモデル情報。</param>
		/// <returns>作成されたオブジェクト。</returns>
		public MediaOption Export(PrinterModel printer)
		{
			// The printer model is not stored, so the caller supplies it at export. Color is
			// passed ahead of standard, unlike the field order, so follow the constructor's
			// parameter order when editing this call.
			return (new MediaOption(printer, this.MediaType, this.MediaSize, this.MediaColor, this.MediaStandard, this.GenericLabelWidth, this.GenericLabelLength, this.GenericLabelMargin, this.BackImageKey));
		}
		#endregion
	}
}
