/*
 * Opens the program's GPS class against a gpsd that plays the near track, waits for position and
 * device events, and checks the values, then checks that closing stops the events. A second test
 * points the class at a port with no gpsd and expects the open to fail quietly.
 */
using System;
using System.Threading;
using Xunit;

namespace solbeNo.Tests
{
	/// <summary>
	/// The program's GPS classes over the gpsapi.dll stand-in and gpsd
	/// </summary>
	public class GpsTests
	{
		[Fact]
		public void TheGpsRaisesTheTracksFixAndTheDeviceUntilItIsClosed()
		{
			Environment.SetEnvironmentVariable("GPSD_PORT", Harness.Gpsd("near").ToString());
			GPS.Gps gps = new GPS.Gps();
			GPS.GpsPosition position = null;
			GPS.GpsDeviceState device = null;
			int events = 0;
			gps.LocationChanged += (sender, args) => { if (args.Position.LatitudeValid) position = args.Position; events++; };
			gps.DeviceStateChanged += (sender, args) => device = args.DeviceState;
			gps.Open();
			Assert.True(gps.Opened);
			// Polls for up to ten seconds, a hundred naps of 100 ms, until a valid position, a
			// device state and the satellites in view have all arrived.
			for (int i = 0; i < 100 && (position == null || device == null || !position.SatellitesInViewValid); i++) Thread.Sleep(100);
			Assert.Equal(48.1330, position.Latitude, 4);
			Assert.Equal(11.5765, position.Longitude, 4);
			Assert.True(position.HeadingValid);
			Assert.Equal(0.0, position.Heading, 1);
			Assert.Equal(4, position.SatelliteCount);
			Assert.Equal(new[] { 3, 6, 9, 12 }, position.GetSatellitesInSolution());
			Assert.Equal(5, position.GetSatellitesInView().Length);
			Assert.StartsWith("/tmp/solbeno-gps-", device.FriendlyName);
			Assert.Equal(GPS.GpsServiceState.On, device.DeviceState);
			Assert.Equal(GPS.GpsServiceState.On, device.ServiceState);
			gps.Close();
			Assert.False(gps.Opened);
			// After close, no further location events may arrive within one and a half seconds.
			int closed = events;
			Thread.Sleep(1500);
			Assert.Equal(closed, events);
		}

		[Fact]
		public void WithoutGpsdTheDeviceStaysClosed()
		{
			// Nothing is expected to listen on port 1, so Open cannot connect and leaves Opened
			// false. Close must still be allowed.
			Environment.SetEnvironmentVariable("GPSD_PORT", "1");
			GPS.Gps gps = new GPS.Gps();
			gps.Open();
			Assert.False(gps.Opened);
			gps.Close();
		}
	}
}
