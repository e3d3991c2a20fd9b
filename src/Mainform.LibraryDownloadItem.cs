/*
 * Handles a tap on the library download button: after briefly showing the pressed button image, it
 * scans the tdfall records. For each record whose country (country view, librarydataview 0) or
 * city (city view, 1) matches a checked entry in listViewLibraryDownloadDelete, it calls getTDT
 * level by level. This fetches the country, region, city and sight data into folders under
 * storagecard, from matching URLs under rdservertdt. At most one Yes/No prompt is shown per tap,
 * at the first match, and declining ends the scan before any download. The scan stops once it has
 * passed the records of the last checked entry; the download box is then hidden, the library list
 * refreshed and the library screen's controls shown again in place of the download list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.WindowsMobile.Status;
using Microsoft.WindowsCE.Forms;

namespace solbeNo
{
    public partial class Mainform : System.Windows.Forms.Form
    {
        /// <summary>
        /// citywarning is local, so every tap asks again at its first match, and it stays true for
        /// the rest of the tap once the user has agreed.
        /// </summary>
        private void pictureBoxLibraryDownloadItem_Click(object sender, EventArgs e)
        {
            bool citywarning = false;
            // A tap while the backlight is off only calls BacklightOnEverywhere; a tap while
            // buttonblocked is set does nothing, not even a backlight timer reset.
            if (backlighton){if (!buttonblocked)
            {
                // Shows the pressed image for buttonduration milliseconds. Update repaints at once
                // because Sleep on the UI thread holds back normal painting; the saved image is
                // then put back.
                Image backUp = pictureBoxLibraryDownloadItem.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(idownloaditemb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxLibraryDownloadItem.Image = bitmap;
                pictureBoxLibraryDownloadItem.Update();
                System.Threading.Thread.Sleep(buttonduration);
                pictureBoxLibraryDownloadItem.Image = backUp;
                pictureBoxLibraryDownloadItem.Update();
                // The bitmap is disposed only after the original image is back, and the resource
                // stream is closed after the bitmap built from it, since a GDI+ bitmap needs its
                // source stream for its whole lifetime.
                bitmap.Dispose();
                imageStream.Close();

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor; 
                
                if (librarydataview == 0)//daten von country
                {
                    bool findstartcountry = false;
                    bool done = false;
                    string markedcountry = "";//was wir ziehen wollen
                    // If several entries are checked, the last one in list order becomes
                    // markedcountry; it only decides where the scan stops, while every checked
                    // entry can still trigger downloads. With no entry checked, no record matches,
                    // so nothing is downloaded and the scan reads every record.
                    for (int i = 0; i < listViewLibraryDownloadDelete.Items.Count; i++)
                    {
                        if (listViewLibraryDownloadDelete.Items[i].Checked)
                        {
                            markedcountry = listViewLibraryDownloadDelete.Items[i].Text;
                        }
                    }
                    // i starts at -1 and is incremented at the top of the body, so the loop reads
                    // tdfall[0] through tdfall[tdfallmax] inclusive. done ends it early after a
                    // declined prompt or once the marked country's records are passed.
                    for (int i = -1; i < tdfallmax && !done; )
                    {
                        i++;
                        // Records without a country tag are skipped and do not affect the stop
                        // logic below.
                        if (tdfall[i].IndexOf("<c>") != -1)
                        {
                            bool breakout = false;
                            string countryname = getStringInBetween("<c>", "</c>", tdfall[i], false, false);
                            string countryurl = toUrl(countryname);
                            // Same -1 start, so j covers list indexes 0 to Count-1. breakout is
                            // only set by a declined prompt, so after a match the loop keeps
                            // checking the remaining entries.
                            for (int j = -1; j < listViewLibraryDownloadDelete.Items.Count - 1 && !breakout; )
                            {
                                j++;
                                if (listViewLibraryDownloadDelete.Items[j].Checked && listViewLibraryDownloadDelete.Items[j].Text.Equals(countryname))
                                {
                                    // citywarning is still false only at the first match of this
                                    // tap; after Yes, later matches take the else branch without
                                    // asking.
                                    if (!citywarning)
                                    {
                                        DialogResult result = MessageBox.Show(lgdownloadcountryitem, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                        if (result == DialogResult.Yes)
                                        {
                                            citywarning = true;
                                            labelDownloadBoxLoadSights.Text = lgloadsights;
                                            labelDownloadBoxLoadSights.Update();
                                            // The download box is only shown on this confirmed
                                            // path; later matches run while it is still up, since
                                            // it is hidden only after the scan.
                                            showDownloadBox();
                                            
                                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                            
                                            // The region, city and sight names come from the same
                                            // record as the country, so one record gives the whole
                                            // path from country down to sight.
                                            string regionname = getStringInBetween("<r>", "</r>", tdfall[i], false, false);
                                            string regionurl = toUrl(regionname);
                                            string cityname = getStringInBetween("<ci>", "</ci>", tdfall[i], false, false);
                                            string cityurl = toUrl(cityname);
                                            string sightname = getStringInBetween("<s>", "</s>", tdfall[i], false, false);

                                            string tdt_dir, tdt_url;
                                            
                                            // Local folders use the raw names joined with
                                            // backslashes, and URLs use the toUrl forms joined
                                            // with slashes. For example, country X in language L
                                            // gives storagecard\solbeNo\Data\tdt\L\X\ and
                                            // rdservertdt + "L/" + toUrl(X) + "/".
                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/";
                                            // The four getTDT calls go from country to region to
                                            // city to sight, each folder nested in the previous
                                            // one, so a parent level is fetched before its
                                            // children. The city name is passed to every call.
                                            getTDT(tdt_dir, tdt_url, countryname, cityname);
      
                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/";
                                            getTDT(tdt_dir, tdt_url, regionname, cityname);

                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                            getTDT(tdt_dir, tdt_url, cityname, cityname);

                                            // Same folder and URL as the city call above; only the
                                            // sight name differs, so the sight data lands
                                            // inside its city folder.
                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                            getTDT(tdt_dir, tdt_url, sightname, cityname);

                                            // After each record's downloads, the sight label is
                                            // set back to a placeholder.
                                            labelDownloadBoxSight.Text = "...";
                                            labelDownloadBoxSight.Update();
                                        }
                                        else
                                        {
                                            // Declining stops both the list loop and the record
                                            // loop. Because this is the first match of the tap,
                                            // nothing has been downloaded.
                                            breakout = true;
                                            done = true;
                                        }
                                    }
                                    else
                                    {
                                        // Already confirmed: the same four-level fetch as above,
                                        // repeated for every matching record. The country, region
                                        // and city levels are therefore requested again for each
                                        // sight of the country.
                                        string regionname = getStringInBetween("<r>", "</r>", tdfall[i], false, false);
                                        string regionurl = toUrl(regionname);
                                        string cityname = getStringInBetween("<ci>", "</ci>", tdfall[i], false, false);
                                        string cityurl = toUrl(cityname);
                                        string sightname = getStringInBetween("<s>", "</s>", tdfall[i], false, false);
                                        
                                        //wenn noch nicht in memory, zuerst mittels webservice dateien in memory kopieren
                                        string tdt_dir, tdt_url;

                                        tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\";
                                        tdt_url = rdservertdt + language + "/" + countryurl + "/";
                                        getTDT(tdt_dir, tdt_url, countryname, cityname);

                                        tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\";
                                        tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/";
                                        getTDT(tdt_dir, tdt_url, regionname, cityname);

                                        tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                        tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                        getTDT(tdt_dir, tdt_url, cityname, cityname);

                                        tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                        tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                        getTDT(tdt_dir, tdt_url, sightname, cityname);
                                        labelDownloadBoxSight.Text = "...";
                                        labelDownloadBoxSight.Update();
                                    }
                                }
                            }
                            // Stop rule: the flag is tested before it is set, so the marked
                            // country's own records are still read, and the first record of
                            // another country after them sets done. This relies on records of one
                            // country being consecutive. For example, with countries ordered A, A,
                            // B, B, C and B marked, the scan reads the A and B records and ends at
                            // C.
                            if (findstartcountry && !countryname.Equals(markedcountry))
                            {
                                done = true;
                            }
                            if (countryname.Equals(markedcountry))
                            {
                                findstartcountry = true;
                            }
                        }
                    }

                    // These steps run whether anything was downloaded or the prompt was declined,
                    // so hideDownloadBox can be called when the box was never shown.
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                   
                    hideDownloadBox();
                    
                    // Refreshes the country list and swaps the download list and its buttons back
                    // for the library content list with its download, delete and back buttons.
                    showLibraryCountryData();
                    listViewLibraryDownloadDelete.Visible = false;
                    pictureBoxLibraryDownloadItem.Visible = false;
                    pictureBoxBackLibraryCountryDownload.Visible = false;
                    pictureBoxBackLibraryCity.Visible = false;
                    labelTitle.Text = shortText(lglibrary, titlelength);
                    listViewLibraryContentList.Visible = true;
                    pictureBoxLibraryDownload.Visible = true;
                    pictureBoxLibraryDelete.Visible = true;
                    pictureBoxBackLibrary.Visible = true;
                    
                }

                // City view: the same scan as above, but entries are matched against city names.
                if (librarydataview == 1)//daten von city
                {
                    // firstdownload and prevcityname make the country, region and city levels load
                    // once per run of consecutive records for the same city, while each record's
                    // sight is still fetched.
                    bool firstdownload = false;
                    bool findstartcity = false;
                    bool done = false;
                    string prevcityname = "";
                    string markedcity = "";//was wir ziehen wollen
                    // As in the country view, the last checked entry becomes markedcity and
                    // decides where the scan stops.
                    for (int i = 0; i < listViewLibraryDownloadDelete.Items.Count; i++)
                    {
                        if (listViewLibraryDownloadDelete.Items[i].Checked)
                        {
                            markedcity = listViewLibraryDownloadDelete.Items[i].Text;
                        }
                    }
                    for (int i = -1; i < tdfallmax && !done; )
                    {
                        i++;
                        // Here a record needs both country tags, while the country view checks
                        // only the opening one.
                        if (tdfall[i].IndexOf("<c>") != -1 && tdfall[i].IndexOf("</c>") != -1)
                        {
                            bool breakout = false;
                            string cityname = getStringInBetween("<ci>", "</ci>", tdfall[i], false, false);
                            string cityurl = toUrl(cityname);
                            for (int j = -1; j < listViewLibraryDownloadDelete.Items.Count - 1 && !breakout; )
                            {
                                j++;
                                if (listViewLibraryDownloadDelete.Items[j].Checked && listViewLibraryDownloadDelete.Items[j].Text.Equals(cityname))
                                {
                                    if (!citywarning)
                                    {
                                        DialogResult result = MessageBox.Show(lgdownloadcityitem, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                        if (result == DialogResult.Yes)
                                        {
                                            citywarning = true;
                                            // Example: city P checked, with records P/s1 then
                                            // P/s2. At s1, prevcityname differs, so the three
                                            // upper levels are fetched and prevcityname becomes P.
                                            // At s2, firstdownload stays true, so only s2 is
                                            // fetched.
                                            if (!prevcityname.Equals(cityname))
                                            {
                                                firstdownload = false;
                                            }

                                            string countryname = getStringInBetween("<c>", "</c>", tdfall[i], false, false);
                                            string countryurl = toUrl(countryname);
                                            string regionname = getStringInBetween("<r>", "</r>", tdfall[i], false, false);
                                            string regionurl = toUrl(regionname);
                                            string sightname = getStringInBetween("<s>", "</s>", tdfall[i], false, false);

                                            // showDownloadBox runs each time a new city's upper
                                            // levels are fetched, not only at the first match.
                                            if (!firstdownload)
                                            {
                                                labelDownloadBoxLoadSights.Text = lgloadsights;
                                                labelDownloadBoxLoadSights.Update();
                                                showDownloadBox();
                                                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                                string tdt_dir, tdt_url;

                                                tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\";
                                                tdt_url = rdservertdt + language + "/" + countryurl + "/";
                                                getTDT(tdt_dir, tdt_url, countryname, cityname);

                                                tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\";
                                                tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/";
                                                getTDT(tdt_dir, tdt_url, regionname, cityname);
 
                                                tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                                tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                                getTDT(tdt_dir, tdt_url, cityname, cityname);

                                                // Recording the city here lets the next record of
                                                // the same city skip these three calls.
                                                prevcityname = cityname;
                                                firstdownload = true;
                                            }

                                            string sight_dir, sight_url;
                                            sight_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                            sight_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                            // The sight lands in its city's folder, as in the
                                            // country view.
                                            getTDT(sight_dir, sight_url, sightname, cityname);
                                            labelDownloadBoxSight.Text = "...";
                                            labelDownloadBoxSight.Update();
                                        }
                                        else
                                        {
                                            // As in the country view, declining ends both loops
                                            // before any download.
                                            breakout = true;
                                            done = true;
                                        }
                                    }
                                    else
                                    {
                                        // Confirmed path without the prompt; it uses the same
                                        // once-per-city logic as the branch above.
                                        if (!prevcityname.Equals(cityname))
                                        {
                                            firstdownload = false;
                                        }

                                        string countryname = getStringInBetween("<c>", "</c>", tdfall[i], false, false);
                                        string countryurl = toUrl(countryname);
                                        string regionname = getStringInBetween("<r>", "</r>", tdfall[i], false, false);
                                        string regionurl = toUrl(regionname);
                                        string sightname = getStringInBetween("<s>", "</s>", tdfall[i], false, false);
                                        
                                        if (!firstdownload)
                                        {
                                            labelDownloadBoxLoadSights.Text = lgloadsights;
                                            labelDownloadBoxLoadSights.Update();
                                            showDownloadBox();
                                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                                            string tdt_dir, tdt_url;

                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/";
                                            getTDT(tdt_dir, tdt_url, countryname, cityname);

                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/";
                                            getTDT(tdt_dir, tdt_url, regionname, cityname);
                                            
                                            tdt_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                            tdt_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                            getTDT(tdt_dir, tdt_url, cityname, cityname);

                                            prevcityname = cityname;
                                            firstdownload = true;
                                        }

                                        string sight_dir, sight_url;
                                        sight_dir = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + regionname + "\\" + cityname + "\\";
                                        sight_url = rdservertdt + language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/";
                                        getTDT(sight_dir, sight_url, sightname, cityname);
                                        
                                        labelDownloadBoxSight.Text = "...";
                                        labelDownloadBoxSight.Update();
                                    }
                                }
                            }
                            // The country view's stop rule, applied to cities: the run of records
                            // for the marked city is read, and the first record of another city
                            // after it ends the scan.
                            if (findstartcity && !cityname.Equals(markedcity))
                            {
                                done = true;
                            }
                            if (cityname.Equals(markedcity))
                            {
                                findstartcity = true;
                            }
                        }
                    }

                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    
                    hideDownloadBox();
                    
                    // Refreshes the city list for the country held in librarymemorycountry, then
                    // restores the library content list. Here the city back button is shown, while
                    // the country view shows the library back button.
                    showLibraryCityData(librarymemorycountry);
                    listViewLibraryDownloadDelete.Visible = false;
                    pictureBoxLibraryDownloadItem.Visible = false;
                    pictureBoxBackLibraryCityDownload.Visible = false;
                    labelTitle.Text = shortText(lglibrary, titlelength);
                    listViewLibraryContentList.Visible = true;
                    pictureBoxLibraryDownload.Visible = true;
                    pictureBoxLibraryDelete.Visible = true;
                    pictureBoxBackLibraryCity.Visible = true;
                }
                // Reached after either view on any tap that was not blocked, so the backlight
                // timer restarts even when the prompt was declined.
                ResetBacklighttimer();
            }}else{BacklightOnEverywhere();}
        }
    }
}
