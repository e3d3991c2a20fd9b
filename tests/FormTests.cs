/*
 * Each test drives the program's main form through one of its tasks on a fresh device, then checks
 * what the user would see and what lands on the card or the config folder. A test builds its
 * device with NewDevice or FirstStart, starts the form, fires a handler by name with Click, and
 * reads controls and fields by name with Get. Where a task asks the user a question, a Dialogs
 * scope answers it, and its Texts list holds the messages shown. Served changes one file the guide
 * server delivers for the length of an action, then puts it back. NativeStandardError collects the
 * native calls that a block makes, such as backlight, LED, window and volume calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static solbeNo.Tests.Harness;

namespace solbeNo.Tests
{
	/// <summary>
	/// The program's tasks, one test each, through its own form
	/// </summary>
	public class FormTests
	{
		[Fact]
		public void DeviceCheckPassesHereAndTheErrorPanelListsAFailedCheck()
		{
			// The first start must pass all three device checks, hide the error panel and go
			// straight to the language choice.
			NewDevice();
			Mainform form = Start();
			Assert.True(Get<bool>(form, "devicecheckstoragecardok"));
			Assert.True(Get<bool>(form, "devicecheckstoragecardmemoryok"));
			Assert.True(Get<bool>(form, "devicecheckdeviceok"));
			Assert.Equal(Environment.MachineName, Mainform.GetOEMInfo());
			Assert.True(Directory.Exists(OnCard("solbeNo/Program")));
			Assert.False(Get<Panel>(form, "panelDeviceCheck").Visible);
			Assert.True(Get<ComboBox>(form, "comboBoxSplashLanguageChoice").Visible);
			form.Close();

			// With the card variable cleared, the next start finds no card, so the error panel
			// shows the memory message and its button closes the program.
			Environment.SetEnvironmentVariable("SOLBENO_STORAGE_CARD", null);
			form = Start();
			Assert.True(Get<Panel>(form, "panelDeviceCheck").Visible);
			Assert.Contains("No extended internal memory or memorycard", Get<Label>(form, "labelDeviceCheck").Text);
			Click(form, "buttonDeviceCheck_Click");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void FirstStartShowsTheEulaOfTheLanguageAndYesFillsTheCard()
		{
			NewDevice();
			Mainform form = Start();
			// The chosen language decides which licence text is shown and which language's data is
			// copied to the card.
			Get<ComboBox>(form, "comboBoxSplashLanguageChoice").Text = "Deutsch";
			Click(form, "pictureBoxSplashLanguageChoiceOK_Click");
			Assert.Contains("Endbenutzer-Lizenzvertrag", Get<TextBox>(form, "textBoxSplashFirstStartEULA").Text);
			// Answering yes writes the options, the guide index, the voices and the pages for the
			// language, then starts the splash timer that leads on to the start-up sync.
			Click(form, "pictureBoxSplashFirstStartYes_Click");
			Assert.True(File.Exists(OnCard("solbeNo/Program/options.dat")));
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdf/gzg_de.tdf")));
			Assert.True(File.Exists(OnCard("solbeNo/Data/voices/Deutsch/speech_front.mp3")));
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/Deutsch/error.htm")));
			Assert.True(File.Exists(Path.Combine(Config, "gsystem.dat")));
			Assert.True(Get<System.Windows.Forms.Timer>(form, "timerSplash").Enabled);
			form.Close();

			// On a second fresh device, answering no to the licence closes the form before any
			// options file is written.
			NewDevice();
			form = Start();
			Get<ComboBox>(form, "comboBoxSplashLanguageChoice").Text = "English";
			Click(form, "pictureBoxSplashLanguageChoiceOK_Click");
			Assert.Contains("End User Licence Agreement", Get<TextBox>(form, "textBoxSplashFirstStartEULA").Text);
			Click(form, "pictureBoxSplashFirstStartNo_Click");
			Assert.True(form.IsDisposed);
			Assert.False(File.Exists(OnCard("solbeNo/Program/options.dat")));
		}

		[Fact]
		public void StartUpSyncFetchesTheDataFileAndTheGuideIndex()
		{
			Mainform form = FirstStart();
			string dat = OnCard("solbeNo/Program/solbeno_en.dat");
			Assert.True(File.Exists(dat));
			// The first line of the data file is stored encrypted, so it is checked through the
			// form's own decryption.
			Assert.Equal("<v>2.09</v>", (string)Call(form, "LineDecrypt", File.ReadAllLines(dat)[0]));
			Assert.Equal("http://data.guidemobile.example/sample/", Get<string>(form, "rdserver"));
			Assert.Equal("15.11.2026 10:00:00", File.ReadAllLines(OnCard("solbeNo/Data/tdf/gzg_en.tdf"))[0]);
			Assert.Equal("http://data.guidemobile.example/sample//tdtdemo/", Get<string>(form, "rdservertdt"));
			Assert.True(Get<Panel>(form, "panelContentContainer").Visible);
			form.Close();

			// The served data file is given a higher version for both starts, so each start-up
			// sync finds an update.
			Served("solbeno_en.dat", current => current.Replace("<v>2.09</v>", "<v>2.10</v>"), () =>
			{
				for (int start = 1; start <= 2; start++)
				{
					form = Start();
					using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
					{
						Click(form, "timerSplash_Tick");
						// On the first start the update is offered and then fetched, which shows
						// two messages. On the second start only one message says it is already
						// there.
						Assert.Equal(start == 1 ? 2 : 1, dialogs.Texts.Count);
						Assert.Contains(start == 1 ? "newer version of solbeNo mobile is available" : "already been downloaded", dialogs.Texts[0]);
					}
					form.Close();
				}
			});
			// Both starts together leave exactly one CAB and the new version number in the install
			// folder, so the second start did not download again.
			Assert.Single(Directory.GetFiles(OnCard("solbeNo/Install"), "*.CAB"));
			Assert.Equal("<version>2.10</version>", File.ReadAllText(OnCard("solbeNo/Install/version.dat")).Trim());
		}

		[Fact]
		public void StartUpSyncKeepsTheDataFileWhenItsDownloadFails()
		{
			Mainform form = FirstStart();
			form.Close();
			string dat = OnCard("solbeNo/Program/solbeno_en.dat");
			// A null change deletes the served data file, so the sync's download fails during this
			// start.
			Served("solbeno_en.dat", current => null, () =>
			{
				form = Start();
				using (new Dialogs(DialogResult.Yes)) Click(form, "timerSplash_Tick");
				form.Close();
			});
			// The local data file still holds the version from the first start after the failed
			// download.
			Assert.Equal("<v>2.09</v>", (string)Call(form, "LineDecrypt", File.ReadAllLines(dat)[0]));
		}

		[Fact]
		public void AFixShowsTheNearestSightAndTheNextThree()
		{
			// The near track gives a fix a little over 200 metres from Viktualienmarkt. The next
			// three sights follow in order of distance.
			Mainform form = FirstStart(track: "near");
			WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Viktualienmarkt");
			Assert.Equal("m", Get<Label>(form, "labelMainDistanceMeasure").Text);
			// At this range the distance is shown in metres. The exact value depends on the fix,
			// so only a range is asserted.
			Assert.InRange(double.Parse(Get<Label>(form, "labelMainDistance").Text), 200, 260);
			Assert.Equal("Munich", Get<LinkLabel>(form, "linkLabelMainCity").Text);
			Assert.Equal("Bavaria", Get<LinkLabel>(form, "linkLabelMainRegion").Text);
			Assert.StartsWith("Marienplatz", Get<LinkLabel>(form, "linkLabelSight1").Text);
			Assert.StartsWith("Hofbr", Get<LinkLabel>(form, "linkLabelSight2").Text);
			Assert.StartsWith("Frauenkirche", Get<LinkLabel>(form, "linkLabelSight3").Text);
			// The fix also fetches the pages and pictures of the city's sights, and a found
			// picture leaves noimage false.
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Munich/hofbraeuhaus.htm")));
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Munich/viktualienmarkt.jpg")));
			Assert.False(Get<bool>(form, "noimage"));
			form.Close();
		}

		[Fact]
		public void SouthAndWestOfZeroTheSightsAreMeasuredWithTheirSigns()
		{
			// Every N/E coordinate pair in the served index becomes S/W, and the southwest track
			// mirrors the fix. The same distances as in the northeast tests then show that the
			// signs of both hemispheres are handled.
			Served("sample/gzg_en.tdf", tdf => Regex.Replace(tdf, "<sc>([0-9.]+)N([0-9.]+)E</sc>", "<sc>$1S$2W</sc>"), () =>
			{
				Mainform form = FirstStart(track: "southwest");
				WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Viktualienmarkt");
				Assert.InRange(double.Parse(Get<Label>(form, "labelMainDistance").Text), 200, 260);
				Assert.StartsWith("Marienplatz", Get<LinkLabel>(form, "linkLabelSight1").Text);
				Click(form, "linkLabelSight1_Click");
				WaitFor(() => Get<Label>(form, "labelSightDistance").Visible);
				Assert.InRange(double.Parse(Get<Label>(form, "labelSightDistance").Text), 480, 520);
				Click(form, "pictureBoxBackSight_Click");
				Click(form, "pictureBoxLibrary_Click");
				ListView list = Get<ListView>(form, "listViewLibraryContentList");
				// The first selection opens the country. The second selection, again at index 0,
				// opens its first city (Munich), so the list then holds that city's sights.
				list.Items[0].Selected = true;
				Application.DoEvents();
				list.Items[0].Selected = true;
				Application.DoEvents();
				// The sight page is still showing the previous sight's distance, so the test waits
				// until that text changes before reading the new one.
				string before = Get<Label>(form, "labelSightDistance").Text;
				list.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "Viktualienmarkt").Selected = true;
				Application.DoEvents();
				WaitFor(() => Get<Label>(form, "labelSightDistance").Text != before);
				Assert.InRange(double.Parse(Get<Label>(form, "labelSightDistance").Text), 200, 260);
				form.Close();
			});
		}

		[Fact]
		public void ACityWithFewerThanFourSightsOrNoneShowsItsEmptySlots()
		{
			// Without keeps only Viktualienmarkt among the sights of Munich. The nearest slot is
			// filled and the first of the next-three slots shows "--".
			Served("sample/gzg_en.tdf", tdf => Without(tdf, "Munich", "Viktualienmarkt"), () =>
			{
				Mainform form = FirstStart(track: "near");
				WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Viktualienmarkt");
				Assert.True(Get<bool>(form, "getlocation"));
				Assert.Equal("--", Get<LinkLabel>(form, "linkLabelSight1").Text);
				form.Close();
			});
			// With every sight of Munich removed, the title never changes, so the test waits for a
			// start position to be recorded instead.
			Served("sample/gzg_en.tdf", tdf => Without(tdf, "Munich"), () =>
			{
				Mainform form = FirstStart(track: "near");
				WaitFor(() => Get<double>(form, "startlatitude") != 0);
				Assert.True(Get<bool>(form, "getlocation"));
				Assert.Equal("--", Get<LinkLabel>(form, "linkLabelMainTitle").Text);
				form.Close();
			});
		}

		[Fact]
		public void ArrivalShowsThePageAndPlaysTheSoundAndTheVibration()
		{
			Mainform form = FirstStart(track: "arrival");
			// Vibration is turned on before the arrival so that the arrival also switches the LED
			// on and off.
			Get<CheckBox>(form, "checkBoxOptionsAudioSoundVibrationVibration").Checked = true;
			string native = NativeStandardError(() => WaitFor(() => Get<Label>(form, "labelTitle").Text == "Marienplatz"));
			Assert.Contains("ding.mp3", Get<WMPLib.WindowsMediaPlayer>(form, "newspeechdirectionplayer").URL);
			Assert.Contains("LED 1 on\nLED 1 off", native);
			form.Close();

			// The approach track heads towards Frauenkirche, which plays the front direction voice
			// rather than the arrival sound.
			form = FirstStart(track: "approach");
			WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Frauenkirche");
			WaitFor(() => (Get<WMPLib.WindowsMediaPlayer>(form, "newspeechdirectionplayer").URL ?? "").EndsWith("speech_front.mp3"));
			form.Close();
		}

		[Fact]
		public void ASightLinkOpensItsPageWithItsLiveDistanceAndBackReturns()
		{
			Mainform form = FirstStart(track: "near");
			WaitFor(() => Get<LinkLabel>(form, "linkLabelSight1").Text.StartsWith("Marienplatz"));
			Click(form, "linkLabelSight1_Click");
			Assert.Equal("Marienplatz", Get<Label>(form, "labelTitle").Text);
			Assert.True(Get<PictureBox>(form, "pictureBoxBackSight").Visible);
			WaitFor(() => Get<Label>(form, "labelSightDistance").Visible);
			// The sight page keeps measuring from the live fix, about 500 metres from the near
			// track to Marienplatz.
			Assert.InRange(double.Parse(Get<Label>(form, "labelSightDistance").Text), 480, 520);
			// Back hides the back button and shows the main view's sight links again.
			Click(form, "pictureBoxBackSight_Click");
			Assert.True(Get<LinkLabel>(form, "linkLabelSight1").Visible);
			Assert.False(Get<PictureBox>(form, "pictureBoxBackSight").Visible);
			form.Close();
		}

		[Fact]
		public void TheIndexOpensAndTheThumbnailTogglesThePictureWithItsAuthor()
		{
			Mainform form = FirstStart(track: "arrival");
			WaitFor(() => Get<Label>(form, "labelTitle").Text == "Marienplatz");
			// The arrival loads the index for the page, so its button shows.
			Assert.True(Get<bool>(form, "indexOK"));
			Assert.True(Get<PictureBox>(form, "pictureBoxIndex").Visible);
			Click(form, "pictureBoxIndex_Click");
			// The first tap on the thumbnail shows the full picture and its author line. The
			// second tap hides it again.
			Click(form, "pictureBoxThumbImage_Click");
			Assert.True(Get<PictureBox>(form, "pictureBoxImage").Visible);
			Assert.Equal("Photo: Anna Example", Get<Label>(form, "labelImageAuthor").Text);
			Click(form, "pictureBoxThumbImage_Click");
			Assert.False(Get<PictureBox>(form, "pictureBoxImage").Visible);
			form.Close();
		}

		[Fact]
		public void TheLibraryLeadsFromCountriesToCitiesToASightsPage()
		{
			Mainform form = FirstStart(track: "near");
			WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Viktualienmarkt");
			Click(form, "pictureBoxLibrary_Click");
			ListView list = Get<ListView>(form, "listViewLibraryContentList");
			Assert.Equal("Germany", list.Items[0].Text);
			list.Items[0].Selected = true;
			Application.DoEvents();
			// Munich comes before Augsburg as the index lists them.
			Assert.Equal(new[] { "Munich", "Augsburg" }, Texts(list));
			list.Items[1].Selected = true;
			Application.DoEvents();
			// The first four entries of the city list come before its sights, so they are skipped.
			Assert.Equal(new[] { "Town Hall ", "Fuggerei", "Cathedral St. Mary", "St. Ulrich and Afra" }, Texts(list).Skip(4));
			ListViewItem sight = list.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "Fuggerei");
			sight.Selected = true;
			Application.DoEvents();
			Assert.Equal("Fuggerei", Get<Label>(form, "labelTitle").Text);
			// Opening a sight from the library fetches its page to the card. Its distance from the
			// near track is far enough to be shown in kilometres.
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Augsburg/fuggerei.htm")));
			WaitFor(() => Get<Label>(form, "labelSightDistance").Visible);
			Assert.Equal("km", Get<Label>(form, "labelSightDistanceMeasure").Text);
			// Each back button climbs one level, from the sight to the sights, to the city, to the
			// country list, and the last one returns to the main view.
			Click(form, "pictureBoxBackLibrarySight_Click");
			Click(form, "pictureBoxBackLibrarySights_Click");
			Click(form, "pictureBoxBackLibraryCity_Click");
			Assert.Equal("Germany", list.Items[0].Text);
			Click(form, "pictureBoxBackLibrary_Click");
			Assert.True(Get<LinkLabel>(form, "linkLabelMainTitle").Visible);
			form.Close();
		}

		[Fact]
		public void OfflineALibraryCityThatIsNotOnTheCardKeepsTheList()
		{
			Mainform form = FirstStart();
			// Switching the internet connection off is confirmed with yes, so a city whose pages
			// are not on the card cannot be fetched.
			using (new Dialogs(DialogResult.Yes)) Click(form, "pictureBoxInternetConnection_Click");
			Click(form, "pictureBoxLibrary_Click");
			ListView list = Get<ListView>(form, "listViewLibraryContentList");
			list.Items[0].Selected = true;
			Application.DoEvents();
			list.Items[1].Selected = true;
			Application.DoEvents();
			using (Dialogs dialogs = new Dialogs())
			{
				// Opening the entry shows one message and leaves the list in place, without
				// showing the browser.
				list.Items[2].Selected = true;
				Application.DoEvents();
				Assert.Single(dialogs.Texts);
			}
			Assert.True(list.Visible);
			Assert.False(Get<WebBrowser>(form, "webBrowserLibrary").Visible);
			form.Close();
		}

		[Fact]
		public void LibraryDownloadFetchesTheCheckedGuidesAfterTheQuestion()
		{
			Mainform form = FirstStart();
			Click(form, "pictureBoxLibrary_Click");
			Click(form, "pictureBoxLibraryDownload_Click");
			ListView offered = Get<ListView>(form, "listViewLibraryDownloadDelete");
			// Only the guides of the language that can be fetched are offered, here one country.
			Assert.Equal(new[] { "Germany" }, Texts(offered));
			offered.Items[0].Checked = true;
			using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
			{
				// The download runs only after the question has been answered yes. It then fetches
				// the pages and pictures of every city in the checked country.
				Click(form, "pictureBoxLibraryDownloadItem_Click");
				Assert.NotEmpty(dialogs.Texts);
			}
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Augsburg/town-hall-augsburg.htm")));
			Assert.True(File.Exists(OnCard("solbeNo/Data/tdt/English/Germany/Bavaria/Munich/hofbraeuhaus.jpg")));
			form.Close();
		}

		[Fact]
		public void LibraryDeleteRemovesTheCheckedGuideAfterTheQuestion()
		{
			// The near fix has already put guide pages on the card, so the delete list offers the
			// country.
			Mainform form = FirstStart(track: "near");
			WaitFor(() => Get<LinkLabel>(form, "linkLabelMainTitle").Text == "Viktualienmarkt");
			Click(form, "pictureBoxLibrary_Click");
			Click(form, "pictureBoxLibraryDelete_Click");
			ListView offered = Get<ListView>(form, "listViewLibraryDownloadDelete");
			Assert.Equal(new[] { "Germany" }, Texts(offered));
			offered.Items[0].Checked = true;
			using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
			{
				Click(form, "pictureBoxLibraryDeleteItem_Click");
				// Two messages are answered yes, and the country's whole folder goes with them.
				Assert.Equal(2, dialogs.Texts.Count);
			}
			Assert.False(Directory.Exists(OnCard("solbeNo/Data/tdt/English/Germany")));
			form.Close();
		}

		[Fact]
		public void OptionsShowTheGpsAndLeavingThemSavesTheOptions()
		{
			Mainform form = FirstStart(track: "near");
			Click(form, "pictureBoxOptions_Click");
			Click(form, "pictureBoxOptionsGPS_Click");
			// The GPS page fills in once the device reports itself on. Its name, latitude and
			// satellite counts come from the near track.
			WaitFor(() => Get<Label>(form, "labelOptionsGPSDeviceStatusStr").Text == "On");
			Assert.StartsWith("/tmp/solbeno-gps-", Get<Label>(form, "labelOptionsGPSDeviceNameStr").Text);
			Assert.StartsWith("48d 7' 58", Get<Label>(form, "labelOptionsGPSLatitudeDMS").Text);
			Assert.Equal("SC (4)   IV (5)   IS (4)", Get<Label>(form, "labelOptionsGPSSatelliteNumberStr").Text);
			Get<NumericUpDown>(form, "numericUpDownOptionsGPSReactionDistance").Value = 80;
			Click(form, "pictureBoxBackOptionsGPS_Click");
			Click(form, "pictureBoxOptionsAudio_Click");
			// Choosing an indication sound plays it at once as a preview.
			Get<ComboBox>(form, "comboBoxOptionsAudioIndicationSound").Text = "Tock";
			Assert.EndsWith("tock.mp3", Get<WMPLib.WindowsMediaPlayer>(form, "newspeechdirectionplayer").URL);
			Click(form, "pictureBoxBackOptionsAudio_Click");
			// Leaving the options writes the changed reaction distance and sound to options.dat.
			Click(form, "pictureBoxBackOptions_Click");
			string options = File.ReadAllText(OnCard("solbeNo/Program/options.dat"));
			Assert.Contains("<distance>80</distance>", options);
			Assert.Contains("<alarmsound>Tock</alarmsound>", options);
			form.Close();
		}

		[Fact]
		public void WrongCodesAreRefusedAndTheThirdTryLocksTheProgram()
		{
			Mainform form = FirstStart();
			Click(form, "pictureBoxOptions_Click");
			Click(form, "pictureBoxOptionsRegister_Click");
			TextBox code = Get<TextBox>(form, "textBoxOptionsRegisterLicenceCode");
			using (Dialogs dialogs = new Dialogs())
			{
				for (int i = 1; i <= 3; i++)
				{
					// Each wrong code is answered with one message. The first two tries clear the
					// box, and the third leaves the code in it and locks the program.
					code.Text = "1234-WRONG";
					Click(form, "buttonRegisterLicenceCode_Click");
					Assert.Equal(i, dialogs.Texts.Count);
					Assert.Equal(i < 3 ? "" : "1234-WRONG", code.Text);
				}
			}
			Assert.True((bool)Call(form, "applicationLocked"));
			form.Close();

			// The lock survives a restart, because the next start reports a fatal error on its
			// device-check label.
			form = Start();
			Assert.Contains("Fatal error", Get<Label>(form, "labelDeviceCheck").Text);
			form.Close();
		}

		[Fact]
		public void TheToolbarSwitchesBacklightInternetAndGpsAndExitRestoresTheVolume()
		{
			Mainform form = FirstStart(track: "near");
			// The GPS must be open before the toolbar test, so that switching it off and on can be
			// seen.
			WaitFor(() => Get<GPS.Gps>(form, "gps").Opened);
			// The answering scope stays open across the native capture, including the exit, and is
			// disposed only after it.
			Dialogs dialogs = new Dialogs(DialogResult.Yes);
			string native = NativeStandardError(() =>
			{
				Click(form, "pictureBoxBacklight_Click");
				Assert.True(Get<bool>(form, "backlighteveron"));
				// Both backlight buttons share one image, so toggling from either screen updates
				// both.
				Assert.Same(Get<PictureBox>(form, "pictureBoxBacklight").Image, Get<PictureBox>(form, "pictureBoxLibraryBacklight").Image);
				Click(form, "pictureBoxLibraryBacklight_Click");
				Assert.Same(Get<System.Drawing.Bitmap>(form, "bmpbacklighton"), Get<PictureBox>(form, "pictureBoxBacklight").Image);
				Assert.Same(Get<System.Drawing.Bitmap>(form, "bmpbacklighton"), Get<PictureBox>(form, "pictureBoxLibraryBacklight").Image);
				Click(form, "pictureBoxBacklight_Click");
				// Switching the internet off unchecks the mobile-flat option.
				Click(form, "pictureBoxInternetConnection_Click");
				Assert.False(Get<RadioButton>(form, "radioButtonOptionsDataInternetConnectionMobileFlat").Checked);
				Click(form, "pictureBoxGPSConnection_Click");
				Assert.False(Get<GPS.Gps>(form, "gps").Opened);
				Click(form, "pictureBoxGPSConnection_Click");
				Assert.True(Get<GPS.Gps>(form, "gps").Opened);
				Click(form, "pictureBoxMinimize_Click");
				// The volume is changed just before exit, so the volume reset that exit writes
				// shows in the native output.
				Call(form, "waveOutSetVolume", IntPtr.Zero, 0x10001000u);
				Click(form, "pictureBoxExit_Click");
			});
			dialogs.Dispose();
			Assert.Contains("ShowWindow 6", native);
			Assert.Contains("volume FFFFFFFF", native);
			Assert.True(form.IsDisposed);
			// Exit also releases the media player field.
			Assert.Null(Get<WMPLib.WindowsMediaPlayer>(form, "newspeechdirectionplayer"));
		}

		[Fact]
		public void TheIdleMinuteSwitchesTheBacklightOffAndATapOnlySwitchesItOn()
		{
			Mainform form = FirstStart();
			// One tick of the idle timer switches the backlight off through BKL1.
			string native = NativeStandardError(() => Click(form, "timerBacklightOff_Tick"));
			Assert.Contains("BKL1: D4", native);
			Assert.False(Get<bool>(form, "backlighton"));
			// While the backlight is off, a tap only turns it back on. The options panel it would
			// have opened stays hidden.
			native = NativeStandardError(() => Click(form, "pictureBoxOptions_Click"));
			Assert.Contains("BKL1: unspecified", native);
			Assert.True(Get<bool>(form, "backlighton"));
			Assert.False(Get<Panel>(form, "panelOptionsContainer").Visible);
			form.Close();
		}

		/// <summary>
		/// The served file changed for the action (deleted where the change gives null), then put back
		/// </summary>
		static void Served(string name, Func<string, string> change, Action action)
		{
			// The guide server is made ready before its content file is read.
			GuideServer();
			string served = Path.Combine(Content, name);
			string current = File.ReadAllText(served);
			string changed = change(current);
			// Returning null deletes the served file, so downloading it fails.
			if (changed == null) File.Delete(served); else File.WriteAllText(served, changed);
			// The original text is always written back, even when the action throws. That also
			// recreates a deleted file, so later tests see the unchanged file.
			try { action(); }
			finally { File.WriteAllText(served, current); }
		}

		/// <summary>
		/// The guide index without the sights of the city but those kept
		/// </summary>
		static string Without(string tdf, string city, params string[] kept)
		{
			// A line tagged with the city is dropped unless its <s> tag names the city itself or
			// one of the kept sights. For example, with kept Viktualienmarkt, the Marienplatz line
			// of Munich goes and the Viktualienmarkt line stays.
			return string.Join("\n", tdf.Split('\n').Where(line => !line.Contains("<ci>" + city + "</ci>") || line.Contains("<s>" + city + "</s>") || kept.Any(sight => line.Contains("<s>" + sight + "</s>"))));
		}

		static string[] Texts(ListView list)
		{
			// Gives the item texts in list order, for comparison with expected arrays.
			return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}
	}
}
