/*
 * Serializes only the text-related part of a block: the four lines, repeat count, length,
 * partition mode and layout error. Its overrides do not call the base versions, so Underline,
 * InvertBW and Rotate180 are neither read from nor written to a Block. Within these overrides,
 * lines are copied only through CopyFrom and CopyTo.
 */
using System;

namespace Max.LetatwinPro.Data
{

    /// <summary>
    /// 段組み内容のみの直列可能クラス
    /// </summary>
    [Serializable()]
    public class BlockTextSerializer : BlockSerializer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockTextSerializer()
        {
        }

        /// <summary>
        /// 段組みの直列可能クラスを取得する。
        /// </summary>
        public static new BlockTextSerializer Create(Block block)
        {
            var obj = new BlockTextSerializer();
            obj.CopyFrom(block);
            return obj;
        }

        /// <summary>
        /// 段組みの中身を渡されたオブジェクトのものでコピーする
        /// </summary>
        /// <param name="block">コピー元となる段組みオブジェクト</param>
        public override void CopyFrom(Block block)
        {
            // This override needs its own null check because it never calls base.CopyFrom, which
            // is where the check would otherwise happen.
            if (block == null)
                throw new ArgumentNullException(nameof(block), "Parameter cannot be null.");

            Line1.CopyFrom(block.Line1);
            Line2.CopyFrom(block.Line2);
            Line3.CopyFrom(block.Line3);
            Line4.CopyFrom(block.Line4);
            Repeat = block.Repeat;
            Length = block.Length;
            Partition = block.Partition;
            LayoutError = block.LayoutError;
        }

        /// <summary>
        /// 段組みオブジェクトの中身を、自身のプロパティの値でコピー
        /// </summary>
        /// <param name="block">コピー先となる段組みオブジェクト</param>
        public override void CopyTo(Block block, Action action = null)
        {
            if (block == null)
                throw new ArgumentNullException(nameof(block), "Parameter cannot be null.");

            // Lines are written before the scalar fields, and the action is handed to each line's
            // CopyTo.
            Line1.CopyTo(block.Line1, action);
            Line2.CopyTo(block.Line2, action);
            Line3.CopyTo(block.Line3, action);
            Line4.CopyTo(block.Line4, action);
            block.Repeat = Repeat;
            block.Length = Length;
            block.Partition = Partition;
            block.LayoutError = LayoutError;
        }
    }

}
