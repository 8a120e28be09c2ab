/*
 * Grows, shrinks and shifts a System.Drawing.Rectangle by per-side amounts. The ref extension
 * methods change the caller's rectangle in place. The static overloads take the rectangle by
 * value, apply the matching ref method to that copy and return it, so the argument passed in is
 * left unchanged. Each Padding, Size or x/y overload reduces to the four-side form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Common
{
    /// <summary>
    /// 構造体 <see cref="Rectangle"/> のための拡張メソッドを定義します
    /// </summary>
    public static class RectangleExtension
    {
        /// <summary>
        /// Rectangle のサイズを増加します。
        /// </summary>
        public static void Inflate(this ref Rectangle rect, int left, int top, int right, int bottom)
        {
            // The origin moves by left and top while the width grows by left + right, so each edge
            // moves outward by its own amount. For example, (10, 10, 100, 50) inflated by 2, 3, 4,
            // 5 gives (8, 7, 106, 58).
            rect.X -= left;
            rect.Y -= top;
            rect.Width += left + right;
            rect.Height += top + bottom;
        }

        /// <summary>
        /// Rectangle のサイズを増加します。
        /// </summary>
        public static void Inflate(this ref Rectangle rect, Padding padding)
        {
            Inflate(ref rect, padding.Left, padding.Top, padding.Right, padding.Bottom);
        }

        /// <summary>
        /// Rectangle のサイズを減少します。
        /// </summary>
        public static void Deflate(this ref Rectangle rect, int left, int top, int right, int bottom)
        {
            // This is the reverse of Inflate: (10, 10, 100, 50) deflated by 2, 3, 4, 5 gives (12,
            // 13, 94, 42). Amounts larger than the size give a negative width or height.
            rect.X += left;
            rect.Y += top;
            rect.Width -= left + right;
            rect.Height -= top + bottom;
        }

        /// <summary>
        /// Rectangle のサイズを減少します。
        /// </summary>
        public static void Deflate(this ref Rectangle rect, int x, int y)
        {
            // x is applied to both left and right and y to both top and bottom, so the width
            // shrinks by 2x and the height by 2y.
            Deflate(ref rect, x, y, x, y);
        }

        /// <summary>
        /// Rectangle のサイズを減少します。
        /// </summary>
        public static void Deflate(this ref Rectangle rect, Size size)
        {
            // Width is used as the horizontal amount per side and Height as the vertical amount
            // per side.
            Deflate(ref rect, size.Width, size.Height);
        }

        /// <summary>
        /// Rectangle のサイズを減少します。
        /// </summary>
        public static void Deflate(this ref Rectangle rect, Padding padding)
        {
            Deflate(ref rect, padding.Left, padding.Top, padding.Right, padding.Bottom);
        }

        /// <summary>
        /// Rectangle の位置を X 方向に移動します。
        /// </summary>
        public static void OffsetX(this ref Rectangle rect, int x)
        {
            // Only the position moves; the size stays the same.
            rect.X += x;
        }

        /// <summary>
        /// Rectangleのサイズを増加した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Inflate(Rectangle rect, int left, int top, int right, int bottom)
        {
            // rect is a local copy here, so the in-place call changes only the value that is
            // returned.
            Inflate(ref rect, left, top, right, bottom);
            return rect;
        }

        /// <summary>
        /// Rectangleのサイズを増加した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Inflate(Rectangle rect, Padding padding)
        {
            Inflate(ref rect, padding);
            return rect;
        }

        /// <summary>
        /// Rectangleのサイズを減少した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Deflate(Rectangle rect, int left, int top, int right, int bottom)
        {
            Deflate(ref rect, left, top, right, bottom);
            return rect;
        }

        /// <summary>
        /// Rectangleのサイズを減少した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Deflate(Rectangle rect, int x, int y)
        {
            Deflate(ref rect, x, y);
            return rect;
        }

        /// <summary>
        /// Rectangleのサイズを減少した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Deflate(Rectangle rect, Size size)
        {
            Deflate(ref rect, size);
            return rect;
        }

        /// <summary>
        /// Rectangleのサイズを減少した新規Rectangle構造体を返します。
        /// </summary>
        public static Rectangle Deflate(Rectangle rect, Padding padding)
        {
            Deflate(ref rect, padding);
            return rect;
        }
    }
}
