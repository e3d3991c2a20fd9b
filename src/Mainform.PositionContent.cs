/*
 * Tracks the device's position against a list of sights and chooses what the main screen shows.
 * Each GPS fix goes to showContentAt. On first start, or after moving farther than the search
 * distance, it finds the nearest city with getCountryAndRegionAndCity and loads that city's data.
 * It may also offer to build a guide. It then ranks the four nearest entries of the tdf arrays in
 * the shared tit, tdt, coord and dist arrays. Inside the reaction distance the nearest entry's
 * page and thumbnail are shown, after checkHTMLLicence accepts the page; otherwise its distance, a
 * compass and a direction arrow are shown. getCountryAndRegionAndCity caches the tdf file in
 * tdfall and sets the shared country, region, city and citybeginindex fields that every file path
 * here is built from.
 */
using System;
using System.IO;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;

namespace solbeNo
{
	public partial class Mainform : System.Windows.Forms.Form
	{
		#region Functions

            /// <summary>
            /// Handles one position fix: it may reload city data, ranks the nearest entries and
            /// updates the view. The code treats getDistance results as metres, as the later "m"
            /// and "km" labels show.
            /// </summary>
            private void showContentAt(double currentlatitude, double currentlongitude, double compassheading)
            {
                // City data is reloaded only on first start, or when this fix lies farther from
                // the last reload point (startlatitude/startlongitude) than the search distance
                // option. Otherwise the ranking below reuses the tdf arrays that are already
                // loaded.
                if (firststart || (getDistance(startlatitude, startlongitude, currentlatitude, currentlongitude) > Convert.ToDouble(numericUpDownOptionsDisplaySearchDistance.Value)))
                {
                    // The flag makes the green status bitmap load only once, not on every reload.
                    if (gpsstatusgreenloaded==false)
                    {
                        pictureBoxGPSStatus.Image = bmpgpsstatusg;
                        pictureBoxGPSStatus.Update();
                        gpsstatusgreenloaded=true;
                    }

                    // Moving the reference point to this fix means the next reload needs another
                    // move beyond the search distance, measured from here.
                    startlatitude=currentlatitude; startlongitude=currentlongitude;
                    
                    // Update repaints each label at once, so the text is visible before the
                    // synchronous loading that follows.
                    labelDownloadBoxLoadSights.Text=lggetcitydata; labelDownloadBoxLoadSights.Update();
                    labelDownloadBoxSight.Text="..."; labelDownloadBoxSight.Update();
                    showDownloadBox();
                    Cursor.Current = Cursors.WaitCursor;
                    // Order matters here. getCountryAndRegionAndCity sets country, region and
                    // city, and loadTDFData, allDownloaded, makeGuide and every path built later
                    // in this method read those fields.
                    getCountryAndRegionAndCity(startlatitude,startlongitude);
                    loadTDFData(country,city);
                    Cursor.Current = Cursors.Default;
                    hideDownloadBox();

                    // With a network and the mobile flat option, the guide is built without
                    // asking. Otherwise the user is asked only when allDownloaded reports that
                    // something is missing. When everything is downloaded, nothing is built.
                    if (this.networkconnection==true)
                    {
                        if (radioButtonOptionsDataInternetConnectionMobileFlat.Checked==true)
                        {
                            makeGuide(language,country,region,city);
                        }
                        else
                        {
                            if (allDownloaded(language,country,region,city)==false)
                            {
                                DialogResult result = MessageBox.Show(lgnoguideoffline, lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (result==DialogResult.Yes)
                                {
                                    makeGuide(language,country,region,city);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a network nothing is built. showloadeditems takes the result of
                        // allDownloaded, and the hint boxes appear only on first start.
                        if (allDownloaded(language,country,region,city)==false)
                        {
                            if (this.firststart==true)
                            {
                                MessageBox.Show(lgnonetworkguideoffline, lghint, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            showloadeditems=false;
                        }
                        else
                        {
                            if (this.firststart==true)
                            {
                                MessageBox.Show(lgnonetworksomeguideoffline, lghint, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            showloadeditems=true;
                        }
                    }

                    // The first call with foundposition false just clears firststart. When
                    // foundposition is true, whether or not this is the first start, the library
                    // is hidden, the main view is shown and both flags are cleared.
                    if (firststart==true && foundposition==false)
                    {
                        firststart = false;
                    }
                    else if (foundposition==true)
                    {
                        Cursor.Current = Cursors.Default;
                        hideLibrary();
                        showMain();
                        firststart=false; foundposition=false;
                    }

                    if (firststart==false)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }

                //GPS-Koordinaten-Berechnung des Standortes

                dist[0]=1000000000;
                // dist[0] was just seeded with 1,000,000,000, so the first scanned entry is always
                // nearer. Slots 1 to 3 start at 0 after the Array.Clear at the end of the previous
                // call. The shifts below still fill them in order: a first entry at 500 gives dist
                // 500, 1e9, 0, 0, and a second at 700 gives 500, 700, 1e9, 0.
                double latitude, longitude, distance;

                // Scans entries 1 to tdfmax inclusive; index 0 of the tdf arrays is not read here.
                for (int i=1;i<=tdfmax;i++)
                {
                    latitude=0; longitude=0;
                    if (tdfcoordinates[i].IndexOf("N")!=-1) 
                    {
                        latitude=Convert.ToDouble(tdfcoordinates[i].Substring(0,tdfcoordinates[i].IndexOf("N")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                        longitude=Convert.ToDouble(tdfcoordinates[i].Substring(tdfcoordinates[i].IndexOf("N")+1,tdfcoordinates[i].Length-tdfcoordinates[i].IndexOf("N")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                    }
                    if (tdfcoordinates[i].IndexOf("S")!=-1) 
                    {
                        latitude=-Convert.ToDouble(tdfcoordinates[i].Substring(0,tdfcoordinates[i].IndexOf("S")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                        longitude=Convert.ToDouble(tdfcoordinates[i].Substring(tdfcoordinates[i].IndexOf("S")+1,tdfcoordinates[i].Length-tdfcoordinates[i].IndexOf("S")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                    }
                    // A trailing W makes the longitude negative, so "40.7N74.0W" gives 40.7 and
                    // -74.0.
                    if (tdfcoordinates[i].EndsWith("W")) longitude=-longitude;
                    distance=getDistance(currentlatitude,currentlongitude,latitude,longitude);
                    // A new nearest entry pushes ranks 2 to 3, 1 to 2 and 0 to 1, and the old rank
                    // 3 drops out. After this insert the distance equals dist[0], so the strict
                    // ">" in the checks below keeps the same entry from being inserted twice.
                    if (distance<dist[0]) 
                    {
                        //4. => 3.
                        dist[3]=dist[2];
                        coord[3]=coord[2];
                        tit[3]=tit[2];
                        tdt[3]=tdt[2];

                        //3. => 2.
                        dist[2]=dist[1];
                        coord[2]=coord[1];
                        tit[2]=tit[1];
                        tdt[2]=tdt[1];

                        //2. => 1.
                        dist[1]=dist[0];
                        coord[1]=coord[0];
                        tit[1]=tit[0];
                        tdt[1]=tdt[0];

                        //eintragen
                        dist[0]=distance;
                        coord[0]=tdfcoordinates[i];
                        tit[0]=tdftitle[i];
                        tdt[0]=tdftdtfile[i];
                    }
                    // An entry strictly between ranks 0 and 1 shifts ranks 1 and 2 down and takes
                    // rank 1. A distance equal to a ranked one matches none of these strict
                    // comparisons and is not ranked.
                    if (distance>dist[0] && distance<dist[1])
                    {
                        //4. => 3.
                        dist[3]=dist[2];
                        coord[3]=coord[2];
                        tit[3]=tit[2];
                        tdt[3]=tdt[2];

                        //3. => 2.
                        dist[2]=dist[1];
                        coord[2]=coord[1];
                        tit[2]=tit[1];
                        tdt[2]=tdt[1];

                        //eintragen
                        dist[1]=distance;
                        coord[1]=tdfcoordinates[i];
                        tit[1]=tdftitle[i];
                        tdt[1]=tdftdtfile[i];
                    }
                    // An entry strictly between ranks 1 and 2 pushes rank 2 to 3 and takes rank 2.
                    if (distance>dist[1] && distance<dist[2])
                    {
                        //4. => 3.
                        dist[3]=dist[2];
                        coord[3]=coord[2];
                        tit[3]=tit[2];
                        tdt[3]=tdt[2];

                        //eintragen
                        dist[2]=distance;
                        coord[2]=tdfcoordinates[i];
                        tit[2]=tdftitle[i];
                        tdt[2]=tdftdtfile[i];
                    }
                    // An entry strictly between ranks 2 and 3 replaces rank 3 and shifts nothing.
                    if (distance>dist[2] && distance<dist[3])
                    {
                        dist[3]=distance;
                        coord[3]=tdfcoordinates[i];
                        tit[3]=tdftitle[i];
                        tdt[3]=tdftdtfile[i];
                    }
                }

                //Navigationsmodus
                if (dist[0]<=Convert.ToDouble(numericUpDownOptionsGPSReactionDistance.Value))
                {
                    // Comparing with veryoldtdt makes the page, the image and the signal fire once
                    // for each newly nearest entry inside the reaction distance, not on every fix.
                    if (!tdt[0].Equals(veryoldtdt))
                    {
                        // screenvieworiginal records which view is up, so the text view is opened
                        // once here and the standard view is restored once in the branch below.
                        if (screenvieworiginal==0)
                        {
                            showTextView();
                            screenvieworiginal=1;screenview=1;
                        }
                        // The page and the picture share the tdt base name under
                        // storagecard\solbeNo\Data\tdt\language\country\region\city, with .htm and
                        // .jpg added.
                        string htmfilepathname = storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+country+"\\"+region+"\\"+city+"\\"+tdt[0]+".htm";
                        string imagefilepathname = storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+country+"\\"+region+"\\"+city+"\\"+tdt[0]+".jpg";
                        // Removes the "(city)" suffix before shortening. With city "Town", "Tower
                        // (Town)" becomes "Tower " and is then cut to titlelength.
                        labelTitle.Text = shortText(tit[0].Replace("("+city+")",""),titlelength); 
                        // showContentText sets indexOK, so the index icon's visibility is read
                        // only after the page has been loaded.
                        showContentText(htmfilepathname,0); pictureBoxIndex.Visible=indexOK;
                        loadContentThumbImage(imagefilepathname,0);
                        veryoldtdt=tdt[0];
                        // The path has no extension. showContentImage appends ".htm" to it to look
                        // up the photo author, and it also keys the spoken announcement below.
                        currentmp3filepathname=storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+country+"\\"+region+"\\"+city+"\\"+tdt[0];
                    
                        //mp3 ausspielen
                        if (checkBoxOptionsAudioSoundVibrationSound.Checked==true)
                        {
                            // The sound file name is the combo box text in lower case, so "Bell"
                            // plays snd\bell.mp3 at the volume set on the track bar.
                            playMP3(storagecard+"\\solbeNo\\Data\\snd\\"+comboBoxOptionsAudioIndicationSound.Text.ToLower()+".mp3",trackBarOptionsAudioSoundVibrationVolume.Value);
                        }
                        if (checkBoxOptionsAudioSoundVibrationVibration.Checked==true)
                        {
                            playVibration(cstvibrationduration);
                        }
                    }
                }
                else if (tit[0]==null) { setMainEmpty(); veryoldtit=""; }
                else
                {
                    // Reached when a nearest entry exists but lies beyond the reaction distance:
                    // the standard view comes back and shows distance and direction.
                    if (screenvieworiginal==1)
                    {
                        showStandardView();
                        screenvieworiginal=0;screenview=0;
                    }
                    // The title label is rewritten only when the nearest title changes. veryoldtit
                    // is updated a few lines below.
                    if (!tit[0].Equals(veryoldtit))
                    {
                        linkLabelMainTitle.Text = shortText(tit[0].Replace("("+city+")",""),titlelength); 
                    }
                    
                    // Only the coordinate text is kept for each rank, so the nearest entry's text
                    // is parsed again with the same format as in the scan loop.
                    latitude=0; longitude=0;
                    if (coord[0].IndexOf("N")!=-1) 
                    {
                        latitude=Convert.ToDouble(coord[0].Substring(0,coord[0].IndexOf("N")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                        longitude=Convert.ToDouble(coord[0].Substring(coord[0].IndexOf("N")+1,coord[0].Length-coord[0].IndexOf("N")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                    }
                    if (coord[0].IndexOf("S")!=-1) 
                    {
                        latitude=-Convert.ToDouble(coord[0].Substring(0,coord[0].IndexOf("S")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                        longitude=Convert.ToDouble(coord[0].Substring(coord[0].IndexOf("S")+1,coord[0].Length-coord[0].IndexOf("S")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                    }
                    if (coord[0].EndsWith("W")) longitude=-longitude;

                    // From 10000 upward the distance is shown in km with one decimal: 12345 shows
                    // "12.3". Below that, the raw double is shown with all its decimals.
                    distance=getDistance(currentlatitude,currentlongitude,latitude,longitude);
                    if (distance>=10000)
                    {
                        labelMainDistance.Text=Convert.ToString(Math.Round((distance/1000),1));
                        labelMainDistanceMeasure.Text="km";
                    }
                    else
                    {
                        labelMainDistance.Text=distance.ToString();
                        labelMainDistanceMeasure.Text="m";
                    }

                    // City, region and thumbnail are reloaded only when the nearest title changes,
                    // so the image file is not read again on every fix.
                    if (!tit[0].Equals(veryoldtit))
                    {
                        linkLabelMainCity.Text=shortText(city,12);
                        linkLabelMainRegion.Text=region;
                        string imagefilepathname = storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+country+"\\"+region+"\\"+city+"\\"+tdt[0]+".jpg";
                        loadContentThumbImage(imagefilepathname,0);
                    
                        currentmp3filepathname=storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+country+"\\"+region+"\\"+city+"\\"+tdt[0];
                    }

                    veryoldtit=tit[0];

                    //Richtungsweiser

                    double directionheading=getDirectionHeading(currentlatitude,currentlongitude,latitude,longitude);

                    // The arrow angle is the bearing to the sight relative to the compass heading.
                    // Compass 90 and bearing 45 give 360-90+45=315. Compass 10 and bearing 350
                    // give 700, which is reduced by one 360 to 340. A result of exactly 360 is
                    // left as it is.
                    showCompass(compassheading);
                    double correctdegreesvalue=360-(compassheading) + directionheading;
                    if (correctdegreesvalue>360) {correctdegreesvalue=correctdegreesvalue-360;}
                    
                    showDirection(correctdegreesvalue);

                    //im Umkreis ansagen
                    if (dist[0]<=Convert.ToDouble(numericUpDownOptionsGPSReactionDistance.Value) + 100 && dist[0] > Convert.ToDouble(numericUpDownOptionsGPSReactionDistance.Value) && checkBoxOptionsAudioSoundVibrationSpeech.Checked==true)
                    {
                        // The announcement band runs from just beyond the reaction distance to 100
                        // m past it. With a reaction distance of 50, it covers nearest distances
                        // over 50 and up to 150, and only when speech is ticked.
                        currentdirectionheading=correctdegreesvalue;
                        
                        // announcedmp3filepathname holds the last announced entry, so each entry
                        // is announced at most once while it stays the same.
                        if (!announcedmp3filepathname.Equals(currentmp3filepathname))
                        {
                            // Announces only for relative angles from 281.25 up to 360, or from 0
                            // up to 101.25. Other angles are skipped and can trigger an
                            // announcement on a later fix.
                            if ((currentdirectionheading >= 281.25 && currentdirectionheading < 360) ||
                                (currentdirectionheading >= 0 && currentdirectionheading < 101.25))
                            {
                                announcedmp3filepathname=currentmp3filepathname;
                                playDirection(currentdirectionheading);
                            }
                        }
                    }
                }
                // Copies the ranking into the old arrays, because tit, tdt, coord and dist are
                // cleared at the end of this method.
                oldtit[0]=tit[0]; oldtdt[0]=tdt[0]; oldcoord[0]=coord[0]; olddist[0]=dist[0];
                oldtit[1]=tit[1]; oldtdt[1]=tdt[1]; oldcoord[1]=coord[1]; olddist[1]=dist[1];
                oldtit[2]=tit[2]; oldtdt[2]=tdt[2]; oldcoord[2]=coord[2]; olddist[2]=dist[2];
                oldtit[3]=tit[3]; oldtdt[3]=tdt[3]; oldcoord[3]=coord[3]; olddist[3]=dist[3];
            
                if (!String.Equals(tit[1],oldtit[1]))
                {
                    oldtit[1]=tit[1]; oldtdt[1]=tdt[1]; oldcoord[1]=coord[1]; olddist[1]=dist[1];
                }

                if (!String.Equals(tit[2],oldtit[2]))
                {
                    oldtit[2]=tit[2]; oldtdt[2]=tdt[2]; oldcoord[2]=coord[2]; olddist[2]=dist[2];
                }

                if (!String.Equals(tit[3],oldtit[3]))
                {
                    oldtit[3]=tit[3]; oldtdt[3]=tdt[3]; oldcoord[3]=coord[3]; olddist[3]=dist[3];
                }
            
                // Ranks 1 to 3 fill the three links, and an empty rank shows "--". The title
                // budget shrinks by the number's length to keep the line width steady. 12345 m
                // gives "12.3", so the title gets 17-4=13 characters plus " (12.3 km)". 850.6 m
                // gives "851", so the title gets 18-3=15 characters plus " (851 m)".
                if (tit[1]==null) { linkLabelSight1.Text="--"; }
                else if (dist[1]>9999)
                {
                    dist1=Convert.ToString(Math.Round((dist[1]/1000),1));
                    linkLabelSight1.Text=shortText(tit[1].Replace("("+city+")",""),17-dist1.Length)+" ("+dist1+" km)";
                }
                else
                {
                    dist1=Convert.ToString(Math.Round(dist[1]));
                    linkLabelSight1.Text=shortText(tit[1].Replace("("+city+")",""),18-dist1.Length)+" ("+dist1+" m)";
                }
                if (tit[2]==null) { linkLabelSight2.Text="--"; }
                else if (dist[2]>9999)
                {
                    dist2=Convert.ToString(Math.Round((dist[2]/1000),1));
                    linkLabelSight2.Text=shortText(tit[2].Replace("("+city+")",""),17-dist2.Length)+" ("+dist2+" km)";
                }
                else
                {
                    dist2=Convert.ToString(Math.Round(dist[2]));
                    linkLabelSight2.Text=shortText(tit[2].Replace("("+city+")",""),18-dist2.Length)+" ("+dist2+" m)";
                }
                if (tit[3]==null) { linkLabelSight3.Text="--"; }
                else if (dist[3]>9999)
                {
                    dist3=Convert.ToString(Math.Round((dist[3]/1000),1));
                    linkLabelSight3.Text=shortText(tit[3].Replace("("+city+")",""),17-dist3.Length)+" ("+dist3+" km)";
                }
                else
                {
                    dist3=Convert.ToString(Math.Round(dist[3]));
                    linkLabelSight3.Text=shortText(tit[3].Replace("("+city+")",""),18-dist3.Length)+" ("+dist3+" m)";
                }

                // Clearing leaves null titles and zero distances for the next call. That is why
                // dist[0] is seeded again before the scan, and why ranks with no entry display
                // "--".
                Array.Clear(tit,0,4);
                Array.Clear(tdt,0,4);
                Array.Clear(coord,0,4);
                Array.Clear(dist,0,4);
            }
			
            /// <summary>
            /// Opens the page at its "#contentlist" anchor: browser 0 is the sight content browser
            /// and 1 is the library browser. Any other value does nothing. A failure is written to
            /// the console, and the browser keeps its current page.
            /// </summary>
            private void showIndex(string indexfile, int webbrowser)
            {
                if (webbrowser==0)
                {
                    try
                    {
                        Uri uri = new Uri(indexfile+"#contentlist",true);
                        this.webBrowserSightContent.Navigate(uri);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }
                if (webbrowser==1)
                {
                    try
                    {
                        Uri uri = new Uri(indexfile+"#contentlist",true);
                        this.webBrowserLibrary.Navigate(uri);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }
            }

            /// <summary>
            /// Returns true only when some line holds a description meta tag whose content value
            /// equals currentlicence, either as decrypted by LineDecrypt or as raw text. Only lines
            /// holding the tag name, content=" and "&gt; together are checked. A missing or
            /// unreadable file throws inside the try, and the method returns false.
            /// </summary>
            private bool checkHTMLLicence(string htmlpathfilename)
            {
                StreamReader file = null;
                bool licenceok=false;
                bool marked=false;

                try
                {
                    string lin1;
                    using (file = new StreamReader(htmlpathfilename,System.Text.Encoding.UTF8))
                    {
                        lin1="";
                        while((lin1 = file.ReadLine()) != null && marked==false) 
                        {
                            if (lin1.IndexOf("<meta name=\"description\"")!=-1 && lin1.IndexOf("content=\"")!=-1 && lin1.IndexOf("\">")!=-1)
                            {
                                // The content value is the text between the first content=" and
                                // the next "> on the line, so `<meta name="description"
                                // content="ABC">` yields "ABC". Both the decrypted and the raw
                                // value are compared.
                                if (currentlicence.Equals(LineDecrypt(getStringInBetween("content=\"","\">",lin1,false,false))) || currentlicence.Equals(getStringInBetween("content=\"","\">",lin1,false,false)))
                                {
                                    licenceok=true;
                                    marked=true;
                                }
                            }
                        }
                
                    }
                }
                catch (Exception ex)
	        	{
	        		Console.WriteLine(ex.ToString());
	        	}
	        	finally
		        {
			        if (file != null) file.Close();
		        }

                return licenceok;
            }
            
            /// <summary>
            /// Loads the page into browser 0 (sight content) or 1 (library) when checkHTMLLicence
            /// accepts it. Otherwise it loads the language's error page. It sets
            /// currentindexpathfilename and indexOK for whichever page was shown.
            /// </summary>
            private void showContentText(string textpathfilename, int webbrowser)
            {
                // The licence check runs first. A missing file already makes it return false, so
                // such a file gets the error page as well.
                if (checkHTMLLicence(textpathfilename)==true && System.IO.File.Exists(textpathfilename))
                {
                    if (webbrowser==0)
                    {
                        try
                        {
                            Uri uri = new Uri(textpathfilename);
                            this.webBrowserSightContent.Navigate(uri);
                            currentindexpathfilename = textpathfilename;

                            // indexOK takes the result of indexThere for this page. showContentAt
                            // reads it right after this call to show or hide the index icon.
                            if (indexThere(textpathfilename)==true)
                            {
                                indexOK=true;
                            }
                            else
                            {
                                indexOK=false;
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                        }
                    }
                    if (webbrowser==1)
                    {
                        try
                        {
                            Uri uri = new Uri(textpathfilename);
                            this.webBrowserLibrary.Navigate(uri);
                            currentindexpathfilename = textpathfilename;

                            if (indexThere(textpathfilename)==true)
                            {
                                indexOK=true;
                            }
                            else
                            {
                                indexOK=false;
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                        }
                    }
                }
                else
                {
                    try
                    {
                        // The error page sits at language level, at
                        // storagecard\solbeNo\Data\tdt\language\error.htm, not inside a city
                        // folder. indexOK is cleared for it.
                        string errpathfilename = storagecard+"\\solbeNo\\Data\\tdt\\"+language+"\\"+"error.htm";
                        System.Uri uri = new Uri(errpathfilename);
                        if (webbrowser==0)
                        {
                            this.webBrowserSightContent.Navigate(uri);
                        }
                        if (webbrowser==1)
                        {
                            this.webBrowserLibrary.Navigate(uri);
                        }
                        currentindexpathfilename = errpathfilename;
                        indexOK=false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                }
            }

            /// <summary>
            /// Shows the picture in box 0 (main) or box 1 (library), or the stored placeholder
            /// image when the file is missing. noimage records which of the two was used. Any other
            /// box number changes nothing.
            /// </summary>
            private void loadContentThumbImage(string imagepath, int picturebox)
            {
                if (picturebox==0)
                {
                    if (System.IO.File.Exists(imagepath))
                    {
                        // File.ReadAllBytes reads the whole file and closes it, and the bitmap is
                        // built from that copy in memory, so the shown image does not keep the
                        // file open.
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imagepath))));
                        pictureBoxThumbImage.Image = bitmap;
                        noimage=false;
                    }
                    else
                    {
                        pictureBoxThumbImage.Image = noimageImage;
                        noimage=true;
                    }
                }

                if (picturebox==1)
                {
                    if (System.IO.File.Exists(imagepath))
                    {
                        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imagepath))));
                        pictureBoxLibraryThumbImage.Image = bitmap;
                        noimage=false;
                    }
                    else
                    {
                        pictureBoxLibraryThumbImage.Image = noimageImage;
                        noimage=true;
                    }
                }

            }

            /// <summary>
            /// Restores the thumbnail that showContentImage saved in memoryThumbImage or
            /// memoryLibraryThumbImage before it drew the enlarged picture.
            /// </summary>
            private void showContentThumbImage(int picturebox)
            {
                if (picturebox==0) {pictureBoxThumbImage.Image = memoryThumbImage;}
                if (picturebox==1) {pictureBoxLibraryThumbImage.Image = memoryLibraryThumbImage;}
            }

            /// <summary>
            /// Scales the current thumbnail to fit the imagewidth by imageheight box while keeping
            /// its aspect ratio. The picture is drawn at the size worked out here; an image list
            /// takes no side above 256, which the VGA box is. For example, 640x480 in a 160x120
            /// box gives a ratio of 1.333, so the width becomes 160 and the height 160/1.333 = 120.
            /// </summary>
            private void showContentImage(int picturebox)
            {
                if (picturebox==0)
                {
                    // The image list is emptied before each resize, and its ImageSize becomes the
                    // fallback size when no scaling branch below matches.
                    imageListSmall.Images.Clear();
                
                    // Saves the thumbnail so showContentThumbImage can put it back later.
                    memoryThumbImage = pictureBoxThumbImage.Image;
                    double imageoldwidth, imageoldheight, imageproportion, imagenewwidth, imagenewheight;
                    Size imagesize = imageListSmall.ImageSize;
                    imageoldwidth = pictureBoxThumbImage.Image.Width;
                    imageoldheight = pictureBoxThumbImage.Image.Height;

                    // A wide image that reaches the box width but not its height is scaled to the
                    // box width. 200x100 in a 160x120 box has ratio 2 and becomes 160x80.
                    if (imageoldwidth>=imagewidth && imageoldheight <imageheight)
                    {
                        imageproportion=(imageoldwidth/imageoldheight);
                        imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                        imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                    }
                    // An image no wider than the box but at least as tall is scaled to the box
                    // height. 100x150 in a 160x120 box becomes 120*0.667 = 80 by 120. An exact
                    // 160x120 also lands here and stays 160x120.
                    if (imageoldwidth<=imagewidth && imageoldheight >=imageheight)
                    {
                        imageproportion=(imageoldwidth/imageoldheight);
                        imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                        imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                    }
                    // When both sides are too large, the longer side decides: landscape images fit
                    // the width and portrait or square images fit the height.
                    if (imageoldwidth>imagewidth && imageoldheight >imageheight)
                    {
                        if (imageoldwidth>imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                        if (imageoldwidth<=imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                    }
                    // When both sides are smaller, the image is enlarged by the same rule. 80x40
                    // in a 160x120 box becomes 160x80.
                    if (imageoldwidth<imagewidth && imageoldheight <imageheight)
                    {
                        if (imageoldwidth>imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                        if (imageoldwidth<=imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                    }

                    pictureBoxImage.Image = new Bitmap(pictureBoxThumbImage.Image, imagesize);
                    // The author label is set only when currentimageauthor is not "-". The author
                    // is read from the page whose path showContentAt stored in
                    // currentmp3filepathname, and the label is cut to 50 characters.
                    if (!currentimageauthor.Equals("-"))
                    {
                        labelImageAuthor.Text=shortText(lgphoto+": "+getImageAuthorHTM(currentmp3filepathname + ".htm"),50);
                    }
                    pictureBoxImage.Refresh();
                }
                if (picturebox==1)
                {
                    imageListSmall.Images.Clear();
                
                    memoryLibraryThumbImage = pictureBoxLibraryThumbImage.Image;
                    double imageoldwidth, imageoldheight, imageproportion, imagenewwidth, imagenewheight;
                    Size imagesize = imageListSmall.ImageSize;
                    imageoldwidth = pictureBoxLibraryThumbImage.Image.Width;
                    imageoldheight = pictureBoxLibraryThumbImage.Image.Height;

                    if (imageoldwidth>=imagewidth && imageoldheight <imageheight)
                    {
                        imageproportion=(imageoldwidth/imageoldheight);
                        imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                        imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                    }
                    if (imageoldwidth<=imagewidth && imageoldheight >=imageheight)
                    {
                        imageproportion=(imageoldwidth/imageoldheight);
                        imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                        imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                    }
                    if (imageoldwidth>imagewidth && imageoldheight >imageheight)
                    {
                        if (imageoldwidth>imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                        if (imageoldwidth<=imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                    }
                    if (imageoldwidth<imagewidth && imageoldheight <imageheight)
                    {
                        if (imageoldwidth>imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=imagewidth; imagenewheight=imagewidth/imageproportion;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                        if (imageoldwidth<=imageoldheight)
                        {
                            imageproportion=(imageoldwidth/imageoldheight);
                            imagenewwidth=(imageheight)*(imageproportion); imagenewheight=imageheight;
                            imagesize = new Size(((int) (imagenewwidth)), (int) imagenewheight);
                        }
                    }

                    pictureBoxLibraryImage.Image = new Bitmap(pictureBoxLibraryThumbImage.Image, imagesize);
                    if (!currentimageauthor.Equals("-"))
                    {
                        labelLibraryImageAuthor.Text=shortText(lgphoto+": "+getImageAuthorHTM(currentmp3filepathname + ".htm"),50);
                    }
                    pictureBoxLibraryImage.Refresh();
                }

            }

            /// <summary>
            /// Returns the text between the first strBegin and the first strEnd after it, or ""
            /// when either is missing. The flags keep the markers in the result. For
            /// "&lt;c&gt;DE&lt;/c&gt;&lt;r&gt;BY&lt;/r&gt;" with "&lt;c&gt;" and "&lt;/c&gt;", both
            /// flags true give "&lt;c&gt;DE&lt;/c&gt;" and both false give "DE".
            /// </summary>
            private string getStringInBetween(string strBegin, string strEnd, string strSource, bool includeBegin, bool includeEnd)
            {
                string result="";
                int iIndexOfBegin = strSource.IndexOf(strBegin);

                // did we find the beginning tag?
                if (iIndexOfBegin != -1)
                {
                    // do you want to include the beginning tag?
                    if (includeBegin)
                    {
                        // Stepping back by strBegin.Length cancels the "+ strBegin.Length" below,
                        // so the cut starts at the beginning marker itself.
                        iIndexOfBegin -= strBegin.Length;
                    }
                    strSource = strSource.Substring(iIndexOfBegin + strBegin.Length);

                    int iEnd = strSource.IndexOf(strEnd);

                    // did we find the ending tag?
                    if (iEnd != -1)
                    {
                        // do you want to include the ending tag?
                        if (includeEnd)
                        {
                            iEnd += strEnd.Length;
                        }
                        result = strSource.Substring(0, iEnd);
                    }
                }

                return result;
            }
            
            /// <summary>
            /// Sets country, region and city from the line whose decrypted &lt;sc&gt; coordinate
            /// lies nearest to the given point. citybeginindex becomes the tdfall index where that
            /// city's run of lines begins. The first call reads the file into tdfall and builds
            /// cityarray; later calls rescan the cached lines and leave cityarray as it is.
            /// </summary>
            private void getCountryAndRegionAndCity(double latcoord,double longcoord)
            {
                StreamReader file = null;
                string line="", veryoldcity="", oldci="", crcoord="", crcity="";
                int cistartindex=0;
                double citydistance=1000000000, crcoorddist=0;
                // citybeginindex starts at 0, so it stays 0 when no line holds "<c>".
                citybeginindex=0;
                
                if (tdfallloaded==false)
                {
                    // Starting the counters at -1 puts the first stored line and the first city at
                    // index 0.
                    tdfallmax=-1; cityarraymax=-1;

                    if (System.IO.File.Exists(tdfpathfilename))
                    {
                        try
                        {
                            using (file = new StreamReader(tdfpathfilename,System.Text.Encoding.UTF8))
                            {
                                while((line = file.ReadLine()) != null) 
                                {
                                    // SystemIdleTimerReset is called once for each line read.
                                    SystemIdleTimerReset();
                                    tdfallmax=tdfallmax+1;
                                    tdfall[tdfallmax]=line;

                                    if (line.IndexOf("<c>")!=-1) 
                                    {
                                        crcoord=LineDecrypt(getStringInBetween("<sc>","</sc>",line,false,false));

                                        crcoorddist=0;
                                        if (crcoord.IndexOf("N")!=-1) 
                                        {
                                            // The coordinate text is parsed with the same format
                                            // as in showContentAt, and a trailing W multiplies the
                                            // longitude by -1. Text with neither N nor S leaves
                                            // the distance at 0, which beats every real distance.
                                            crcoorddist=getDistance(latcoord,longcoord,Convert.ToDouble(crcoord.Substring(0,crcoord.IndexOf("N")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)),Convert.ToDouble(crcoord.Substring(crcoord.IndexOf("N")+1,crcoord.Length-crcoord.IndexOf("N")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))*(crcoord.EndsWith("W")?-1:1));
                                        }
                                        if (crcoord.IndexOf("S")!=-1) 
                                        {
                                            crcoorddist=getDistance(latcoord,longcoord,-Convert.ToDouble(crcoord.Substring(0,crcoord.IndexOf("S")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)),Convert.ToDouble(crcoord.Substring(crcoord.IndexOf("S")+1,crcoord.Length-crcoord.IndexOf("S")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))*(crcoord.EndsWith("W")?-1:1));
                                        }

                                        crcity=getStringInBetween("<ci>","</ci>",line,false,false);

                                        // A city entry is added each time the <ci> value differs
                                        // from the previous line's. A city whose lines are not
                                        // consecutive therefore gets one entry for each separate
                                        // run.
                                        if(!crcity.Equals(veryoldcity))
                                        {
                                            cityarraymax=cityarraymax+1;
                                            // Each entry keeps the country with its tags and then
                                            // the city, so a line with <c>DE</c> and <ci>Town</ci>
                                            // yields "<c>DE</c><ci>Town</ci>".
                                            cityarray[cityarraymax]=getStringInBetween("<c>","</c>",line,true,true)+"<ci>"+crcity+"</ci>";
                                            veryoldcity=crcity;
                                            cistartindex=tdfallmax;
                                        }

                                        // The comparison is strict, so among equally near lines
                                        // the first one in the file wins.
                                        if (crcoorddist<citydistance) 
                                        {
                                            country=getStringInBetween("<c>","</c>",line,false,false);
                                            region=getStringInBetween("<r>","</r>",line,false,false);
                                            city=crcity;
                                            citydistance=crcoorddist;
                                            citybeginindex=cistartindex;
                                        }
                                    }
                                }
                        
                            }

                            // tdfallloaded is set only after a full read. After an exception it
                            // stays false, and the next call reads the file again.
                            tdfallloaded=true;
                        }
                        catch (Exception ex)
                        {
                            tdfallloaded=false;
                            Console.WriteLine(ex.ToString());
                        }
                        finally
                        {
                            if (file != null) file.Close();
                        }
                    }
                    // citiesloaded is set even when the file is missing or reading failed.
                    citiesloaded=true;
                }
                else
                {
                    // The cached lines are scanned with the same nearest-line rule, and the run
                    // start is tracked the same way. cityarray and tdfallmax are not changed here.
                    for(int ii=0; ii<=tdfallmax; ii++) 
                    {
                        SystemIdleTimerReset();
                        if (tdfall[ii].IndexOf("<c>")!=-1) 
                        {
                            crcoord=LineDecrypt(getStringInBetween("<sc>","</sc>",tdfall[ii],false,false));

                            crcoorddist=0;
                            if (crcoord.IndexOf("N")!=-1) 
                            {
                                crcoorddist=getDistance(latcoord,longcoord,Convert.ToDouble(crcoord.Substring(0,crcoord.IndexOf("N")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)),Convert.ToDouble(crcoord.Substring(crcoord.IndexOf("N")+1,crcoord.Length-crcoord.IndexOf("N")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))*(crcoord.EndsWith("W")?-1:1));
                            }
                            if (crcoord.IndexOf("S")!=-1) 
                            {
                                crcoorddist=getDistance(latcoord,longcoord,-Convert.ToDouble(crcoord.Substring(0,crcoord.IndexOf("S")).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator)),Convert.ToDouble(crcoord.Substring(crcoord.IndexOf("S")+1,crcoord.Length-crcoord.IndexOf("S")-2).Replace(".",NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator))*(crcoord.EndsWith("W")?-1:1));
                            }

                            oldci=getStringInBetween("<ci>","</ci>",tdfall[ii],false,false);
                            if (!oldci.Equals(veryoldcity))
                            {
                                veryoldcity=oldci;
                                cistartindex=ii;
                            }

                            if (crcoorddist<citydistance) 
                            {
                                country=getStringInBetween("<c>","</c>",tdfall[ii],false,false);
                                region=getStringInBetween("<r>","</r>",tdfall[ii],false,false);
                                city=oldci;
                                citydistance=crcoorddist;
                                citybeginindex=cistartindex;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Reads the tdf file again into tdfall and rebuilds cityarray, with one entry for each
            /// consecutive run of a city. It does not choose a city, so country, region and city
            /// keep their values.
            /// </summary>
            private void getCountryAndRegionAndCityForLibrary()
            {
                StreamReader file = null;
                string line="", veryoldcity="", oldci="";
                tdfallmax=-1; cityarraymax=-1;

                if (System.IO.File.Exists(tdfpathfilename))
                {
                    try
                    {
                        using (file = new StreamReader(tdfpathfilename,System.Text.Encoding.UTF8))
                        {
                            while((line = file.ReadLine()) != null) 
                            {
                                SystemIdleTimerReset();
                                tdfallmax=tdfallmax+1;
                                tdfall[tdfallmax]=line;

                                if (line.IndexOf("<c>")!=-1) 
                                {
                                    oldci=getStringInBetween("<ci>","</ci>",line,false,false);
                                    if(!oldci.Equals(veryoldcity))
                                    {
                                        cityarraymax=cityarraymax+1;
                                        cityarray[cityarraymax]=getStringInBetween("<c>","</c>",line,true,true)+"<ci>"+oldci+"</ci>";
                                        veryoldcity=oldci;
                                    }
                                }
                            }
                        
                        }

                        // As in getCountryAndRegionAndCity, only a complete read marks tdfall as
                        // loaded. citiesloaded is set afterwards in every case.
                        tdfallloaded=true;
                    }
                    catch (Exception ex)
                    {
                        tdfallloaded=false;
                        Console.WriteLine(ex.ToString());
                    }
                    finally
                    {
                        if (file != null) file.Close();
                    }
                }

                citiesloaded=true;
            }
		#endregion
	}
}
