using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;                    // for ManagementEventWatcher
using System.Windows.Forms;

namespace P34
{
    /// <summary>
    /// USB HID transport using the same frame buffers as the serial class. Report byte 0 is the
    /// report ID and is not part of the frame. WMI watchers track plugging and unplugging.
    /// </summary>
    internal class clsUSB
    {
        private readonly Debugging _myDebugging = new Debugging();
        private readonly DeviceManagement _myDeviceManagement = new DeviceManagement();
        private Hid _myHid = new Hid();

        /// <summary>
        /// Used both for the WMI device ID and for the HID attribute check, so the two searches
        /// look for the same device.
        /// </summary>
        private const int _myProductId = 0xA13C;          //Enter the product ID (PID) here.
        private const int _myVendorId = 0x483;            //Enter the vendor ID (VID) here.

        private System.IO.FileStream _deviceData;
        private Microsoft.Win32.SafeHandles.SafeFileHandle _hidHandle;
        private string _hidUsage;

        ManagementEventWatcher _deviceArrivedWatcher;
        private bool _deviceHandleObtained; // Flag whether the application has a handle to the USB device.
        ManagementEventWatcher _deviceRemovedWatcher;

        public bool _deviceDetected; // Flag whether the device is connected.

        /// <summary>
        /// Watchers start before the searches, so a device plugged in later is still noticed. The
        /// HID search sets the capabilities that reads and writes depend on.
        /// </summary>
        public bool Init()
        {
            bool M_Succ = true;
            try
            {
                _myHid = new Hid();
                DeviceNotificationsStart();
                FindDeviceUsingWmi();
                FindTheHid();
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
                M_Succ = false;
            }
            return M_Succ;
        }

        //-----------------------------------------------------------------
        // Routine to start device notifications.
        //-----------------------------------------------------------------
        private void DeviceNotificationsStart()
        {
            AddDeviceArrivedHandler();
            AddDeviceRemovedHandler();
        }

        //-----------------------------------------------------------------
        // Use WMI to determine if the desired device is attached to the USB bus.
        // This method doesn't require the device to have a special GUID.  Any USB device is OK.
        // This method uses a hard-coded device ID.
        // You could use FindTheHid() to discover if the device is attached.
        // This method blocks until WMI returns
        //-----------------------------------------------------------------
        private bool FindDeviceUsingWmi()
        {
            try
            {
                // With these IDs this gives "USB\VID_0483&PID_A13C". Contains also matches IDs
                // that carry further suffixes.
                var myDeviceId = "USB\\VID_" + _myVendorId.ToString("X4") + "&PID_" + _myProductId.ToString("X4");
                _deviceDetected = false;
                // This enumerates every PnP entity and blocks until WMI answers.
                using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity"))
                using (var queryObjs = searcher.Get())
                foreach (ManagementObject queryObj in queryObjs)
                using (queryObj)
                {
                    if (queryObj["PNPDeviceID"].ToString().Contains(myDeviceId))
                    {
                        _deviceDetected = true;

                        AddInfoToLog("My device found (WMI):");
                        // Each member name of WmiDeviceProperties is used as a WMI property name.
                        foreach (WmiDeviceProperties foo in Enum.GetValues(typeof(WmiDeviceProperties)))
                        {
                            AddInfoToLog(foo.ToString() + ": " + queryObj[foo.ToString()]);
                        }
                    }
                }
                if (!_deviceDetected)
                {
                    AddInfoToLog("Device not found (WMI)");
                }
                return _deviceDetected;
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
            return false;
        }


        //-----------------------------------------------------------------
        // Routine to end communication with the device.
        //-----------------------------------------------------------------
        public bool DeInit()
        {
            // Watchers stop first because DeviceRemoved can call CloseCommunications, and it
            // should not run alongside this close.
            bool M_Succ = true;
            try
            {
                // Stop listening for events.
                DeviceNotificationsStop();
                // Close open handles.
                CloseCommunications();
            }
            catch (Exception ex)
            {
                MessageBox.Show( ex.Message);
                M_Succ = false;
            }
            return M_Succ;
        }


        //-----------------------------------------------------------------
        // Stop receiving device notifications.
        //-----------------------------------------------------------------
        private void DeviceNotificationsStop()
        {
            try
            {
                if (_deviceArrivedWatcher != null) _deviceArrivedWatcher.Stop();
                if (_deviceRemovedWatcher != null) _deviceRemovedWatcher.Stop();
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
        }


        //-----------------------------------------------------------------
        // Close handles to obtain another handle or to stop communicating.
        //-----------------------------------------------------------------
        private void CloseCommunications()
        {
            if (_deviceData != null)
            {
                _deviceData.Close();
            }

            if (_hidHandle != null && !_hidHandle.IsInvalid)
            {
                _hidHandle.Close();
            }

            // Clearing this flag makes the next read or write search for the device again.
            _deviceHandleObtained = false;
        }

        //*****************************************************************
        // Use SetupAPI to find the Hid or identify that it's not attached.
        // Use Hid API functions to obtain the Hid's capabilities.
        // THIS ROUTINE MUST RUN SUCCESSFULLY FIRST because it sets myHid.Capabilities.InputReportByteLength
        // to tell the Read function how much data to receive.
        // An application can call it at startup to determine if the device is available.
        // Returns true for device found, false for device not found.
        //******************************************************************
        private bool FindTheHid()
        {
            try
            {
                // At most 128 HID paths are examined.
                string[] devicePathName = new string[128];
                string MyDevicePathName = "";
                int memberIndex = 0;

                // Get a handle to the device
                _deviceHandleObtained = false;
                // Earlier handles are closed before any new one is opened.
                CloseCommunications();

                // Get the GUID for HID class devices.
                var hidGuid = _myHid.GetHidGuid();
                // Fills an array with the available HID devices.

                var hidDevicesFound = _myDeviceManagement.FindDeviceFromGuid(hidGuid, ref devicePathName);

                if (hidDevicesFound)
                {
                    // Look for a match for the VendorID and the ProductID.
                    memberIndex = 0;

                    // Open each device in turn and check the capabilities.

                    do
                    {
                        // Open a handle to each HID in turn.
                        _hidHandle = _myHid.OpenHandle(devicePathName[memberIndex], false);

                        // If the open fails then the HID has probably already been opened exclusively by its device driver
                        // Only check Hids not already opened.
                        if (!_hidHandle.IsInvalid)
                        {
                            // Size must hold the structure size before GetAttributes is called.
                            _myHid.DeviceAttributes.Size = System.Runtime.InteropServices.Marshal.SizeOf(_myHid.DeviceAttributes);

                            var Result = _myHid.GetAttributes(_hidHandle, ref _myHid.DeviceAttributes);
                            if (Result)
                            {
                                if ((_myHid.DeviceAttributes.VendorID == _myVendorId) &&
                                    (_myHid.DeviceAttributes.ProductID == _myProductId))
                                {
                                    AddInfoToLog("Handle obtained to my device:");
                                    AddInfoToLog("  Vendor ID= " +
                                                 Convert.ToString(_myHid.DeviceAttributes.VendorID, 16));
                                    AddInfoToLog("  Product ID = " +
                                                 Convert.ToString(_myHid.DeviceAttributes.ProductID, 16));

                                    _deviceHandleObtained = true;

                                    MyDevicePathName = devicePathName[memberIndex];
                                }
                                else
                                {
                                    _deviceHandleObtained = false;
                                    _hidHandle.Close();
                                }
                            }
                            else
                            {
                                _deviceHandleObtained = false;
                                _hidHandle.Close();
                            }
                        }

                        // Keep looking until we find the device or there are no devices left to examine.
                        memberIndex = memberIndex + 1;
                    } while (!((_deviceHandleObtained || (memberIndex == devicePathName.Length))));

                }

                if (_deviceHandleObtained)
                {
                    // The device was detected.
                    // Learn the capabilities of the device.

                    _myHid.Capabilities = _myHid.GetDeviceCapabilities(_hidHandle);
                    _hidUsage = _myHid.GetHidUsage(_myHid.Capabilities);


                    // Find out if the device is a system mouse or keyboard.
                    // System keyboard and mouse handles will be invalid.
                    // Reopen opening exclusively if the device is a system mouse or keyboard.

                    // Get another handle to use in overlapped I/O.

                    _hidHandle.Close();
                    // The handle is reopened with the second argument true for reading and
                    // writing. An invalid handle here marks a device that Windows holds
                    // exclusively.
                    _hidHandle = _myHid.OpenHandle(MyDevicePathName, true);

                    if (_hidHandle.IsInvalid)
                    {
                        AddInfoToLog("The device is a system " + _hidUsage + ".");
                        AddInfoToLog("Windows 2000 and later obtain exclusive access to Input and Output reports for this devices.");
                        AddInfoToLog("Windows 8 also obtains exclusive access to Feature reports.");
                    }
                    else
                    {
                        if (_myHid.Capabilities.InputReportByteLength > 0)
                        {
                            // Set the Size property of FileStream FileOptions enumeration parameter to the length of
                            // the InputReportByteLength property + 1 for the report ID.
                            // Set BufferSize = 0 to get direct access to the drive, avoiding intermediate buffering.

                            byte[] InputReportBuffer = new byte[_myHid.Capabilities.InputReportByteLength];
                            // The stream buffer equals the input report length, so each read takes
                            // one report.
                            _deviceData = new System.IO.FileStream(_hidHandle, System.IO.FileAccess.ReadWrite, InputReportBuffer.Length, false);
                        }
                        if (_myHid.Capabilities.OutputReportByteLength > 0)
                        {
                            byte[] OutputReportBuffer = null;
                        }
                        // Reports queued before this point are discarded, so the first read
                        // returns fresh data.
                        _myHid.FlushQueue(_hidHandle);
                    }
                }
                else
                {
                    AddInfoToLog("Device not found.");
                }
                return _deviceHandleObtained;
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
            return false;
        }

        //-----------------------------------------------------------------
        // Routine to activate the routine "DeviceAdded" after the device is added to the USB bus.
        //-----------------------------------------------------------------
        private void AddDeviceArrivedHandler()
        {
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;
            try
            {
                var query = new WqlEventQuery();
                query.EventClassName = "__InstanceCreationEvent";
                // WMI polls every 3 s, so arrival and removal are seen up to 3 s late.
                query.WithinInterval = new TimeSpan(0, 0, 3);
                // This matches any USB device, so the handler has to search for this device again.
                query.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";
                _deviceArrivedWatcher = new ManagementEventWatcher(scope, query);
                _deviceArrivedWatcher.EventArrived += new EventArrivedEventHandler(DeviceAdded);
                _deviceArrivedWatcher.Start();
            }
            catch (Exception)
            {
                // If setup fails, arrivals are not monitored and Init still goes on.
                if (_deviceArrivedWatcher != null) _deviceArrivedWatcher.Stop();
            }
        }

        //-----------------------------------------------------------------
        // Routine called in response to a device-added event.
        // (Called after the device is added and before the OS is ready to communicate with it.
        //-----------------------------------------------------------------
        private void DeviceAdded(object sender, EventArrivedEventArgs e)
        {
            try
            {
                // Runs on a WMI thread, not the UI thread.
                _deviceDetected = FindDeviceUsingWmi();
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
        }

        //-----------------------------------------------------------------
        // Routine to activate the routine "DeviceRemoved" after the device is removed from the USB bus.
        //-----------------------------------------------------------------
        private void AddDeviceRemovedHandler()
        {
            ManagementScope scope = new ManagementScope("root\\CIMV2");
            scope.Options.EnablePrivileges = true;

            try
            {
                var query = new WqlEventQuery();
                query.EventClassName = "__InstanceDeletionEvent";
                query.WithinInterval = new TimeSpan(0, 0, 3);
                query.Condition = @"TargetInstance ISA 'Win32_USBControllerdevice'";
                _deviceRemovedWatcher = new ManagementEventWatcher(scope, query);
                _deviceRemovedWatcher.EventArrived += new EventArrivedEventHandler(DeviceRemoved);
                _deviceRemovedWatcher.Start();
            }
            catch (Exception)
            {
                if (_deviceRemovedWatcher != null) _deviceRemovedWatcher.Stop();
            }
        }

        //-----------------------------------------------------------------
        // Routine called in response to a device-removed event.
        // (Called after the device is removed and the OS is no longer communicating with it.
        //-----------------------------------------------------------------
        private void DeviceRemoved(object sender, EventArgs e)
        {
            try
            {
                _deviceDetected = FindDeviceUsingWmi();
                // Handles are closed only when this device is really gone, not for every USB
                // removal.
                if (!_deviceDetected)
                {
                    _deviceHandleObtained = false;
                    CloseCommunications();
                }
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
        }

        /// <summary>
        /// Filled by GetInputReport; byte 0 is the report ID.
        /// </summary>
        byte[] inputReportBuffer = null;

        //*****************************************************************
        //
        // Calls a routine to read an input report and copies its data without the report ID.
        //
        //******************************************************************
        public bool GetData(ref byte[] serial_abRxData)
        {
            bool M_Succ = false;
            try
            {
                M_Succ = GetInputReport();
                if (M_Succ)
                {
                    // The caller's buffer sets how many bytes are copied. It must be shorter than
                    // the input report length, since byte 0 is skipped; a longer one fails.
                    for (byte i = 0; i < serial_abRxData.Length; i++)
                    {
                        serial_abRxData[i] = inputReportBuffer[i + 1];
                    }
                }
                // The report is dropped after copying, so stale data is never copied twice.
                inputReportBuffer = null;
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
                M_Succ = false;
            }
            return M_Succ;
        }

        private bool GetInputReport()
        {
            bool M_Succ = false;
            try
            {
                // Don't attempt to exchange reports if valid handle and device not found.
                if (!_deviceHandleObtained)
                {
                    // If no handle is held, one more search is made before reading.
                    _deviceHandleObtained = FindTheHid();
                }

                if (_deviceHandleObtained)
                {

                    if (!_hidHandle.IsInvalid)
                    {
                        if (_myHid.Capabilities.InputReportByteLength > 0)
                        {
                            // A new buffer is allocated for each read, sized to the device's input
                            // report.
                            inputReportBuffer = new byte[_myHid.Capabilities.InputReportByteLength];

                            var Result = _myHid.GetInputReportViaInterruptTransfer(_deviceData, inputReportBuffer);
                            if (Result > 0)
                            {
                                M_Succ = true;
                            }
                        }
                        else
                        {
                            AddErrorToLog("No attempt to read an Input report was made.");
                            AddErrorToLog("The HID doesn't have an Input report.");
                        }
                    }
                    else
                    {
                        AddErrorToLog("Invalid handle.");
                        AddErrorToLog("No attempt to write an Output report or read an Input report was made.");
                    }

                    // On failure the handles are closed and the flag is cleared, so the next call
                    // searches again.
                    if (!M_Succ)
                    {
                        CloseCommunications();
                        AddErrorToLog("The attempt to read an Input report has failed.");
                    }
                }
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public bool SendData(ref byte[] serial_abTxData)
        {
            bool M_Succ = false;
            try
            {
                M_Succ = SendOutputReport(serial_abTxData);
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        //*****************************************************************
        // Write to an Output report.
        //******************************************************************
        private bool SendOutputReport(byte[] serial_abTxData)
        {
            bool M_Succ = false;
            try
            {
                // Don't attempt to exchange reports if valid handle and device not found.
                if (!_deviceHandleObtained)
                {
                    _deviceHandleObtained = FindTheHid();
                }

                if (_deviceHandleObtained && !_hidHandle.IsInvalid)
                {
                    if (_myHid.Capabilities.OutputReportByteLength > 0)
                    {
                        // Byte 0 is report ID 0 and the frame follows from byte 1. A frame longer
                        // than the report length minus 1 throws, which is caught and returns
                        // false.
                        byte[] outputReportBuffer = new byte[_myHid.Capabilities.OutputReportByteLength];

                        outputReportBuffer[0] = (byte)0;
                        for (byte i = 0; i < serial_abTxData.Length; i++)
                        {
                            outputReportBuffer[i + 1] = serial_abTxData[i];
                        }

                        // On failure the handles are closed, so the next send searches for the
                        // device again.
                        M_Succ = _myHid.SendOutputReportViaInterruptTransfer(_deviceData, _hidHandle, outputReportBuffer);
                        if (!M_Succ)
                        {
                            this.CloseCommunications();
                            AddErrorToLog("The attempt to write an Output report failed.");
                        }
                    }
                }
                else
                {
                    AddErrorToLog("The HID doesn't have an Output report.");
                }
            }
            catch (Exception ex)
            {
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public List<string> Log = new List<string>();

        private void AddToLog(string Text, bool IsError)
        {
            lock (Log) Log.Add(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss:ffff") + ": " + (IsError ? "ERROR: " : "") + Text);
        }

        private void AddInfoToLog(string Text)
        {
            AddToLog(Text, false);
        }

        private void AddErrorToLog(string Text)
        {
            AddToLog(Text, true);
        }
    }
}
