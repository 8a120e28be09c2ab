/*
 * Extends the format serializer with the block's LayoutError and with the line contents. CopyFrom
 * and CopyTo run the base copy first and then add their own steps. NumberingCount adds up the
 * counts of the four lines.
 */
using System;

namespace Max.LetatwinPro.Data
{

    /// <summary>
    /// 段組みオブジェクトの直列可能クラス
    /// </summary>
    [Serializable()]
    public class BlockSerializer: BlockFormatSerializer
    {
        /// <summary>
        /// 段組み上にエラーが発生しているか。
        /// </summary>
        public LayoutError LayoutError;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSerializer()
        {
        }

        /// <summary>
        /// インスタンスを生成して、渡された Block のオブジェクトをコピーする
        /// </summary>
        /// <param name="block">コピー元となる段組みオブジェクト</param>
        public static new BlockSerializer Create(Block block)
        {
            var obj = new BlockSerializer();
            obj.CopyFrom(block);
            return obj;
        }

        /// <summary>
        /// 段組みの中身を渡されたオブジェクトのものでコピーする
        /// </summary>
        /// <param name="block">コピー元となる段組みオブジェクト</param>
        public override void CopyFrom(Block block)
        {
            // The base call must come first because it throws ArgumentNullException on a null
            // block. Reading block.LayoutError before it would fail with a NullReferenceException
            // instead.
            base.CopyFrom(block);
            LayoutError = block.LayoutError;
        }

        /// <summary>
        /// 段組みオブジェクトの中身を、自身のプロパティの値でコピー
        /// </summary>
        /// <param name="block">コピー先となる段組みオブジェクト</param>
        public override void CopyTo(Block block, Action action = null)
        {
            base.CopyTo(block, action);

            // The base has already applied each line through CopyFormatTo; each line is then also
            // copied with CopyTo, which gets the optional action.
            Line1.CopyTo(block.Line1, action);
            Line2.CopyTo(block.Line2, action);
            Line3.CopyTo(block.Line3, action);
            Line4.CopyTo(block.Line4, action);
            block.LayoutError = LayoutError;
        }

        /// <summary>HTMLで番号振りのタグの数</summary>
        public override int NumberingCount => Line1.NumberingCount + Line2.NumberingCount + Line3.NumberingCount + Line4.NumberingCount;
    }

}
