using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// クライアントコードの編集での変更を可能にする(SDP)
    /// </summary>
    public interface IConfigSubItems
    {
        #region public プロパティ
        /// <summary>
        /// 最大ブロック単位のページ番号出力数
        /// </summary>
        int MaxBlockNumberingCount { get; }
        /// <summary>
        /// 最大書式単位のページ番号出力数
        /// </summary>
        int MaxDocumentNumberingCount { get; }
        /// <summary>
        /// リピートの最大数
        /// </summary>
        int MaxRepeatCount { get; }
        /// <summary>
        /// リピートの最小数
        /// </summary>
        int MinRepeatCount { get; }
        /// <summary>
        /// リピートの範囲（最大数・最小数）
        /// </summary>
        ParamRange<int> RepeatCountRange { get; }
        /// <summary>
        /// ピッチ長の範囲（最大値・最小値）
        /// </summary>
        ParamRange<decimal> PitchLengthRange { get; }

        /// <summary>
        /// ブロック文字サイズ
        /// </summary>
        ParamItems<CharSize> CharSizeItems { get; }
        /// <summary>
        /// ブロック文字横倍率
        /// </summary>
        ParamItems<CharWidth> CharWidthItems { get; }
        /// <summary>
        /// ブロック下線
        /// </summary>
        ParamItems<Underline> UnderlineItems { get; }
        /// <summary>
        /// ブロック白黒反転
        /// </summary>
        ParamItems<InvertBW> InvertBWItems { get; }
        /// <summary>
        /// ブロック180度回転
        /// </summary>
        ParamItems<Rotate180> Rotate180Items { get; }
        /// <summary>
        /// 強制改行
        /// </summary>
        ParamItems<Partition> PartitionItems { get; }
        /// <summary>
        /// ページ番号形式
        /// </summary>
        ParamItems<NumberingFormat> NumberingFormatItems { get; }
        /// <summary>
        /// ページ番号出力
        /// </summary>
        ParamItems<NumberingOutput> NumberingOutputItems { get; }
        /// <summary>
        /// 等幅モード
        /// </summary>
        ParamItems<LayoutMode> LayoutModeItems { get; }
        /// <summary>
        /// 片面・両面印刷
        /// </summary>
        ParamItems<DuplexPrinting> DuplexPrintingItems { get; }
        /// <summary>
        /// ピッチ長自動伸縮
        /// </summary>
        ParamItems<AutoPitch> AutoPitchItems { get; }

        /// <summary>
        /// ⽂字幅⾃動調整
        /// </summary>
        ParamItems<AutoCharSize> AutoCharSizeItems { get; }
        /// <summary>
        /// ピッチの切り替え
        /// </summary>
        ParamItems<PitchCut> PitchCutItems { get; }
        /// <summary>
        /// ⽂字の向き
        /// </summary>
        ParamItems<TextDirection> TextDirectionItems { get; }
        /// <summary>
        /// ⽂字間隔
        /// </summary>
        ParamItems<CharSpan> CharSpanItems { get; }
        /// <summary>
        /// ⾏間隔
        /// </summary>
        ParamItems<LineSpan> LineSpanItems { get; }
        /// <summary>
        /// 印字する⽂字種
        /// </summary>
        ParamItems<PrintFont> PrintFontItems { get; }
        /// <summary>
        /// ⼩数点・マイナス符号スラッシュ処理
        /// </summary>
        ParamItems<Select69> Select69Items { get; }
        /// <summary>
        /// ０スラッシュ処理
        /// </summary>
        ParamItems<ZeroSlash> ZeroSlashItems { get; }
        /// <summary>
        /// 枠を付ける（KS）
        /// </summary>
        bool UseBlockFrameDefault { get; }
        /// <summary>
        /// プラスチックタグの種類（KS）
        /// </summary>
        ParamItems<BlockFrame> BlockFrameItems { get; }

        /// <summary>
        /// ⾏・ブロック単位のページ番号出⼒
        /// </summary>
        ParamItems<NumberingOrder> NumberingOrderItems { get; }
        /// <summary>
        /// カット位置調整の範囲
        /// </summary>
        ParamRange<decimal> CutPositionRange { get; }
        /// <summary>
        /// 印刷位置調整のY方向の範囲（SDP）
        /// </summary>
        ParamRange<decimal> OffsetYRangeSDP { get; }
        /// <summary>
        /// 印刷位置調整のY方向の範囲（5XX）
        /// </summary>
        ParamRange<int> OffsetYRange5XX { get; }
        /// <summary>
        /// 印刷位置調整のX方向の範囲
        /// </summary>
        ParamRange<decimal> OffsetXRange { get; }
        /// <summary>
        /// 印刷濃度調整の設定
        /// </summary>
        ParamRange<uint> DensityRange { get; }

        /// <summary>
        /// 印字速度の設定
        /// </summary>
        ParamItems<PrintSpeed> PrintSpeedItems { get; }

        /// <summary>
        /// テープの頭出し設定
        /// </summary>
        ParamItems<PrintTearOff> PrintTearOffItems { get; }

        /// <summary>
        /// テープの先頭送り設定
        /// </summary>
        ParamItems<PrintFirstFeed> PrintFirstFeedItems { get; }

        /// <summary>
        /// 複数部印刷時の余白設定
        /// </summary>
        ParamItems<PrintCopiesMargin> PrintCopiesMarginItems { get; }

        /// <summary>
        /// 反復数が使用可能
        /// </summary>
        bool CanUseRepeat { get; }
        /// <summary>
        /// ピッチ長が固定値
        /// </summary>
        bool IsFixedPitchLength { get; }
        /// <summary>
        /// ピッチ長が可変（伸長）
        /// </summary>
        bool IsVariablePitchLength { get; }
        /// <summary>
        /// 下線が使用可能
        /// </summary>
        bool CanUseUnderline { get; }
        /// <summary>
        /// 白黒反転が使用可能
        /// </summary>
        bool CanUseInvertBW { get; }
        /// <summary>
        /// 180度回転が使用可能
        /// </summary>
        bool CanUseRotate180 { get; }
        /// <summary>
        /// ピッチ長自動伸縮が使用可能
        /// </summary>
        bool CanUseAutoPitch { get; }
        /// <summary>
        /// ピッチの切り替えが使用可能
        /// </summary>
        bool CanUsePitchCut { get; }
        /// <summary>
        /// ピッチの切り替えのハーフカット（ハーフカットを使用できる？）
        /// </summary>
        bool CanUsePitchHalfCut { get; }
        /// <summary>
        /// カット位置調整が使用可能
        /// </summary>
        bool CanUseCutPosition { get; }
        /// <summary>
        /// テープの先頭送りが使用可能
        /// </summary>
        bool CanUsePrintFirstFeed { get; }
        /// <summary>
        /// 印刷位置調整のX方向が使用可能
        /// </summary>
        bool CanUsePrintOffsetX { get; }
        #endregion 
    }
}
