namespace Max.LetatwinPro.Printer
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32.SafeHandles;
    using Max.LetatwinPro.Common;

    /// <summary>
    /// Provider two types of objects for the class UsbDevice.
    /// </summary>
    public static class UsbDeviceFactory
    {
        /// <summary>
        /// Create SafeHandle of USB memory from the device Factory.
        /// </summary>
        /// <param name="model">The user selected USB printer model.</param>
        /// <returns>SafeHandle of USB memory from the device Factory.</returns>
        public static SafeFileHandle GetSafeFileHandle(PrinterModel model)
        {
            // The SafeFileHandle takes ownership (true) and closes the native handle when
            // disposed. A model with no matching device gives a zero handle, which UsbStream's
            // constructor rejects as invalid.
            return new SafeFileHandle(UsbDevice.Open(model), true);
        }

        /// <summary>Encapsule USB Device</summary>
        private class UsbDevice
        {
            /// <summary>
            /// An instance of the class URBDevice cannot be produced.
            /// </summary>
            private UsbDevice()
            {
            }

            /// <summary>
            /// Opens a USB device
            /// If there are multiple devices with same vendor Id and product Id,
            /// only the first one is opened.
            /// </summary>
            /// <param name="model">The user selected USB printer model.</param>
            /// <returns>Native file handle of the opened device</returns>
            /// <exception cref="System.ComponentModel.Win32Exception"></exception>
            public static IntPtr Open(PrinterModel model)
            {
                // Stays IntPtr.Zero when no device with the model's IDs is present, so callers
                // must handle an unopened device.
                IntPtr fileHandle = IntPtr.Zero;
                int vendorId = model.GetUsbVendorId();
                int productId = model.GetUsbProductId();
                string devicePath;

                if (FindUsbDevicePath(vendorId, productId, out devicePath))
                {
                    fileHandle = OpenUsbDevice(devicePath);
                }

                return fileHandle;
            }

            /// <summary>
            /// Closes a USB device
            /// </summary>
            /// <param name="fileHandle">Native file handle of the device to close</param>
            public static void Close(IntPtr fileHandle)
            {
                CloseUsbDevice(fileHandle);
            }

            protected static bool IsValidHandle(IntPtr handle)
            {
                // CreateFile signals failure with INVALID_HANDLE_VALUE, while Open uses zero for
                // "not found"; both count as invalid.
                return ((handle != IntPtr.Zero) && (handle != NativeMethods.INVALID_HANDLE_VALUE));
            }

            /// <summary>
            /// Closes USB device
            /// </summary>
            /// <param name="handle">Native file handle of the device to close</param>
            protected static void CloseUsbDevice(IntPtr handle)
            {
                if (IsValidHandle(handle))
                {
                    NativeMethods.CloseHandle(handle);
                }
            }

            /// <summary>
            /// Opens USB device
            /// </summary>
            /// <param name="pathToDevice">Path to a device to open</param>
            /// <returns>Native file handle of the opened device</returns>
            protected static IntPtr OpenUsbDevice(String pathToDevice)
            {
                if (pathToDevice == null || pathToDevice.Length == 0)
                {
                    throw new ArgumentNullException(nameof(pathToDevice));
                }

                // FILE_FLAG_OVERLAPPED is required by UsbStream, which passes an overlapped
                // structure and waits on an event for each read and write. With sharing set to 0,
                // a second open of the same printer fails while this handle is open.
                IntPtr handle = NativeMethods.CreateFile(pathToDevice,
                                                      ///	Access mode: read and write
                                                      NativeMethods.GENERIC_READ | NativeMethods.GENERIC_WRITE,
                                                      ///	No sharing
                                                      0,
                                                      ///	No security
                                                      IntPtr.Zero,
                                                      ///	Open existing only
                                                      NativeMethods.OPEN_EXISTING,
                                                      ///	Overlapped I/O
                                                      NativeMethods.FILE_FLAG_OVERLAPPED,
                                                      /// No templates file
                                                      IntPtr.Zero);

                if (IsValidHandle(handle) == false)
                {
                    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                }

                return handle;
            }

            /// <summary>
            /// Looks for the usb device in the system and return full path
            /// to the file that represents it.
            /// </summary>
            /// <param name="vendorId">Usb device vendor ID</param>
            /// <param name="productId">Usb device product ID</param>
            /// <param name="usbDevicePath">Full device path of the found device</param>
            /// <returns>Returns true if the device has ben found</returns>
            protected static bool FindUsbDevicePath(int vendorId, int productId,
                out String usbDevicePath)
            {
                usbDevicePath = String.Empty;

                // generic USB device interface class GUID
                Guid deviceGuid = NativeMethods.GUID_DEVINTERFACE_USB_DEVICE;

                // format USB_DEVICE_PATH string to use for comparison
                String deviceFilter = String.Format("VID_{0:X4}&PID_{1:X4}",
                    vendorId, productId);

                // initialize SetupDiGetClassDevs API
                IntPtr deviceInfoList = NativeMethods.SetupDiGetClassDevs(deviceGuid,
                    IntPtr.Zero,                                ///	Enumerator
                    IntPtr.Zero,                                /// hwndParent
                    NativeMethods.DIGCF_PRESENT |               /// Devices are currently present
                    NativeMethods.DIGCF_DEVICEINTERFACE);       /// Device info is a device interface

                if (NativeMethods.INVALID_HANDLE_VALUE == deviceInfoList)
                {
                    int errorCode = Marshal.GetLastWin32Error();

                    // An invalid list with no recorded error is treated as "device not found"
                    // rather than as a failure.
                    if (errorCode != NativeMethods.ERROR_SUCCESS)
                    {
                        throw new System.ComponentModel.Win32Exception(errorCode, "SetupDiGetClassDevs");
                    }

                    return false;
                }

                // enumerate over a device information elements and check each one
                // of them for the match
                bool result = false;
                NativeMethods.SP_DEVINFO_DATA devInfoData = new NativeMethods.SP_DEVINFO_DATA();
                // Sized from SP_DEVICE_INTERFACE_DATA, not SP_DEVINFO_DATA; the enumeration call
                // depends on CbSize matching what it expects.
                devInfoData.CbSize = (UInt32)Marshal.SizeOf(typeof(NativeMethods.SP_DEVICE_INTERFACE_DATA));

                uint deviceIndex = 0;
                // Stops at the first match, so with several identical printers the one listed
                // first is opened.
                while (result == false)
                {
                    // fill in structure data (mostly structure size)
                    if (NativeMethods.SetupDiEnumDeviceInfo(
                            deviceInfoList,
                            deviceIndex,
                            ref devInfoData) == false)
                    {
                        // SetupDiEnumDeviceInfo fails once deviceIndex is past the last device;
                        // this is the normal end of the loop.
                        break;
                    }

                    string hardwareIds;
                    int err = 0;
                    if (NativeMethods.SetupDiGetDeviceRegistryProperty(deviceInfoList, in devInfoData,
                            NativeMethods.SPDRP_HARDWAREID,
                            out hardwareIds, out err) == false)
                    {
                        if (err == NativeMethods.ERROR_SUCCESS)
                        {
                            break;
                        }; // no device can be found
                        throw new System.ComponentModel.Win32Exception(err, "SetupDiGetDeviceRegistryProperty");
                    }

                    // compare to what we are looking for
                    if (hardwareIds.Contains(deviceFilter))
                    {
                        // Since the device was found, we can try to find the device path.
                        NativeMethods.SP_DEVICE_INTERFACE_DATA deviceInterfaceData =
                    new NativeMethods.SP_DEVICE_INTERFACE_DATA();
                        deviceInterfaceData.CbSize = (UInt32)Marshal.SizeOf(deviceInterfaceData);

                        // Gets SP_DEVICE_INTERFACE_DATA.
                        if (NativeMethods.SetupDiEnumDeviceInterfaces(
                            deviceInfoList, IntPtr.Zero,
                            deviceGuid, deviceIndex,
                            ref deviceInterfaceData) == false)
                        {
                            err = Marshal.GetLastWin32Error();
                            if (err == NativeMethods.ERROR_SUCCESS) { break; }; // no device can be found
                            throw new System.ComponentModel.Win32Exception(err, "SetupDiEnumDeviceInterfaces");
                        }

                        // Gets usb device path.
                        string deviceInterfaceDetailData;
                        // If no path can be read, the loop moves on to the next device instead of
                        // failing.
                        if (NativeMethods.SetupDiGetDeviceInterfaceDetail(deviceInfoList,
                            deviceInterfaceData,                // Interface data
                            out deviceInterfaceDetailData))      // Path data to return
                        {
                            // we are done - copy the data to the output
                            usbDevicePath = deviceInterfaceDetailData;
                            result = true;
                        }
                    }

                    deviceIndex++;
                }

                // cleaning up resources
                NativeMethods.SetupDiDestroyDeviceInfoList(deviceInfoList);

                return result;
            }
        }       // Usb Device
    }
}
