/*
 * Handles the main form's taps, the splash-screen start-up and two file-copy helpers. Almost every
 * tap handler first checks backlighton; while the backlight is off, a tap only calls
 * BacklightOnEverywhere and does nothing else. Button handlers briefly show a pressed bitmap
 * loaded from an embedded resource, then restore the normal image. The link-label handlers build
 * .htm, .jpg and sound paths under storagecard from language, country, region and city, then set
 * screenview to 2. timerSplash_Tick runs initialisation once and then hooks up and opens the GPS.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsMobile.Status;

namespace solbeNo
{
	public partial class Mainform : Form
	{
		/// <summary>
		/// Toggles the keep-backlight-on mode from the library screen, unless buttonblocked is set.
		/// If the mode is on, it is cleared and the auto-off timer is restarted through
		/// ResetBacklighttimer. If it is off, BacklightOn is called and timerBacklightOff is
		/// disabled. Both backlight picture boxes are given the same image so that they stay in
		/// step.
		/// </summary>
		void pictureBoxLibraryBacklight_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				if(!buttonblocked)
				{
					if(backlighteveron)
					{
						Assembly assembly = Assembly.GetExecutingAssembly();
   					    Stream stream = assembly.GetManifestResourceStream(ibacklightoffb);
  					    Bitmap bmpbacklightoffb = new Bitmap(stream);
						
						pictureBoxLibraryBacklight.Image = bmpbacklightoffb;
						// Sleep blocks the UI thread, so Update is needed to paint the pressed
						// image before the pause starts.
						pictureBoxLibraryBacklight.Update();
						Thread.Sleep(buttonduration);
						pictureBoxLibraryBacklight.Image = bmpbacklighton;
						pictureBoxLibraryBacklight.Update();
						// The pressed bitmap is disposed only after the box shows another image,
						// and its resource stream is closed after the bitmap.
						bmpbacklightoffb.Dispose();
						stream.Close();
						// Mirrors the new state onto the other backlight button on the main
						// screen.
						pictureBoxBacklight.Image = bmpbacklighton;
						backlighteveron = false;
						ResetBacklighttimer();
					}
					else
					{
						Assembly assembly = Assembly.GetExecutingAssembly();
   					    Stream stream = assembly.GetManifestResourceStream(ibacklightonb);
  					    Bitmap bmpbacklightonb = new Bitmap(stream);
						
						pictureBoxLibraryBacklight.Image = bmpbacklightonb;
						pictureBoxLibraryBacklight.Update();
						Thread.Sleep(buttonduration);
						pictureBoxLibraryBacklight.Image = bmpbacklightoff;
						pictureBoxLibraryBacklight.Update();
						bmpbacklightonb.Dispose();
						stream.Close();
						pictureBoxBacklight.Image = bmpbacklightoff;
						BacklightOn();
						backlighteveron = true;
						// With the timer off, timerBacklightOff_Tick cannot fire; that handler
						// also skips switching off while backlighteveron is true.
						timerBacklightOff.Enabled = false;
				     }

				}
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Same toggle as pictureBoxLibraryBacklight_Click, with the two picture boxes swapped, so
		/// a change to one should be made in both.
		/// </summary>
		void pictureBoxBacklight_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				if(!buttonblocked)
				{
					if(backlighteveron)
					{
						Assembly assembly = Assembly.GetExecutingAssembly();
  					    Stream stream = assembly.GetManifestResourceStream(ibacklightoffb);
  					    Bitmap bmpbacklightoffb = new Bitmap(stream);
  					    
						pictureBoxBacklight.Image = bmpbacklightoffb;
						pictureBoxBacklight.Update();
						Thread.Sleep(buttonduration);
						pictureBoxBacklight.Image = bmpbacklighton;
						pictureBoxBacklight.Update();
						bmpbacklightoffb.Dispose();
						stream.Close();
						pictureBoxLibraryBacklight.Image = bmpbacklighton;
						backlighteveron = false;
						ResetBacklighttimer();
					}
					else
					{
    					
						Assembly assembly = Assembly.GetExecutingAssembly();
  					    Stream stream = assembly.GetManifestResourceStream(ibacklightonb);
  					    Bitmap bmpbacklightonb = new Bitmap(stream);
  					    
						pictureBoxBacklight.Image = bmpbacklightonb;
						pictureBoxBacklight.Update();
						Thread.Sleep(buttonduration);
						pictureBoxBacklight.Image = bmpbacklightoff;
						pictureBoxBacklight.Update();
						bmpbacklightonb.Dispose();
						stream.Close();
						pictureBoxLibraryBacklight.Image = bmpbacklightoff;
						BacklightOn();
						backlighteveron = true;
						timerBacklightOff.Enabled = false;
				    }

				}
			}
			else
			{
				BacklightOnEverywhere();
			}
		}

		/// <summary>
		/// Accepts the splash-screen language choice. It hides the choice controls, shows the EULA
		/// question in German or English, and loads the matching embedded EULA text into the text
		/// box.
		/// </summary>
		void pictureBoxSplashLanguageChoiceOK_Click(object sender, EventArgs e)
		{
			StreamReader sR = null;
			
			if(backlighton)
			{
				// Keeps the current image so that it can be put back after the pressed image has
				// been shown.
				Image bmpsplashok = pictureBoxSplashLanguageChoiceOK.Image;
						
				Assembly assembly = Assembly.GetExecutingAssembly();
				Stream stream = assembly.GetManifestResourceStream(isplashokb);
				Bitmap bmpsplashokb = new Bitmap(stream);
				
				pictureBoxSplashLanguageChoiceOK.Image = bmpsplashokb;
				pictureBoxSplashLanguageChoiceOK.Update();
				Thread.Sleep(buttonduration);
				pictureBoxSplashLanguageChoiceOK.Image = bmpsplashok;
				pictureBoxSplashLanguageChoiceOK.Update();
				bmpsplashokb.Dispose();
				stream.Close();
				
				language = comboBoxSplashLanguageChoice.Text;
				
				labelSplashLanguageChoice.Visible = false;
				comboBoxSplashLanguageChoice.Visible = false;
				pictureBoxSplashLanguageChoiceOK.Visible = false;
				
				// Only "Deutsch" and "English" are matched; any other text leaves the message
				// label, lgeulafile and the yes/no images as they were.
				if(language.Equals("Deutsch"))
				{
					labelSplashFirstStartMessage.Text = "Ich bin mit den Nutzungsbestimmungen des obigen EULA (Enduser Licence Agreement) einverstanden.";
					lgeulafile = "solbeNo.data.text.eula_de.txt";
					pictureBoxSplashFirstStartYes.Image = bmpsplashyes;
					pictureBoxSplashFirstStartNo.Image = bmpsplashno;
				}
				
				if(language.Equals("English"))
				{
					labelSplashFirstStartMessage.Text = "I agree with the appointments of the EULA (Enduser Licence Agreement) above.";
					lgeulafile = "solbeNo.data.text.eula_en.txt";
					pictureBoxSplashFirstStartYes.Image = bmpsplashyese;
					pictureBoxSplashFirstStartNo.Image = bmpsplashnoe;
				}
				
				labelSplashFirstStartMessage.Visible = true;
				textBoxSplashFirstStartEULA.Visible = true;
				pictureBoxSplashFirstStartYes.Visible = true;
				pictureBoxSplashFirstStartNo.Visible = true;
				
				string toreadString = "";
				
				// If lgeulafile names no resource, GetManifestResourceStream returns null and the
				// StreamReader constructor throws. That error is caught below, so the text box
				// gets an empty string.
				Stream streamEULA = assembly.GetManifestResourceStream(lgeulafile);
				
				try
				{
					using (sR = new StreamReader(streamEULA, System.Text.Encoding.UTF8))
					{
						// Peek returns -1 at the end of the stream, so the loop appends one
						// character per pass until all of the text is read.
						while(sR.Peek() >= 0)
    	                {
  	              			toreadString = toreadString + (char)sR.Read();
                		}
 					}
				}
    			catch (Exception ex)
				{
        			Console.WriteLine(ex.ToString());
				}
				finally
				{
        			// sR is declared outside the using block so the finally block can reach it;
        			// the reader has already been disposed when the using block ended.
        			if(sR != null)
					{
						sR.Close();
					}
    			}
				textBoxSplashFirstStartEULA.Text = toreadString;
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// On the device-check screen the button closes the form, but only while the backlight is
		/// on.
		/// </summary>
		void buttonDeviceCheck_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				Close();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Shows the licence page: the info-screen controls are replaced by the web browser and its
		/// own back button. Navigation happens only if licence.htm exists on storagecard; otherwise
		/// the browser is shown as it was.
		/// </summary>
		void pictureBoxOptionsInfoGFDL_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				Image bmpoptionsinfogfdl = pictureBoxOptionsInfoGFDL.Image;
						
				Assembly assembly = Assembly.GetExecutingAssembly();
				Stream stream = assembly.GetManifestResourceStream(igfdlb);
				Bitmap bmpoptionsinfogfdlb = new Bitmap(stream);
				
				pictureBoxOptionsInfoGFDL.Image = bmpoptionsinfogfdlb;
				pictureBoxOptionsInfoGFDL.Update();
				Thread.Sleep(buttonduration);
				pictureBoxOptionsInfoGFDL.Image = bmpoptionsinfogfdl;
				pictureBoxOptionsInfoGFDL.Update();
				bmpoptionsinfogfdlb.Dispose();
				stream.Close();
				
				Cursor.Current = Cursors.WaitCursor;
				
				pictureBoxOptionsInfoLogo.Visible = false;
				labelOptionsInfoCopyright.Visible = false;
				labelOptionsInfoInfo.Visible = false;
				pictureBoxOptionsInfoGFDL.Visible = false;
				pictureBoxOptionsInfoEULA.Visible = false;
				pictureBoxOptionsInfoHelp.Visible = false;
				pictureBoxBackOptionsInfo.Visible = false;
				
				webBrowserOptionsInfoHelp.Visible = true;
				pictureBoxBackOptionsInfoHelp.Visible = true;
				
				string filename = storagecard + "\\solbeNo\\Data\\text\\licence.htm";
				
				if(File.Exists(filename))
				{
					try
					{
						// A Uri built from an absolute local path becomes a file URI; a path it
						// cannot parse throws UriFormatException, which is logged and skipped.
						Uri weburi = new Uri(filename);
					    webBrowserOptionsInfoHelp.Navigate(weburi);
					}
    				catch (Exception ex)
					{
        				Console.WriteLine(ex.ToString());
					}
				}
				
				Cursor.Current = Cursors.Default;
				
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Works like the licence page but picks eula_de.htm or eula_en.htm by language. For any
		/// other language filename stays "", File.Exists("") is false and no navigation happens.
		/// </summary>
		void pictureBoxOptionsInfoEULA_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				Image bmpoptionsinfoeula = pictureBoxOptionsInfoEULA.Image;
						
				Assembly assembly = Assembly.GetExecutingAssembly();
				Stream stream = assembly.GetManifestResourceStream(ieulab);
				Bitmap bmpoptionsinfoeulab = new Bitmap(stream);
				
				pictureBoxOptionsInfoEULA.Image = bmpoptionsinfoeulab;
				pictureBoxOptionsInfoEULA.Update();
				Thread.Sleep(buttonduration);
				pictureBoxOptionsInfoEULA.Image = bmpoptionsinfoeula;
				pictureBoxOptionsInfoEULA.Update();
				bmpoptionsinfoeulab.Dispose();
				stream.Close();
				
				Cursor.Current = Cursors.WaitCursor;
				
				pictureBoxOptionsInfoLogo.Visible = false;
				labelOptionsInfoCopyright.Visible = false;
				labelOptionsInfoInfo.Visible = false;
				pictureBoxOptionsInfoGFDL.Visible = false;
				pictureBoxOptionsInfoEULA.Visible = false;
				pictureBoxOptionsInfoHelp.Visible = false;
				pictureBoxBackOptionsInfo.Visible = false;
				
				webBrowserOptionsInfoHelp.Visible = true;
				pictureBoxBackOptionsInfoHelp.Visible = true;

				string filename = "";
				
				if(language.Equals("Deutsch"))
				{
					filename = storagecard + "\\solbeNo\\Data\\text\\eula_de.htm";
				}
				
				if(language.Equals("English"))
				{
					filename = storagecard + "\\solbeNo\\Data\\text\\eula_en.htm";
				}
				
				if(File.Exists(filename))
				{
					try
					{
						Uri weburi = new Uri(filename);
					    webBrowserOptionsInfoHelp.Navigate(weburi);
					}
    				catch (Exception ex)
					{
        				Console.WriteLine(ex.ToString());
					}
				}

				Cursor.Current = Cursors.Default;

				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Puts placeholders into the main screen; the link-label handlers treat the text "--" as
		/// an empty entry and ignore taps on it.
		/// </summary>
		void setMainEmpty()
		{
			linkLabelMainTitle.Text = "--";
			labelMainDistance.Text = "0";
			linkLabelMainRegion.Text = "--";
			linkLabelMainCity.Text = "--";
			pictureBoxThumbImage.Image = noimageImage;
			linkLabelSight1.Text = "--";
			linkLabelSight2.Text = "--";
			linkLabelSight3.Text = "--";
		}
		
		/// <summary>
		/// Disables itself first so that initializeApplication runs only once per enabling. If
		/// initialisation set closeapplication, the form closes. Otherwise the main screen is
		/// shown, the GPS event handlers are attached and the device is opened if it is not already
		/// open.
		/// </summary>
		void timerSplash_Tick(object sender, EventArgs e)
		{
			timerSplash.Enabled = false;
			
			initializeApplication();
			
			if(!closeapplication)
			{
				setMainEmpty();
				hideSplash();
				showMain();

				updateDataHandler = new EventHandler(UpdateData);
				
				// The handlers are attached before Open, so events raised once the device is open
				// reach them.
				gps.DeviceStateChanged+=new GPS.DeviceStateChangedEventHandler(gps_DeviceStateChanged);
				gps.LocationChanged+=new GPS.LocationChangedEventHandler(gps_LocationChanged);
				
				if(!gps.Opened)
				{
					gps.Open();
				}
				
			}
			else
			{
				Close();
			}
		}
		
		/// <summary>
		/// Opens the content view for the first entry of the current list. It acts only if the
		/// title is not "--", sightblock is false and showloadeditems is true. It switches from
		/// location tracking to sight mode, hides the navigation buttons and shows the back button.
		/// </summary>
		void linkLabelMainTitle_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				if(!linkLabelMainTitle.Text.Equals("--") && !sightblock && showloadeditems)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

					getlocation = false;
					getsightlocation = true;
					
					labelSightDistance.Text = labelMainDistance.Text;
					
					// The standard view is swapped for the browser only when coming from
					// screenview 0; from other views the browser's visibility is left unchanged.
					if(screenview == 0)
					{
						hideStandard();
						webBrowserSightContent.Visible = true;
					}
					
					linkLabelSight1.Visible = false;
					linkLabelSight2.Visible = false;
					linkLabelSight3.Visible = false;
								
					pictureBoxIndex.Visible = false;
					pictureBoxLibrary.Visible = false;
					pictureBoxInternetConnection.Visible = false;
					pictureBoxGPSConnection.Visible = false;
					pictureBoxOptions.Visible = false;
					pictureBoxExit.Visible = false;
					pictureBoxBackSight.Visible = true;

					// Removes the "(city)" suffix from the title, then shortens it to titlelength;
					// for example, "Tower (Bern)" with city "Bern" becomes "Tower " before
					// shortText is applied.
					labelTitle.Text = shortText(oldtit[0].Replace("(" + city +")",""),titlelength);

					// take always line 0 - the title of linkLabelMainTitle
					actualsight = 0;
					// Page, image and sound paths share the folder layout
					// language\country\region\city, and the file name is taken from oldtdt[0].
					string sightTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\\\" + region + "\\" + city + "\\" + oldtdt[0] + ".htm";
 					showContentText(sightTDT,0);
					
					pictureBoxSightIndex.Visible = indexOK;
					
					string sightImageTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\"  + country + "\\\\" + region + "\\" + city + "\\" + oldtdt[0] + ".jpg";
  					loadContentThumbImage(sightImageTDT,0);
					
					// Stored without an extension, unlike the .htm and .jpg paths built above.
					currentmp3filepathname = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\\\" + region + "\\" + city + "\\" + oldtdt[0];

					screenview = 2;
					
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Same flow as the title handler, but the page, image and sound file names come from
		/// toTDTFilename(city) inside the city folder.
		/// </summary>
		void linkLabelMainCity_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				if(!linkLabelMainCity.Text.Equals("--") && !sightblock && showloadeditems)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					
					getlocation = false;
					getsightlocation = true;
					
					if(screenview == 0)
					{
						hideStandard();
						webBrowserSightContent.Visible = true;
					}

					linkLabelSight1.Visible = false;
					linkLabelSight2.Visible = false;
					linkLabelSight3.Visible = false;

					pictureBoxIndex.Visible = false;
					pictureBoxLibrary.Visible = false;
					pictureBoxInternetConnection.Visible = false;
					pictureBoxGPSConnection.Visible = false;
					pictureBoxOptions.Visible = false;
					pictureBoxExit.Visible = false;
					pictureBoxBackSight.Visible = true;

					// Unlike the title handler, labelSightDistance is not updated here.
					labelTitle.Text = shortText(city, titlelength);

					string sightTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\" + region + "\\" + city + "\\" + toTDTFilename(city) +".htm";
					showContentText(sightTDT, 0);
					
					pictureBoxSightIndex.Visible = indexOK;

					string sightImageTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + @"\" + region + "\\" + city + "\\" + toTDTFilename(city) + ".jpg";
					loadContentThumbImage(sightImageTDT, 0);

					currentmp3filepathname = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\" + region + "\\" + city + "\\" + toTDTFilename(city);

					screenview = 2;	
					
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Same flow for the region: the files sit in the region folder itself, with no city level,
		/// and are named by toTDTFilename(region).
		/// </summary>
		void linkLabelMainRegion_Click(object sender, EventArgs e)
		{
			if(backlighton)
			{
				if(!linkLabelMainRegion.Text.Equals("--") && !sightblock && showloadeditems)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					
					getlocation = false;
					getsightlocation = true;
					
					if(screenview == 0)
					{
						hideStandard();
						webBrowserSightContent.Visible = true;
					}
					
					linkLabelSight1.Visible = false;
					linkLabelSight2.Visible = false;
					linkLabelSight3.Visible = false;
					
					pictureBoxIndex.Visible = false;
					pictureBoxLibrary.Visible = false;
					pictureBoxInternetConnection.Visible = false;
					pictureBoxGPSConnection.Visible = false;
					pictureBoxOptions.Visible = false;
					pictureBoxExit.Visible = false;
					pictureBoxBackSight.Visible = true;

					labelTitle.Text = shortText(region, titlelength);

					string sightTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + @"\" + region + "\\" + toTDTFilename(region) + ".htm";
					showContentText(sightTDT, 0);
					
					pictureBoxSightIndex.Visible = indexOK;
					
					string sightImageTDT = storagecard + "\\solbeNo\\Data\\tdt\\" + language +  "\\" + country + "\\" + region  + "\\" + toTDTFilename(region) + ".jpg";
					loadContentThumbImage(sightImageTDT, 0);

					currentmp3filepathname = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\" + region + "\\" + toTDTFilename(region);

					screenview = 2;					
					
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Tapping a passive area such as this image only wakes the backlight; while the backlight
		/// is on, the tap is ignored.
		/// </summary>
		void pictureBoxImage_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void pictureBoxLibraryImage_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}

		void panelButtonContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelContentContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelDeviceCheck_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelLibraryContentContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelOptionsContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelSightsContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelSplashContent_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelThumbImageContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void panelTitleContainer_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// The direction display has no action of its own; a tap only switches the backlight back
		/// on when it is off.
		/// </summary>
		void MainDirection_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		void MainDirectionArrow_Click(object sender, EventArgs e)
		{
			if(!backlighton)
			{
			    BacklightOnEverywhere();
			}
		}
		
		/// <summary>
		/// Switches the backlight off only if it is currently on and keep-on mode is not set.
		/// </summary>
		void timerBacklightOff_Tick(object sender, EventArgs e)
		{		
			if(backlighton)
			{
				if(!backlighteveron)
				{
					BacklightOffEverywhere();
				}
			}
		}

		/// <summary>
		/// Returns the file's last write time; both copy helpers call it only after checking that
		/// the file exists.
		/// </summary>
		static DateTime getExplorerFileDate(string filename)
		{	
			return File.GetLastWriteTime(filename);
		}
			
		/// <summary>
		/// Copies the source when the target is missing, or when the source was written later than
		/// the target; a target with the same or a later time is left alone. After the first branch
		/// copies, the target exists, so the second check fails and the file is not copied twice.
		/// Any exception is logged and swallowed.
		/// </summary>
		void copyFile(string sourcefile, string targetfile)
		{
			try
			{
				if(File.Exists(sourcefile) && File.Exists(targetfile))
				{
					if(getExplorerFileDate(sourcefile) > getExplorerFileDate(targetfile))
					{
						File.Copy(sourcefile, targetfile, true);
					}
				}
				
				if(File.Exists(sourcefile) && !File.Exists(targetfile))
				{
					File.Copy(sourcefile, targetfile, true);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
			
		/// <summary>
		/// Same copy rule as copyFile, but it compares the date strings returned by getTDFDate,
		/// parsed with DateTime.Parse in the current culture instead of the file times.
		/// </summary>
		void copyTDFFile(string sourcefile, string targetfile)
		{
			try
			{
		   		if(File.Exists(sourcefile) && File.Exists(targetfile))
				{
					// A date string that cannot be parsed throws FormatException; it is caught
					// below, so no copy is made even if the source is newer.
					if(DateTime.Parse(getTDFDate(sourcefile)) > DateTime.Parse(getTDFDate(targetfile)))
		   			{
						File.Copy(sourcefile, targetfile, true);
					}
				}
				
				if(File.Exists(sourcefile) && !File.Exists(targetfile))
				{
					File.Copy(sourcefile, targetfile, true);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
	}
}
