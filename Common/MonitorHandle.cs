using System;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace Max.LetatwinPro.Common {
    /// <summary>
    /// The handle value is only held here; nothing is closed or freed when it is released.
    /// </summary>
    public class MonitorHandle : Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid {
        // A SafeHandle rather than a CriticalHandle: Mono marshals only SafeHandle as the
        // return value or argument of a native call (NativeMethods.MonitorFromWindow).
        public MonitorHandle() : base(true) {
        }

        protected override bool ReleaseHandle() {
            // ReleaseHandle only clears the value and always reports success, so disposing the
            // handle never fails.
            handle = IntPtr.Zero;
            return true;
        }

        public override bool Equals(object obj) {
            if (obj is MonitorHandle other) {
                // Compares by handle value, so two wrappers around the same value are equal.
                return this.handle == other.handle;
            }
            return false;
        }

        public override int GetHashCode() {
            // Casting IntPtr to int throws OverflowException in a 64-bit process when the value
            // does not fit in 32 bits.
            return (int)handle;
        }
    }
}
