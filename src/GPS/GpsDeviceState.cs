using System;
using System.Runtime.InteropServices;

namespace GPS
{
	/// <summary>
	/// Service and device states as the GPS Intermediate Driver reports them (SERVICE_STATE_*)
	/// </summary>
	public enum GpsServiceState : int
	{
		Off = 0,
		On = 1,
		StartingUp = 2,
		ShuttingDown = 3,
		Unloading = 4,
		Uninitialized = 5,
		Unknown = -1
	}

	/// <summary>
	/// GPS_DEVICE of gpsapi.h
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct GPS_DEVICE
	{
		public int dwVersion;
		public int dwSize;
		public int dwServiceState;
		public int dwDeviceState;
		public long ftLastDataReceived;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string szGPSDriverPrefix;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string szGPSMultiplexPrefix;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szGPSFriendlyName;
	}

	/// <summary>
	/// The state of the GPS device and of the driver's service
	/// </summary>
	public class GpsDeviceState
	{
		private GPS_DEVICE device;

		internal GpsDeviceState(GPS_DEVICE device)
		{
			this.device = device;
		}

		/// <summary>
		/// The name the driver gives the device
		/// </summary>
		public string FriendlyName
		{
			get { return device.szGPSFriendlyName; }
		}

		public GpsServiceState DeviceState
		{
			get { return (GpsServiceState)device.dwDeviceState; }
		}

		public GpsServiceState ServiceState
		{
			get { return (GpsServiceState)device.dwServiceState; }
		}
	}
}
