/*
 * Wraps a native GPS position record for managed code. GPS_POSITION copies the native structure
 * field for field in sequential layout. GpsPosition keeps one such record and exposes its values.
 * Each value comes with a ...Valid property that tests one bit of dwValidFields through isValid.
 * The satellite getters use firstOf to cut the fixed twelve-slot arrays down to the count the
 * record reports.
 */
using System;
using System.Runtime.InteropServices;

namespace GPS
{
	/// <summary>
	/// GPS_POSITION of gpsapi.h
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct GPS_POSITION
	{
		public int dwVersion;
		public int dwSize;
		public int dwValidFields;
		public int dwFlags;
		// SYSTEMTIME: eight 16 bit fields
		public long stUTCTime1;
		/// <summary>
		/// Together with stUTCTime1, this field takes up the sixteen bytes of those eight fields so
		/// that the later fields land at the right offsets. GpsPosition exposes neither of the two.
		/// </summary>
		public long stUTCTime2;
		public double dblLatitude;
		public double dblLongitude;
		public float flSpeed;
		public float flHeading;
		public double dblMagneticVariation;
		public float flAltitudeWRTSeaLevel;
		public float flAltitudeWRTEllipsoid;
		public int FixQuality;
		public int FixType;
		public int SelectionType;
		public float flPositionDilutionOfPrecision;
		public float flHorizontalDilutionOfPrecision;
		public float flVerticalDilutionOfPrecision;
		public int dwSatelliteCount;
		/// <summary>
		/// The marshaller places twelve ints inline for each of these arrays. Only the first
		/// dwSatelliteCount or dwSatellitesInView entries carry data.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public int[] rgdwSatellitesUsedPRNs;
		public int dwSatellitesInView;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public int[] rgdwSatellitesInViewPRNs;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public int[] rgdwSatellitesInViewElevation;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public int[] rgdwSatellitesInViewAzimuth;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public int[] rgdwSatellitesInViewSignalToNoiseRatio;
	}

	/// <summary>
	/// A position read from the GPS. A value may only be used when its ...Valid property is true.
	/// </summary>
	public class GpsPosition
	{
		// GPS_VALID_* flags of dwValidFields
		internal const int GPS_VALID_LATITUDE = 0x00000002;
		internal const int GPS_VALID_LONGITUDE = 0x00000004;
		internal const int GPS_VALID_HEADING = 0x00000010;
		internal const int GPS_VALID_SATELLITE_COUNT = 0x00000800;
		internal const int GPS_VALID_SATELLITES_USED_PRNS = 0x00001000;
		internal const int GPS_VALID_SATELLITES_IN_VIEW = 0x00002000;

		/// <summary>
		/// The record is set once in the constructor, and no member of this class writes to it
		/// afterwards.
		/// </summary>
		private GPS_POSITION position;

		internal GpsPosition(GPS_POSITION position)
		{
			this.position = position;
		}

		private bool isValid(int flag)
		{
			// Any set bit of the flag makes the value count as valid. Example: with dwValidFields
			// 0x6, LatitudeValid and LongitudeValid are true and HeadingValid is false.
			return (position.dwValidFields & flag) != 0;
		}

		public bool LatitudeValid { get { return isValid(GPS_VALID_LATITUDE); } }
		public bool LongitudeValid { get { return isValid(GPS_VALID_LONGITUDE); } }
		public bool HeadingValid { get { return isValid(GPS_VALID_HEADING); } }
		public bool SatelliteCountValid { get { return isValid(GPS_VALID_SATELLITE_COUNT); } }
		public bool SatellitesInSolutionValid { get { return isValid(GPS_VALID_SATELLITES_USED_PRNS); } }
		public bool SatellitesInViewValid { get { return isValid(GPS_VALID_SATELLITES_IN_VIEW); } }

		/// <summary>
		/// Degrees, north positive
		/// </summary>
		public double Latitude { get { return position.dblLatitude; } }
		/// <summary>
		/// Degrees, east positive
		/// </summary>
		public double Longitude { get { return position.dblLongitude; } }
		/// <summary>
		/// Degrees from true north
		/// </summary>
		public double Heading { get { return position.flHeading; } }
		/// <summary>
		/// This value is returned whatever SatelliteCountValid says, so callers must check that
		/// property themselves.
		/// </summary>
		public int SatelliteCount { get { return position.dwSatelliteCount; } }

		public DegreesMinutesSeconds LatitudeInDegreesMinutesSeconds
		{
			// A new object is built on every read, from Latitude, and LatitudeValid is not
			// consulted.
			get { return new DegreesMinutesSeconds(Latitude); }
		}

		public DegreesMinutesSeconds LongitudeInDegreesMinutesSeconds
		{
			get { return new DegreesMinutesSeconds(Longitude); }
		}

		/// <summary>
		/// The PRNs of the satellites used in the fix
		/// </summary>
		public int[] GetSatellitesInSolution()
		{
			// The PRN array is cut to dwSatelliteCount entries, the same count that SatelliteCount
			// returns.
			return firstOf(position.rgdwSatellitesUsedPRNs, position.dwSatelliteCount);
		}

		/// <summary>
		/// The PRNs of the satellites in view
		/// </summary>
		public int[] GetSatellitesInView()
		{
			return firstOf(position.rgdwSatellitesInViewPRNs, position.dwSatellitesInView);
		}

		private static int[] firstOf(int[] prns, int count)
		{
			// The length is clamped into 0 to prns.Length. Example: a count of 15 copies 12
			// entries, and a count of -3 gives an empty array.
			int[] result = new int[Math.Max(0, Math.Min(count, prns.Length))];
			Array.Copy(prns, result, result.Length);
			return result;
		}
	}
}
