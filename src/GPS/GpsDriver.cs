using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GPS
{
	#region GPS EVENTS: LocationChangedEventArgs and the handler delegates

	/// <summary>
	/// The LocationChangedEventArgs carries the position read from the GPS
	/// </summary>
	public class LocationChangedEventArgs : EventArgs
	{
		private GpsPosition position;

		public LocationChangedEventArgs(GpsPosition position)
		{
			this.position = position;
		}

		/// <summary>
		/// The position read with the event
		/// </summary>
		public GpsPosition Position
		{
			get { return position; }
		}
	}

	public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);
	public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

	#endregion

	/// <summary>
	/// The GPS device, read through the GPS Intermediate Driver (gpsapi.dll). Open() starts a
	/// background thread that reads the position and the device state about once a second and
	/// raises LocationChanged and DeviceStateChanged on that thread.
	/// </summary>
	public class Gps
	{
		[DllImport("gpsapi.dll")]
		static extern IntPtr GPSOpenDevice(IntPtr hNewLocationData, IntPtr hDeviceStateChange, [MarshalAs(UnmanagedType.LPWStr)] string szDeviceName, int dwFlags);
		[DllImport("gpsapi.dll")]
		static extern int GPSCloseDevice(IntPtr hGPSDevice);
		[DllImport("gpsapi.dll")]
		static extern int GPSGetPosition(IntPtr hGPSDevice, ref GPS_POSITION pGPSPosition, int dwMaximumAge, int dwFlags);
		[DllImport("gpsapi.dll")]
		static extern int GPSGetDeviceState(ref GPS_DEVICE pGPSDevice);

		// GPS_VERSION_1 of the API; ERROR_SUCCESS is 0
		private const int gpsVersion = 1;
		// a position older than this (milliseconds) is not taken
		private const int maximumAge = 10000;
		private const int readInterval = 1000;

		private IntPtr gpsHandle = IntPtr.Zero;
		private Thread readThread;
		private volatile bool closing;

		public event LocationChangedEventHandler LocationChanged;
		public event DeviceStateChangedEventHandler DeviceStateChanged;

		/// <summary>
		/// True while the device is open
		/// </summary>
		public bool Opened
		{
			get { return gpsHandle != IntPtr.Zero; }
		}

		/// <summary>
		/// Opens the device and starts reading. When the device cannot be opened, Opened stays false.
		/// </summary>
		public void Open()
		{
			if (Opened) return;
			try
			{
				gpsHandle = GPSOpenDevice(IntPtr.Zero, IntPtr.Zero, null, 0);
			}
			catch (Exception e)
			{
				// no GPS Intermediate Driver on this device
				Console.WriteLine(e.Message);
				gpsHandle = IntPtr.Zero;
			}
			if (!Opened) return;
			closing = false;
			readThread = new Thread(new ThreadStart(readDevice));
			readThread.IsBackground = true;
			readThread.Start();
		}

		/// <summary>
		/// Stops the reading thread and closes the device
		/// </summary>
		public void Close()
		{
			closing = true;
			if (readThread != null && readThread != Thread.CurrentThread) readThread.Join();
			readThread = null;
			if (Opened)
			{
				GPSCloseDevice(gpsHandle);
				gpsHandle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// The device state, or null when the driver does not give it
		/// </summary>
		private GpsDeviceState getDeviceState()
		{
			GPS_DEVICE device = new GPS_DEVICE();
			device.dwVersion = gpsVersion;
			device.dwSize = Marshal.SizeOf(typeof(GPS_DEVICE));
			if (GPSGetDeviceState(ref device) != 0) return null;
			return new GpsDeviceState(device);
		}

		/// <summary>
		/// The latest position, or null when the driver has none
		/// </summary>
		private GpsPosition getPosition()
		{
			GPS_POSITION position = new GPS_POSITION();
			position.dwVersion = gpsVersion;
			position.dwSize = Marshal.SizeOf(typeof(GPS_POSITION));
			if (GPSGetPosition(gpsHandle, ref position, maximumAge, 0) != 0) return null;
			return new GpsPosition(position);
		}

		private void readDevice()
		{
			while (!closing)
			{
				try
				{
					GpsDeviceState deviceState = getDeviceState();
					if (deviceState != null && DeviceStateChanged != null) DeviceStateChanged(this, new DeviceStateChangedEventArgs(deviceState));
					GpsPosition position = getPosition();
					if (position != null && LocationChanged != null) LocationChanged(this, new LocationChangedEventArgs(position));
				}
				catch (Exception e)
				{
					// an exception on this thread would end the program
					Console.WriteLine(e.Message);
				}
				for (int waited = 0; waited < readInterval && !closing; waited += 50) Thread.Sleep(50);
			}
		}
	}
}
