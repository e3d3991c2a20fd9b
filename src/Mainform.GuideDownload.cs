/*
 * Downloads and caches guide pages (.htm) and images (.jpg) for a country, region, city and their
 * listed objects under the storage card's tdt folder, and swaps the device's HTML browser registry
 * entries. makeGuide and makeLibraryGuide first ask allDownloaded whether the local files exist
 * and show the download box only if something is missing. They then call getTDT for the country,
 * the region, the city and then each object in turn. getTDT builds the server path with toUrl and
 * the local file name with toTDTFilename, skips files that already exist, retries failed downloads
 * and, outside demo mode, rewrites the page's description meta tag. changeBrowserInRegistry keeps
 * its backup in form fields between its save call and its restore call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using WMPLib;
using Microsoft.WindowsMobile.Status;

namespace solbeNo
{
	public partial class Mainform : System.Windows.Forms.Form
	{	 
		/// <summary>
		/// Change the browser registry settings so solbeNo will use IE for html
		/// displaying
		/// </summary>
		/// <param name="changeregistry">true change to iexplore, false restores the saved settings</param>
		private void changeBrowserInRegistry(bool changeregistry) 
		{
			// Any exception is printed and ends the method, so keys written before the failing
			// step keep their new values and regchanged stays unchanged.
			try
			{
				// The five values read here go into form fields that the false branch writes back,
				// so a true call has to come before a false one for the original settings to
				// return.
				if (changeregistry)
				{
					//Save Settings
					RegistryKey rk;
					rk = Registry.ClassesRoot.OpenSubKey("\\file\\Shell\\Open\\Command\\",true);
					regfilewebbrowser = rk.GetValue("");

					rk = Registry.ClassesRoot.OpenSubKey("\\htmlfile\\Shell\\Open\\Command\\",true);
					reghtmlfilewebbrowser = rk.GetValue("");

					rk = Registry.ClassesRoot.OpenSubKey("\\.htm",true);
					reghtm = rk.GetValue("");

					rk = Registry.ClassesRoot.OpenSubKey("\\.html",true);
					reghtml = rk.GetValue("");

					rk = Registry.LocalMachine.OpenSubKey("\\Software\\Microsoft\\Shell\\Rai\\:DEFBROWSER\\",true);
					regwebbrowserdef = rk.GetValue("1");		

					// The writes start only after all five originals have been read, so the backup
					// never holds an already changed value.
					rk = Registry.ClassesRoot.OpenSubKey("\\file\\Shell\\Open\\Command\\",true);
					rk.SetValue("", "iexplore.exe %1");

					rk = Registry.ClassesRoot.OpenSubKey("\\htmlfile\\Shell\\Open\\Command\\",true);
					rk.SetValue("", "iexplore.exe file:%1");

					rk = Registry.ClassesRoot.OpenSubKey("\\.htm",true);
					rk.SetValue("", "htmlfile");

					rk = Registry.ClassesRoot.OpenSubKey("\\.html",true);
					rk.SetValue("", "htmlfile");

					rk = Registry.LocalMachine.OpenSubKey("\\Software\\Microsoft\\Shell\\Rai\\:DEFBROWSER\\",true);
					rk.SetValue("0", "Pocket IE");
					rk.SetValue("1", ":MSIE");
					rk.SetValue("2", 1);
					rk.SetValue("3", 0);

					// regchanged is set only when every read and write above succeeded.
					regchanged = true;
				}
				else
				{
					//Restore Settings
					RegistryKey rk;
					// Restoring writes back only the default value of the four class keys and
					// value "1" of DEFBROWSER; values "0", "2" and "3" keep what the true branch
					// wrote.
					rk = Registry.ClassesRoot.OpenSubKey("\\file\\Shell\\Open\\Command\\",true);
					rk.SetValue("", regfilewebbrowser);

					rk = Registry.ClassesRoot.OpenSubKey("\\htmlfile\\Shell\\Open\\Command\\",true);
					rk.SetValue("", reghtmlfilewebbrowser);

					rk = Registry.ClassesRoot.OpenSubKey("\\.htm",true);
					rk.SetValue("", reghtm);

					rk = Registry.ClassesRoot.OpenSubKey("\\.html",true);
					rk.SetValue("", reghtml);

					rk = Registry.LocalMachine.OpenSubKey("\\Software\\Microsoft\\Shell\\Rai\\:DEFBROWSER\\",true);
					rk.SetValue("1", regwebbrowserdef);
				}
			}
			catch( Exception e )
			{
				Console.WriteLine( e.ToString() );
			}
		}

		/// <summary>
		/// get author name of an image out of an html file containing TDT
		/// attributes
		/// </summary>
		/// <param name="imageauthorfilepathname">path & name of a html file containing TDT attributes</param>
		/// <returns>authors name or ""</returns>
		private string getImageAuthorHTM(string imageauthorfilepathname)
		{
			StreamReader htmfile = null;
			String authorname = "";
			String authormarker = "";
			bool done = false;
    
			// The marker is the start of the credit paragraph in the page's current language; the
			// German and English pages label it differently.
			if (language.Equals("Deutsch"))
			{
				authormarker = "<p class=\"linkurl\"><strong>Bildnachweis:</strong>";
			}
			if (language.Equals("English"))
			{
				authormarker = "<p class=\"linkurl\"><strong>Photograph:</strong>";
			}

			// A missing file or any read error leaves authorname as "", so callers get "" when
			// there is no credit.
			if (File.Exists(imageauthorfilepathname)) 
			{
				try 
				{
					// The page is read as UTF-8 one line at a time, and only the first line that
					// contains the marker is used.
					using( htmfile = new StreamReader( imageauthorfilepathname, System.Text.Encoding.UTF8) )
					{
						String fileline = "";
						//open htmfile
						while( (fileline = htmfile.ReadLine()) != null && ! done)
						{
							if (fileline.IndexOf(authormarker) != -1) 
							{
								// The name is the text that getStringInBetween finds between
								// "</br>" and "</p>" on that same line.
								authorname = getStringInBetween("</br>","</p>",fileline,false,false);
								done = true;
							}
						} // while fileline loop
						htmfile.Close();
					}
				}
				catch( Exception e )
				{
					Console.WriteLine( e.ToString() );
				}
				finally
				{
					if( htmfile != null )
						htmfile.Close( );
				}
			}// if file exists

			return(authorname);
		} // getImageAuthorHTM()




		/// <summary>
		/// replace special chars to build an URL
		/// </summary>
		/// <param name="itemurl">string that should be the url</param>
		private string toUrl(string itemurl) 
		{
			// Each listed character is swapped for a fixed underscore-prefixed code that matches
			// the server's file naming. The inserted codes contain no listed character and no
			// space, so a later replacement never changes an earlier one.
			itemurl = itemurl.Replace("Ä","_C3_84");
			itemurl = itemurl.Replace("ä","_C3_A4");
			itemurl = itemurl.Replace("Ö","_C3_96");
			itemurl = itemurl.Replace("ö","_C3_B6");
			itemurl = itemurl.Replace("Ü","_C3_9C");
			itemurl = itemurl.Replace("ü","_C3_BC");
			itemurl = itemurl.Replace("ß","_C3_9F");
			itemurl = itemurl.Replace("é","_C3_A9");
			itemurl = itemurl.Replace("è","_C3_A8");
			itemurl = itemurl.Replace("–","_E2_80_93");
			itemurl = itemurl.Replace("„","_E2_80_9E");
			itemurl = itemurl.Replace("“","_E2_80_9C");
			itemurl = itemurl.Replace("’","_E2_80_99");
			itemurl = itemurl.Replace("â","_C3_A2");
			itemurl = itemurl.Replace("Î","_C3_8E");
			itemurl = itemurl.Replace("ô","_C3_B4");
			itemurl = itemurl.Replace("ê","_C3_AA");
			itemurl = itemurl.Replace("É","_C3_89");
			itemurl = itemurl.Replace("ç","_C3_A7");
			itemurl = itemurl.Replace("ë","_C3_AB");
			itemurl = itemurl.Replace("'","_27");
			itemurl = itemurl.Replace("à","_C3_A0");
			itemurl = itemurl.Replace("ù","_C3_B9");
			itemurl = itemurl.Replace("ò","_C3_B2");
			itemurl = itemurl.Replace("í","_C3_AD");
			itemurl = itemurl.Replace("ó","_C3_B3");
			itemurl = itemurl.Replace("ú","_C3_BA");
			itemurl = itemurl.Replace("ı","_C4_B1");
			itemurl = itemurl.Replace("Ç","_C3_87");
			itemurl = itemurl.Replace("ş","_C5_9F");
			itemurl = itemurl.Replace("ğ","_C4_9F");
			itemurl = itemurl.Replace("İ","_C4_B0");
			itemurl = itemurl.Replace("₂","_E2_82_82");
			itemurl = itemurl.Replace("Ô","_C3_94");
			itemurl = itemurl.Replace("á","_C3_A1");
			itemurl = itemurl.Replace("ž","_C5_BE");
			itemurl = itemurl.Replace("&","_26");
			itemurl = itemurl.Replace("á","_C3_A1");
			itemurl = itemurl.Replace("ń","_C5_84");
			itemurl = itemurl.Replace("Å","_C3_85");
			itemurl = itemurl.Replace("å","_C3_A5");
			itemurl = itemurl.Replace("Ø","_C3_98");
			itemurl = itemurl.Replace("ø","_C3_B8");
			itemurl = itemurl.Replace("î","_C3_AE");
			itemurl = itemurl.Replace("ñ","_C3_B1");
			itemurl = itemurl.Replace("ã","_C3_A3");
			itemurl = itemurl.Replace("Ō","_C5_8C");
			itemurl = itemurl.Replace("ū","_C5_AB");
			itemurl = itemurl.Replace("ō","_C5_8D");
			itemurl = itemurl.Replace("Ş","_C5_9E");
			itemurl = itemurl.Replace("Ĉ","_C4_88");
			itemurl = itemurl.Replace("æ","_C3_A6");
			itemurl = itemurl.Replace("œ","_C5_93");
			itemurl = itemurl.Replace("ł","_C5_82");
			itemurl = itemurl.Replace("ś","_C5_9B");
			itemurl = itemurl.Replace("ę","_C4_99");
			itemurl = itemurl.Replace("Ł","_C5_81");
			itemurl = itemurl.Replace("ą","_C4_85");
			itemurl = itemurl.Replace("Á","_C3_81");
			itemurl = itemurl.Replace("õ","_C3_B5");
			itemurl = itemurl.Replace("«","_C2_AB");
			itemurl = itemurl.Replace("»","_C2_BB");
			itemurl = itemurl.Replace("Š","_C5_A0");
			itemurl = itemurl.Replace("ř","_C5_99");
			itemurl = itemurl.Replace("š","_C5_A1");
			itemurl = itemurl.Replace("č","_C4_8D");
			itemurl = itemurl.Replace("ý","_C3_BD");
			itemurl = itemurl.Replace("ů","_C5_AF");
			itemurl = itemurl.Replace("ě","_C4_9B");
			itemurl = itemurl.Replace("Ď","_C4_8E");
			itemurl = itemurl.Replace("ï","_C3_AF");
			itemurl = itemurl.Replace(".","_A11_11");
			itemurl = itemurl.Replace("(","_A12_12");
			itemurl = itemurl.Replace(")","_A13_13");

			// Spaces are turned into underscores last, for example "Old Town" becomes "Old_Town".
			return itemurl.Replace(" ","_");
		}



		/// <summary>
		/// Download the htm tour file and the image of a guide object
		/// </summary>
		private void getTDT(String tdtsavepath, String tdturl, String guideobjecttitle, String guideobjectcity)
		{
			StreamReader htmfileoldr = null;
			StreamWriter htmfilenewr = null;

			// Lines are buffered here because the rewritten page goes back to the same path it was
			// read from.
			String[] htmfilelines = new String[5000];
			bool htmdone = false;
			bool imgdone = false;
			int loadhtmcount = 0;
			int loadimgcount = 0;
			int htmfilemaxlineposition = -1;
        
			System.Array.Clear(htmfilelines, 0, 5000);

			// The local file uses the toTDTFilename form of the title, while the server request
			// uses the toUrl form.
			String tdttitle = toTDTFilename(guideobjecttitle);
			String url = toUrl(guideobjecttitle);


			//vor dem Download testen, ob File schon vorhanden ...
			if ( !File.Exists(tdtsavepath + tdttitle + ".htm") ) 
			{
				// The label shows the title without its "(city)" suffix, passed through shortText
				// with a limit of 32.
				labelDownloadBoxSight.Text = shortText(guideobjecttitle.Replace("(" + guideobjectcity + ")",""), 32);
				labelDownloadBoxSight.Update();
        
				try 
				{
					// A failure to create the folder is only printed; the downloads below are
					// still tried.
					if (! Directory.Exists(tdtsavepath))
					{
						Directory.CreateDirectory(tdtsavepath);
					}
				} 
				catch (Exception e) 
				{
					Console.WriteLine( e.ToString() );
				}
        
				// The loop ends once the page is handled or after seven failed attempts: each
				// failure increments loadhtmcount, and the seventh one makes it 7, which is
				// greater than 6.
				for (;;)
				{
					if ( downloadFile(tdturl + url + ".htm", tdtsavepath + tdttitle + ".htm" ) )
					{
						// In demo mode the page is kept exactly as downloaded.
						if ( ! currentlicence.Equals(cstdemolicence))
						{
							try 
							{
								// The whole file is read before any writing starts, because
								// opening the StreamWriter below with append false empties the
								// file.
								using( htmfileoldr = new StreamReader(tdtsavepath + tdttitle + ".htm", System.Text.Encoding.UTF8) )
								{
									String readline;
									//open htmfile and read in the lines
									while((readline = htmfileoldr.ReadLine()) != null)
									{
										//stamp the licence into the file just downloaded
										//find it in the description meta tag
										//if in usermode (not in demo mode)
										if (readline.IndexOf("<meta name=\"description\" content=\"solbeNo mobile\">") != -1) 
										{
											// The whole line that holds the default description
											// tag is replaced by one that carries LineCrypt of the
											// current licence.
											readline = "<meta name=\"description\" content=\"" + LineCrypt(currentlicence) + "\">";
										}
										htmfilemaxlineposition = htmfilemaxlineposition + 1;
										htmfilelines[htmfilemaxlineposition] = readline;
									}
								}
							}
							catch( Exception e )
							{
								Console.WriteLine( e.ToString() );
							}
							finally
							{
								if( htmfileoldr != null )
									htmfileoldr.Close();
							}
                
							//now write the licencecheckstring in the new file

							try 
							{
								using( htmfilenewr = new StreamWriter(tdtsavepath + tdttitle + ".htm", false, System.Text.Encoding.UTF8) )
								{
									int i;
									for (i=0;i <= htmfilemaxlineposition; i++)
									{
										htmfilenewr.WriteLine(htmfilelines[i]);
									}
								}
							}
							catch( Exception e )
							{
								Console.WriteLine( e.ToString() );
							}
							finally
							{
								if( htmfilenewr != null )
									htmfilenewr.Close( );
							}
							// htmdone becomes true even if the read or the rewrite threw, so the
							// download is not repeated in that case.
							htmdone = true;
						} 
						else 
						{
							htmdone = true;
						}
					} 
					else 
					{
						loadhtmcount = loadhtmcount + 1;
					}
					if ( htmdone ) break;
					if ( loadhtmcount > 6 ) break;
				}
        
				// The image is attempted even when all page attempts failed, and it gets at most
				// two tries: loadimgcount reaches 2, which is greater than 1, after the second
				// failure.
				for (;;) 
				{
					if ( downloadFile(tdturl + url + ".jpg", tdtsavepath + tdttitle + ".jpg") ) 
					{
						imgdone = true;
					} 
					else 
					{
						loadimgcount = loadimgcount + 1;
					}
					if ( imgdone ) break;
					if ( loadimgcount > 1 ) break;
				}
			}
		} // getTDT()




		/// <summary>
		/// Returns true only if the country, region and city pages and every object page from index
		/// 0 through tdfmax exist locally.
		/// </summary>
		private bool allDownloaded(String languagead, String countryad, String regionad, String cityad)
		{
			bool ret = true;

			//test if main (country file) exists
			if ( ! File.Exists(storagecard + 
				"\\solbeNo\\Data\\tdt\\" + languagead + 
				"\\" + countryad + "\\" + toTDTFilename(countryad) + ".htm") ) 
			{
				ret = false;
			}

			//test if region file exists
			if ( ! File.Exists(storagecard + 
				"\\solbeNo\\Data\\tdt\\" + languagead + 
				"\\" + countryad + 
				"\\" + regionad + "\\" + toTDTFilename(regionad) + ".htm") ) 
			{
					if (ret == true) 
					{
						ret = false;
					}
			}

			//test if city file exists
			if ( ! File.Exists(storagecard + 
				"\\solbeNo\\Data\\tdt\\" + languagead + 
				"\\" + countryad + 
				"\\" + regionad + 
				"\\" + cityad + "\\" + toTDTFilename(cityad) + ".htm" ) ) 
			{
				if (ret == true) 
				{
					ret = false;
				}
			}

			//if it's ok till now test all text details
			if (ret == true) 
			{
				for (int i = 0; i <= tdfmax; i++) 
				{
					if ( ! File.Exists(storagecard + 
						"\\solbeNo\\Data\\tdt\\" + languagead + 
						"\\" + countryad + 
						"\\" + regionad + 
						"\\" + cityad + 
						"\\" + toTDTFilename(tdftdtfile[i]) + ".htm" ) ) 
					{
						if (ret == true) 
						{
							ret = false;
						}
					}
				}
			}
			return(ret);
		} // allDownloaded()




		private void makeGuide(String languagegd, String countrygd, String regiongd, String citygd)// handling progressbox
		{
			labelDownloadBoxLoadSights.Text = lgloadsights;
			labelDownloadBoxLoadSights.Update();

			// The progress box is shown only when something is missing. If everything is present,
			// getTDT skips each file, so the calls below do no downloading.
			if ( !allDownloaded(languagegd, countrygd, regiongd, citygd)) 
			{
				showDownloadBox();
			}

			// Server paths use the toUrl form of each name, while local folders use the names
			// unchanged.
			String countryurl = toUrl(countrygd);
			String regionurl = toUrl(regiongd);
			String cityurl = toUrl(citygd);

			Cursor.Current = Cursors.WaitCursor;
			// The city name is passed with each call so that getTDT can strip "(city)" from the
			// label it shows.
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\",
				rdservertdt + languagegd + "/" + countryurl + "/", countrygd, citygd);
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\",
				rdservertdt + languagegd + "/" + countryurl + "/" + regionurl + "/", regiongd, citygd);
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\" + citygd + "\\",
				rdservertdt + languagegd + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/", citygd, citygd);

			// Objects come from tdftitle at indexes 0 through tdfmax, and they are saved into the
			// city folder.
			for (int i = 0; i <= tdfmax; i++) 
			{
				getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\" + citygd + "\\",
					rdservertdt + languagegd + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/", tdftitle[i], citygd);
			}
			Cursor.Current = Cursors.Default;

			// The box is hidden even when it was never shown.
			hideDownloadBox();
		}

		private void makeLibraryGuide(String languagegd, String countrygd, String regiongd, String citygd)
		{
			labelDownloadBoxLoadSights.Text = lgloadsights;
			labelDownloadBoxLoadSights.Update();

			// allDownloaded checks the tdftdtfile entries, not the rows of the list view that this
			// method downloads from.
			if ( !allDownloaded(languagegd, countrygd, regiongd, citygd))
			{
				showDownloadBox();
			}

			String countryurl = toUrl(countrygd);
			String regionurl = toUrl(regiongd);
			String cityurl = toUrl(citygd);

			Cursor.Current = Cursors.WaitCursor;
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\",
				rdservertdt + languagegd + "/" + countryurl + "/", countrygd, citygd);
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\",
				rdservertdt + languagegd + "/" + countryurl + "/" + regionurl + "/", regiongd, citygd);
			getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\" + citygd + "\\",
				rdservertdt + languagegd +"/" + countryurl + "/" + regionurl + "/" + cityurl + "/", citygd, citygd);
			// The loop starts at row 3, so the first three rows of listViewLibraryContentList are
			// not downloaded here. Each object's title is taken from the row's second subitem.
			for (int i = 3; i <= (listViewLibraryContentList.Items.Count - 1); i++) 
			{
				getTDT(storagecard + "\\solbeNo\\Data\\tdt\\" + languagegd + "\\" + countrygd + "\\" + regiongd + "\\" + citygd + "\\",
					rdservertdt + languagegd + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/",
					listViewLibraryContentList.Items[i].SubItems[1].Text, citygd);
			}
			Cursor.Current = Cursors.Default;

			hideDownloadBox();
		}
	}// Mainform
}// solbeNo namespace;
