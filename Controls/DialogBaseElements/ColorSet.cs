/*
 * An immutable group of colors for a dialog element, fixed once at construction.
 */
using System.Drawing;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls.DialogBaseElements
{

    public class ColorSet : IColorSet
    {
        public Color BackColor { get; }
        public Color TextColor { get; }
        public Color ButtonClickedColor { get; }
        public Color ButtonHoveredColor { get; }
        public Color ButtonBorderColor { get; }

        public ColorSet(Color backColor, Color textColor, Color buttonClickedColor, Color buttonHoveredColor)
        {
            BackColor = backColor;
            TextColor = textColor;
            ButtonClickedColor = buttonClickedColor;
            ButtonHoveredColor = buttonHoveredColor;
            // The border color is not a parameter and always equals the back color, so a button
            // border drawn with it blends into the background.
            ButtonBorderColor = backColor;
        }
    }
}
