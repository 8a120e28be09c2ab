/*
 * Shows a document's pitch preview by wrapping a PitchScrollableControl and a LengthLabel, passing
 * magnification and zoom-toggle properties and events straight through to the inner control. A
 * mouse hook limited to the UI thread watches left and right button presses and clears the zoom
 * toggle when a press lands on any window other than the inner control. The hook is installed in
 * the constructor and released when the control's handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32.SafeHandles;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Preview
{
    public class MagnificationChangedEventArgs : EventArgs
    {
        private MagnificationChangedEventArgs()
        {
        }

        public MagnificationChangedEventArgs(float value, Point point)
        {
            Value = value;
            PointToScroll = point;
        }

        public float Value { get; }

        public Point PointToScroll { get; }
    }

    class MouseHook
    {
        const int WH_MOUSE = 7;

        MouseHookHandle _hook;
        /// <summary>
        /// Holding the callback delegate in a field keeps it reachable for as long as this object
        /// lives, since native code keeps a pointer to it that the garbage collector cannot see.
        /// </summary>
        NativeMethods.MouseProc _proc;

        internal MouseHook(NativeMethods.MouseProc lpfn)
        {
            _proc = lpfn;

            // A null module handle with the current thread id restricts the hook to mouse messages
            // of the calling thread.
            IntPtr pHook = NativeMethods.SetWindowsHookEx(WH_MOUSE, lpfn,
                IntPtr.Zero, NativeMethods.GetCurrentThreadId());

            if (pHook == IntPtr.Zero)
            {
                throw new Win32Exception();
            }

            _hook = new MouseHookHandle(pHook);
        }

        internal void Unhook()
        {
            _hook.Close();
        }

        /// <summary>
        /// Wrapping the hook in a SafeHandle means Close or finalization calls UnhookWindowsHookEx;
        /// zero and -1 are treated as no hook.
        /// </summary>
        internal class MouseHookHandle : SafeHandleZeroOrMinusOneIsInvalid
        {
            public MouseHookHandle(IntPtr hookHandle) : base(true)
            {
                SetHandle(hookHandle);
            }

            protected override bool ReleaseHandle()
            {
                return NativeMethods.UnhookWindowsHookEx(handle);
            }
        }
    }

    public class PitchWholePreview : UserControl, IMagnify
    {
        const uint WM_LBUTTONDOWN = 0x0201;
        const uint WM_RBUTTONDOWN = 0x0204;

        MouseHook _mouseHook;
        IContainer components;
        LengthLabel labelLength;
        PitchScrollableControl pitchScrollableControl;

        public PitchWholePreview()
        {
            InitializeComponent();

            _mouseHook = new MouseHook(MouseHookCallback);

            labelLength.BackColor = ThemeColor.Gray2;
            labelLength.ForeColor = ThemeColor.White1;

            pitchScrollableControl.BackColor = ThemeColor.Gray2;
        }

        public event EventHandler<MagnificationChangedEventArgs> MagnificationChanged
        {
            add { pitchScrollableControl.MagnificationChanged += value; }
            remove { pitchScrollableControl.MagnificationChanged -= value; }
        }

        public event EventHandler ZoomToggleChanged
        {
            add { pitchScrollableControl.ZoomToggleChanged += value; }
            remove { pitchScrollableControl.ZoomToggleChanged -= value; }
        }

        [Browsable(false)]
        public IEnumerable<float> SupportedMagnifications => PitchScrollableControl.SupportedMagnifications;

        [Browsable(false)]
        public float Magnification
        {
            get { return pitchScrollableControl.Magnification; }
            set { pitchScrollableControl.Magnification = value; }
        }

        [Browsable(false)]
        public bool ZoomToggle
        {
            get { return pitchScrollableControl.ZoomToggle; }
            set { pitchScrollableControl.ZoomToggle = value; }
        }

        IntPtr MouseHookCallback(int nCode, UIntPtr wParam, IntPtr lParam)
        {
            // A negative code must be passed on to the next hook without being processed.
            if (nCode >= 0)
            {
                var hookStruct = Marshal.PtrToStructure<NativeMethods.MOUSEHOOKSTRUCT>(lParam);
                var msg = wParam.ToUInt32();

                if (msg == WM_LBUTTONDOWN || msg == WM_RBUTTONDOWN)
                {
                    // The hook sees presses on every window of this thread, so a click inside the
                    // inner control keeps the toggle, while a click elsewhere, including on the
                    // length label or a child window of the inner control, turns it off.
                    if (ZoomToggle && hookStruct.hWnd != pitchScrollableControl.Handle)
                    {
                        ZoomToggle = false;
                    }
                }
            }
            // The message is always chained on, so the hook only observes clicks and never
            // swallows them.
            return NativeMethods.CallNextHookEx(IntPtr.Zero, nCode, wParam, lParam);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // The hook's lifetime is tied to the handle: it is unhooked once the base class has
            // handled the destruction.
            _mouseHook.Unhook();
        }

        public void UpdatePreview(Data.Document document)
        {
            pitchScrollableControl.UpdatePreview(document, true);
            // The total length is read only after the inner control has taken the new document, so
            // the label shows that document's length.
            labelLength.Length = pitchScrollableControl.TotalLength;
        }

        public void UpdateWithNewDpi()
        {
            pitchScrollableControl.UpdateWithNewDpi();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the constructor's theme colors are applied, so those colors replace the
        /// BackColor set here.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PitchWholePreview));
            labelLength = new LengthLabel();
            pitchScrollableControl = new PitchScrollableControl();
            SuspendLayout();

            resources.ApplyResources(labelLength, "labelLength");
            labelLength.Name = "labelLength";

            resources.ApplyResources(pitchScrollableControl, "pitchScrollableControl");
            pitchScrollableControl.BackColor = SystemColors.ButtonHighlight;
            pitchScrollableControl.LayoutError = LayoutError.None;
            pitchScrollableControl.Magnification = 1f;
            pitchScrollableControl.Name = "pitchScrollableControl";
            pitchScrollableControl.ZoomToggle = false;

            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(labelLength);
            Controls.Add(pitchScrollableControl);
            Name = "PitchWholePreview";
            ResumeLayout(false);
        }
    }
}
