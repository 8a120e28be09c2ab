namespace Max.LetatwinPro.Printer
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Microsoft.Win32.SafeHandles;
    using Max.LetatwinPro.Common;

    /// <summary>
    /// The Class for getting the stream to USB printer.
    /// </summary>
    public class UsbStream : Stream
    {
        /// <summary>
        /// Set once by Dispose; only guards the handle from being released twice, while Read and
        /// Write check the handle's own IsClosed instead.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Timeout.Infinite (-1) means Read waits for the device with no time limit until a caller
        /// sets a timeout.
        /// </summary>
        private int _readTimeout = Timeout.Infinite;
        private int _writeTimeout = Timeout.Infinite;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="handle">A file handle of USB memory.</param>
        /// <exception cref="ArgumentNullException">If "handle" is null.</exception>
        /// <exception cref="ArgumentException">If "handle" is invalid.</exception>
        /// <exception cref="ObjectDisposedException">If "handle" is already closed.</exception>
        public UsbStream(SafeFileHandle handle)
        {
            if (handle == null) { throw new ArgumentNullException(nameof(handle), "Parameter cannot be null."); }
            // Checked before IsClosed, so a handle that is both invalid and closed raises
            // ArgumentException rather than ObjectDisposedException.
            if (handle.IsInvalid) { throw new ArgumentException(); }
            if (handle.IsClosed) { throw new ObjectDisposedException(nameof(handle)); }

            this.SafeFileHandle = handle;
        }

        /// <summary>
        /// Gets if the stream to read is available.
        /// </summary>
        public override bool CanRead
        {
            get { return true; }
        }

        /// <summary>
        /// Gets if the stream to seek is available.
        /// </summary>
        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// Gets if the stream can time out.
        /// </summary>
        public override bool CanTimeout
        {
            get { return true; }
        }

        /// <summary>
        /// Gets if the stream to write is available.
        /// </summary>
        public override bool CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the length in bytes of the stream.
        /// This property is not implemented.
        /// </summary>
        /// <exception cref="NotImplementedException">This property is not implemented.</exception>
        public override long Length
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets or sets the position of the current stream.
        /// This property is not implemented.
        /// </summary>
        /// <exception cref="NotImplementedException">This property is not implemented.</exception>
        public override long Position
        {
            get { throw new NotImplementedException(); }

            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the stream
        /// will attempt reading.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// If "value" is less than zero or a value other than Timeout.Infinite.
        /// </exception>
        public override int ReadTimeout
        {
            get
            {
                return this._readTimeout;
            }

            set
            {
                // Accepts zero and any positive count of milliseconds, plus the one negative value
                // Timeout.Infinite; -2 throws, -1 is kept.
                if ((value < 0) && (value != Timeout.Infinite))
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                this._readTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the stream
        /// will attempt writing.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// If "value" is less than zero or a value other than Timeout.Infinite.
        /// </exception>
        public override int WriteTimeout
        {
            get
            {
                return this._writeTimeout;
            }

            set
            {
                // Same rule as ReadTimeout: zero waits not at all, -1 waits forever, any other
                // negative value throws.
                if ((value < 0) && (value != Timeout.Infinite))
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                this._writeTimeout = value;
            }
        }

        /// <summary>
        /// Gets a file handle of USB memory.
        /// </summary>
        public SafeFileHandle SafeFileHandle { get; }

        /// <summary>
        /// Disposes the unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// If true disposes the resources, otherwise not.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!this._disposed)
            {
                if (disposing)
                {
                    // The stream owns the handle, so disposing the stream closes the device; the
                    // caller must not reuse SafeFileHandle afterwards.
                    this.SafeFileHandle?.Dispose();
                }

                this._disposed = true;
            }
        }

        /// <summary>
        /// This method is not implemented.
        /// </summary>
        /// <exception cref="NotImplementedException">This method is not implemented.</exception>
        public override void Flush()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads a buffer of data from the specified USB port.
        /// </summary>
        /// <param name="buffer">
        /// Buffer into which the read byte sequence is written.
        /// </param>
        /// <param name="offset">Starting position of reading from "buffer".</param>
        /// <param name="count">The number of bytes to read.</param>
        /// <returns>Number of bytes read.</returns>
        /// <exception cref="TimeoutException">
        /// In the case of timeout reading.
        /// </exception>
        /// <exception cref="InvalidOperationException">The operation isn't available.</exception>
        /// <exception cref="ObjectDisposedException">SafeFileHandle was already closed.</exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Arguments are checked before the handle, so a bad buffer on a closed stream reports
            // the argument error first.
            ValidateArgumets(buffer, offset, count);

            if (!this.CanRead)
            {
                throw new InvalidOperationException();
            }

            if (this.SafeFileHandle.IsClosed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // The native call fills a fresh buffer of exactly count bytes; the caller's buffer is
            // touched only after the transfer has finished.
            var buf = new byte[count];
            uint read = 0;

            // The buffer stays pinned until the overlapped read has ended.
            var pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                using (var ev = new ManualResetEvent(false))
                {
                    var native = new NativeOverlapped();
                    // The event is signalled when the overlapped read ends; it is created unsignalled
                    // so that WaitOne truly waits for the device.
                    native.EventHandle = ev.GetSafeWaitHandle().DangerousGetHandle();

                    // With an overlapped handle a false result with ERROR_IO_PENDING only means the
                    // read is still running; any other error throws at once.
                    if (!NativeMethods.ReadFile(this.SafeFileHandle.DangerousGetHandle(), buf, count, out _, ref native))
                    {
                        var errorCode = Marshal.GetLastWin32Error();

                        if (NativeMethods.ERROR_IO_PENDING != errorCode)
                        {
                            Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                        }
                    }

                    // On timeout the pending read is cancelled; only a failure of CancelIo itself
                    // throws here, and the timeout is reported below.
                    if (!ev.WaitOne(this.ReadTimeout) && !NativeMethods.CancelIo(this.SafeFileHandle))
                    {
                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                    }

                    // Make sure the ReadFile is complete.
                    if (!NativeMethods.GetOverlappedResult(this.SafeFileHandle, ref native, out read, true))
                    {
                        // A read ended by CancelIo finishes with ERROR_OPERATION_ABORTED, which is
                        // turned into TimeoutException.
                        if (NativeMethods.ERROR_OPERATION_ABORTED == Marshal.GetLastWin32Error())
                        {
                            throw new TimeoutException();
                        }

                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                    }
                }
            }
            finally
            {
                pin.Free();
            }

            // The whole buffer of count bytes is copied, even when fewer bytes arrived; the return
            // value tells how many are valid.
            buf.CopyTo(buffer, offset);

            return (int)read;
        }

        /// <summary>
        /// This method is not implemented.
        /// </summary>
        /// <param name="offset">The positin to be shifted.</param>
        /// <param name="origin">The start position to be shifted.</param>
        /// <exception cref="NotImplementedException">This method is not implemented.</exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This method is not implemented.
        /// </summary>
        /// <param name="value">The length of the stream.</param>
        /// <exception cref="NotImplementedException">This method is not implemented.</exception>
        public override void SetLength(long value)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Write a buffer of data to the specified USB port.
        /// </summary>
        /// <param name="buffer">
        /// The byte sequence to write to the USB port.
        /// </param>
        /// <param name="offset">Starting position of writing to "buffer".</param>
        /// <param name="count">The number of bytes to write.</param>
        /// <exception cref="TimeoutException">
        /// In the case of timeout write.
        /// </exception>
        /// <exception cref="InvalidOperationException">The operation isn't available.</exception>
        /// <exception cref="ObjectDisposedException">SafeFileHandle was already closed.</exception>
        public override void Write(byte[] buffer, int offset, int count)
        {
            ValidateArgumets(buffer, offset, count);

            if (!this.CanWrite)
            {
                throw new InvalidOperationException();
            }

            if (this.SafeFileHandle.IsClosed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            var buf = new byte[count];
            // The caller's bytes from offset are copied so the native write gets a buffer that
            // starts at index zero.
            Array.Copy(buffer, offset, buf, 0, count);

            // The buffer stays pinned until the overlapped write has ended.
            var pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
            try
            {
                using (var ev = new ManualResetEvent(false))
                {
                    var native = new NativeOverlapped();
                    native.EventHandle = ev.GetSafeWaitHandle().DangerousGetHandle();

                    // Do the actual write.
                    if (!NativeMethods.WriteFile(this.SafeFileHandle.DangerousGetHandle(), buf, count, out _, ref native))
                    {
                        var errorCode = Marshal.GetLastWin32Error();

                        if (NativeMethods.ERROR_IO_PENDING != errorCode)
                        {
                            Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                        }
                    }

                    // Same timeout handling as Read: on expiry the write is cancelled and then
                    // reported as TimeoutException below.
                    if (!ev.WaitOne(this.WriteTimeout) && !NativeMethods.CancelIo(this.SafeFileHandle))
                    {
                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                    }

                    // Blocks until the cancelled or finished write is complete before buf and the
                    // event are released.
                    if (!NativeMethods.GetOverlappedResult(this.SafeFileHandle, ref native, out _, true))
                    {
                        if (NativeMethods.ERROR_OPERATION_ABORTED == Marshal.GetLastWin32Error())
                        {
                            throw new TimeoutException();
                        }

                        Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                    }
                }
            }
            finally
            {
                pin.Free();
            }
        }

        /// <summary>
        /// Validates parameters of Read and Write.
        /// </summary>
        /// <param name="array">
        /// Buffer into which the reading data is to be written;
        /// or the buffer including the data to write.
        /// </param>
        /// <param name="offset">Starting position to read from or write to.</param>
        /// <param name="count">Number of bytes to read or write.</param>
        /// <exception cref="ArgumentNullException">"Array" is null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Out of boundary the size of define in both    "Offset" and "Count" argument.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Bad array with the offset and count.
        /// </exception>
        private static void ValidateArgumets(byte[] array, int offset, int count)
        {
            if (array == null)
            {
                throw new ArgumentNullException(nameof(array));
            }

            if ((offset < 0) || (count < 0))
            {
                throw new ArgumentOutOfRangeException(
                (offset < 0) ?
                    nameof(offset)
                    : nameof(count));
            }

            // Example: a buffer of length 10 with offset 8 and count 3 needs 11 bytes, so it
            // throws.
            if (array.Length < (offset + count))
            {
                throw new ArgumentException();
            }
        }
    }
}
