/*
 * Wraps the draw arguments of an owner-drawn ComboBox or ListBox item, or of a ListView item, into
 * one object. A renderer can then read bounds, graphics, state and the item itself without knowing
 * which control raised the event. The state is kept as a raw int and decoded in the Is properties
 * according to which argument type was stored. Default background and focus drawing are handed
 * back to the original arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    internal class ListItemContext
    {
        /// <summary>
        /// Holds the original arguments; the Is properties and the Draw methods check its runtime
        /// type to choose between ListViewItemStates and DrawItemState.
        /// </summary>
        public EventArgs EventArgs { get; }
        public Rectangle Bounds { get; }
        public Graphics Graphics { get; }
        public int StateFlags { get; }
        public int ItemIndex { get; }
        public object Item { get; }

        public ListItemContext(Control target, DrawItemEventArgs e)
        {
            EventArgs = e;
            Bounds = e.Bounds;
            Graphics = e.Graphics;
            StateFlags = (int)e.State;
            ItemIndex = e.Index;

            // Index is -1 when the control draws with no item, such as an empty combo box edit
            // area, so Item stays null instead of indexing out of range. A target that is neither
            // a ComboBox nor a ListBox also leaves Item null.
            if (e.Index < 0)
                Item = null;
            else if (target is ComboBox cob)
                Item = cob.Items[e.Index];
            else if (target is ListBox lsb)
                Item = lsb.Items[e.Index];
        }

        public ListItemContext(Control target, DrawListViewItemEventArgs e)
        {
            EventArgs = e;
            Bounds = e.Bounds;
            Graphics = e.Graphics;
            StateFlags = (int)e.State;
            ItemIndex = e.ItemIndex;

            if (ItemIndex < 0)
                Item = null;
            else if (target is ListView lsv)
                Item = lsv.Items[e.ItemIndex];
        }

        public bool IsFocused
        {
            get
            {
                // The two state enums use different bit values, so each test must use the enum
                // that matches the stored argument type.
                if (EventArgs is DrawListViewItemEventArgs)
                    return (StateFlags & (int)ListViewItemStates.Focused) != 0;
                // A combo or list item counts as focused only when Windows has not also set
                // NoFocusRect, which asks that no focus rectangle be shown.
                if (EventArgs is DrawItemEventArgs)
                    return (StateFlags & (int)DrawItemState.Focus) != 0 && (StateFlags & (int)DrawItemState.NoFocusRect) == 0;
                return false;
            }
        }

        public bool IsSelected
        {
            get
            {
                if (EventArgs is DrawListViewItemEventArgs listViewArgs)
                    return (listViewArgs.State & ListViewItemStates.Selected) != 0;
                if (EventArgs is DrawItemEventArgs itemArgs)
                    return (itemArgs.State & DrawItemState.Selected) != 0;
                return false;
            }
        }

        public bool IsComboBoxEdit
        {
            get
            {
                if (EventArgs is DrawListViewItemEventArgs listViewArgs)
                    return false;
                // ComboBoxEdit marks drawing of the combo box's closed edit area rather than a
                // dropdown entry; list view items never have it.
                if (EventArgs is DrawItemEventArgs itemArgs)
                    return (itemArgs.State & DrawItemState.ComboBoxEdit) != 0;
                return false;
            }
        }

        public void DrawDefaultBackground()
        {
            if (EventArgs is DrawListViewItemEventArgs listViewArgs)
                listViewArgs.DrawBackground();
            else if (EventArgs is DrawItemEventArgs itemArgs)
                itemArgs.DrawBackground();
        }

        public void DrawDefaultFocusRectangle()
        {
            if (EventArgs is DrawListViewItemEventArgs listViewArgs)
                listViewArgs.DrawFocusRectangle();
            else if (EventArgs is DrawItemEventArgs itemArgs)
                itemArgs.DrawFocusRectangle();
        }
    }
}
