using System;
using Xunit;

namespace solbeNo.Tests
{
	public class GpsTests
	{
		[Fact]
		public void OpenWithoutGpsdLeavesTheDeviceClosed()
		{
			Environment.SetEnvironmentVariable("GPSD_PORT", "1");
			GPS.Gps gps = new GPS.Gps();
			gps.Open();
			Assert.False(gps.Opened);
		}
	}
}
