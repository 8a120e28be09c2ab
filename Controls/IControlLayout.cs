/*
 * Contract for types that shift their layout by a Size offset.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Max.LetatwinPro.Controls
{
    public interface IControlLayout
    {
        void ChangeLayout(Size offset);
    }
}
