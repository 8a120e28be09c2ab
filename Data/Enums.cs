using System;
using System.ComponentModel;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// Undef is 0, so an unset file type is never mistaken for LMP.
    /// </summary>
    public enum FileType
    {
        Undef = 0,
        LMP,
        LMF,
        CSV,
    }

    /// <summary>
    /// UTF8 is 0 and is therefore the default value of an uninitialised field.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum FileEncoding
    {
        UTF8,
        SJIS,
        KS,
        GB,
        BIG5,
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum SymbolKind
    {
        Undef = 0,
        Numeric,        // 数字記号
        CircledAlpha,   // 丸囲みアルファベット
        Unit,           // 単位記号
        Office,         // オフィスピクトグラム
        Superscript,    // 上付き文字
        Subscript,      // 下付き文字
        Electric1,      // 電気・電子1
        Electric2,      // 電気・電子2
        Electric3,      // 電気・電子3
        Italic,         // 斜体数字
        Diacritic       // 拡張文字(外字)
    }

    /// <summary>
    /// 用紙・テープ種別
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MediaCategory
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undef = 0,
        /// <summary>
        /// チューブ・スリーブ
        /// </summary>
        TubeOrSleeve = 1,
        /// <summary>
        /// マーカー本体
        /// </summary>
        MarkerPlate,
        /// <summary>
        /// プレートレットラベル(ディスクマーカー本体)
        /// </summary>
        IdPlate,
        /// <summary>
        /// テープラベル
        /// </summary>
        Tape,
        /// <summary>
        /// 機器ラベル
        /// </summary>
        Label,
        /// <summary>
        /// 名板
        /// </summary>
        NamePlate,
        /// <summary>
        /// ブロックマーカー
        /// </summary>
        BlockMarker,
        /// <summary>
        /// チューブエンドプレート
        /// </summary>
        EndPlate,
    }

    /// <summary>
    /// 用紙・テープの種類
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MediaType
    {
        /// <summary>
        /// X_Favorite sits far below Undef so it never collides with a real media type added at the
        /// end.
        /// </summary>
        X_Favorite = -127,
        Undef = 0,
        /// <summary>
        /// The real media types take implicit values from 1, in this order; insert new ones only at
        /// the end.
        /// </summary>
        MaxSleeve,
        MaxGripTube,
        MaxTube,
        HeatShrinkTube,
        GenericTube,
        OvalTube,
        MarkerPlate,
        IdPlate,
        MaxTape,
        DeviceLabel,
        GenericLabel,
        MaxNamePlate,
        GenericNamePlate,
        BlockMarker,
        HeatTransferPaper,
    }

    /// <summary>
    /// 用紙・テープのサイズ
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MediaSize
    {
        /// <summary>
        /// Sizes are implicit ordinals spanning every media type in one list, so a size added in
        /// the middle renumbers all sizes after it.
        /// </summary>
        Undef = 0,
        MaxSleeve049,
        MaxSleeve054,
        MaxGripTube029,
        MaxGripTube037,
        MaxGripTube046,
        MaxTube025,
        MaxTube027,
        MaxTube032,
        MaxTube034,
        MaxTube036,
        MaxTube042,
        MaxTube052,
        MaxTube064,
        MaxTube080,
        HeatShrinkTube020,
        HeatShrinkTube025,
        HeatShrinkTube030,
        HeatShrinkTube032,
        HeatShrinkTube035,
        HeatShrinkTube036,
        HeatShrinkTube040,
        HeatShrinkTube042,
        HeatShrinkTube045,
        HeatShrinkTube050,
        HeatShrinkTube052,
        HeatShrinkTube054,
        HeatShrinkTube055,
        HeatShrinkTube060,
        HeatShrinkTube064,
        HeatShrinkTube065,
        HeatShrinkTube068,
        HeatShrinkTube070,
        HeatShrinkTube075,
        HeatShrinkTube085,
        HeatShrinkTube095,
        HeatShrinkTube105,
        HeatShrinkTube115,
        HeatShrinkTube125,
        HeatShrinkTube135,
        HeatShrinkTube145,
        HeatShrinkTube155,
        HeatShrinkTube165,
        HeatShrinkTube175,
        HeatShrinkTube190,
        GenericTube015,
        GenericTube020,
        GenericTube025,
        GenericTube032,
        GenericTube036,
        GenericTube042,
        GenericTube052,
        GenericTube055,
        GenericTube060,
        GenericTube065,
        GenericTube080,
        GenericTube100,
        OvalTube025,
        OvalTube032,
        OvalTube036,
        OvalTube042,
        OvalTube052,
        OvalTube055,
        OvalTube065,
        MarkerPlate115,
        IdPlate025,
        IdPlate041,
        IdPlate046,
        IdPlate063,
        IdPlate090,
        MaxTape050,
        MaxTape090,
        MaxTape120,
        DeviceLabel617,
        DeviceLabel620,
        DeviceLabel623,
        /// <summary>
        /// GenericLabelAny is the single size for generic labels; its width and length come from
        /// the generic label ranges in IMediaTable.
        /// </summary>
        GenericLabelAny,
        MaxNamePlate085,
        MaxNamePlate095,
        MaxNamePlate100,
        MaxNamePlate107,
        GenericNamePlate055,
        GenericNamePlate062,
        GenericNamePlate065,
        GenericNamePlate075,
        GenericNamePlate080,
        GenericNamePlate085,
        GenericNamePlate095,
        GenericNamePlate100,
        GenericNamePlate107,
        GenericNamePlate110,
        GenericNamePlate120,
        BlockMarker113,
        BlockMarker114,
        BlockMarker115,
        BlockMarker145,
        BlockMarker515,
        BlockMarker615,
    }

    /// <summary>
    /// 用紙・テープの色
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MediaColor
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Undef = 0,
        /// <summary>
        /// 透明
        /// </summary>
        Transparent,
        /// <summary>
        /// 白
        /// </summary>
        White,
        /// <summary>
        /// 黒
        /// </summary>
        Black,
        /// <summary>
        /// 黄
        /// </summary>
        Yellow,
    }

    /// <summary>
    /// 規格
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum MediaStandard
    {
        /// <summary>
        /// その他
        /// </summary>
        X_Others = -127,
        /// <summary>
        /// 未定義
        /// </summary>
        Undef = 0,
        /// <summary>
        /// UL224
        /// </summary>
        UL224,
    }

    /// <summary>
    /// セルの結合位置
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum CellMergeType
    {
        /// <summary>
        /// Top, Mid and End mark a cell's place within a merged run; None means the cell is not
        /// merged.
        /// </summary>
        None = 0,
        Top,
        Mid,
        End,
    }

    /// <summary>
    /// 反復の種類
    /// </summary>
    public enum RepeatMode
    {
        /// <summary>
        /// Undef is 0 and is distinct from Single, so an unset repeat mode can be detected.
        /// </summary>
        Undef = 0,
        Single,
        Even,
        Odd,
    }

    /// <summary>
    /// ⽂字の幅調整
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum CharWidth
    {
        /// <summary>
        /// ハーフ
        /// </summary>
        Half = 50,
        /// <summary>
        /// ３/４
        /// </summary>
        ThreeQuarters = 75,
        /// <summary>
        /// 標準
        /// </summary>
        Normal = 100,
        /// <summary>
        /// ダブル
        /// </summary>
        Double = 200,
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum CharSize
    {
        /// <summary>
        /// Explicit values, not ordinals, are used, so reordering members does not change them, but
        /// editing a number does.
        /// </summary>
        Tiny = 13,
        Small = 20,
        MediumSmall = 24,
        Medium = 30,
        Large = 40,
        Huge = 60,
    }

    /// <summary>
    /// ⽂字間隔
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum CharSpan
    {
        /// <summary>
        /// Normal is 0, not None, so a default-initialised span is Normal. LineSpan uses the same
        /// order.
        /// </summary>
        Normal,
        Narrow,
        None,
        Wide
    }

    // 256mm(一般ラベル最大長)以下の製品でのオプション
    #region SDP, LM-200XO, LM-200XE

    /// <summary>
    /// ブロックの⾃動⽂字サイズ
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum AutoCharSize
    {
        /// <summary>
        /// Normal and Extension are separate members although both are described as extension;
        /// AutoWidth keeps the width fixed.
        /// </summary>
        Off = 0,
        Normal,     // 拡張(Normal)
        Extension,  // 拡張
        AutoWidth,  // 幅固定
    }

    /// <summary>
    /// ピッチ長
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum AutoPitch
    {
        Off = 0,
        On
    }

    /// <summary>
    /// ⾏間隔
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum LineSpan
    {
        Normal,
        Narrow,
        None,
        Wide
    }

    /// <summary>
    /// 印字する文字種
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintFont
    {
        /// <summary>
        /// 標準
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 太字
        /// </summary>
        Bold,
        /// <summary>
        /// ルシッド
        /// </summary>
        Lucid,
        /// <summary>
        /// 角⽂字
        /// </summary>
        Square,
        /// <summary>
        /// ベトナム⽂字
        /// </summary>
        Vietnam,
    }

    /// <summary>
    /// ⽂字の向き
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum TextDirection
    {
        Horizontal = 0,
        Vertical = 1,
    }

    /// <summary>
    /// ⼩数点・マイナス符号スラッシュ処理
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum Select69
    {
        /// <summary>
        /// None is 0, so the default is no marking.
        /// </summary>
        None = 0,
        /// <summary>
        /// 短線付き
        /// </summary>
        Underline,
        /// <summary>
        /// 点付き
        /// </summary>
        Dot
    }

    /// <summary>
    /// ０スラッシュ処理
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum ZeroSlash
    {
        Off = 0,
        On
    }

    /// <summary>
    /// プラスチックタグの種類（KS）
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum BlockFrame
    {
        /// <summary>
        /// なし
        /// </summary>
        None = 0,
        /// <summary>
        /// 細
        /// </summary>
        Narrow,
        /// <summary>
        /// 標準
        /// </summary>
        Normal,
        /// <summary>
        /// ⼤
        /// </summary>
        Wide,
    }

    /// <summary>
    /// 等幅モード (SDP KSモデルのみの機能)
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum LayoutMode
    {
        /// <summary>
        /// オフ
        /// </summary>
        Normal,
        /// <summary>
        /// オン
        /// </summary>
        Tabulation
    }

    /// <summary>
    /// Octal is 0, so a default-initialised format is octal, not decimal.
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum NumberingFormat
    {
        /// <summary>
        /// 8進数
        /// </summary>
        Octal,
        /// <summary>
        /// 10進数
        /// </summary>
        Decimal,
        /// <summary>
        /// 16進数
        /// </summary>
        Hex,
        /// <summary>
        /// 英字(大文字)
        /// </summary>
        AlphaUpper,
        /// <summary>
        /// 英字(小文字)
        /// </summary>
        AlphaLower,
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum NumberingOutput
    {
        /// <summary>
        /// 全ページ番号出力
        /// </summary>
        All,
        /// <summary>
        /// 奇数ページ番号出力
        /// </summary>
        Odd,
        /// <summary>
        /// 偶数ページ番号出力
        /// </summary>
        Even,
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum Partition
    {
        Off = 0,
        On
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum Underline
    {
        Off = 0,
        On
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum InvertBW
    {
        Off = 0,
        On
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum Rotate180
    {
        /// <summary>
        /// 印刷パターンの上下反転（しない）
        /// </summary>
        Off,
        /// <summary>
        /// 印刷パターンの上下反転（前面にする）
        /// </summary>
        Front,
        /// <summary>
        /// 印刷パターンの上下反転（裏面にする）
        /// </summary>
        Back,
        /// <summary>
        /// 印刷パターンの上下反転（オン）ページネーションの反転
        /// </summary>
        All,
        /// <summary>
        /// 印刷パターンの上下反転（オン）片面印刷
        /// </summary>
        On
    }

    /// <summary>
    /// ⾏・ブロック単位のページ番号出⼒
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum NumberingOrder
    {
        /// <summary>
        /// ブロック優先
        /// </summary>
        PriorRepeat,
        /// <summary>
        /// 改行優先
        /// </summary>
        PriorSequence,
    }

    /// <summary>
    /// ピッチの切り替え
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PitchCut
    {
        /// <summary>
        /// None is 0, so the default is no cut between pitches.
        /// </summary>
        None = 0,
        Half,
        Solid,
        Dot
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum DuplexPrinting
    {
        Off = 0,
        On
    }

    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintSpeed
    {
        Normal = 0,
        Low
    }

    /// <summary>
    /// テープの頭出し設定
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintTearOff
    {
        /// <summary>
        /// 印字前に基準位置に頭出ししない
        /// </summary>
        Off = 0,
        /// <summary>
        /// 印字前に基準位置に頭出しする
        /// </summary>
        On
    }

    /// <summary>
    /// テープの先頭送り
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintFirstFeed
    {
        /// <summary>
        /// テープの先頭送りをしない
        /// </summary>
        Off = 0,
        /// <summary>
        /// テープの先頭送りを行う
        /// </summary>
        On,
        /// <summary>
        /// テープの先頭送りを自動（入力ブロックからの位置調整）
        /// </summary>
        Auto
    }

    /// <summary>
    /// 複数部印刷時の余白設定
    /// </summary>
    [TypeConverter(typeof(EnumDescriptionConverter))]
    public enum PrintCopiesMargin
    {
        /// <summary>
        /// 設定しない(一般ラベル)
        /// </summary>
        Off = 0,
        /// <summary>
        /// 設定する(小型革新ラベル)
        /// </summary>
        On
    }

    #endregion
}
