/*
 * Checks single rules of the main form by calling its methods directly on a form that is built but
 * never started, with its card path set by Device. The rules cover screen layouts and resources,
 * the line encryption, distances and headings, name conversions, the index parsing, the guide
 * checks on the card, licence codes and the options file. The last test builds GPS positions from
 * the raw driver layout to check the valid flags.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Status;
using Xunit;
using static solbeNo.Tests.Harness;

namespace solbeNo.Tests
{
	/// <summary>
	/// The rules the program's tasks rest on, through the form's own methods
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// The card path is set by hand because the form is never started, so its device check
		/// never sets it.
		/// </summary>
		static Mainform Device()
		{
			NewDevice();
			Mainform form = new Mainform();
			Set(form, "storagecard", Card);
			return form;
		}

		[Fact]
		public void EveryScreenSizeFindsItsPicturesAndEveryResourceNameResolves()
		{
			Mainform form = Device();
			// All four screen sizes are laid out, and each must find its pictures without
			// throwing.
			for (int screen = 0; screen <= 3; screen++)
				Call(form, "setScreenControls", screen, 0);
			Assembly program = typeof(Mainform).Assembly;
			// Every resource name quoted in the program's sources must be found in the assembly.
			foreach (string file in Directory.GetFiles(Path.Combine(Root, "src"), "*.cs"))
				foreach (System.Text.RegularExpressions.Match name in System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(file), "\"(solbeNo\\.data\\.[^\"]*)\""))
					Assert.True(program.GetManifestResourceStream(name.Groups[1].Value) != null, name.Groups[1].Value);
		}

		[Fact]
		public void ATallPictureFitsTheBoxHeightWithItsProportions()
		{
			Mainform form = Device();
			Set(form, "currentimageauthor", "-");
			Get<PictureBox>(form, "pictureBoxThumbImage").Image = new System.Drawing.Bitmap(100, 200);
			Call(form, "showContentImage", 0);
			// A 100 × 200 bitmap is scaled to 91 × 182, which fills the box height and keeps the
			// 1:2 proportions.
			Assert.Equal(new System.Drawing.Size(91, 182), Get<PictureBox>(form, "pictureBoxImage").Image.Size);
		}

		[Fact]
		public void LineCryptSwapsReversesAndShiftsAndLineDecryptUndoesIt()
		{
			Mainform form = Device();
			// Even and odd lengths give different results. The round trip below must give the
			// original line back for a tag line and a coordinate line.
			Assert.Equal("cdeb", Call(form, "LineCrypt", "abcd"));
			Assert.Equal("cdebf", Call(form, "LineCrypt", "abcde"));
			foreach (string line in new[] { "<v>2.09</v>", "48.1374N11.5755E", "" })
				Assert.Equal(line, Call(form, "LineDecrypt", Call(form, "LineCrypt", line)));
		}

		[Fact]
		public void DistanceIsInWholeMetresAndHeadingInDegreesFromNorth()
		{
			Mainform form = Device();
			Assert.Equal(0.0, Call(form, "getDistance", 48.1374, 11.5755, 48.1374, 11.5755));
			// 0.001 degree of latitude comes to about 111 metres, a whole number.
			Assert.Equal(111, (double)Call(form, "getDistance", 48.0, 11.0, 48.001, 11.0), 1);
			// Due north gives 0, due east 90 and due west 270 degrees.
			Assert.Equal(0.0, (double)Call(form, "getDirectionHeading", 48.0, 11.0, 48.1, 11.0), 3);
			Assert.Equal(90.0, (double)Call(form, "getDirectionHeading", 48.0, 11.0, 48.0, 11.1), 3);
			Assert.Equal(270.0, (double)Call(form, "getDirectionHeading", 48.0, 11.0, 48.0, 10.9), 3);
		}

		[Fact]
		public void NamesBecomeServerUrlsAndLocalFileNames()
		{
			Mainform form = Device();
			// Spaces, brackets and dots become the codes shown for server URLs. Local page names
			// are lower case with hyphens, and umlauts are spelled out.
			Assert.Equal("Town_Hall__A12_12Augsburg_A13_13", Call(form, "toUrl", "Town Hall (Augsburg)"));
			Assert.Equal("M_C3_BCnchen", Call(form, "toUrl", "München"));
			Assert.Equal("Cathedral_St_A11_11_Mary", Call(form, "toUrl", "Cathedral St. Mary"));
			Assert.Equal("town-hall-augsburg", Call(form, "toTDTFilename", "Town Hall (Augsburg)"));
			Assert.Equal("hofbraeuhaus", Call(form, "toTDTFilename", "Hofbräuhaus"));
		}

		[Fact]
		public void StringInBetweenTakesTheFirstPairAndItsTagsOnRequest()
		{
			Mainform form = Device();
			// Only the first pair is taken. The two flags add the tags to the result.
			Assert.Equal("DE", Call(form, "getStringInBetween", "<c>", "</c>", "<c>DE</c><c>AT</c>", false, false));
			Assert.Equal("<c>DE</c>", Call(form, "getStringInBetween", "<c>", "</c>", "<c>DE</c>", true, true));
			// A missing opening tag or a missing closing tag gives an empty result.
			Assert.Equal("", Call(form, "getStringInBetween", "<c>", "</c>", "<r>DE</r>", false, false));
			Assert.Equal("", Call(form, "getStringInBetween", "<c>", "</c>", "<c>DE", false, false));
		}

		[Fact]
		public void TdfDateIsTheFirstLineWithADotAndAColon()
		{
			Mainform form = Device();
			string tdf = Path.Combine(Card, "gzg.tdf");
			// The first line with both a dot and a colon is the date, so a later date line is
			// ignored.
			File.WriteAllLines(tdf, new[] { "<c>Germany</c>", "15.11.2026 10:00:00", "01.01.2008 00:00:00" });
			Assert.Equal("15.11.2026 10:00:00", Call(form, "getTDFDate", tdf));
			File.WriteAllLines(tdf, new[] { "<c>Germany</c>" });
			// A file without such a line, or with no file at all, gives an empty date.
			Assert.Equal("", Call(form, "getTDFDate", tdf));
			Assert.Equal("", Call(form, "getTDFDate", Path.Combine(Card, "missing.tdf")));
		}

		[Fact]
		public void GuidesAreAvailableFromTwoPagesOn()
		{
			Mainform form = Device();
			string tdt = OnCard("solbeNo/Data/tdt/English/Germany");
			Directory.CreateDirectory(tdt);
			File.WriteAllText(Path.Combine(tdt, "germany.htm"), "");
			// A country page alone does not count. Guides are available once a region page is also
			// on the card.
			Assert.False((bool)Call(form, "guidesAvailable"));
			Directory.CreateDirectory(Path.Combine(tdt, "Bavaria"));
			File.WriteAllText(Path.Combine(tdt, "Bavaria/bavaria.htm"), "");
			Assert.True((bool)Call(form, "guidesAvailable"));
		}

		[Fact]
		public void AGuideIsDownloadedWhenCountryRegionCityAndEverySightAreThere()
		{
			Mainform form = Device();
			string city = OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Munich");
			Directory.CreateDirectory(city);
			File.WriteAllText(OnCard("solbeNo/Data/tdt/English/Germany/germany.htm"), "");
			File.WriteAllText(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/bavaria.htm"), "");
			File.WriteAllText(Path.Combine(city, "munich.htm"), "");
			// With tdfmax 1, entries 0 and 1 are checked. The sight's page is looked for under the
			// name toTDTFilename gives it.
			Set(form, "tdfmax", 1);
			Get<string[]>(form, "tdftdtfile")[0] = "munich";
			Get<string[]>(form, "tdftdtfile")[1] = "Hofbräuhaus";
			// Every level must have its page, and removing only the region's page makes the check
			// fail again.
			Assert.False((bool)Call(form, "allDownloaded", "English", "Germany", "Bavaria", "Munich"));
			File.WriteAllText(Path.Combine(city, "hofbraeuhaus.htm"), "");
			Assert.True((bool)Call(form, "allDownloaded", "English", "Germany", "Bavaria", "Munich"));
			File.Delete(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/bavaria.htm"));
			Assert.False((bool)Call(form, "allDownloaded", "English", "Germany", "Bavaria", "Munich"));
		}

		[Fact]
		public void WrongLicenceCodesAreRefused()
		{
			Mainform form = Device();
			// Neither a plain nor an encrypted wrong code passes, and a fresh device has no
			// licence.
			foreach (string code in new[] { "", "1234-WRONG", (string)Call(form, "LineCrypt", "1234-WRONG") })
				Assert.False((bool)Call(form, "checkLicenceCode", code));
			Assert.False((bool)Call(form, "checkLicence"));
		}

		[Fact]
		public void OptionsSurviveSaveAndLoadAndRoamingTurnsTheDataConnectionOff()
		{
			Mainform form = Device();
			Directory.CreateDirectory(OnCard("solbeNo/Program"));
			// Loading on a card without options writes the defaults, which turn the mobile-flat
			// connection on.
			Call(form, "loadOptions");
			Assert.True(File.Exists(OnCard("solbeNo/Program/options.dat")));
			Get<CheckBox>(form, "checkBoxOptionsAudioSoundVibrationVibration").Checked = true;
			Get<NumericUpDown>(form, "numericUpDownOptionsGPSReactionDistance").Value = 90;
			Get<TrackBar>(form, "trackBarOptionsAudioSoundVibrationVolume").Value = 3;
			Call(form, "saveOptions");

			Mainform again = new Mainform();
			Set(again, "storagecard", Card);
			Call(again, "loadOptions");
			Assert.True(Get<CheckBox>(again, "checkBoxOptionsAudioSoundVibrationVibration").Checked);
			Assert.Equal(90, Get<NumericUpDown>(again, "numericUpDownOptionsGPSReactionDistance").Value);
			Assert.Equal(3, Get<TrackBar>(again, "trackBarOptionsAudioSoundVibrationVolume").Value);
			Assert.True(Get<RadioButton>(again, "radioButtonOptionsDataInternetConnectionMobileFlat").Checked);

			// The roaming flag is static, so it is reset in finally to keep it from carrying into
			// other tests.
			SystemState.PhoneRoaming = true;
			try
			{
				Mainform roaming = new Mainform();
				Set(roaming, "storagecard", Card);
				Call(roaming, "loadOptions");
				// While roaming, loading the options switches the data connection off.
				Assert.False(Get<RadioButton>(roaming, "radioButtonOptionsDataInternetConnectionMobileFlat").Checked);
				Assert.True(Get<RadioButton>(roaming, "radioButtonOptionsDataInternetConnectionOff").Checked);
			}
			finally
			{
				SystemState.PhoneRoaming = false;
			}
		}

		[Fact]
		public void APositionValueCountsOnlyWhereItsValidFlagIsSet()
		{
			// As the asserts show, 0x2 and 0x4 make latitude and longitude valid and 0x800 the
			// satellite count. The heading counts only with 0x10. 48.5 degrees reads 48d 30' 0".
			GPS.GpsPosition position = Position(0x2 | 0x4 | 0x800, 48.5, 11.25, 90);
			Assert.True(position.LatitudeValid);
			Assert.True(position.LongitudeValid);
			Assert.False(position.HeadingValid);
			Assert.True(position.SatelliteCountValid);
			Assert.False(position.SatellitesInViewValid);
			Assert.False(position.SatellitesInSolutionValid);
			Assert.Equal("48d 30' 0\"", position.LatitudeInDegreesMinutesSeconds.ToString());
			position = Position(0x10 | 0x1000 | 0x2000, 0, 0, 90);
			Assert.False(position.LatitudeValid);
			Assert.True(position.HeadingValid);
			Assert.True(position.SatellitesInSolutionValid);
			Assert.True(position.SatellitesInViewValid);
		}

		/// <summary>
		/// A position as the driver gives it, with the GPS_VALID_* flags given
		/// </summary>
		static GPS.GpsPosition Position(int validFields, double latitude, double longitude, float heading)
		{
			// The raw layout is found by name and filled by reflection, then passed to the
			// non-public constructor that takes the driver's structure.
			Type layout = typeof(GPS.Gps).Assembly.GetType("GPS.GPS_POSITION");
			object raw = Activator.CreateInstance(layout);
			layout.GetField("dwValidFields").SetValue(raw, validFields);
			layout.GetField("dblLatitude").SetValue(raw, latitude);
			layout.GetField("dblLongitude").SetValue(raw, longitude);
			layout.GetField("flHeading").SetValue(raw, heading);
			return (GPS.GpsPosition)Activator.CreateInstance(typeof(GPS.GpsPosition), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { raw }, null);
		}
	}
}
