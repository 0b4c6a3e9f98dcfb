/*
 * Lists USB hubs reported by the WMI class Win32_USBHub as records of their IDs and description.
 */
using System.Management;

namespace Common
{
	using System.Collections.Generic;

	public static class USB
	{
		public static List<USBDeviceInfo> GetUSBDevices()
		{
			var devices = new List<USBDeviceInfo>();

			ManagementObjectCollection collection;
			// Disposing the searcher does not end the returned collection, which is enumerated and
			// then disposed below.
			using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_USBHub"))
			{
				collection = searcher.Get();
			}

			foreach (ManagementBaseObject device in collection)
			{
				// Each property is cast to string, so a property with no value gives null.
				devices.Add(new USBDeviceInfo(
				(string)device.GetPropertyValue("DeviceID"),
				(string)device.GetPropertyValue("PNPDeviceID"),
				(string)device.GetPropertyValue("Description")
				));
			}

			collection.Dispose();

			return devices;
		}

		/// <summary>
		/// Values can be set only through the constructor.
		/// </summary>
		public class USBDeviceInfo
		{
			public USBDeviceInfo(string deviceID, string pnpDeviceID, string description)
			{
				this.DeviceID = deviceID;
				this.PnpDeviceID = pnpDeviceID;
				this.Description = description;
			}
			public string DeviceID
			{ get; private set; }
			public string PnpDeviceID
			{ get; private set; }
			public string Description
			{ get; private set; }
		}
	}
}
