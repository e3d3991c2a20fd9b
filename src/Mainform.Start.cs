/*
 * Startup checks and shared helpers for the main form. On Load, the form finds the storage card
 * and runs a fixed chain of device checks, each setting a devicecheck flag. If any flag is false,
 * it shows an error panel listing every failed check; otherwise it shows the splash screen. The
 * partial class also holds the per-language strings and option labels, an HTTP download-to-file
 * helper, a reader for the first date-like line of a TDF file, a reader for the licence file, and
 * a recursive count of guide pages. These pieces share the fields storagecard, maxguide and
 * currentlicence.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.IO;
using Microsoft.Win32;
using System.Net;
using WMPLib;

namespace solbeNo {
	public partial class Mainform : System.Windows.Forms.Form {
		/// <summary>
		/// Entry point. Application.Run blocks on the message loop until the form closes, so
		/// Mainform_Load runs on the UI thread before anything is drawn.
		/// </summary>
		static void Main() {
			Application.Run(new Mainform());
		}
		/// <summary>
		/// The order is fixed because later checks read fields set by earlier ones. storagecard
		/// must be set before checkMemory and checkDataPath build paths from it. checkMemory runs
		/// only if devicecheckstoragecardok is already true, and checkDataPath only if the
		/// free-space check passed. A skipped check leaves its flag at the value it already had.
		/// </summary>
		private void Mainform_Load(object sender, System.EventArgs e) {
			storagecard = GetStorageCard();

			devicechecklockok = !applicationLocked();
			checkScreen();
			if (devicecheckstoragecardok) checkMemory();
			if (devicecheckstoragecardmemoryok) checkDataPath();
			devicecheckdeviceok = !inEmulator();

			// All six flags must be true to reach the splash. A single false flag routes to the
			// result panel instead, and that panel lists every failed check, not just the first.
			if (!devicechecklockok || !devicecheckscreenok || !devicecheckstoragecardok || !devicecheckstoragecardmemoryok || !devicecheckdatapathok || !devicecheckdeviceok) {
				showDeviceCheckResult();
			} else {
				showSplash();
			}
		}
		/// <summary>
		/// The native call fills a 128-character StringBuilder, and Capacity is passed as the
		/// buffer size. A zero return raises an exception that the local catch logs to the console.
		/// So the method never throws; on failure it returns whatever the buffer holds, normally an
		/// empty string.
		/// </summary>
		private static string GetSystemParameter(uint uiParam) {
			StringBuilder oemInfo = new StringBuilder(128);

			try {
				if (0 == SystemParametersInfo(uiParam, (uint)oemInfo.Capacity, oemInfo, 0)) { throw new ApplicationException("Failed to get system parameter"); }
			}
			catch (Exception _exp) { Console.WriteLine(_exp.ToString()); }

			return oemInfo.ToString();
		}
		/// <summary>
		/// Reads the OEM information string through the same SystemParametersInfo wrapper.
		/// </summary>
		public static string GetOEMInfo() {
			return GetSystemParameter(SPI_GETOEMINFO);
		}
		/// <summary>
		/// Sizes the error panel to the full primary screen, then splits it with integer
		/// arithmetic. The label takes 7/8 of the height, and a button 2/10 of the width is centred
		/// below it. Example at 240x320: the label is 220x280 and the button is 48x20 at (96, 290).
		/// Division happens before multiplication, so 320/8*7 gives 280 exactly, but other sizes
		/// can lose a few pixels.
		/// </summary>
		private void showDeviceCheckResult() {
			int screenwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			int screenheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

			panelDeviceCheck.Size = new Size(screenwidth, screenheight);
			labelDeviceCheck.Size = new Size(screenwidth - 20, screenheight / 8 * 7);
			buttonDeviceCheck.Location = new Point((screenwidth - (screenwidth / 10 * 2)) / 2, (screenheight / 8 * 7) + (screenheight / 32));
			buttonDeviceCheck.Size = new Size(screenwidth / 10 * 2, screenheight / 32 * 2);

			// The message starts with dvcmain, then appends one block per failed flag, each after
			// a blank line. The order matches the checks in Mainform_Load, and the lock failure
			// uses a fixed English text instead of a dvc string.
			devicecheckresult = dvcmain + "\r\n";
			if (!devicechecklockok) devicecheckresult = devicecheckresult + "\r\n\r\nFatal error. Some system files may be damaged. Please contact our support at support@travelguide.example";
			if (!devicecheckscreenok) devicecheckresult = devicecheckresult + "\r\n\r\n" + dvcscreen;
			if (!devicecheckstoragecardok) devicecheckresult = devicecheckresult + "\r\n\r\n" + dvcmemorycard;
			if (!devicecheckstoragecardmemoryok) devicecheckresult = devicecheckresult + "\r\n\r\n" + dvcmemory;
			if (!devicecheckdatapathok) devicecheckresult = devicecheckresult + "\r\n\r\n" + dvcdatapath;
			if (!devicecheckdeviceok) devicecheckresult = devicecheckresult + "\r\n\r\n" + dvcdevice;
			labelDeviceCheck.Text = devicecheckresult;
			panelDeviceCheck.Visible = true;
			labelDeviceCheck.Visible = true;
			buttonDeviceCheck.Visible = true;
		}
		/// <summary>
		/// Only four exact portrait sizes set the flag: 240x320, 480x640, 480x800 and 240x400. A
		/// rotated 320x240 screen matches none of them. The method only ever sets the flag to true,
		/// so it relies on the field starting out false.
		/// </summary>
		private void checkScreen() {
			int screenwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			int screenheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

			if (screenwidth == 240 && screenheight == 320) devicecheckscreenok = true;
			if (screenwidth == 480 && screenheight == 640) devicecheckscreenok = true;
			if (screenwidth == 480 && screenheight == 800) devicecheckscreenok = true;
			if (screenwidth == 240 && screenheight == 400) devicecheckscreenok = true;
		}
		/// <summary>
		/// Passes because the first output of GetDiskFreeSpaceEx, the free bytes available to the
		/// caller, is at least 10,000,000. For example, 9,999,999 bytes fails. If the API call
		/// itself returns false, the flag stays false because it was cleared first.
		/// </summary>
		private void checkMemory() {
			long freespacestoragecard = 0;
			long totalspacestoragecard = 0;
			long totalfreespacestoragecard = 0;

			devicecheckstoragecardmemoryok = false;

			if (GetDiskFreeSpaceEx(storagecard, ref freespacestoragecard, ref totalspacestoragecard, ref totalfreespacestoragecard)) {
				if (freespacestoragecard >= 10000000) {
					devicecheckstoragecardmemoryok = true;
				}
			}
		}
		/// <summary>
		/// Each folder is created only when absent, so repeated starts are harmless. Any I/O
		/// exception, such as a read-only or removed card, marks the data-path check as failed
		/// instead of propagating.
		/// </summary>
		private void checkDataPath() {
			try {
				// Directory.CreateDirectory also creates missing parent folders such as solbeNo and
				// Data.
				if (!Directory.Exists(storagecard + "\\solbeNo\\Data\\tdf\\")) Directory.CreateDirectory(storagecard + "\\solbeNo\\Data\\tdf\\");
				if (!Directory.Exists(storagecard + "\\solbeNo\\Data\\tdt\\")) Directory.CreateDirectory(storagecard + "\\solbeNo\\Data\\tdt\\");
				if (!Directory.Exists(storagecard + "\\solbeNo\\Data\\voices\\")) Directory.CreateDirectory(storagecard + "\\solbeNo\\Data\\voices\\");
				// cstprogrampath is appended directly to the card root, so it is expected to begin
				// with a backslash, like the literal paths above.
				if (!Directory.Exists(storagecard + cstprogrampath)) Directory.CreateDirectory(storagecard + cstprogrampath);
				devicecheckdatapathok = true;
			}
			catch (Exception _exp) {
				Console.WriteLine(_exp.ToString());
				devicecheckdatapathok = false;
			}
		}
		/// <summary>
		/// Fills the lg* message fields and sets the option page control texts for one language.
		/// The German and English blocks are separate if statements, not an else chain. When
		/// neither test matches, no string or control text changes.
		/// </summary>
		private void setLanguage(string languageact) {
			if (languageact.Equals("Deutsch")) {
				lgnointernetconnection = "Mit Ihrem Gerät lässt sich derzeit keine Internet-Verbindung herstellen. solbeNo mobile benötigt zur korrekten Funktion einen Zugang zum Internet, um Updates und Stadtführer herunterzuladen. Bitte stellen Sie sicher, dass auf Ihrem Gerät eine Internet-Verbindung konfiguriert ist und starten Sie dann solbeNo mobile erneut.";
				lginternetconnectionoff = "solbeNo mobile befindet sich derzeit im Offline-Modus und es sind keine Stadtführer auf dem Gerät gespeichert. solbeNo mobile kann daher keine neuen Stadtführer herunterladen. Möchten Sie solbeNo mobile dauerhaft in den Online-Modus schalten, um benötigte Stadtführer herunterzuladen? Wenn nicht, wird solbeNo mobile beendet.";
				lgnointernetconnectiontemporary = "Mit Ihrem Gerät lässt sich derzeit keine Internet-Verbindung herstellen. solbeNo mobile kann daher keine neuen Stadtführer herunterladen. Sie können aber bereits geladene Stadtführer ohne Internet-Verbindung benutzen. Möchten Sie solbeNo mobile dauerhaft in den Offline-Modus schalten?";
				lgdownloadprogram = "Es ist eine neue Version von solbeNo mobile verfügbar. Möchten Sie diese herunterladen?";
				lgprogramdownloaded = "Die neue Version von solbeNo mobile wurde heruntergeladen. Sie finden die Installationsdatei auf Ihrer Speicherkarte im Ordner solbeNo\\Install\\.";
				lgprogramdownloaderror = "Beim Download der Installationsdatei ist ein Fehler aufgetreten. Bitte wiederholen Sie den Download beim nächsten Start von solbeNo mobile.";
				lgprogramalreadydownloaded = "Die neueste Version von solbeNo mobile wurde bereits heruntergeladen, jedoch noch nicht installiert. Bitte installieren Sie die neue Version. Sie befindet sich auf Ihrer Speicherkarte im Ordner solbeNo\\Install\\.";
				lgwrongversion = "Die installierte Version von solbeNo mobile passt nicht zu Ihrer aktuellen Software-Lizenz. Sie können solbeNo mobile nur als Demoversion starten. Alle alten Stadtführer werden dann gelöscht. Möchten Sie die Demoversion starten?";
				lgnonetworkguideoffline = "Mit Ihrem Gerät lässt sich derzeit keine Internet-Verbindung herstellen. solbeNo mobile kann den benötigten Stadtführer nicht herunterladen. Sie können daher ausschließlich bereits geladene Stadtführer in der Bibliothek ansehen.";
				lgnonetworkguideofflinedownload = "solbeNo mobile befindet sich derzeit im Offline-Modus und kann den benötigten Stadtführer nicht herunterladen. Sie können daher ausschließlich bereits geladene Stadtführer in der Bibliothek ansehen.";
				lgnonetworksomeguideoffline = "Mit Ihrem Gerät lässt sich derzeit keine Internet-Verbindung herstellen. Sie können daher ausschließlich bereits geladene Stadtführer nutzen.";
				lgloadprogram = "Lade Programm-Update...";
				lgloadtdf = "Lade Reiseführer...";
				lgviolatedlicence = "Die verwendete Lizenz ist als gestohlen eingestuft. Bitte kontaktieren Sie uns umgehend unter info@travelguide.example. Eine gültige Lizenz können Sie unter http://www.travelguide.example erwerben.";
				lglicenceinputdenied = "Sie haben mehrfach einen falschen Registrierungscode eingeben. solbeNo mobile wurde gesperrt. Bitte kontaktieren Sie uns umgehend unter info@travelguide.example. Eine gültige Lizenz können Sie unter http://www.travelguide.example erwerben.";
				lgwronglicence = "Die eingebene Lizenz ist falsch. Bitte geben Sie den Registrierungscode exakt so ein, wie Sie ihn erhalten haben. Nach dreimaliger Fehleingabe wird solbeNo mobile gesperrt.";
				lgloadsights = "Lade Sehenswürdigkeiten...";
				lgwarning = "solbeNo mobile benötigt eine Internet-Verbindung, die Kosten verursachen kann!";
				lggetcitydata = "Suche Stadt...";
				lgloadcountrycitylibrary = "Suche Stadtführer...";

				lglabelsightdistance = "Entfernung";
				lgphoto = "Foto";
				lglibrary = "Bibliothek";
				lglibrarydelete = "Bibliothek: Löschen";
				lglibrarydownload = "Bibliothek: Herunterladen";
				lgregion = "Region";
				lgcity = "Stadt";

				// Labels
				lgoptions = "Einstellungen";
				lgdisplay = "Allgemein";
				labelOptionsDisplay.Text = lgdisplay;
				labelOptionsDisplayTheme.Text = "Thema";
				// The theme combo box is cleared before items are added, so calling setLanguage
				// again replaces the list instead of appending duplicates.
				comboBoxOptionsDisplayTheme.Items.Clear();
				comboBoxOptionsDisplayTheme.Items.Add("Blau");
				labelOptionsDisplaySearchDistance.Text = "Distanz für Stadtsuche";

				lgaudio = "Audio";
				labelOptionsAudio.Text = lgaudio;
				labelOptionsAudioIndicationsound.Text = "Hinweiston";
				// Same clear-then-add pattern for the indication sounds. Both languages add the
				// same four names in the same order, so a saved selected index keeps pointing at
				// the same sound.
				comboBoxOptionsAudioIndicationSound.Items.Clear();
				comboBoxOptionsAudioIndicationSound.Items.Add("Ding");
				comboBoxOptionsAudioIndicationSound.Items.Add("Dingdong");
				comboBoxOptionsAudioIndicationSound.Items.Add("Tacktack");
				comboBoxOptionsAudioIndicationSound.Items.Add("Tock");
				labelOptionsAudioSoundVibration.Text = "Hinweis";
				checkBoxOptionsAudioSoundVibrationSound.Text = "Ton";
				checkBoxOptionsAudioSoundVibrationSpeech.Text = "Sprache";
				checkBoxOptionsAudioSoundVibrationVibration.Text = "Vibration";
				labelOptionsAudioVolume.Text = "Lautstärke";

				lgGPS = "GPS";
				labelOptionsGPS.Text = lgGPS;

				labelOptionsGPSDevice.Text = "Gerät";
				labelOptionsGPSDeviceName.Text = "Gerätename:";
				// Every GPS status and position label starts with the no-signal text. These are
				// initial values only; whatever receives GPS data is expected to overwrite them.
				labelOptionsGPSDeviceNameStr.Text = "kein Signal";
				labelOptionsGPSDeviceStatus.Text = "Gerätestatus:";
				labelOptionsGPSDeviceStatusStr.Text = "kein Signal";
				labelOptionsGPSGPSStatus.Text = "GPS-Status:";
				labelOptionsGPSGPSStatusStr.Text = "kein Signal";

				labelOptionsGPSPosition.Text = "Position";
				labelOptionsGPSLatitude.Text = "Latitude:";
				labelOptionsGPSLatitudeDD.Text = "kein Signal";
				labelOptionsGPSLatitudeDMS.Text = "kein Signal";
				labelOptionsGPSLongitude.Text = "Longitude:";
				labelOptionsGPSLongitudeDD.Text = "kein Signal";
				labelOptionsGPSLongitudeDMS.Text = "kein Signal";
				labelOptionsGPSSatellite.Text = "Satelliten";
				labelOptionsGPSSatelliteNumber.Text = "Satellitenanzahl:";
				labelOptionsGPSSatelliteNumberStr.Text = "kein Signal";
				labelOptionsGPSReactionDistance.Text = "Reaktionsdistanz";

				lgdata = "Verbindung";
				labelOptionsData.Text = lgdata;
				labelOptionsDataInternetConnection.Text = "Internet-Verbindung";
				radioButtonOptionsDataInternetConnectionMobileFlat.Text = "ein";
				radioButtonOptionsDataInternetConnectionOff.Text = "aus";
				labelOptionsDataInternetConnectionWarning.Text = "Bei Verwendung im Ausland schalten Sie die Verbindung unbedingt aus, da ansonsten hohe Roaming-Kosten entstehen können.";

				lglicense = "Lizenz";
				labelOptionsRegister.Text = lglicense;
				labelOptionsRegisterLicenceCode.Text = "Lizenzcode";
				labelOptionsRegisterRegistered.Text = "Diese Version von solbeNo mobile ist registriert.";
				buttonOptionsRegisterLicenceCode.Text = "Registrieren";

				lginfo = "Info";
				labelOptionsInfo.Text = lginfo;
				labelSplashCopyright.Text = "Version 2.09, Copyright (c) 2010 Max Mustermann";
				labelOptionsInfoCopyright.Text = "Version 2.09, Copyright (c) 2010 Max Mustermann";
				labelOptionsInfoInfo.Text = cstinfo;

				//Hints
				lghint = "Hinweis";
				lgquestion = "Frage";
				lgmobileflatdownload = "solbeNo mobile lädt ab sofort alle Updates und Stadtführer aus dem Internet. Es entstehen Verbindungskosten bei Ihrem Provider.";
				lgoff = "solbeNo mobile lädt ab sofort keine Updates und Reiseführer mehr aus dem Internet. Bitte verwenden Sie diese Einstellung nur im Ausland, um Daten-Roaming zu vermeiden.";
				lgnoguideoffline = "Der benötigte Stadtführer ist auf Ihrem Gerät nicht verfügbar. Möchten Sie ihn herunterladen?";
				lgnocountrydownloadsinlist = "Sie haben bereits alle verfügbaren Stadtführer sämtlicher Länder heruntergeladen!";
				lgnocitydownloadsinlist = "Sie haben bereits alle verfügbaren Stadtführer heruntergeladen!";
				lgnocountrydeletesinlist = "Sie haben bereits alle Stadtführer sämtlicher Länder gelöscht!";
				lgnocitydeletesinlist = "Sie haben bereits alle Stadtführer gelöscht!";
				lgdownloadcountryitem = "Möchten Sie alle Stadtführer des markierten Landes herunterladen? Das kann mehrere Minuten dauern.";
				lgdownloadcityitem = "Möchten Sie die markierten Stadtführer herunterladen? Das kann mehrere Minuten dauern.";
				lgdeletecityitem = "Möchten Sie die markierten Stadtführer wirklich löschen?";
				lgdeletecountryitem = "Möchten Sie wirklich alle Stadtführer des markierten Landes löschen?";
				lgdeletecountrywarning = "Ein Stadtführer des Landes, das Sie gerade löschen möchten, wird derzeit noch benutzt. Möchten Sie es trotzdem löschen?";
				lgdeletecitywarning = "Der Stadtführer, den Sie gerade löschen möchten, wird derzeit noch benutzt. Möchten Sie ihn trotzdem löschen?";
				// An HTML paragraph with a class attribute, stored as markup so it can be inserted
				// into page content rather than shown in a label.
				lghtmldemohint = "<p class=\"demohint\">Dies ist eine eingeschränkte Demoversion von solbeNo mobile. Ausführliche Informationen zu den einzelnen Sehenswürdigkeiten erhalten Sie in der Vollversion. Eine passende Lizenz können Sie in unserem Webshop unter <a href=\"http://www.travelguide.example\">http://www.travelguide.example/shop/</a> erwerben.</p>";

				// Dotted name of the German EULA text; the English block sets the matching English
				// name.
				lgeulafile = "solbeNo.data.text.eula_de.txt";
			}
			if (language.Equals("English")) {
				lgnointernetconnection = "solbeNo mobile can't establish an internet connection with your device. For correct performance, solbeNo mobile requires access to the internet in order to download updates and city guides. Please ensure you have configured your device for an internet connection and restart solbeNo mobile.";
				lginternetconnectionoff = "solbeNo mobile is currently offline and there are no city guides stored on your device. solbeNo mobile is unable to download new city guides. Do you want to set the online status of solbeNo mobile now to be permanently online to download required city guides? If you don't want change the status to online, solbeNo will shut down.";
				lgnointernetconnectiontemporary = "solbeNo mobile can't establish an internet connection with your device. solbeNo mobile is unable to download new city guides. You will be able to use previously downloaded city guides in offline mode. Do you want to set solbeNo mobile permanently to offline mode?";
				lgdownloadprogram = "A newer version of solbeNo mobile is available to download. Would you like to download now?";
				lgprogramdownloaded = "The new version of solbeNo mobile has been downloaded. The installation file is located on your memory card in the folder solbeNo\\Install\\.";
				lgprogramdownloaderror = "There was an error downloading the installation file. Please download the file again next time you launch solbeNo mobile.";
				lgprogramalreadydownloaded = "A newer version of solbeNo mobile has already been downloaded, but hasn't been installed. Please install the new version. It is located on your memory card in the folder solbeNo\\Install\\.";
				lgwrongversion = "The version installed on your device does not match your software license. You will only be able to use solbeNo as a trial version. All previously downloaded city guides will be deleted when launching the trial version. Would you like to start the trial version now?";
				lgnonetworkguideoffline = "solbeNo mobile can't establish an internet connection with your device. The requested city guide can not be downloaded. You will be able to use previously downloaded guides from your library only.";
				lgnonetworkguideofflinedownload = "solbeNo mobile is currently offline and is unable to download new city guides. You will be able to use previously downloaded guides from your library only.";
				lgnonetworksomeguideoffline = "solbeNo mobile can't establish an internet connection with your device. You will be able to use previously downloaded guides from your library only.";
				lgloadprogram = "Loading software update...";
				lgloadtdf = "Loading travel guides...";
				lgviolatedlicence = "The licence you are using appears to be stolen. Please contact us immediately at info@travelguide.example. Alternatively you can acquire a valid licence on our website http://www.travelguide.example.";
				lglicenceinputdenied = "You have entered the wrong serial number too many times. solbeNo mobile has been locked. Please contact us immediately at info@travelguide.example. Alternatively you can acquire a valid licence on our website http://www.travelguide.example.";
				lgwronglicence = "The licence key you entered could not be validated. Please try re-entering the licence key. Make sure you enter it exactly as you have received it. After three wrong attempts solbeNo mobile will lock itself.";
				lgloadsights = "Loading places of interest...";
				lggetcitydata = "Searching for city...";
				lgloadcountrycitylibrary = "Searching for city guides...";
				lgwarning = "solbeNo mobile requires an internet connection, that you may be charged for!";

				lglabelsightdistance = "Distance";
				lgphoto = "Photo";
				lglibrary = "Library";
				lglibrarydelete = "Library: Delete";
				lglibrarydownload = "Library: Download";
				lgregion = "Region";
				lgcity = "City";

				lgoptions = "Options";
				lgdisplay = "General";
				labelOptionsDisplay.Text = lgdisplay;
				labelOptionsDisplayTheme.Text = "Theme";
				comboBoxOptionsDisplayTheme.Items.Clear();
				comboBoxOptionsDisplayTheme.Items.Add("Blue");
				labelOptionsDisplaySearchDistance.Text = "Distance for searching city";

				lgaudio = "Audio";
				labelOptionsAudio.Text = lgaudio;
				labelOptionsAudioIndicationsound.Text = "Signalsound";
				// Mirrors the German block: the list is cleared, then the same four sound names
				// are added at the same indices.
				comboBoxOptionsAudioIndicationSound.Items.Clear();
				comboBoxOptionsAudioIndicationSound.Items.Add("Ding");
				comboBoxOptionsAudioIndicationSound.Items.Add("Dingdong");
				comboBoxOptionsAudioIndicationSound.Items.Add("Tacktack");
				comboBoxOptionsAudioIndicationSound.Items.Add("Tock");
				labelOptionsAudioSoundVibration.Text = "Signal";
				checkBoxOptionsAudioSoundVibrationSound.Text = "Sound";
				checkBoxOptionsAudioSoundVibrationSpeech.Text = "Speech";
				checkBoxOptionsAudioSoundVibrationVibration.Text = "Vibration";
				labelOptionsAudioVolume.Text = "Volume";

				lgGPS = "GPS";
				labelOptionsGPS.Text = lgGPS;

				labelOptionsGPSDevice.Text = "Device";
				labelOptionsGPSDeviceName.Text = "Device name:";
				labelOptionsGPSDeviceNameStr.Text = "no signal";
				labelOptionsGPSDeviceStatus.Text = "Device state:";
				labelOptionsGPSDeviceStatusStr.Text = "no signal";
				labelOptionsGPSGPSStatus.Text = "GPS state:";
				labelOptionsGPSGPSStatusStr.Text = "no signal";

				labelOptionsGPSPosition.Text = "Position";
				labelOptionsGPSLatitude.Text = "Latitude:";
				labelOptionsGPSLatitudeDD.Text = "no signal";
				labelOptionsGPSLatitudeDMS.Text = "no signal";
				labelOptionsGPSLongitude.Text = "Longitude:";
				labelOptionsGPSLongitudeDD.Text = "no signal";
				labelOptionsGPSLongitudeDMS.Text = "no signal";
				labelOptionsGPSSatellite.Text = "Satellites";
				labelOptionsGPSSatelliteNumber.Text = "Number satellites:";
				labelOptionsGPSSatelliteNumberStr.Text = "no signal";
				labelOptionsGPSReactionDistance.Text = "Distance of reaction";

				lgdata = "Connection";
				labelOptionsData.Text = lgdata;
				labelOptionsDataInternetConnection.Text = "Internet connection";
				radioButtonOptionsDataInternetConnectionMobileFlat.Text = "on";
				radioButtonOptionsDataInternetConnectionOff.Text = "off";
				labelOptionsDataInternetConnectionWarning.Text = "When abroad switch to offline mode to avoid roaming charges.";

				lglicense = "Licence";
				labelOptionsRegister.Text = lglicense;
				labelOptionsRegisterLicenceCode.Text = "Licence code";
				labelOptionsRegisterRegistered.Text = "This version of solbeNo mobile has been registered.";
				buttonOptionsRegisterLicenceCode.Text = "Register";

				lginfo = "Info";
				labelOptionsInfo.Text = lginfo;
				labelSplashCopyright.Text = "Version 2.09, Copyright (c) 2010 Max Mustermann";
				labelOptionsInfoCopyright.Text = "Version 2.09, Copyright (c) 2010 Max Mustermann";
				labelOptionsInfoInfo.Text = cstinfo;

				//Hints
				lghint = "Hint";
				lgquestion = "Question";
				lgmobileflatdownload = "solbeNo mobile will now download all updates and city guides from the internet. You will be charged for data usage by your provider.";
				lgoff = "solbeNo mobile will now download all updates and city guides from the internet. Please use this setting only when abroad to avoid high roaming charges.";
				lgnoguideoffline = "The requested city guide is not available on your device. Do you want to continue the download?";
				lgnocountrydownloadsinlist = "You have already downloaded all available city guides for each country!";
				lgnocitydownloadsinlist = "You have already downloaded all available city guides!";
				lgnocountrydeletesinlist = "You have already deleted all city guides of each country!";
				lgnocitydeletesinlist = "You have already deleted all city guides!";
				lgdownloadcountryitem = "Would you like to download all city guides of the selected country? This may take several minutes.";
				lgdownloadcityitem = "Would you like to download all selected city guides? This may take several minutes.";
				lgdeletecityitem = "Are you sure you want to delete all selected city guides?";
				lgdeletecountryitem = "Are you sure you want to delete all city guides of the selected country?";
				lgdeletecountrywarning = "A city guide of the selected country you want to delete is currently in use. Do you wish to proceed deleting it?";
				lgdeletecitywarning = "The city guide you wish to delete is currently in use. Do you wish to proceed deleting it?";
				lghtmldemohint = "<p class=\"demohint\">This is a demo version of solbeNo mobile with limited functionality. You can access detailed information of each point of interest in the full version. You can buy a licence key online at our web shop <a href=\"http://www.travelguide.example\">http://www.travelguide.example/shop/</a>.</p>";

				// Dotted name of the English EULA text, paired with the German name set in the
				// other block.
				lgeulafile = "solbeNo.data.text.eula_en.txt";
			}

		}
		/// <summary>
		/// Downloads a URL to a file with a plain GET and returns true only if the whole body was
		/// copied without an exception. The timeout is 100,000 ms, which is 100 seconds. The method
		/// is static and uses no form state.
		/// </summary>
		private static bool downloadFile(string url, string destination) {
			bool downloadOKInt = false;
			HttpWebRequest objHTTPReq = null;
			WebResponse objResponse = null;
			Stream responseStream = null;
			FileStream fileStream = null;
			try {
				objHTTPReq = (HttpWebRequest)WebRequest.Create(url);
				objHTTPReq.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; de; rv:1.8.1.7) Gecko/20070914 Firefox/2.0.0.7";
				objHTTPReq.Method = "GET";
				objHTTPReq.Timeout = 100000;
				objResponse = objHTTPReq.GetResponse();
				responseStream = objResponse.GetResponseStream();
				// FileMode.Create truncates an existing file. FileShare.None keeps other readers
				// out until the copy finishes.
				fileStream = File.Open(destination, FileMode.Create, FileAccess.Write, FileShare.None);

				// The body is copied in 10 KB chunks until Read returns 0. A 25,000-byte response
				// takes three writes: 10,240, 10,240 and 4,520 bytes.
				const int bufferSize = 10 * 1024;
				byte[] buffer = new byte[bufferSize];
				int bytesRead = 0;

				while ((bytesRead = responseStream.Read(buffer, 0, bufferSize)) > 0) {
					fileStream.Write(buffer, 0, bytesRead);
				}
				downloadOKInt = true;
			}
			catch (Exception) {
				downloadOKInt = false;
			}
			finally {
				if (responseStream != null) responseStream.Close();
				if (objResponse != null) objResponse.Close();
				if (fileStream != null) fileStream.Close();
			}
			//Check Download
			if (!downloadOKInt) {
				if (File.Exists(destination)) File.Delete(destination);
			}

			return downloadOKInt;
		}
		/// <summary>
		/// Scans the file as UTF-8 and returns the first line that contains both a period and a
		/// colon, for example "a.b:c". If no line matches, or the file cannot be read, it returns
		/// an empty string. The exception is logged, never thrown.
		/// </summary>
		private string getTDFDate(string tdfsource) {
			StreamReader sr = null;
			string tdfdate = "";
			bool tdfdatefound = false;
			try {
				using (sr = new StreamReader(tdfsource, Encoding.UTF8)) {
					string line;
					line = "";
					// ReadLine runs before the found flag is tested, so one more line is read
					// after the match before the loop stops. The stored value is not affected.
					while ((line = sr.ReadLine()) != null && !tdfdatefound) {
						if (line.IndexOf(".") != -1 && line.IndexOf(":") != -1) {
							tdfdate = line;
							tdfdatefound = true;
						}
					}
				}
			}
			catch (Exception _exp) {
				Console.WriteLine(_exp.ToString());
			}
			finally {
				if (sr != null) sr.Close();
			}
			return tdfdate;
		}
		/// <summary>
		/// Reads gsystem.dat from the ApplicationData folder line by line. Each line goes through
		/// LineDecrypt, the text between the lizenz tags is pulled out, and the result is passed to
		/// checkLicenceCode. currentlicence and the result are overwritten on every line, so the
		/// last line read decides. A missing file returns false.
		/// </summary>
		private bool checkLicence() {
			bool licencedOk = false;
			StreamReader sr = null;
			string xmlfilepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\gsystem.dat";
			if (File.Exists(xmlfilepath)) {
				try {
					using (sr = new StreamReader(xmlfilepath, Encoding.UTF8)) {
						string line;
						line = "";
						while ((line = sr.ReadLine()) != null) {
							currentlicence = getStringInBetween("<lizenz>", "</lizenz>", LineDecrypt(line), false, false);
							licencedOk = checkLicenceCode(currentlicence);
						}
					}
				}
				catch (Exception _exp) {
					Console.WriteLine(_exp.ToString());
				}
				finally {
					if (sr != null) sr.Close();
				}
			}
			return licencedOk;
		}
		/// <summary>
		/// Depth-first walk that adds one to the maxguide field for each file matching the pattern,
		/// in this folder and all subfolders. It also sets htmthere once any file matches. It never
		/// resets maxguide, so the caller must zero it first.
		/// </summary>
		private void GetFiles(DirectoryInfo di, string searchPattern, ref bool htmthere) {
			foreach (FileInfo file in di.GetFiles(searchPattern)) {
				htmthere = true;
				maxguide++;
			}
			foreach (DirectoryInfo subDir in di.GetDirectories()) {
				GetFiles(subDir, searchPattern, ref htmthere);
			}
		}
		/// <summary>
		/// Resets maxguide, then counts every .htm file under the tdt data folder.
		/// DirectoryInfo.GetFiles throws if the folder does not exist, so this depends on the
		/// folder already existing; checkDataPath creates it at startup.
		/// </summary>
		private bool guidesAvailable() {
			bool htmthere = false;
			maxguide = 0;
			DirectoryInfo di = new DirectoryInfo(storagecard + "\\solbeNo\\Data\\tdt\\");
			GetFiles(di, "*.htm", ref htmthere);
			// At least two pages are needed to count as available. One .htm file gives maxguide 1,
			// and the result is forced to false. Two or more files return true, with maxguide
			// holding the total.
			if (htmthere && maxguide <= 1) htmthere = false;
			return htmthere;
		}
	}
}
