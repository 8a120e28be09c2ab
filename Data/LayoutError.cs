using Max.LetatwinPro.Common;
using System;

namespace Max.LetatwinPro.Data
{
    // クラスは共通モデルにクラスライブラリとして格納する必要がある
    [Flags]
    public enum LayoutError : ulong
    {
        /// <summary>
        /// The enum is ulong because flags reach bit 39; an int or uint base would overflow. None
        /// is 0 and means no error.
        /// </summary>
        None = 0,
        /// <summary>
        /// 印刷高さ不正
        /// </summary>
        PrintHeightError        = 1,
        /// <summary>
        /// ブロックピッチ長不正
        /// </summary>
        PitchLengthError        = 1 << 1,
        /// <summary>
        /// ⾏ピッチ長不正
        /// </summary>
        PrintLengthError        = 1 << 2,
        /// <summary>
        /// ブロック印刷長不正
        /// </summary>
        PrintBlockLengthError   = 1 << 3,
        /// <summary>
        /// 印字コード数不正
        /// </summary>
        CodeCountError          = 1 << 4,
        /// <summary>
        /// ⾏数不正
        /// </summary>
        PitchCountError         = 1 << 5,
        /// <summary>
        /// ⽂字列ブロック無し
        /// </summary>
        BlankDocumentError      = 1 << 6,
        /// <summary>
        /// 1ブロック内ページ番号出⼒数不正
        /// </summary>
        BlockNumberingCountError = 1 << 7,
        /// <summary>
        /// ドキュメント内ページ番号出力数不正
        /// </summary>
        TotalNumberingCountError = 1 << 8,
        /// <summary>
        /// ブロック数不正
        /// </summary>
        BlockCountError             = 1 << 9,
        /// <summary>
        /// 装着媒体不正
        /// </summary>
        InvalidMediaError           = 1 << 10,
        /// <summary>
        /// ピッチ長⾃動伸縮機能不正
        /// </summary>
        AutoPitchError              = 1 << 11,
        /// <summary>
        /// ⽂字幅⾃動調整機能不正
        /// </summary>
        AutoCharSizeError           = 1 << 12,
        /// <summary>
        /// ⽂字幅⾃動調整機能(横倍率指定):サポートしない固定サイズ
        /// </summary>
        AutoCharWidthBaseSizeError  = 1 << 13,
        /// <summary>
        /// ピッチの切り替え
        /// </summary>
        PitchCutError               = 1 << 14,
        /// <summary>
        /// ⽂字の向き
        /// </summary>
        TextDirectionError          = 1 << 15,
        /// <summary>
        /// ⽂字間隔
        /// </summary>
        CharSpanError               = 1 << 16,
        /// <summary>
        /// ⾏間隔
        /// </summary>
        LineSpanError               = 1 << 17,
        /// <summary>
        /// ⼩数点・マイナス符号スラッシュ処理
        /// </summary>
        Select69Error               = 1 << 18,
        /// <summary>
        /// ０スラッシュ処理
        /// </summary>
        ZeroSlashError              = 1 << 19,
        /// <summary>
        /// 枠を付ける
        /// </summary>
        BlockFrameError             = 1 << 20,
        /// <summary>
        /// ⾏・ブロック単位のページ番号出⼒
        /// </summary>
        NumberingOrderError         = 1 << 21,
        /// <summary>
        /// カット位置調整の設定
        /// </summary>
        CutPositionError            = 1 << 22,
        /// <summary>
        /// 印刷位置調整のY方向設定
        /// </summary>
        OffsetYError                = 1 << 23,
        /// <summary>
        /// 印刷位置調整のX方向設定
        /// </summary>
        OffsetXError                = 1 << 24,
        /// <summary>
        /// 複数部印刷時の余白設定
        /// </summary>
        PrintCopiesMarginError      = 1 << 25,
        /// <summary>
        /// 印字速度
        /// </summary>
        PrintSpeedError             = 1 << 26,
        /// <summary>
        /// テープの頭出し
        /// </summary>
        PrintTearOffError           = 1 << 27,
        /// <summary>
        /// テープの先頭送り
        /// </summary>
        PrintFirstFeedError         = 1 << 28,
        /// <summary>
        /// 印刷濃度調整
        /// </summary>
        DensityError                = 1 << 29,
        /// <summary>
        /// 反復数の範囲超過
        /// </summary>
        RepeatRangeError            = 1 << 30,
        /// <summary>
        /// ピッチ長が範囲超過
        /// </summary>
        PitchRangeError             = 1UL << 31,
        /// <summary>
        /// 下線付きの範囲超過
        /// </summary>
        UnderlineError              = 1UL << 32,
        /// <summary>
        /// 白黒反転の範囲超過
        /// </summary>
        InvertBWError               = 1UL << 33,
        /// <summary>
        /// 上下反転の範囲超過
        /// </summary>
        Rotate180Error              = 1UL << 34,
        /// <summary>
        /// ⽂字サイズの範囲超過 
        /// </summary>
        CharSizeError               = 1UL << 35,
        /// <summary>
        /// ⽂字幅の範囲超過
        /// </summary>
        CharWidthError              = 1UL << 36,
        /// <summary>
        /// エラー:結合ブロック数がテープの⾏数を超える
        /// </summary>
        MergeBlockCountError        = 1UL << 37,
        /// <summary>
        /// エラー:透過部分以外にブロック参照されているセルがある
        /// </summary>
        MergedCellReferenceBlockError   = 1UL << 38,
        /// <summary>
        /// エラー:⽂字列が未設定のセルが存在する
        /// </summary>
        EmptyTableCellError         = 1UL << 39,
    }

    public static class LayoutErrorExtension
    {
        /// <summary>
        /// The errors the preview shows, in the order they are looked for. Each has its own
        /// display text.
        /// </summary>
        private static readonly LayoutError[] PreviewErrors =
        {
            LayoutError.PrintHeightError,
            LayoutError.PitchLengthError,
            LayoutError.PrintLengthError,
            LayoutError.PrintBlockLengthError,
            LayoutError.CodeCountError,
            LayoutError.MergedCellReferenceBlockError,
            LayoutError.EmptyTableCellError,
        };

        /// <summary>
        /// プレビューに表示するレイアウトエラーを取得する
        /// </summary>
        /// <returns>最初に見つかったプレビュー表示対象のエラー 1 つ。無ければ None</returns>
        public static LayoutError GetPreviewError(this LayoutError layoutError)
        {
            // A single flag is returned so that its display name can be looked up; a combination
            // of flags has no display text.
            foreach (var error in PreviewErrors)
            {
                if ((layoutError & error) != 0)
                {
                    return error;
                }
            }
            return LayoutError.None;
        }
    }
}
