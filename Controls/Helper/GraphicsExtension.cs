/*
 * Extension methods that draw a string with anti-aliased text rendering on a Graphics without
 * leaving that setting behind. Each overload saves the graphics state, switches the rendering
 * hint, draws and restores the state. The three overloads differ only in how the position and
 * format are given.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Max.LetatwinPro.Controls.Helper
{
    static public class GraphicsExtension
    {
        static public void DrawStringAntiAlias(this Graphics graphics, string text, Font font, Brush brush
            , RectangleF layoutRectangle, StringFormat format = null)
        {
            // Only the graphics argument is checked; the rest goes to DrawString as given, and a
            // null format uses the default layout.
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics", "Parameter cannot be null.");
            }

            // Restoring this saved state returns the caller's own TextRenderingHint once the text
            // is drawn.
            GraphicsState state = graphics.Save();
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.DrawString(text, font, brush, layoutRectangle, format);
            graphics.Restore(state);
        }

        static public void DrawStringAntiAlias(this Graphics graphics, string text, Font font, Brush brush
            , PointF point, StringFormat format = null)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics", "Parameter cannot be null.");
            }

            GraphicsState state = graphics.Save();
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.DrawString(text, font, brush, point, format);
            graphics.Restore(state);
        }

        /// <summary>
        /// This overload takes no StringFormat and draws at the given coordinates with DrawString's
        /// default format.
        /// </summary>
        static public void DrawStringAntiAlias(this Graphics graphics, string text, Font font, Brush brush
            , float x, float y)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics", "Parameter cannot be null.");
            }

            GraphicsState state = graphics.Save();
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.DrawString(text, font, brush, x, y);
            graphics.Restore(state);
        }
    }
}
