/*
 * Opens a new USB stream to the device for the configured printer model on every command, with
 * read and write timeouts from the printer settings, and hands it to an LmpCommand that disposes
 * it.
 */
using System;
using Max.LetatwinPro.Common;
using Microsoft.Win32.SafeHandles;

namespace Max.LetatwinPro.Printer
{
    public class UsbLmpPrinter : LmpPrinter
    {
        private readonly PrinterModel _model;

        public UsbLmpPrinter(ConnectPrinter connectPrinter) : base(connectPrinter)
        {
            if (connectPrinter == null)
            {
                throw new ArgumentNullException("connectPrinter", "Parameter cannot be null.");
            }

            _model = connectPrinter.Model;
        }

        /// <summary>
        /// Timeout is already in milliseconds, converted by the base class from the seconds in
        /// ConnectPrinter.
        /// </summary>
        protected override LmpCommand GetLmpCommand()
        {
            SafeFileHandle safeFileHandle = UsbDeviceFactory.GetSafeFileHandle(_model);
            UsbStream usbStream = new UsbStream(safeFileHandle)
            {
                ReadTimeout = Timeout,
                WriteTimeout = Timeout
            };
            return new LmpCommand(usbStream, TxRxLogBuffer);
        }
    }
}
