/*
 * Shows a whole-table preview with a length label beneath it and passes magnification and
 * zoom-toggle state and events straight through to the inner scrollable table control. A mouse
 * hook set up in the constructor watches left and right button presses and turns the zoom toggle
 * off when a press lands on any window other than the table control. The hook is removed once this
 * control's handle is destroyed. UpdatePreview needs a non-null document; it redraws the table and
 * sets the label from the block list's fixed total length in preview units.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Max.LetatwinPro.Preview
{
    public partial class TableWholePreview : UserControl, IMagnify
    {
        #region Constructors

        public TableWholePreview()
        {
            InitializeComponent();
            // The hook stays active from construction until OnHandleDestroyed unhooks it.
            _mouseHook = new MouseHook(MouseHookCallback);

            labelLength.BackColor = ThemeColor.Gray2;
            labelLength.ForeColor = ThemeColor.White1;
            tableScrollableControl.BackColor = ThemeColor.Gray2;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Handlers are stored on the inner control, so removing one must go through this same
        /// event to find it.
        /// </summary>
        public event EventHandler<MagnificationChangedEventArgs> MagnificationChanged
        {
            add { tableScrollableControl.MagnificationChanged += value; }
            remove { tableScrollableControl.MagnificationChanged -= value; }
        }

        public event EventHandler ZoomToggleChanged
        {
            add { tableScrollableControl.ZoomToggleChanged += value; }
            remove { tableScrollableControl.ZoomToggleChanged -= value; }
        }

        #endregion Events

        #region Properties

        [Browsable(false)]
        public IEnumerable<float> SupportedMagnifications
        {
            get { return TableScrollableControl.SupportedMagnifications; }
        }

        [Browsable(false)]
        public float Magnification
        {
            get { return tableScrollableControl.Magnification; }
            set { tableScrollableControl.Magnification = value; }
        }

        [Browsable(false)]
        public bool ZoomToggle
        {
            get { return tableScrollableControl.ZoomToggle; }
            set { tableScrollableControl.ZoomToggle = value; }
        }

        #endregion Properties

        #region Methods

        private IntPtr MouseHookCallback(int nCode, UIntPtr wParam, IntPtr lParam)
        {
            // A negative code means the message must be passed on untouched, so it is neither read
            // nor acted on.
            if (nCode >= 0)
            {
                var mouseHookStruct =
                    (NativeMethods.MOUSEHOOKSTRUCT)System.Runtime.InteropServices
                    .Marshal.PtrToStructure(
                        lParam,
                        typeof(NativeMethods.MOUSEHOOKSTRUCT));
                var message = wParam.ToUInt32();

                if (message == NativeMethods.WM_LBUTTONDOWN
                    || message == NativeMethods.WM_RBUTTONDOWN)
                {
                    // Clicks inside the table window leave the toggle as it is; only clicks
                    // elsewhere switch it off.
                    if (ZoomToggle && mouseHookStruct.hWnd != tableScrollableControl.Handle)
                    {
                        ZoomToggle = false;
                    }
                }
            }

            // Every message is passed on whether or not it was acted on, so the clicked window
            // still receives it.
            return NativeMethods.CallNextHookEx(
                IntPtr.Zero,
                nCode,
                wParam,
                lParam);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            _mouseHook.Unhook();
        }

        public void UpdatePreview(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document", "Parameter cannot be null.");
            }

            tableScrollableControl.UpdatePreview(document, true);
            // The label length is set after the table update from the same document.
            labelLength.Length = LengthConverter.LocalToPreview(document.BlockList.FixedTotalLength);
        }

        public void UpdateWithNewDpi()
        {
            tableScrollableControl.UpdateWithNewDpi();
        }

        #endregion Methods

        #region Fields

        private MouseHook _mouseHook;

        #endregion Fields
    }
}
