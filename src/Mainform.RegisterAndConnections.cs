/*
 * Handles taps on the library delete screen, licence registration, the internet and GPS connection
 * toggles and the help page, and declares native coredll entry points for device power and sound.
 * Each tap handler first checks backlighton: while the backlight is off a tap only calls
 * BacklightOnEverywhere, and otherwise the handler does its work and usually ends with
 * ResetBacklighttimer. Most handlers first flash a pressed-state image loaded from the assembly's
 * embedded resources. The handlers share form state such as language, storagecard, country, city
 * and the connection flags, and the two radio button handlers react only while
 * pictureBoxInternetConnection_Click has set showdownloaddisplay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.WindowsCE.Forms;
using System.Reflection;
using GPS;
using Microsoft.WindowsMobile.Status;
using WMPLib;

namespace solbeNo
{
	/// <summary>
	/// Zusammenfassung für Mainform.
	/// </summary>
	public partial class Mainform : System.Windows.Forms.Form
	{
		// pictureBoxLibraryDeleteItem -> Tastendruck
		private void pictureBoxLibraryDeleteItem_Click(object sender, System.EventArgs e)
		{
			// Becomes true once the user confirms the first dialog, so later checked items are
			// deleted without asking again; if the user answers No it stays false and the next
			// checked item asks again.
			bool alldelete=false;

			if(backlighton)
			{
				#region Itembutton animation
				// The pressed image is shown for buttonduration milliseconds; Update forces an
				// immediate repaint because Thread.Sleep blocks the UI thread, and the saved image
				// is put back before the temporary bitmap is disposed.
				Image backUp = pictureBoxLibraryDeleteItem.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream imageStream = myAssembly.GetManifestResourceStream(ideleteitemb);
				Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxLibraryDeleteItem.Image = bitmap;
				pictureBoxLibraryDeleteItem.Update();
				Thread.Sleep(buttonduration);
				pictureBoxLibraryDeleteItem.Image = backUp;
				pictureBoxLibraryDeleteItem.Update();
				bitmap.Dispose();
				imageStream.Close();
				#endregion
					
				#region Delete item
				Cursor.Current = Cursors.WaitCursor;
				// In view 0 each checked item's text names a folder directly below
				// storagecard\solbeNo\Data\tdt\<language>\, which is removed with everything in
				// it.
				if(librarydataview==0)
				{
					for(int i=0; i<listViewLibraryDownloadDelete.Items.Count; i++)
					{
						if(listViewLibraryDownloadDelete.Items[i].Checked)
						{
							if(!alldelete)
							{
								// MessageBoxDefaultButton.Button2 makes No the preselected answer.
								DialogResult deleteresult = MessageBox.Show(lgdeletecountryitem, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
								if(deleteresult== DialogResult.Yes)
								{
									alldelete=true;
									try
									{
										// An item matching the currently selected country needs a
										// second confirmation; answering No skips only that item
										// and the loop continues.
										if(listViewLibraryDownloadDelete.Items[i].Text.Equals(country))
										{
											DialogResult warningresult = MessageBox.Show(lgdeletecountrywarning, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
											if(warningresult== DialogResult.Yes)
											{
												// Recursive delete of
												// storagecard\solbeNo\Data\tdt\<language>\<item>\
												// removes every file under that country.
												Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
											}
										}
										else
										{
											Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
										}
									}
									catch(Exception exc)
									{
										// A failed delete is only written to the console, so one
										// bad folder does not stop the remaining checked items.
										Console.WriteLine(exc.ToString());
									}
								}
							}
							else
							{
								// Same deletion as the first-confirmation branch, reached for
								// every checked item after the user has already said Yes once.
								try
								{
									if(listViewLibraryDownloadDelete.Items[i].Text.Equals(country))
									{
										DialogResult warningresult = MessageBox.Show(lgdeletecountrywarning, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
										if(warningresult== DialogResult.Yes)
										{
											Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
										}
									}
									else
									{
										Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
									}
								}
								catch(Exception exc)
								{
									Console.WriteLine(exc.ToString());
								}
							}
						}
					}
					Cursor.Current = Cursors.Default;
					// Reloads the country list after the deletions, then the block below swaps the
					// delete list and its buttons for the normal content list.
					showLibraryCountryData();
					#region
					listViewLibraryDownloadDelete.Visible=false;
					pictureBoxLibraryDeleteItem.Visible=false;
					pictureBoxBackLibraryCountryDelete.Visible=false;
					pictureBoxBackLibraryCity.Visible=false;
					
					// shortText trims the library title to titlelength for the title bar.
					labelTitle.Text = shortText(lglibrary, titlelength);

					listViewLibraryContentList.Visible=true;
					pictureBoxLibraryDownload.Visible=true;
					pictureBoxLibraryDelete.Visible=true;
					pictureBoxBackLibrary.Visible=true;
					#endregion
				}
				// View 1 deletes one level deeper, building
				// <language>\<downloaddeletecountry>\<second column text>\<item text>\; for
				// example language English, downloaddeletecountry C, second column R and item text
				// B give storagecard\solbeNo\Data\tdt\English\C\R\B\.
				if(librarydataview==1)
				{
					for(int i=0; i<listViewLibraryDownloadDelete.Items.Count; i++)
					{
						if(listViewLibraryDownloadDelete.Items[i].Checked)
						{
							if(!alldelete)
							{
								DialogResult deleteresult = MessageBox.Show(lgdeletecityitem, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
								if(deleteresult== DialogResult.Yes)
								{
									alldelete=true;
									try
									{
										// An item matching the current city needs a second
										// confirmation before its folder is removed.
										if(listViewLibraryDownloadDelete.Items[i].Text.Equals(city))
										{
											DialogResult warningresult = MessageBox.Show(lgdeletecitywarning, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
											if(warningresult== DialogResult.Yes)
											{
												// SubItems[1] is read inside the try, so an item
												// without a second column throws here and is only
												// logged.
												Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + downloaddeletecountry + ("\\") + listViewLibraryDownloadDelete.Items[i].SubItems[1].Text + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
											}
										}
										else
										{
											Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + downloaddeletecountry + ("\\") + listViewLibraryDownloadDelete.Items[i].SubItems[1].Text + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
										}
									}
									catch(Exception exc)
									{
										Console.WriteLine(exc.ToString());
									}
								}
							}
							else
							{
								try
								{
									if(listViewLibraryDownloadDelete.Items[i].Text.Equals(city))
									{
										DialogResult warningresult = MessageBox.Show(lgdeletecitywarning, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
										if(warningresult== DialogResult.Yes)
										{
											Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + downloaddeletecountry + ("\\") + listViewLibraryDownloadDelete.Items[i].SubItems[1].Text + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
										}
									}
									else
									{
										Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\") + downloaddeletecountry + ("\\") + listViewLibraryDownloadDelete.Items[i].SubItems[1].Text + ("\\") + listViewLibraryDownloadDelete.Items[i].Text + ("\\"), true);
									}
								}
								catch(Exception exc)
								{
									Console.WriteLine(exc.ToString());
								}
							}
						}
					}
					Cursor.Current = Cursors.Default;		
					// Reloads the city list for librarymemorycountry before switching back from
					// the delete view.
					showLibraryCityData(librarymemorycountry);
					#region
					listViewLibraryDownloadDelete.Visible=false;					
					pictureBoxLibraryDeleteItem.Visible=false;
					pictureBoxBackLibraryCityDelete.Visible=false;
					listViewLibraryContentList.Visible=true;
					pictureBoxLibraryDownload.Visible=true;
					pictureBoxLibraryDelete.Visible=true;
					pictureBoxBackLibraryCity.Visible=true;
					#endregion
				}
				// Runs after either view's deletions, restarting the backlight timeout.
				ResetBacklighttimer();
				#endregion
			}
			else
			{
				BacklightOnEverywhere();
			}
		}

		/// <summary>
		/// Decrypts the code with LineDecrypt and returns true only when the text found between F
		/// and Y by getStringInBetween is exactly 20, its first character equals cstversion[0], and
		/// the rest of the code contains no dot and has its first 2161 at an index from 0 to 7; an
		/// empty extraction returns false at once.
		/// </summary>
		private bool checkLicenceCode(string checkcode)
		{
			bool licencecodeok=false;
			
			checkcode = LineDecrypt(checkcode);

			string temptype = getStringInBetween(("F"),("Y"), checkcode, false, false);

			if(!temptype.Equals(""))
			{
				if(checkcode.IndexOf(("F") + temptype + ("Y")) != -1)
				{
					// Replace removes every occurrence of the marker, so the later index checks
					// run on the remaining text only.
					checkcode = checkcode.Replace(("F") + temptype + ("Y"), "");
				}
				
				if(temptype.Equals("20"))
				{
					if(cstversion[0].Equals(temptype[0]))
					{
						if(checkcode.IndexOf(("2161")) != -1)
						{
							if(checkcode.IndexOf(".") == -1)
							{
								// The eight comparisons amount to an index in 0..7; for example a
								// remainder of 12161 gives index 1 and passes, while ABCDEFGH2161
								// gives index 8 and fails.
								if((checkcode.IndexOf(("2161"))==0) || (checkcode.IndexOf(("2161"))==1) || (checkcode.IndexOf(("2161"))==2) || (checkcode.IndexOf(("2161"))==3) || (checkcode.IndexOf(("2161"))==4) || (checkcode.IndexOf(("2161"))==5) || (checkcode.IndexOf(("2161"))==6) || (checkcode.IndexOf(("2161"))==7))
								{
									licencecodeok = true;
								}
							}
						}
					}
				}
			}

			return licencecodeok;
		}

		// buttonRegisterLicenceCode -> Tastendruck
		private void buttonRegisterLicenceCode_Click(object sender, System.EventArgs e)
		{
			if(backlighton)
			{
				// The counter is raised before checking, so only the first two presses test a code
				// and the third and later presses go to the lock branch; nothing in this handler
				// resets it.
				registertry++;
				if(registertry<=2)
				{
					string licencecode = textBoxOptionsRegisterLicenceCode.Text;

					if(checkLicenceCode(licencecode))
					{
						// A code that passes checkLicenceCode but appears in either block list
						// locks the application and hides the registration input.
						if(inArray(rdblockedlicences, blockedindex, licencecode) || inInternalBlockedLicences(internalblockedlicences, licencecode))
						{
							lockApplication();
							DialogResult dr = MessageBox.Show(lgviolatedlicence, lghint, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							if(dr==DialogResult.OK)
							{
								labelOptionsRegisterLicenceCode.Visible=false;
								textBoxOptionsRegisterLicenceCode.Visible=false;
								buttonOptionsRegisterLicenceCode.Visible=false;
								inputPanelOptionsRegisterInput.Enabled=false;
							}
						}
						else
						{
							// The licence is saved and made current before the data folder is
							// rebuilt.
							saveLicence(licencecode);
							currentlicence=licencecode;
								
							// The guide is rebuilt only when country, region and city are all set.
							if(!country.Equals("") && !region.Equals("") && !city.Equals(""))
							{
								try
								{
									// Removes the whole data folder for the current language; if
									// this throws, the error page copy and makeGuide are skipped
									// because they share this try.
									Directory.Delete(storagecard + ("\\solbeNo\\Data\\tdt\\") + language + ("\\"), true);
									// binpath is the folder holding the running assembly, where
									// the htm error pages are looked up.
									String binpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
									if(language.Equals("Deutsch"))
									{
										try
										{
											if(File.Exists(binpath + ("\\htm\\error_de.htm")))
											{
												if(!Directory.Exists(storagecard + ("\\solbeNo\\Data\\tdt\\Deutsch\\")))
												{
													Directory.CreateDirectory(storagecard + ("\\solbeNo\\Data\\tdt\\Deutsch\\"));
												}
												// File.Copy does not overwrite, so it relies on the
												// language folder having just been deleted; its own
												// try keeps a failed copy from skipping makeGuide.
												File.Copy(binpath + ("\\htm\\error_de.htm"), storagecard + ("\\solbeNo\\Data\\tdt\\Deutsch\\error.htm"));
											}
										}
										catch(Exception exc)
										{
											Console.WriteLine(exc.ToString());
										}
									}
									if(language.Equals("English"))
									{
										try
										{
											if(File.Exists(binpath + ("\\htm\\error_en.htm")))
											{
												if(!Directory.Exists(storagecard + ("\\solbeNo\\Data\\tdt\\English\\")))
												{
													Directory.CreateDirectory(storagecard + ("\\solbeNo\\Data\\tdt\\English\\"));
												}
												File.Copy(binpath + ("\\htm\\error_en.htm"), storagecard + ("\\solbeNo\\Data\\tdt\\English\\error.htm"));
											}
										}
										catch(Exception exc)
										{
											Console.WriteLine(exc.ToString());
										}
									}
									// Rebuilds the guide for the current language, country, region
									// and city after the old data was removed.
									makeGuide(language, country, region, city);
								}
								catch(Exception exc)
								{
									Console.WriteLine(exc.ToString());
								}
							}
								
							// Set even when the data rebuild failed, since those exceptions are
							// only logged.
							licenced=true;

							labelOptionsRegisterLicenceCode.Visible=false;
							textBoxOptionsRegisterLicenceCode.Visible=false;
							buttonOptionsRegisterLicenceCode.Visible=false;
							inputPanelOptionsRegisterInput.Enabled=false;
							labelOptionsRegisterRegistered.Visible=true;

						}
					}
					else
					{
						// A rejected code clears the text box, and the attempt still counts toward
						// registertry.
						DialogResult dr = MessageBox.Show(lgwronglicence, lghint, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						if(dr==DialogResult.OK)
						{
							textBoxOptionsRegisterLicenceCode.Text="";
						}
					}
				}
				else
				{
					// The lock happens as soon as the dialog closes; the input controls are hidden
					// only when it closed with OK.
					DialogResult dr = MessageBox.Show(lglicenceinputdenied, lghint, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					lockApplication();
					if(dr==DialogResult.OK)
					{
						labelOptionsRegisterLicenceCode.Visible=false;
						textBoxOptionsRegisterLicenceCode.Visible=false;
						buttonOptionsRegisterLicenceCode.Visible=false;
						inputPanelOptionsRegisterInput.Enabled=false;
					}
				}
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}

		// textBoxOptionsRegisterLicenceCode -> Button zum Zuschalten des Softkeyboards
		private void textBoxOptionsRegisterLicenceCode_GotFocus(object sender, System.EventArgs e)
		{
			// Shows the soft keyboard when the code box gets focus; the register handler disables
			// it again after success or lock.
			inputPanelOptionsRegisterInput.Enabled=true;
		}

		// radioButtonOptionsDataInternetConnectionMobileFlat -> KomBo-Softkey -> Mobiles Internet
		private void radioButtonOptionsDataInternetConnectionMobileFlat_CheckedChanged(object sender, System.EventArgs e)
		{
			// Reacts only while showdownloaddisplay is true, which
			// pictureBoxInternetConnection_Click sets around its own changes of these radio
			// buttons, so other changes show no hint.
			if(radioButtonOptionsDataInternetConnectionMobileFlat.Checked && showdownloaddisplay)
			{
				MessageBox.Show(lgmobileflatdownload, lghint, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				pictureBoxInternetStatus.Image = bmpinternetstatusg;
			}
		}

		// radioButtonOptionsDataInternetConnectionOff -> KomBo-Softkey -> Kein Internet
		private void radioButtonOptionsDataInternetConnectionOff_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonOptionsDataInternetConnectionOff.Checked && showdownloaddisplay)
			{
				MessageBox.Show(lgoff, lghint, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
				pictureBoxInternetStatus.Image = bmpinternetstatusr;
			}
		}

		// pictureBoxInternetStatus -> Tastendruck
		private void pictureBoxInternetStatus_Click(object sender, System.EventArgs e)
		{
			// Taps on the status icons only wake the backlight and do nothing else.
			if(!backlighton) BacklightOnEverywhere();
		}

		// pictureBoxGPSStatus -> Tastendruck
		private void pictureBoxGPSStatus_Click(object sender, System.EventArgs e)
		{
			if(!backlighton)
			{
				BacklightOnEverywhere();
			}
		}

		// pictureBoxOptionsInfoHelp -> Tastendruck
		private void pictureBoxOptionsInfoHelp_Click(object sender, System.EventArgs e)
		{
			if(backlighton)
			{
				#region Button animation
				Image backUp = pictureBoxOptionsInfoHelp.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream imageStream = myAssembly.GetManifestResourceStream(ihelpb);
				Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxOptionsInfoHelp.Image = bitmap;
				pictureBoxOptionsInfoHelp.Update();
				Thread.Sleep(buttonduration);
				pictureBoxOptionsInfoHelp.Image = backUp;
				pictureBoxOptionsInfoHelp.Update();
				bitmap.Dispose();
				imageStream.Close();
				#endregion

				Cursor.Current = Cursors.WaitCursor;
					
				#region
				// Hides the info page controls so the help browser and its back button can take
				// their place.
				pictureBoxOptionsInfoLogo.Visible=false;
				labelOptionsInfoCopyright.Visible=false;
				labelOptionsInfoInfo.Visible=false;
				pictureBoxOptionsInfoGFDL.Visible=false;
				pictureBoxOptionsInfoEULA.Visible=false;
				pictureBoxOptionsInfoHelp.Visible=false;
				pictureBoxBackOptionsInfo.Visible=false;
				#endregion

				webBrowserOptionsInfoHelp.Visible=true;
				pictureBoxBackOptionsInfoHelp.Visible=true;

				// If language is neither Deutsch nor English the path stays empty, File.Exists
				// fails and the browser is shown without navigating anywhere.
				String helpfilepathname = "";
				if(language.Equals("Deutsch"))
				{
					helpfilepathname = storagecard + ("\\solbeNo\\Data\\help\\help_de.htm");
				}
				if(language.Equals("English"))
				{
					helpfilepathname = storagecard + ("\\solbeNo\\Data\\help\\help_en.htm");
				}
				if(File.Exists(helpfilepathname))
				{
					try
					{
						// A Uri built from an absolute local path becomes a file URI for the
						// embedded browser.
						Uri uri = new Uri(helpfilepathname);
						webBrowserOptionsInfoHelp.Navigate(uri);
					}
					catch(Exception exc)
					{
						Console.WriteLine(exc.ToString());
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

		// pictureBoxInternetConnection -> Tastendruck
		private void pictureBoxInternetConnection_Click(object sender, System.EventArgs e)
		{
			if(backlighton)
			{
				// While buttonblocked is set, taps on the connection toggle are ignored.
				if(!buttonblocked)
				{
					// Makes the radio handlers show their hint and status icon when the Checked
					// changes below raise CheckedChanged; it is cleared again once the toggle
					// finishes.
					showdownloaddisplay=true;
					if(internetconnectionon)
					{
						#region Button animation
						Assembly myAssembly = Assembly.GetExecutingAssembly();
						Stream imageStream = myAssembly.GetManifestResourceStream(inointernetconnectionb);
						Bitmap bitmap = new Bitmap(imageStream);
						pictureBoxInternetConnection.Image = bitmap;
						pictureBoxInternetConnection.Update();
						Thread.Sleep(buttonduration);
						// Instead of restoring the earlier image, each branch sets a preloaded
						// field bitmap, so the icon changes with the new state.
						pictureBoxInternetConnection.Image = bmpinternetconnection;
						pictureBoxInternetConnection.Update();
						bitmap.Dispose();
						imageStream.Close();
						#endregion

						if(radioButtonOptionsDataInternetConnectionMobileFlat.Checked)
						{
							// Setting Checked raises CheckedChanged on the spot, so the hint
							// dialog appears before the flag below changes.
							radioButtonOptionsDataInternetConnectionOff.Checked=true;
						}

						internetconnectionon = false;
						// Turning the connection off restarts the backlight timeout.
						ResetBacklighttimer();
					}
					else
					{					
						#region Button animation
						Assembly myAssembly = Assembly.GetExecutingAssembly();
						Stream imageStream = myAssembly.GetManifestResourceStream(iinternetconnectionb);
						Bitmap bitmap = new Bitmap(imageStream);
						pictureBoxInternetConnection.Image = bitmap;
						pictureBoxInternetConnection.Update();
						Thread.Sleep(buttonduration);
						pictureBoxInternetConnection.Image = bmpnointernetconnection;
						pictureBoxInternetConnection.Update();
						bitmap.Dispose();
						imageStream.Close();
						#endregion

						if(radioButtonOptionsDataInternetConnectionOff.Checked)
						{
							radioButtonOptionsDataInternetConnectionMobileFlat.Checked=true;
						}
							
						internetconnectionon = true;
						// Turning the connection on stops the backlight-off timer, so the screen
						// stays lit while it is on.
						timerBacklightOff.Enabled=false;
					}
					showdownloaddisplay=false;
				}
			}
			else
			{
				BacklightOnEverywhere();
			}
		}

		

		// pictureBoxGPSConnection -> Tastendruck
		private void pictureBoxGPSConnection_Click(object sender, System.EventArgs e)
		{
			if(backlighton)
			{
				if(!buttonblocked)
				{
					if(gpsconnectionon)
					{
						#region Button animation
						Assembly myAssembly = Assembly.GetExecutingAssembly();
						Stream imageStream = myAssembly.GetManifestResourceStream(inogpsconnectionb);
						Bitmap bitmap = new Bitmap(imageStream);
						pictureBoxGPSConnection.Image = bitmap;
						pictureBoxGPSConnection.Update();
						Thread.Sleep(buttonduration);
						pictureBoxGPSConnection.Image = bmpgpsconnection;
						pictureBoxGPSConnection.Update();
						bitmap.Dispose();
						imageStream.Close();
						#endregion

						// Close and Open are each guarded by gps.Opened, so repeated taps never
						// close a closed port or open an open one.
						if(gps.Opened) gps.Close();

						#region Traffic light
						// gpsstatusgreenloaded records which status image is showing, red here and
						// green in the other branch.
						pictureBoxGPSStatus.Image = bmpgpsstatusr;
						pictureBoxGPSStatus.Update();
						gpsstatusgreenloaded = false;
						#endregion

						gpsconnectionon = false;
						ResetBacklighttimer();
					}
					else
					{						
						#region Button animation
						Assembly myAssembly = Assembly.GetExecutingAssembly();
						Stream imageStream = myAssembly.GetManifestResourceStream(igpsconnectionb);
						Bitmap bitmap = new Bitmap(imageStream);
						pictureBoxGPSConnection.Image = bitmap;
						pictureBoxGPSConnection.Update();
						Thread.Sleep(buttonduration);
						pictureBoxGPSConnection.Image = bmpnogpsconnection;
						pictureBoxGPSConnection.Update();
						bitmap.Dispose();
						imageStream.Close();
						#endregion

						if(!gps.Opened)
						{
							gps.Open();
						}

						#region Traffic light
						// The status turns green right after Open, without waiting for any GPS
						// data.
						pictureBoxGPSStatus.Image = bmpgpsstatusg;
						pictureBoxGPSStatus.Update();
						gpsstatusgreenloaded = true;
						#endregion
							
						gpsconnectionon = true;
						// As with the internet toggle, switching GPS on stops the backlight-off
						// timer instead of restarting it.
						timerBacklightOff.Enabled=false;
					}
					showdownloaddisplay=false;
				}
			}
			else
			{
				BacklightOnEverywhere();
			}
		}

		// pictureBoxBackOptionsInfoHelp -> Tastendruck
		private void pictureBoxBackOptionsInfoHelp_Click(object sender, System.EventArgs e)
		{
			if(backlighton)
			{
				#region Button animation
				// Same flash as the other buttons, using the back button's pressed image from
				// ibackb.
				Image backUp = pictureBoxBackOptionsInfoHelp.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
				Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxBackOptionsInfoHelp.Image = bitmap;
				pictureBoxBackOptionsInfoHelp.Update();
				Thread.Sleep(buttonduration);
				pictureBoxBackOptionsInfoHelp.Image = backUp;
				pictureBoxBackOptionsInfoHelp.Update();
				bitmap.Dispose();
				imageStream.Close();
				#endregion

				Cursor.Current = Cursors.WaitCursor;

				#region
				// Reverses the help view: hides the browser and shows the info page controls
				// again.
				webBrowserOptionsInfoHelp.Visible=false;
				pictureBoxBackOptionsInfoHelp.Visible=false;

				pictureBoxOptionsInfoLogo.Visible=true;
				labelOptionsInfoCopyright.Visible=true;
				labelOptionsInfoInfo.Visible=true;
				pictureBoxOptionsInfoGFDL.Visible=true;
				pictureBoxOptionsInfoEULA.Visible=true;
				pictureBoxOptionsInfoHelp.Visible=true;
				pictureBoxBackOptionsInfo.Visible=true;
				#endregion

				Cursor.Current = Cursors.Default;
				ResetBacklighttimer();
			}
			else
			{
				BacklightOnEverywhere();
			}
		}
		/// <summary>
		/// Native power request to coredll; the device name, power state and flags are passed
		/// through unchanged and the int result is returned.
		/// </summary>
		[DllImport("coredll.dll")]private static extern int DevicePowerNotify(string pwrDev, DevicePowerState devState, int Flags);
		public enum DevicePowerState
		{
			Unspecified = -1,                   // system is off or sleeping
			D0  = 0,                            // Full On: full power, full functionality
			D1 = 1,                             // Low Power On: fully functional at low power/performance
			D2 = 2,                             // Standby: partially powered with automatic wake
			D3 = 3,                             // Sleep: partially powered with device initiated wake
			D4 = 4,                             // Off: unpowered									
			/// <summary>
			/// D5 shares -1 with Unspecified, so the two members compare equal.
			/// </summary>
			D5 = -1,                           // PowrStatePlatformMax
		}

		/// <summary>
		/// Native sound playback from coredll; fdwSound takes a combination of the SND flags below.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("CoreDll.dll")]
		private static extern bool PlaySound(string pszSound, IntPtr hmod,SND fdwSound);

		/// <summary>
		/// Flags are combined with |; SYNC is 0 and so adds no bit to a combination.
		/// </summary>
		[Flags]
    	private enum SND : int
		{
			SYNC		= 0x0000, // play synchronously (default)
			ASYNC       = 0x0001, // play asynchronously
			NODEFAULT   = 0x0002, // silence (!default) if sound not found
			MEMORY      = 0x0004, // pszSound points to a memory file
			LOOP        = 0x0008, // loop the sound until the next sndPlaySound
			NOSTOP      = 0x0010, // don't stop any currently playing sound

			NOWAIT		= 0x00002000, // don't wait if the driver is busy
			ALIAS	    = 0x00010000, // name is a registry alias
			/// <summary>
			/// ALIAS_ID 0x00110000 contains the ALIAS bit 0x00010000, so a test for ALIAS is also
			/// true for ALIAS_ID.
			/// </summary>
			ALIAS_ID    = 0x00110000, // alias is a predefined ID

			FILENAME    = 0x00020000,     /// name is file name
			/// <summary>
			/// RESOURCE 0x00040004 contains the MEMORY bit 0x0004, so a test for MEMORY is also
			/// true for RESOURCE.
			/// </summary>
			RESOURCE    = 0x00040004,     /// name is resource name or atom

		}
	}
}
