/*
 * Base for owner-drawn list items. Each public entry point wraps its event arguments in a
 * ListItemContext and runs the same sequence: a one-time first-draw hook, background fill, the
 * abstract content drawing, then a focus rectangle only for a focused item outside a combo box
 * edit area.
 */
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.ListControlElements
{
    internal abstract class ListItemRendererBase
    {
        /// <summary>
        /// Set after the first draw, so OnFirstDrawItem runs once per renderer instance, even if
        /// that renderer serves several controls.
        /// </summary>
        private bool initializedLocal = false;

        /// <summary>
        /// A derived class may treat -1 as a general height request and a real index differently;
        /// PrinterItemRenderer adds padding only for an index of zero or more.
        /// </summary>
        public abstract int GetItemFixedHeight(int itemIndex = -1);

        protected abstract void OnDrawItemContent(ListItemContext context);

        public virtual void HandleDrawItem(Control target, DrawListViewItemEventArgs e)
        {
            ListItemContext context = new ListItemContext(target, e);
            HandleDrawItem(context);
        }

        public virtual void HandleDrawItem(Control target, DrawItemEventArgs e)
        {
            ListItemContext context = new ListItemContext(target, e);
            HandleDrawItem(context);
        }

        protected virtual void HandleDrawItem(ListItemContext context)
        {
            if (!initializedLocal)
            {
                OnFirstDrawItem(context);
                initializedLocal = true;
            }

            OnFillItemBackground(context);
            OnDrawItemContent(context);

            // The combo box edit area never gets a focus rectangle, even when it holds focus.
            if (!context.IsComboBoxEdit && context.IsFocused)
            {
                OnDrawItemFocusRectangle(context);
            }
        }

        protected virtual void OnFirstDrawItem(ListItemContext context)
        {
        }

        protected virtual void OnFillItemBackground(ListItemContext context)
        {
            context.DrawDefaultBackground();
        }

        protected virtual void OnDrawItemFocusRectangle(ListItemContext context)
        {
            context.DrawDefaultFocusRectangle();
        }
    }
}
