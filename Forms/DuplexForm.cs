/*
 * Dialog that chooses duplex printing on or off with two image radio buttons; the DuplexPrinting
 * property reads and writes the choice through the second button alone.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    public partial class DuplexForm : DialogBase
    {
        /// <summary>両面印刷</summary>
        public DuplexPrinting DuplexPrinting
        {
            // Any state other than item 2 being checked reads as Off, including neither button
            // being checked.
            get => radioButtonItem2.Checked ? DuplexPrinting.On : DuplexPrinting.Off;
            // Setting Off only clears item 2 and does not check item 1 here.
            set => radioButtonItem2.Checked = value == DuplexPrinting.On;
        }

        public DuplexForm()
        {
            InitializeComponent();

            CaptionImage = Resources.TB_DUPLEX;

            labelGroup.BackColor = ThemeColor.Gray1;
            labelGroup.ForeColor = ThemeColor.Gray4;

            // The objects are discarded, so each call is kept only for what it does with the
            // value, button and label passed in.
            _ = new ControlSet(DuplexPrinting.Off, radioButtonItem1, labelItem1);
            _ = new ControlSet(DuplexPrinting.On, radioButtonItem2, labelItem2);
        }
    }
}
