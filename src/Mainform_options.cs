/*
 * Persists and restores the main form's option settings, and maps screen size and theme names to
 * numeric indexes. loadOptions reads a settings file from the storage card, one tag per line, into
 * the option controls. When that file is absent, it fills in defaults and calls saveOptions to
 * create it. saveOptions writes the controls back in the same tag format. Both depend on the
 * language field, which also selects the per-language data file paths. lockApplication saves a
 * licence, writes a LineCrypt-encoded data file with the blocked licence list, rewrites the
 * options file and writes a file under the Windows folder; getScreen and getTheme return 0 for any
 * input they do not recognise.
 */
namespace solbeNo
{
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using WMPLib;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;
using Microsoft.Win32;

public partial class Mainform : Form {
	/*<<<>>> Applikation - <Optionen>  ***************************************************** */

	// Applikation <Optionen> Funktionen ##############################################################################
	/* >>> lockApplication() -> Alle systemrelevanten Variablen werden resettet <<< */
	private void lockApplication()
	{
		// Declared outside each using block so the finally clauses can close whichever writer was
		// assigned last.
		StreamWriter textoutput = null;

		// Lizenz in die Systemdateien speichern
		saveLicence("3829G345Z876553267");
		// Texte und Dateien in die gecrypten Dateien speichern
		int j;

		// If language is neither value, the path stays empty and the StreamWriter constructor
		// throws, which the catch below writes to the console, so no data file is written.
		string systemfilename = "";
		// Welche Datei soll erstellt werden ?
		if (language.Equals("Deutsch"))
		{
			systemfilename = storagecard + "\\solbeNo\\Program\\solbeno_de.dat";
		}
		if (language.Equals("English"))
		{
			systemfilename = storagecard + "\\solbeNo\\Program\\solbeno_en.dat";
		}
		// The three header lines are each passed through LineCrypt like the licence entries,
		// giving one encoded value per line.
		string printline1 = "<v>2.09</v>";
		// DateTime.ToString without a format uses the current culture's date and time pattern.
		string printline2 = "<d>" + System.DateTime.Now.ToString() + "</d>";
		string printline3 = "<s>-</s>";
		try
		{
			using (textoutput = new StreamWriter(systemfilename, false, Encoding.UTF8))
			{

				textoutput.WriteLine(LineCrypt(printline1));
				textoutput.WriteLine(LineCrypt(printline2));
				textoutput.WriteLine(LineCrypt(printline3));
				// Writes entries 0 through blockedindex inclusive, so blockedindex is the last
				// used index of rdblockedlicences; with -1 no entries are written.
				for (j = 0; j <= blockedindex; j++)
				{
					textoutput.WriteLine(LineCrypt(rdblockedlicences[j]));
				}
			}
		}
		catch (Exception except)
		{
			Console.WriteLine(except.ToString());
		}
		finally
		{
			if (textoutput != null)
			{
				textoutput.Close();
			}
		}

		try
		{
			// Overwrites the options file with the current control values; append is false, so
			// earlier content is dropped.
			using (textoutput = new StreamWriter(storagecard + cstoptionspathfile, false, System.Text.Encoding.UTF8))
			{
				textoutput.WriteLine("<language>German</language>");
				textoutput.WriteLine("<theme>" + comboBoxOptionsDisplayTheme.Text + "</theme>");
				textoutput.WriteLine("<alarmsound>" + comboBoxOptionsAudioIndicationSound.Text + "</alarmsound>");
				textoutput.WriteLine("<sound>" + checkBoxOptionsAudioSoundVibrationSound.Checked + "</sound>");
				textoutput.WriteLine("<speech>" + checkBoxOptionsAudioSoundVibrationSpeech.Checked + "</speech>");
				textoutput.WriteLine("<vibration>" + checkBoxOptionsAudioSoundVibrationVibration.Checked + "</vibration>");
				textoutput.WriteLine("<volume>" + trackBarOptionsAudioSoundVibrationVolume.Value + "</volume>");
				textoutput.WriteLine("<dataflat>" + radioButtonOptionsDataInternetConnectionMobileFlat.Checked + "</dataflat>");
				textoutput.WriteLine("<dataoff>" + radioButtonOptionsDataInternetConnectionOff.Checked + "</dataoff>");
				textoutput.WriteLine("<distance>" + numericUpDownOptionsGPSReactionDistance.Value + "</distance>");
				textoutput.WriteLine("<searchdistance>" + numericUpDownOptionsDisplaySearchDistance.Value + "</searchdistance>");
			}
		}
		catch (Exception except)
		{
			Console.WriteLine(except.ToString());
		}
		finally
		{
			if (textoutput != null)
			{
				textoutput.Close();
			}
		}
		// Fixed path in the device's Windows folder, independent of storagecard.
		string referrerfilename = "\\Windows\\netsys.log";
		try
		{
			using (textoutput = new StreamWriter(referrerfilename, false, System.Text.Encoding.UTF8))
			{
				textoutput.WriteLine("netsystem.log     errorname    error   cg6sgrg6tsr645stgf");
				textoutput.WriteLine("er245rs,tghtz64hs7gdht,ezr44,566hd,fsjhkjdsakdjhaks,jfdfjasdgfoiadsgad,fg3453mgfqg1m,3ntidf3qnqt");
				// Only this line is passed through LineCrypt; it carries the result of
				// getOwnerInfo, while the surrounding lines are written as literal text.
				textoutput.WriteLine(LineCrypt(getOwnerInfo()));
				textoutput.WriteLine("h7hj398sdzn2598sajkdhf6435,hnw,deiz2345hdf84,ds98df43unw3458d,fhhz34un3,4hjr4in3ij3kju56");
				textoutput.WriteLine("error 45  error 17");
			}
		}
		catch (Exception except)
		{
			Console.WriteLine(except.ToString());
		}
		finally
		{
			if (textoutput != null)
			{
				textoutput.Close();
			}
		}
	}
	/* >>> loadOptions() -> Laden aller Optionen <<< */
	private void loadOptions()
	{/* Bezeichnung der Variablen in der Datei options */
		StreamReader Eingabe = null;

		// Mögliche Werte in den Optionen
		string themechoose = "Blau";
		// Defaults are kept as strings because file values are strings; any tag missing from the
		// file keeps its default, which then goes through the same Convert calls below.
		string sound = "Ding";
		string vibration = "False";
		string speech = "True";
		string volume = "8";
		string dataflat = "True";
		string dataoff = "False";
		string distance = "60";
		string searchdistance = "8000";

		// Systemvolume abfragen
		waveOutGetVolume(IntPtr.Zero, out mastervolume);

		// Wenn die Datei existiert dann lese alle Optionen aus
		if (System.IO.File.Exists(storagecard + cstoptionspathfile) == true)
		{
			try
			{
				string line;
				using (Eingabe = new StreamReader(storagecard + cstoptionspathfile, System.Text.Encoding.UTF8))
				{
					line = "";
					// Each line is tested against every tag, so an opening and closing tag must
					// sit on the same line; if a tag appears twice, the last one wins. language
					// and optalarmsound are fields, so a missing tag leaves their previous values
					// in place.
					while ((line = Eingabe.ReadLine()) != null)
					{
						if (line.IndexOf("<language>") != -1 && line.IndexOf("</language>") != -1)
						{
							language = getStringInBetween("<language>", "</language>", line, false, false);
						}
						if (line.IndexOf("<theme>") != -1 && line.IndexOf("</theme>") != -1)
						{
							themechoose = getStringInBetween("<theme>", "</theme>", line, false, false);
						}
						if (line.IndexOf("<alarmsound>") != -1 && line.IndexOf("</alarmsound>") != -1)
						{
							optalarmsound = getStringInBetween("<alarmsound>", "</alarmsound>", line, false, false);
						}
						if (line.IndexOf("<sound>") != -1 && line.IndexOf("</sound>") != -1)
						{
							sound = getStringInBetween("<sound>", "</sound>", line, false, false);
						}
						if (line.IndexOf("<speech>") != -1 && line.IndexOf("</speech>") != -1)
						{
							speech = getStringInBetween("<speech>", "</speech>", line, false, false);
						}
						if (line.IndexOf("<vibration>") != -1 && line.IndexOf("</vibration>") != -1)
						{
							vibration = getStringInBetween("<vibration>", "</vibration>", line, false, false);
						}
						if (line.IndexOf("<volume>") != -1 && line.IndexOf("</volume>") != -1)
						{
							volume = getStringInBetween("<volume>", "</volume>", line, false, false);
						}
						if (line.IndexOf("<dataflat>") != -1 && line.IndexOf("</dataflat>") != -1)
						{
							dataflat = getStringInBetween("<dataflat>", "</dataflat>", line, false, false);
						}
						if (line.IndexOf("<dataoff>") != -1 && line.IndexOf("</dataoff>") != -1)
						{
							dataoff = getStringInBetween("<dataoff>", "</dataoff>", line, false, false);
						}
						if (line.IndexOf("<distance>") != -1 && line.IndexOf("</distance>") != -1)
						{
							distance = getStringInBetween("<distance>", "</distance>", line, false, false);
						}
						if (line.IndexOf("<searchdistance>") != -1 && line.IndexOf("</searchdistance>") != -1)
						{
							searchdistance = getStringInBetween("<searchdistance>", "</searchdistance>", line, false, false);
						}
					}
				}
				// setLanguage runs before the combo boxes are filled. If a Convert call or control
				// assignment throws (for example volume "abc", or a distance outside the control's
				// range), control jumps to the catch and the remaining controls stay unchanged.
				setLanguage(language);
				this.comboBoxOptionsDisplayTheme.Text = themechoose;
				// Convert.ToInt16 parses the decimal text saveOptions wrote, so "8000" becomes
				// 8000 before it is assigned to Value.
				this.numericUpDownOptionsDisplaySearchDistance.Value = Convert.ToInt16(searchdistance);
				this.comboBoxOptionsAudioIndicationSound.Text = optalarmsound;
				// Convert.ToBoolean accepts the "True"/"False" text that saveOptions produces from
				// Checked.
				this.checkBoxOptionsAudioSoundVibrationSound.Checked = Convert.ToBoolean(sound);
				this.checkBoxOptionsAudioSoundVibrationSpeech.Checked = Convert.ToBoolean(speech);
				this.checkBoxOptionsAudioSoundVibrationVibration.Checked = Convert.ToBoolean(vibration);
				this.trackBarOptionsAudioSoundVibrationVolume.Value = Convert.ToInt32(volume);
				// While roaming, the stored data choice is ignored and the connection is forced
				// off; the next saveOptions call then writes these forced values to the file.
				if (SystemState.PhoneRoaming == false)
				{
					this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked = Convert.ToBoolean(dataflat);
					internetconnectionon = Convert.ToBoolean(dataflat);
					this.radioButtonOptionsDataInternetConnectionOff.Checked = Convert.ToBoolean(dataoff);
				}
				else
				{ // Keine mobile Datenverbindung erlaubt
					this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked = false;
					internetconnectionon = false;
					this.radioButtonOptionsDataInternetConnectionOff.Checked = true;
				}
				showdownloaddisplay = true;
				this.numericUpDownOptionsGPSReactionDistance.Value = Convert.ToInt16(distance);
			}
			catch (Exception except)
			{
				Console.WriteLine(except.ToString());
			}
			finally
			{
				if (Eingabe != null)
				{
					Eingabe.Close();
				}
			}
		}
		else
		{ // Options-Datei existiert noch nicht wird erstellt und abgespeichert
			// First run: setLanguage uses the language field as already set, and theme names are
			// chosen in that language because getTheme compares against per-language names.
			setLanguage(language);
			if (language.Equals("Deutsch"))
			{
				this.comboBoxOptionsDisplayTheme.Text = "Blau";
				this.comboBoxOptionsAudioIndicationSound.Text = "Ding";
			}
			if (language.Equals("English"))
			{
				this.comboBoxOptionsDisplayTheme.Text = "Blue";
				this.comboBoxOptionsAudioIndicationSound.Text = "Ding";
			}
			this.numericUpDownOptionsDisplaySearchDistance.Value = 8000;
			this.checkBoxOptionsAudioSoundVibrationSound.Checked = true;
			this.checkBoxOptionsAudioSoundVibrationSpeech.Checked = true;
			this.checkBoxOptionsAudioSoundVibrationVibration.Checked = false;
			this.trackBarOptionsAudioSoundVibrationVolume.Value = 8;
			this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked = true;
			internetconnectionon = true;
			this.radioButtonOptionsDataInternetConnectionOff.Checked = false;
			showdownloaddisplay = true;
			this.numericUpDownOptionsGPSReactionDistance.Value = 60;
			// Writing the defaults just set means the next call finds the file and takes the
			// reading branch.
			saveOptions();
		}
		// Runs after either branch, so the language read from the file picks the data and tdf
		// files; any other language leaves both paths unchanged.
		if (language.Equals("Deutsch"))
		{
			tdfpathfilename = storagecard + "\\solbeNo\\Data\\tdf\\gzg_de.tdf";
			datfilename = "solbeno_de.dat";
		}
		if (language.Equals("English"))
		{
			tdfpathfilename = storagecard + "\\solbeNo\\Data\\tdf\\gzg_en.tdf";
			datfilename = "solbeno_en.dat";
		}
	}
	/* >>> saveOptions() -> Speichern aller Optionen <<< */
	private void saveOptions()
	{
		StreamWriter textoutput = null;
		try
		{
			// Tags and the one-per-line layout must match what loadOptions searches for; bool and
			// decimal values are written via ToString, for example True and 60.
			using (textoutput = new StreamWriter(storagecard + cstoptionspathfile, false, System.Text.Encoding.UTF8))
			{
				//Optionen werden neu in die Datei options.dat geschrieben
				textoutput.WriteLine("<language>" + language + "</language>");
				textoutput.WriteLine("<theme>" + comboBoxOptionsDisplayTheme.Text + "</theme>");
				textoutput.WriteLine("<alarmsound>" + comboBoxOptionsAudioIndicationSound.Text + "</alarmsound>");
				textoutput.WriteLine("<sound>" + checkBoxOptionsAudioSoundVibrationSound.Checked + "</sound>");
				textoutput.WriteLine("<speech>" + checkBoxOptionsAudioSoundVibrationSpeech.Checked + "</speech>");
				textoutput.WriteLine("<vibration>" + checkBoxOptionsAudioSoundVibrationVibration.Checked + "</vibration>");
				textoutput.WriteLine("<volume>" + trackBarOptionsAudioSoundVibrationVolume.Value + "</volume>");
				textoutput.WriteLine("<dataflat>" + radioButtonOptionsDataInternetConnectionMobileFlat.Checked + "</dataflat>");
				textoutput.WriteLine("<dataoff>" + radioButtonOptionsDataInternetConnectionOff.Checked + "</dataoff>");
				textoutput.WriteLine("<distance>" + numericUpDownOptionsGPSReactionDistance.Value + "</distance>");
				textoutput.WriteLine("<searchdistance>" + numericUpDownOptionsDisplaySearchDistance.Value + "</searchdistance>");
			}
		}
		catch (Exception except)
		{
			Console.WriteLine(except.ToString());
		}
		finally
		{
			if (textoutput != null)
			{
				textoutput.Close();
			}
		}
	}
	/* >>> Bildschirmauflösung abfragen <<< */
	/* Screenarten und Themas für die Programmierung */
	private int getScreen()
	{
		// Resolutions not listed, including landscape sizes such as 320x240, fall through to index
		// 0, the same as 240x320.
		int x = 0;
		int bildbreite;
		int bildhoehe;
		// Größe des Screens abfragen
		bildbreite = Screen.PrimaryScreen.Bounds.Width;
		bildhoehe = Screen.PrimaryScreen.Bounds.Height;
		// Auflösung einem Index zuordnen
		if (bildbreite == 240 && bildhoehe == 320)x = 0;
		if (bildbreite == 480 && bildhoehe == 640)x = 1;
		if (bildbreite == 240 && bildhoehe == 400)x = 2;
		// Example: a 480x800 screen matches only this test and returns 3.
		if (bildbreite == 480 && bildhoehe == 800)x = 3;
		return x;
	}
	/* Abfrage mit welchem Theme gearbeitet wird */
	private int getTheme(string themename)
	{
		// Only the names for the current language are compared, case-sensitively; with language
		// "Deutsch", "Black" matches nothing and returns 0, the blue index.
		int x = 0; // blaues theme
		if (language.Equals("Deutsch"))
		{
			if (themename.Equals("Blau"))x = 0;
			if (themename.Equals("Schwarz"))x = 1;
			if (themename.Equals("Silber"))x = 2;
		}
		if (language.Equals("English"))
		{
			if (themename.Equals("Blue"))x = 0;
			if (themename.Equals("Black"))x = 1;
			if (themename.Equals("Silver"))x = 2;
		}

		return x;
	}
	/* <<<Ende Options>>> ********************************************************************** */
}
}
