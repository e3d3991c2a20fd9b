using System;

namespace GPS
{
	#region GPS SUBCLASSES: DeviceStateChangedEventArgs, DegreesMinutesSeconds

	/// <summary>
	/// The DeviceStateChangedEventArgs specifies the new GPS state
	/// </summary>
	public class DeviceStateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and read-only afterwards.
		/// </summary>
		private GpsDeviceState deviceState;
		/// <summary>
		/// Construtor: Used to change the state of the EventArgs.
		/// </summary>
		/// <param name="deviceState">The new state of the GPS</param>
		public DeviceStateChangedEventArgs(GpsDeviceState deviceState)
		{
			this.deviceState = deviceState;
		}

		/// <summary>
		/// Returns the new state of the device through the deviceState variable of type GpsDeviceState
		/// </summary>
		public GpsDeviceState DeviceState
		{
			get
			{
				return deviceState;
			}
		}
	}

	/// <summary>
	/// Stores and manipulates degrees, minutes and seconds
	/// </summary>
	public class DegreesMinutesSeconds
	{
		private bool isPositive;
		private uint degrees;
		private uint minutes;
		private double seconds;
		/// <summary>
    /// Is this value positive?
    /// </summary>
    public bool IsPositive
    {
      get {return isPositive;}
    }
    /// <summary>
    /// Number of degrees
    /// </summary>
		public uint Degrees
		{
			get { return degrees ;}
		}
    /// <summary>
    /// Minutes
    /// </summary>
    public uint Minutes
    {
      get { return minutes ;}
    }
    /// <summary>
    /// Seconds
    /// </summary>
    public double Seconds
    {
      get { return seconds ;}
    }
    /// <summary>
    /// Construction using decimal degrees
    /// </summary>
		public DegreesMinutesSeconds(double decimalDegrees)
		{
			// Zero counts as not positive, so 0.0 is stored with isPositive false.
			this.isPositive = decimalDegrees > 0;

			// The cast truncates toward zero on the absolute value. For example, 12.5125 gives 12
			// degrees.
			this.degrees = (uint) Math.Abs(decimalDegrees);

			// The fractional degree becomes minutes. For example, 0.5125 * 60 = 30.75.
			double fMinutes = ( Math.Abs(decimalDegrees) - Math.Abs((double)this.degrees) ) * 60.0;
			
			this.minutes = (uint) fMinutes;

			// For example, 30.75 gives 30 minutes and 0.75 * 60 = 45 seconds, so 12.5125 becomes
			// 12d 30' 45". Floating error can leave the seconds slightly off.
			this.seconds = ( fMinutes - this.minutes ) * 60;
		}
    /// <summary>
    /// Construction using magnitude and limb
    /// </summary>
    public DegreesMinutesSeconds(bool isPositive, uint degrees, uint minutes, double seconds)
    {
      this.isPositive = isPositive;
      this.degrees = degrees;
      this.minutes = minutes;
      this.seconds = seconds;
    }
      /// <summary>
      /// Converts the DMS to a double representing decimal degrees
      /// </summary>
    public double ToDecimalDegrees()
    {
      // Reverses the split. For example, 12 + 30/60 + 45/3600 = 12.5125. The sign is applied
      // afterwards, so zero with isPositive false gives -0.0.
      double decimalDegrees = (this.degrees + (this.minutes / 60.0) + (this.seconds/3600.0));
      decimalDegrees = this.isPositive ? decimalDegrees : decimalDegrees * -1.0;
      return decimalDegrees;
    }
    /// <summary>
    /// Displays a string representing decimal degrees
    /// </summary>
    public override string ToString()
    {
      // Magnitude only. The sign is not shown, so north or south and east or west must come from
      // IsPositive.
      return this.degrees + "d " + this.minutes + "' " + this.seconds + "\"";
    }
  }
#endregion
}
