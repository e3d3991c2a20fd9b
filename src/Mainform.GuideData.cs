/*
 * Reads and shows the sight library and supplies helpers for the guide. Library lines hold fields
 * between tags such as <c>, <ci>, <s>, <su> and <sc>. The <sc> coordinates are stored in the form
 * LineCrypt produces and are decoded with LineDecrypt. The show methods fill
 * listViewLibraryContentList at three levels from the shared cityarray, tdfall and sightarray,
 * record the level in librarydataview and size the column through setColumnHeader. loadTDFData
 * fills the parallel tdf arrays for one city from tdfall. The remaining methods compute distances,
 * build file names, check the connection and play sound or vibration.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GPS;
using WMPLib;
using LED;

namespace solbeNo {
    public partial class Mainform : System.Windows.Forms.Form {
        /// <summary>
        /// Reads the library file line by line and returns the decrypted "&lt;sc&gt;" value of the
        /// first line whose country, city and sight all match. It returns an empty string if
        /// nothing matches or if reading fails.
        /// </summary>
        private string getLibrarySightCoordinates(string libcountry, string libcity, string libsight) {
			// This stays empty unless a matching line is found, and it is also the value returned
			// when reading fails before any match.
			string coordinates = "";
            string linecountry;
            string linecity;
            string linesight;
            string linecoordinates;
            string stline;

            bool found = false;

			try {
                // The library file at tdfpathfilename is read as UTF-8, and the using block closes
                // the reader whether the loop ends normally or an exception is thrown.
                using (System.IO.StreamReader file = new System.IO.StreamReader(tdfpathfilename, System.Text.Encoding.UTF8)) {
                    // The found check comes after ReadLine, so one more line is read after the
                    // match before the loop ends.
                    while (((stline = file.ReadLine()) != null) && (!found)) {
                        // Lines that lack either country tag are skipped, so header or blank lines
                        // can never match.
                        if ((stline.IndexOf("<c>") != -1) && (stline.IndexOf("</c>") != -1)) {
                            linecountry = getStringInBetween("<c>", "</c>", stline, false, false);
                            linecity = getStringInBetween("<ci>", "</ci>", stline, false, false);
                            linesight = getStringInBetween("<s>", "</s>", stline, false, false);
                            // All three fields are compared with ordinal, case-sensitive Equals,
                            // so the arguments must match the file text exactly.
                            if ((libcountry.Equals(linecountry)) && (libcity.Equals(linecity)) && (libsight.Equals(linesight))) {
                                linecoordinates = getStringInBetween("<sc>", "</sc>", stline, false, false);
                                // The <sc> field holds text in LineCrypt form, so it is decoded
                                // before it is returned.
                                coordinates = LineDecrypt(linecoordinates);
                                found = true;
                            }
                        }
                    }
                }
			} catch (System.Exception ex) {
				Console.WriteLine(ex.ToString());
			}
			return coordinates;
		}

		/// <summary>
		/// Splits the text into two halves and keeps any odd last character aside. At even
		/// positions it swaps characters between the halves, reverses both halves, joins them and
		/// shifts every character up by one. LineDecrypt reverses these steps in the opposite
		/// order.
		/// </summary>
		private string LineCrypt(string stline) {
			string stlinecrypt = "";
			string stlineresult = "";
			string firsthalf = "";
			string secondhalf = "";
			string decryptstr1 = "";
			string decryptstr2 = "";
			string decryptadd = "";
			int stlinelen = stline.Length;
			// For an odd length the last character is kept aside in decryptadd and gets only the
			// final shift, so "abcde" splits into "ab" and "cd" and "e" is appended after the swap
			// and the reversal.
			if ((stlinelen % 2) == 0) {
				firsthalf = stline.Substring(0, stlinelen / 2);
				secondhalf = stline.Substring(stlinelen / 2, stlinelen / 2);
			} else {
				stlinelen--;
				firsthalf = stline.Substring(0, stlinelen / 2);
				secondhalf = stline.Substring(stlinelen / 2, stlinelen / 2);
				decryptadd += stline[stlinelen];
			}
			// Worked example for "abcd": the halves are "ab" and "cd", index 0 takes the second
			// half's character first and index 1 the first half's, giving "cb" and "ad".
			for (int count1 = 0; count1 <= firsthalf.Length - 1; count1++) {
				if (count1 == 0 || (count1 % 2 == 0)) {
					decryptstr1 += secondhalf[count1];
					decryptstr2 += firsthalf[count1];
				} else {
					decryptstr1 += firsthalf[count1];
					decryptstr2 += secondhalf[count1];
				}
			}
			firsthalf = decryptstr1;
			secondhalf = decryptstr2;
			decryptstr1 = "";
			decryptstr2 = "";
			// Both halves are reversed, so "cb" and "ad" become "bc" and "da".
			for (int count1 = firsthalf.Length - 1; count1 >= 0; count1--) {
				decryptstr1 += firsthalf[count1];
				decryptstr2 += secondhalf[count1];
			}
			firsthalf = decryptstr1;
			secondhalf = decryptstr2;
			stlinecrypt = firsthalf + secondhalf + decryptadd;
			// Every character is raised by one code unit, so "bcda" becomes "cdeb". A character at
			// the top of the char range wraps to zero when cast, and the matching shift in
			// LineDecrypt wraps it back.
			for (int count1 = 0; count1 <= stlinecrypt.Length - 1; count1++) {
				stlineresult += (char)(stlinecrypt[count1] + 1);
			}
			stlinecrypt = stlineresult;
			return stlinecrypt;
		}

		/// <summary>
		/// Inverse of LineCrypt: it undoes the reversal first, then the even-position swap, then
		/// shifts every character down by one. The order matters because the swap depends on
		/// position.
		/// </summary>
		private string LineDecrypt(string stline) {
			string stlinecrypt = "";
			string stlineresult = "";
			string firsthalf = "";
			string secondhalf = "";
			string decryptstr1 = "";
			string decryptstr2 = "";
			string decryptadd = "";
			int stlinelen = stline.Length;
			// Splitting works as in LineCrypt, so an odd trailing character stays last and only
			// the halves are rearranged.
			if ((stlinelen % 2) == 0) {
				firsthalf = stline.Substring(0, stlinelen / 2);
				secondhalf = stline.Substring(stlinelen / 2, stlinelen / 2);
			} else {
				stlinelen--;
				firsthalf = stline.Substring(0, stlinelen / 2);
				secondhalf = stline.Substring(stlinelen / 2, stlinelen / 2);
				decryptadd += stline[stlinelen];
			}
			// Reversal is undone first: with "cdeb" the halves "cd" and "eb" become "dc" and "be".
			for (int count1 = firsthalf.Length - 1; count1 >= 0; count1--) {
				decryptstr1 += firsthalf[count1];
				decryptstr2 += secondhalf[count1];
			}
			firsthalf = decryptstr1;
			secondhalf = decryptstr2;
			decryptstr1 = "";
			decryptstr2 = "";
			// The same even-position swap runs again and cancels itself, because swapping twice at
			// one index restores both characters, here giving "bc" and "de".
			for (int count1 = 0; count1 <= firsthalf.Length - 1; count1++) {
				// The count1 == 0 check is redundant, because 0 % 2 is already 0.
				if (count1 == 0 || (count1 % 2 == 0)) {
					decryptstr1 += secondhalf[count1];
					decryptstr2 += firsthalf[count1];
				} else {
					decryptstr1 += firsthalf[count1];
					decryptstr2 += secondhalf[count1];
				}
			}
			firsthalf = decryptstr1;
			secondhalf = decryptstr2;
			stlinecrypt = firsthalf + secondhalf + decryptadd;
			// Lowering each character by one turns "bcde" back into "abcd", which completes the
			// round trip of the LineCrypt example.
			for (int count1 = 0; count1 <= stlinecrypt.Length - 1; count1++) {
				stlineresult += (char)(stlinecrypt[count1] - 1);
			}
			stlinecrypt = stlineresult;
			return stlinecrypt;
		}

        // Shorten text and add ... if text has more than size characters
		private static string shortText(string textline, int size) {
			string shorttextline = "";
			if (textline.Length > size) {
				// With size 4, "Cathedral" becomes "Cath...", so the result can be up to three
				// characters longer than size.
				shorttextline = textline.Substring(0, Math.Min(textline.Length, size)) + "...";
			} else {
				shorttextline = textline;
			}
			return shorttextline;
		}

        // Replace special chars and compose filename
		private string toTDTFilename(string word) {
			// Umlauts and ß are spelled out before ToLower, which covers both cases. For example,
			// "Kölner Dom (Köln)" becomes "koelner-dom-koeln". Other characters pass through
			// unchanged apart from lower-casing.
			word = word.Replace("Ä", "Ae");
			word = word.Replace("ä", "ae");
			word = word.Replace("Ü", "Ue");
			word = word.Replace("ü", "ue");
			word = word.Replace("Ö", "Oe");
			word = word.Replace("ö", "oe");
			word = word.Replace("ß", "ss");
			word = word.Replace("(", "");
			word = word.Replace(")", "");
			word = word.Replace(" ", "-");
			return word.ToLower();
		}

        // Calculate distance between 2 coordinates
		private double getDistance(double deglat1, double deglon1, double deglat2, double deglon2) {
			// Longitude serves as x and latitude as y, and each is converted to radians before the
			// haversine terms are formed.
			double x1 = DegreeToRadian(deglon1);
			double y1 = DegreeToRadian(deglat1);
			double x2 = DegreeToRadian(deglon2);
			double y2 = DegreeToRadian(deglat2);
			double dx = x2 - x1;
			double dy = y2 - y1;
			// b is the haversine of the central angle. For two identical points, dx and dy are 0,
			// so b, m and the returned distance are all 0.
			double b = Math.Pow(Math.Sin(dy / 2), 2) + Math.Cos(y1) * Math.Cos(y2) * Math.Pow(Math.Sin(dx / 2), 2);
			// Atan2 keeps the result stable when b is close to 0 or 1, where acos or asin would
			// lose precision.
			double m = 2 * Math.Atan2(Math.Sqrt(b), Math.Sqrt(1 - b));
			double earthradius = 6367442.5;
			// The central angle m is scaled by earthradius and rounded to a whole number in the
			// same unit as that radius.
			return Math.Round(earthradius * m);
		}

        // Load coordinates
		private void loadTDFData(string checkcountry, string checkcity) {
			bool stop = false;
			string stline;
            string linecountry;
            string linecity;
			// Until tdfall has been loaded, nothing is read and tdfmax keeps its previous value.
			if (tdfallloaded) {
                tdfmax = -1;
                // The scan starts at citybeginindex and stops at the first line whose country or
                // city differs. That index must therefore point at the first line of a contiguous
                // block for the city, or tdfmax stays -1.
                for (int count = citybeginindex; ((count <= tdfallmax) && (stop == false)); count++) {
					SystemIdleTimerReset();
                    stline = tdfall[count];
					linecountry = getStringInBetween("<c>", "</c>", stline, false, false);
					linecity = getStringInBetween("<ci>", "</ci>", stline, false, false);
					if (checkcountry.Equals(linecountry) && checkcity.Equals(linecity)) {
						tdfmax++;
						// The four tdf arrays are filled at the same index, so tdfmax is the last
						// valid index for each. The coordinates are decoded and the file name is
						// derived from the title.
						tdfcoordinates[tdfmax] = LineDecrypt(getStringInBetween("<sc>", "</sc>", stline, false, false));
						tdftitle[tdfmax] = getStringInBetween("<s>", "</s>", stline, false, false);
						tdfurl[tdfmax] = getStringInBetween("<su>", "</su>", stline, false, false);
						tdftdtfile[tdfmax] = toTDTFilename(tdftitle[tdfmax]);
					} else {
						stop = true;
					}
				}
			}
		}

		/// <summary>
		/// Only a 200 status counts as a connection. Redirects are followed as the request allows,
		/// any exception gives false, and the call blocks until the request finishes or fails.
		/// </summary>
		private bool internetConnectionOK() {
			bool connectionok = false;
            HttpWebRequest myrequest = null;
            HttpWebResponse myresponse = null;
            try {
                myrequest = (HttpWebRequest)WebRequest.Create("http://google.com");
                myresponse = (HttpWebResponse)myrequest.GetResponse();
                myrequest.Abort();
				// Only 200 sets the result. Non-success codes normally surface as a WebException
				// from GetResponse and are caught below.
				if ((int)myresponse.StatusCode == 200) {
					connectionok = true;
				}
			} catch (WebException ex) {
                Console.WriteLine(ex.ToString());
				connectionok = false;
			} catch (Exception ex) {
                Console.WriteLine(ex.ToString());
				connectionok = false;
			} finally {
				// The response is closed in finally on every path where one was obtained.
				if (myresponse != null) {
					myresponse.Close();
				}
			}
			return connectionok;
		}

        // Set the width of the columnheader in library contentlist
        //
        // Roll down list items height: 13,75px
        // --> max rows to display for:
        // ---> country, city: 8
        // ---> sight: 12
		private void setColumnHeader(int rows) {
			// The current width is the fallback, so a screen value outside 0 to 3 leaves the
			// column unchanged.
			int columnwidth = columnHeader.Width;
			// Screens 0 and 1 switch at more than 8 rows and screens 2 and 3 at more than 12. For
			// example, 9 rows on screen 1 give librarycontentlistwidth minus 35, while 8 rows give
			// minus 9.
			if ((currentscreen == 0) || (currentscreen == 1)) {
				if (rows > 8) {
					if (currentscreen == 1) {
						columnwidth = librarycontentlistwidth - 35;
					} else {
						columnwidth = librarycontentlistwidth - 17;
					}
				} else {
					if (currentscreen == 1) {
						columnwidth = librarycontentlistwidth - 9;
					} else {
						columnwidth = librarycontentlistwidth - 4;
					}
				}
			}
			if ((currentscreen == 2) || (currentscreen == 3)) {
				if (rows > 12) {
					if (currentscreen == 3) {
						columnwidth = librarycontentlistwidth - 35;
					} else {
						columnwidth = librarycontentlistwidth - 17;
					}
				} else {
					if (currentscreen == 3) {
						columnwidth = librarycontentlistwidth - 9;
					} else {
						columnwidth = librarycontentlistwidth - 4;
					}
				}
			}
			columnHeader.Width = columnwidth;
		}

        // Set the width of the columnheader download and delete in library contentlist
        //
        // Roll down list items height: 13,75px
        // --> max rows to display for:
        // ---> country, city: 9
        // ---> sight: 13
		private void setColumnHeaderDownloadDelete(int rows) {
			// This uses the same scheme as setColumnHeader but with thresholds of 9 and 13 rows.
			// For example, 10 rows on screen 0 give librarycontentlistwidth minus 17.
			int columnwidth = columnHeaderDownloadDelete.Width;
			if ((currentscreen == 0) || (currentscreen == 1)) {
				if (rows > 9) {
					if (currentscreen == 1) {
						columnwidth = librarycontentlistwidth - 35;
					} else {
						columnwidth = librarycontentlistwidth - 17;
					}
				} else {
					if (currentscreen == 1) {
						columnwidth = librarycontentlistwidth - 9;
					} else {
						columnwidth = librarycontentlistwidth - 4;
					}
				}
			}
			if ((currentscreen == 2) || (currentscreen == 3)) {
				if (rows > 13) {
					if (currentscreen == 3) {
						columnwidth = librarycontentlistwidth - 35;
					} else {
						columnwidth = librarycontentlistwidth - 17;
					}
				} else {
					if (currentscreen == 3) {
						columnwidth = librarycontentlistwidth - 9;
					} else {
						columnwidth = librarycontentlistwidth - 4;
					}
				}
			}
			columnHeaderDownloadDelete.Width = columnwidth;
		}

        // Load countries
		private void showLibraryCountryData() {
			string countrystr = "";
			string linecountry;
			string stline;
            int countrycount = -1;
            listViewLibraryContentList.Items.Clear();
			// Only consecutive repeats of a country are collapsed, so cityarray must keep each
			// country's lines together to avoid duplicate rows.
			for (int count = 0; count <= cityarraymax; count++) {
				stline = cityarray[count];
				if ((stline.IndexOf("<c>") != -1) && (stline.IndexOf("</c>") != -1)) {
					linecountry = getStringInBetween("<c>", "</c>", stline, false, false);
					if (!(countrystr.Equals(linecountry))) {
                        countrycount++;
                        ListViewItem locationitem = new ListViewItem();
                        locationitem.Text = linecountry;
                        // Rows alternate between the two country colour sets by their zero-based
                        // row index.
                        if ((countrycount % 2) == 0) {
                            locationitem.BackColor = Color.FromArgb(countryr1, countryg1, countryb1);
                        } else {
                            locationitem.BackColor = Color.FromArgb(countryr2, countryg2, countryb2);
                        }
                        listViewLibraryContentList.Items.Add(locationitem);
						countrystr = linecountry;
					}
				}
			}
			// countrycount is zero-based, so the number of rows is one more.
			setColumnHeader(countrycount + 1);
			// librarydataview records the level now shown: 0 for countries, 1 for cities, 2 for
			// sights.
			librarydataview = 0;
		}

        // Load cities
		private void showLibraryCityData(string countryname) {
			string citystr = "";
			string linecountry;
			string linecity;
			string stline;
            int citycount = -1;
            listViewLibraryContentList.Items.Clear();
            for (int count = 0; count <= cityarraymax; count++) {
                stline = cityarray[count];
				if ((stline.IndexOf("<c>") != -1) && (stline.IndexOf("</c>") != -1)) {
					linecountry = getStringInBetween("<c>", "</c>", stline, false, false);
					linecity = getStringInBetween("<ci>", "</ci>", stline, false, false);
					// citystr holds the last city added, so a city repeated on adjacent lines
					// appears once, while a repeat further down would be listed again.
					if ((linecountry.Equals(countryname)) && (!linecity.Equals(citystr))) {
                        citycount++;
                        ListViewItem locationitem = new ListViewItem();
                        locationitem.Text = linecity;
                        if ((citycount % 2) == 0) {
                            locationitem.BackColor = Color.FromArgb(cityr1, cityg1, cityb1);
                        } else {
                            locationitem.BackColor = Color.FromArgb(cityr2, cityg2, cityb2);
                        }
                        listViewLibraryContentList.Items.Add(locationitem);
                        citystr = linecity;
					}
				}
			}
			setColumnHeader(citycount + 1);
			librarydataview = 1;
			librarymemorycountry = countryname;
		}

        // Load sights
        private void showLibrarySightData(string librarycountry, string librarycity, bool loadsights) {
            bool pushcityregionindex = false;
            bool start = false;
            bool stop = false;
            // With loadsights false, sightarray and sightsortmax from the last loading call are
            // reused, only the list is redrawn and the column width is not recalculated.
            if (loadsights) {
                sightsortmax = -1;
                for (int count1 = 0; ((count1 <= tdfallmax) && (stop == false)); count1++) {
                    string tdfallline = tdfall[count1];
                    if ((tdfallline.IndexOf("<c>") != -1) && (tdfallline.IndexOf("</c>") != -1)) {
                        string countrystr = getStringInBetween("<c>", "</c>", tdfallline, false, false);
                        string citystr = getStringInBetween("<ci>", "</ci>", tdfallline, false, false);
                        if ((librarycountry.Equals(countrystr)) && (librarycity.Equals(citystr))) {
                            // The header rows are taken from the first matching line only, so
                            // indexes 0 to 2 are always country, region and city when any sight
                            // matched.
                            if (pushcityregionindex == false) {
                                sightsortmax++;
                                // Each sightarray entry packs a title in <t> and a URL in <u>.
                                // These three header rows take their URLs from the <cu>, <ru> and
                                // <ciu> fields of the first matching line.
                                sightarray[sightsortmax] = "<t>" + countrystr + "</t><u>" + getStringInBetween("<cu>", "</cu>", tdfallline, false, false) + "</u>";
                                sightsortmax++;
                                sightarray[sightsortmax] = "<t>" + getStringInBetween("<r>", "</r>", tdfallline, false, false) + "</t><u>" + getStringInBetween("<ru>", "</ru>", tdfallline, false, false) + "</u>";
								librarymemoryregion = getStringInBetween("<r>", "</r>", tdfallline, false, false);
								sightsortmax++;
								sightarray[sightsortmax] = "<t>" + citystr + "</t><u>" + getStringInBetween("<ciu>", "</ciu>", tdfallline, false, false) + "</u>";
                                librarymemorycity = citystr;
                                pushcityregionindex = true;
                            }
                            sightsortmax++;
                            sightarray[sightsortmax] = "<t>" + getStringInBetween("<s>", "</s>", tdfallline, false, false) + "</t><u>" + getStringInBetween("<su>", "</su>", tdfallline, false, false) + "</u>";
                            start = true;
						} else {
							// Stops at the first line that does not match after matching lines, so
							// the city's lines must be next to each other.
							if (start) {
								stop = true;
							}
						}
					}
				}
                setColumnHeader(sightsortmax + 1);
			}
            string linecountry;
            string lineregion;
            string linecity;
            string sighttitle;
            string sighturl;
            ListViewItem locationitem;
            listViewLibraryContentList.Items.Clear();
			// Rows 0 to 2 get fixed country, region and city colours. From row 3 on, sight rows
			// alternate: odd indexes such as 3 use the sight1 colours and even ones the sight2
			// colours.
			for (int count = 0; count <= sightsortmax; count++) {
				if (count == 0) {
					linecountry = getStringInBetween("<t>", "</t>", sightarray[count], false, false);
					sighturl = getStringInBetween("<u>", "</u>", sightarray[count], false, false);
					locationitem = new ListViewItem();
                    locationitem.Text = linecountry;
                    // Each row carries the full title as its first subitem and the URL as its
                    // second.
                    locationitem.SubItems.Add(linecountry);
					locationitem.SubItems.Add(sighturl);
					locationitem.BackColor = Color.FromArgb(countryr0, countryg0, countryb0);
                    listViewLibraryContentList.Items.Add(locationitem);
				}
				if (count == 1) {
					lineregion = getStringInBetween("<t>", "</t>", sightarray[count], false, false);
					sighturl = getStringInBetween("<u>", "</u>", sightarray[count], false, false);
					locationitem = new ListViewItem();
                    locationitem.Text = lineregion;
                    locationitem.SubItems.Add(lineregion);
                    locationitem.SubItems.Add(sighturl);
					locationitem.BackColor = Color.FromArgb(regionr0, regiong0, regionb0);
                    listViewLibraryContentList.Items.Add(locationitem);
                }
                if (count == 2) {
                    linecity = getStringInBetween("<t>", "</t>", sightarray[count], false, false);
					sighturl = getStringInBetween("<u>", "</u>", sightarray[count], false, false);
					locationitem = new ListViewItem();
                    locationitem.Text = linecity;
                    locationitem.SubItems.Add(linecity);
                    locationitem.SubItems.Add(sighturl);
					locationitem.BackColor = Color.FromArgb(cityr0, cityg0, cityb0);
                    listViewLibraryContentList.Items.Add(locationitem);
                }
                if (count > 2) {
                    // Removes the "(city)" suffix from the shown title. The second column keeps
                    // the full title.
                    sighttitle = getStringInBetween("<t>", "</t>", sightarray[count], false, false).Replace("(" + librarycity + ")", "");
                    sighturl = getStringInBetween("<u>", "</u>", sightarray[count], false, false);
					locationitem = new ListViewItem();
                    locationitem.Text = sighttitle;
                    locationitem.SubItems.Add(getStringInBetween("<t>", "</t>", sightarray[count], false, false));
					locationitem.SubItems.Add(sighturl);
					if ((count % 2) == 0) {
						locationitem.BackColor = Color.FromArgb(sightr2, sightg2, sightb2);
					} else {
						locationitem.BackColor = Color.FromArgb(sightr1, sightg1, sightb1);
                    }
                    listViewLibraryContentList.Items.Add(locationitem);
				}
			}
			librarydataview = 2;
		}

		private void playMP3(string mp3filenamepath, int soundvolume) {
			try {
				// Volume is expected in steps of 0 to 10, and the player takes values from 0 to
				// 100.
				newspeechdirectionplayer.settings.volume = soundvolume * 10;
				// Setting URL loads the new file into the shared player and replaces whatever it
				// held, and play then starts it.
				newspeechdirectionplayer.URL = mp3filenamepath;
				newspeechdirectionplayer.controls.play();
			} catch (System.Exception ex) {
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Uses LED number 1 for vibration. This blocks the calling thread for the whole duration
		/// in milliseconds.
		/// </summary>
		private void playVibration(int duration) {
			Led led = new Led();
			// Switching the LED on starts the vibration, and it is switched off only after Sleep
			// returns.
			led.SetLedStatus(1, Led.LedState.On);
			Thread.Sleep(duration);
			led.SetLedStatus(1, Led.LedState.Off);
		}
    }
}
