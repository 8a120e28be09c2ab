/*
 * Captures a Block's settings in public fields for serialization and writes them back onto a
 * Block. Create builds an instance and fills it through CopyFrom, while CopyTo pushes the six
 * scalar settings back and hands each of the four lines to LineSerializer.CopyFormatTo. Subclasses
 * override CopyFrom, CopyTo and NumberingCount to widen or narrow what is copied.
 */
using System;

namespace Max.LetatwinPro.Data
{

    /// <summary>
    /// 段組みの書式設定の直列可能クラス
    /// </summary>
    [Serializable()]
    public class BlockFormatSerializer: IBlockSerializer
    {
        /// <summary>段組みの長さ(mm)</summary>
        public decimal Length;
        /// <summary>アンダーラインの種類</summary>
        public Underline Underline;
        /// <summary>白黒反転の有無</summary>
        public InvertBW InvertBW;
        /// <summary>回転の有無</summary>
        public Rotate180 Rotate180;
        /// <summary>マルチ印字テープ時の区切り線モード</summary>
        public Partition Partition;
        /// <summary>段組みの枚数</summary>
        public int Repeat = 1;

        /// <summary>1行目に印字する文字列</summary>
        public LineSerializer Line1 = new LineSerializer();
        /// <summary>2行目に印字する文字列</summary>
        public LineSerializer Line2 = new LineSerializer();
        /// <summary>3行目に印字する文字列</summary>
        public LineSerializer Line3 = new LineSerializer();
        /// <summary>4行目に印字する文字列</summary>
        public LineSerializer Line4 = new LineSerializer();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BlockFormatSerializer()
        {
        }

        /// <summary>
        /// インスタンスを生成して、渡された Block のオブジェクトをコピーする
        /// </summary>
        /// <param name="block">コピー元となる段組みオブジェクト</param>
        public static BlockFormatSerializer Create(Block block)
        {
            // The constructor is protected, so outside code gets an instance only through Create
            // or a subclass. The fields keep their declared defaults, Repeat 1 and four new line
            // objects, until CopyFrom overwrites them.
            var obj = new BlockFormatSerializer();
            obj.CopyFrom(block);
            return obj;
        }

        /// <summary>
        /// 段組みの中身を渡されたオブジェクトのものでコピーする
        /// </summary>
        /// <param name="block">コピー元となる段組みオブジェクト</param>
        public virtual void CopyFrom(Block block)
        {
            // Null is rejected before any field is assigned, so a failed call leaves every field
            // as it was.
            if (block == null)
                throw new ArgumentNullException(nameof(block), "Parameter cannot be null.");

            Repeat = block.Repeat;
            Length = block.Length;
            Underline = block.Underline;
            InvertBW = block.InvertBW;
            Rotate180 = block.Rotate180;
            Partition = block.Partition;
            // Each line is copied into the LineSerializer instance this object already holds; the
            // block's line object is never assigned to the field.
            Line1.CopyFrom(block.Line1);
            Line2.CopyFrom(block.Line2);
            Line3.CopyFrom(block.Line3);
            Line4.CopyFrom(block.Line4);
        }

        /// <summary>
        /// 段組みオブジェクトの中身を、自身のプロパティの値でコピー
        /// </summary>
        /// <param name="block">コピー先となる段組みオブジェクト</param>
        public virtual void CopyTo(Block block, Action action = null)
        {
            if (block == null)
                throw new ArgumentNullException(nameof(block), "Parameter cannot be null.");

            block.Repeat = Repeat;
            block.Length = Length;
            block.Underline = Underline;
            block.InvertBW = InvertBW;
            block.Rotate180 = Rotate180;
            block.Partition = Partition;
            // Lines go through CopyFormatTo here. BlockSerializer.CopyTo runs this step and then
            // also calls CopyTo with the action on each line.
            Line1.CopyFormatTo(block.Line1);
            Line2.CopyFormatTo(block.Line2);
            Line3.CopyFormatTo(block.Line3);
            Line4.CopyFormatTo(block.Line4);
        }

        /// <summary>HTMLで番号振りのタグの数</summary>
        public virtual int NumberingCount => 0;

    }

}
