using System;
using System.Runtime.InteropServices;

namespace LED
{
	/// <summary>
	/// The notification LEDs of the device, set through coredll's NLedSetDevice. On most devices
	/// LED 1 is the vibration motor.
	/// </summary>
	public class Led
	{
		public enum LedState
		{
			Off = 0,
			On = 1,
			Blink = 2
		}

		// NLedSetDevice takes an NLED_SETTINGS_INFO with this id
		private const int NLED_SETTINGS_INFO_ID = 2;

		[StructLayout(LayoutKind.Sequential)]
		private struct NLED_SETTINGS_INFO
		{
			public int LedNum;
			public int OffOnBlink;
			public int TotalCycleTime;
			public int OnTime;
			public int OffTime;
			public int MetaCycleOn;
			public int MetaCycleOff;
		}

		[DllImport("coredll.dll")]
		private static extern bool NLedSetDevice(int nDeviceId, ref NLED_SETTINGS_INFO pInput);

		/// <summary>
		/// Switches the LED with the given number on, off or to blinking
		/// </summary>
		public void SetLedStatus(int led, LedState state)
		{
			NLED_SETTINGS_INFO settings = new NLED_SETTINGS_INFO();
			settings.LedNum = led;
			settings.OffOnBlink = (int)state;
			NLedSetDevice(NLED_SETTINGS_INFO_ID, ref settings);
		}
	}
}
