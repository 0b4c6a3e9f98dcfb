/*
 * Finds the names of serial ports belonging to USB devices with vendor id 0483 and product id
 * 5740, in two independent ways: a WMI query over Win32_SerialPort, and a walk of the registry's
 * USB enumeration tree that reads each device instance's PortName value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.IO.Ports;
using Microsoft.Win32;

namespace VCPLibrary
{
    public static class Sys
    {
        /// <summary>
        /// Queries WMI for serial ports whose PNP device id has VID_0483&amp;PID_5740 (virtual COM port) and returns their names
        /// </summary>
        public static List<string> GetSTMPorts()
        {
            List<string> ports;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                    "SELECT * FROM WIN32_SerialPort"))
            {
                SerialPort.GetPortNames();
                // A missing PNPDeviceID counts as empty and so never matches; the port name comes
                // from the DeviceId property.
                ports = searcher.Get().Cast<ManagementBaseObject>().Where((p) => ((string)p["PNPDeviceID"] ?? "").StartsWith("USB\\VID_0483&PID_5740")).Select((p) => (string)p["DeviceId"]).ToList();
            }          
            return ports;
        }
        public static List<string> GetSTMPorts_()
        {
            List<string> stmPorts = new List<string>(20);

            try
            {
                using (RegistryKey usbRegKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB"))
                {
                    if (usbRegKey == null)
                        return stmPorts;

                    foreach (string usbKeyName in usbRegKey.GetSubKeyNames())
                    {
                        // Upper-casing makes the match case-insensitive.
                        if (usbKeyName.ToUpper().Contains("VID_0483&PID_5740"))
                        {
                            using (RegistryKey usbDeviceKey = usbRegKey.OpenSubKey(usbKeyName))
                            {
                                // A device key that cannot be opened ends the whole search with
                                // the ports found so far, not just this device.
                                if (usbDeviceKey == null)
                                    return stmPorts;

                                foreach (string devKeyName in usbDeviceKey.GetSubKeyNames())
                                {
                                    // Instances without a Device Parameters subkey, or whose
                                    // PortName is not a string, are skipped.
                                    using (RegistryKey devKey = usbDeviceKey.OpenSubKey(devKeyName + @"\Device Parameters"))
                                    {
                                        if (devKey == null)
                                            continue;

                                        string portName = devKey.GetValue("PortName") as string;
                                        if (portName != null)
                                            stmPorts.Add(portName);
                                    }
                                    
                                }
                            }
                        }
                    }
                }

            }
            catch
            {}

            // Any exception, such as denied registry access, stops the walk and the ports
            // collected before it are still returned.
            return stmPorts;
        }
    }
}
