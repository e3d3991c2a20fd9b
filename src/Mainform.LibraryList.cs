/*
 * Handles the library screens of the main form. A single list view is reused for regions, cities
 * and sights, and the librarydataview field picks which meaning a selection has. The current
 * country, region and city names (the librarymemory* fields) and the language build both the local
 * page paths under storagecard and the server URLs. A missing sight page is either fetched with
 * getTDT or built as a full guide with makeLibraryGuide, and then the content view is shown.
 * showLibraryDownload works from the in-memory tdfall lines and fills a second list with countries
 * or cities whose guide page is missing from the card.
 */
namespace solbeNo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;
    using WMPLib;

    public partial class Mainform : Form
    {
        // -------------------
        // Lists and selection
        // -------------------
        void listViewLibraryContentList_SelectedIndexChanged(object sender, System.EventArgs e) {
            // The wait cursor is reset at the end of the method, after the switch, whichever case
            // ran.
            Cursor.Current = Cursors.WaitCursor;
            // These URL forms are used only for server addresses. Local folder paths below use the
            // raw librarymemory* names.
            string countryurl = toUrl(this.librarymemorycountry);
            string regionurl = toUrl(this.librarymemoryregion);
            string cityurl = toUrl(this.librarymemorycity);
            // Values 0, 1 and 2 switch between the region, city and sight views. Any other value
            // leaves the screen unchanged apart from the cursor.
            switch (this.librarydataview) {
                // --------------
                // Library Region
                // --------------
                case 0:
                    // The handler also fires when the selection is cleared, and then
                    // SelectedIndices is empty, so every case checks the count before reading
                    // index 0.
                    if (this.listViewLibraryContentList.SelectedIndices.Count > 0) {
                        // The chosen entry is kept in downloaddeletecountry and also passed to
                        // showLibraryCityData to fill the list with its cities.
                        this.downloaddeletecountry = listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text;
                        showLibraryCityData(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text);
                    }
                    // These buttons are switched even when nothing was selected.
                    this.pictureBoxLibraryOptions.Visible = false;
                    this.pictureBoxBackLibrary.Visible = false;
                    this.pictureBoxBackLibraryCity.Visible = true;
                    break;
                // ------------
                // Library City
                // ------------
                case 1:
                    this.pictureBoxLibraryDownload.Visible = false;
                    this.pictureBoxLibraryDelete.Visible = false;
                    this.pictureBoxBackLibraryCity.Visible = false;
                    if (this.listViewLibraryContentList.SelectedIndices.Count > 0) {
                        // Blocks the UI thread for 600 ms before the sight list is loaded.
                        Thread.Sleep(600);
                        // Sights are loaded for the remembered country and the clicked city, with
                        // true as the third argument.
                        showLibrarySightData(this.librarymemorycountry,listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text, true);
                    }
                    this.pictureBoxBackLibrarySights.Visible = true;
                    break;
                // ------------
                // Library City + Sight
                // ------------
                case 2:
                    if (this.listViewLibraryContentList.SelectedIndices.Count > 0) {
                        // Stays false unless the page cannot be shown. Only when it is false does
                        // the view switch from the list to the content panel below.
                        bool error = false;

                        // ------------- FIRST SIGHT WITH INDEX PAGE --------------
                        if (listViewLibraryContentList.SelectedIndices[0]==0) {
                            // if no first tdt download it before displaying
                            if (!File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm")) {
                                // Row 0's page sits directly in the country folder. A download
                                // needs both the mobile flat option and networkconnection. Without
                                // them, error.htm from the language folder is shown, error stays
                                // false, and the content view still opens with that page.
                                if (this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked && networkconnection) {
                                    // Update paints the label at once, because the getTDT call
                                    // below runs on this same thread before the handler returns.
                                    this.labelDownloadBoxLoadSights.Text = lgloadsights;
                                    this.labelDownloadBoxLoadSights.Update();
                                    this.showDownloadBox();
                                    Cursor.Current = Cursors.WaitCursor;

                                    // Arguments are the local country folder (with a trailing
                                    // backslash), the server URL built from the URL-form names,
                                    // the row's Text, and an empty city.
                                    getTDT(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\", this.rdservertdt + this.language + "/" + countryurl + "/", listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text, "");

                                    Cursor.Current = Cursors.Default;
                                    this.hideDownloadBox();
                                    // The title is cut by shortText to titlelength. Every branch
                                    // sets it before calling showContentText.
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                                } else {
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + @"\error.htm",1);
                                }
                            } else {
                                labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                            }
                            // Visibility is copied from indexOK as it stands after showContentText
                            // has run.
                            this.pictureBoxLibraryIndex.Visible = this.indexOK;
                            // The thumbnail uses the same folder and base name as the page, with
                            // .jpg in place of .htm.
                            loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".jpg",1);
                            // Stored without an extension, so one base path serves for the page,
                            // the picture and any other file of this sight.
                            this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                        }

                        // ------------- SECOND SIGHT WITH INDEX PAGE --------------
                        if (listViewLibraryContentList.SelectedIndices[0]==1) {
                            // Row 1 follows the same steps as row 0, except that the page lives in
                            // the region folder and the URL gains the region segment.
                            if (!File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm")) {
                                if (this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked && networkconnection) {
                                    labelDownloadBoxLoadSights.Text = lgloadsights;
                                    this.labelDownloadBoxLoadSights.Update();
                                    this.showDownloadBox();
                                    Cursor.Current = Cursors.WaitCursor;

                                    // For example, with language "en", country "Italy" and region
                                    // "Lazio", the local folder is ...\tdt\en\Italy\Lazio\ and the
                                    // URL is rdservertdt + "en/" + toUrl("Italy") + "/" +
                                    // toUrl("Lazio") + "/".
                                    getTDT(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\", this.rdservertdt + this.language + "/" + countryurl + "/" + regionurl + "/", listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text, "");

                                    Cursor.Current = Cursors.Default;
                                    this.hideDownloadBox();
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                                } else {
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + @"\error.htm",1);
                                }
                            } else {
                                labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                            }
                            this.pictureBoxLibraryIndex.Visible = this.indexOK;
                            loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".jpg",1);
                            this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                        }
                        
                       
                        // ------------------ REGULAR SIGHT -------------------
                        if (listViewLibraryContentList.SelectedIndices[0]==2) {
                            // Row 2 lives in the city folder and is handled differently. It is not
                            // fetched alone; instead the user may build the whole city guide.
                            if (!File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm")) {
                                // This branch checks only the mobile flat option, not
                                // networkconnection. Without that option a stop message is shown
                                // and nothing is displayed.
                                if (this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked) {
                                    // if guide not downloaded ask user to download
                                    if (!allDownloaded(this.language,this.librarymemorycountry,this.librarymemoryregion,this.librarymemorycity)) {
                                        // Yes/No question with Yes as the default button. No sets
                                        // error, so the view does not change.
                                        DialogResult tdtmp3result = MessageBox.Show(this.lgnoguideoffline, this.lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                        if (tdtmp3result == DialogResult.Yes) {
                                            // After makeLibraryGuide returns, the page is shown
                                            // from the city folder without checking again that the
                                            // file now exists.
                                            makeLibraryGuide(this.language,this.librarymemorycountry,this.librarymemoryregion,this.librarymemorycity);
                                            labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                            showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                                            this.pictureBoxLibraryIndex.Visible = this.indexOK;
                                            this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".jpg",1);
                                            this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                                        } else {
                                            // the user do not want to download the guide
                                            error = true;
                                        }
                                    } else { error = true; }
                                } else {
                                    // do not allways allow network connection
                                    MessageBox.Show(this.lgnonetworkguideofflinedownload, this.lgquestion, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                    // Setting error keeps the sight list on screen after the
                                    // message is closed.
                                    error = true;
                                }
                            } else {
                                labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                                this.pictureBoxLibraryIndex.Visible = this.indexOK;
                                this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".jpg",1);
                                this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                            }
                        }



                        // -------------- AVOID GETTING TDT FOR INDEX PAGE ------------
                        if (listViewLibraryContentList.SelectedIndices[0]>2) {
                            // Rows after 2 are single sights in the city folder. Each is fetched
                            // alone when its page is missing, under the same rules as rows 0 and
                            // 1.
                            if (!File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm")) {
                                if (this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked && networkconnection) {
                                    labelDownloadBoxLoadSights.Text = lgloadsights;
                                    this.labelDownloadBoxLoadSights.Update();
                                    this.showDownloadBox();
                                    Cursor.Current = Cursors.WaitCursor;

                                    // Unlike rows 0 and 1, the third argument is the second column
                                    // (SubItems[1]) rather than the row Text, and the city name is
                                    // passed as the last argument.
                                    getTDT(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\", this.rdservertdt + this.language + "/" + countryurl + "/" + regionurl + "/" + cityurl + "/", listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text, this.librarymemorycity);

                                    Cursor.Current = Cursors.Default;
                                    this.hideDownloadBox();
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    // Shown from the same city-folder path that the existence
                                    // check used, now expected to have been written by getTDT.
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                                } else {
                                    labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                    showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + @"\error.htm",1);
                                }
                            } else {
                                labelTitle.Text = shortText(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].Text,titlelength);
                                showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".htm",1);
                            }
                            this.pictureBoxLibraryIndex.Visible = this.indexOK;
                            loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text) + ".jpg",1);
                            this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.librarymemorycountry + "\\" + this.librarymemoryregion + "\\" + this.librarymemorycity + "\\" + toTDTFilename(listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                            // The lookup uses country, city and the second-column name; the region
                            // is not passed. Only rows after 2 set coordinates and the location
                            // flag.
                            this.librarysightcoordinates = getLibrarySightCoordinates(this.librarymemorycountry,this.librarymemorycity,listViewLibraryContentList.Items[listViewLibraryContentList.SelectedIndices[0]].SubItems[1].Text);
                            this.getlibrarysightlocation = true;
                        } 
                       
                        // Switches from the list to the content view: the list and the sights back
                        // button are hidden, and the browser, thumbnail and sight back button are
                        // shown.
                        if (!error) {
                            listViewLibraryContentList.Visible = false;
                            panelLibraryContentContainer.Visible = false;
                            // The container is hidden, resized to maxwidth by
                            // librarycontentcontainerheightsm, and then shown again below with its
                            // new size.
                            panelLibraryContentContainer.Size = new Size(this.maxwidth, this.librarycontentcontainerheightsm);
                            this.pictureBoxBackLibrarySights.Visible = false;

                            this.panelLibraryContentContainer.Visible = true;
                            this.webBrowserLibrary.Visible = true;
                            this.panelThumbImageContainer.Visible = true;
                            this.pictureBoxLibraryThumbImage.Visible = true;
                            this.panelSightsContainer.Visible = true;
                            this.pictureBoxBackLibrarySight.Visible = true;
                        }
                        // error is local, so this reset has no effect beyond the end of the block.
                        error = false;
                    }
                    break;

                default:
                    break;
            }
            // Runs after every case, including those that showed a message box.
            Cursor.Current = Cursors.Default;
        }


		// -------------
		// Show download
		// -------------
		void showLibraryDownload(int countrycityselection,string countryname) {
			// These hold the previous name only, so duplicates are skipped only when equal entries
			// are next to each other in tdfall.
			string prevcountryname = "";
			string prevcityname = "";
			// The counters start at -1, so a final value of -1 means nothing was added, and each
			// value is the index of the last added row. One more, the number of rows, is later
			// passed to setColumnHeaderDownloadDelete.
			int downloadlistcountriesnum = -1;
			int downloadlistcitiesnum = -1;
			// Reset to the default cursor at the end, whether or not any rows were found.
			Cursor.Current = Cursors.WaitCursor;
			// --------
			// Countries
			// --------
			if (countrycityselection == 0) {
				// The list is emptied first, so rows from an earlier country or city listing never
				// remain.
				listViewLibraryDownloadDelete.Items.Clear();
				// tdfallmax is the last valid index, so the bound is inclusive.
				for (int i=0; i<=this.tdfallmax; i++) {
					// Only lines with both country tags are used. The region and city tags are
					// read from the same line without checking that they are present.
					if (tdfall[i].IndexOf("<c>")!=-1 && tdfall[i].IndexOf("</c>")!=-1) {
						// The city is read first, so repeated lines for the same city are skipped
						// before any file check.
						string stringcity = getStringInBetween("<ci>","</ci>",tdfall[i],false,false);
						if (!stringcity.Equals(prevcityname)) {
							string stringcountry = getStringInBetween("<c>","</c>",tdfall[i],false,false);
							string stringregion = getStringInBetween("<r>","</r>",tdfall[i],false,false);
							// A city counts as not downloaded when its guide page is missing. That
							// page is named by toTDTFilename of the city itself and sits in the
							// city's own folder.
							if (!File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + stringcountry + "\\" + stringregion + "\\" + stringcity + "\\" + toTDTFilename(stringcity) + ".htm")) {
								// A country is added once per run of consecutive lines. If it
								// comes up again after another country has been added, it is
								// listed a second time.
								if (!stringcountry.Equals(prevcountryname)) {
									downloadlistcountriesnum = downloadlistcountriesnum + 1;
									ListViewItem locationitem = new ListViewItem();
									locationitem.Text = stringcountry;
									// Rows alternate between the two palettes: counter values 0,
									// 1, 2 get palette 1, 2 and 1.
									if (downloadlistcountriesnum % 2 == 0){
							        	locationitem.BackColor = Color.FromArgb(this.cityr1,this.cityg1,this.cityb1);
									} else { 
							        	locationitem.BackColor = Color.FromArgb(this.cityr2,this.cityg2,this.cityb2);
									}
									listViewLibraryDownloadDelete.Items.Add(locationitem);
									prevcountryname = stringcountry;
								}
							}
							// prevcityname moves on even when the city is already on the card, so
							// later lines for that city are skipped without checking the file
							// again.
							prevcityname = stringcity;
						}
					}
				}
				// Nothing to offer: a hint is shown, the title goes back to the library text, and
				// the current view stays as it is.
				if (downloadlistcountriesnum == -1) {
					MessageBox.Show(lgnocountrydownloadsinlist,this.lghint,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
					labelTitle.Text = shortText(this.lglibrary,titlelength);
				} else {
	                // The counter holds the last row index, so the row count is one more; for
	                // example, three countries leave the counter at 2 and pass 3.
	                this.setColumnHeaderDownloadDelete(downloadlistcountriesnum + 1);
		            // Hides the library list and its buttons and shows the download list with its
		            // own download and back buttons.
		            this.listViewLibraryContentList.Visible = false;
			        this.pictureBoxLibraryDownload.Visible = false;
                    this.pictureBoxLibraryDelete.Visible = false;
			        this.pictureBoxBackLibrary.Visible = false;
					labelTitle.Text = shortText(this.lglibrarydownload,titlelength);
					this.listViewLibraryDownloadDelete.Visible = true;
					this.pictureBoxLibraryDownloadItem.Visible = true;
					this.pictureBoxBackLibraryCountryDownload.Visible = true;
				}
			}
			// --------
			// Cities
			// --------
			if (countrycityselection == 1) {
				// Cleared here as well, so this listing does not append to the country listing.
				listViewLibraryDownloadDelete.Items.Clear();
				for (int i=0; i<=this.tdfallmax; i++) {
					if (tdfall[i].IndexOf("<c>")!=-1 && tdfall[i].IndexOf("</c>")!=-1) {
						string stringcountry = getStringInBetween("<c>","</c>",tdfall[i],false,false);
						string stringregion = getStringInBetween("<r>","</r>",tdfall[i],false,false);
						string stringcity = getStringInBetween("<ci>","</ci>",tdfall[i],false,false);
						// Only lines of the country passed in are used. The file check below
						// builds its path from countryname, which equals stringcountry at that
						// point.
						if (stringcountry.Equals(countryname)) {
							// Here prevcityname changes only when a row is added, so lines for a
							// downloaded city are each checked against the card again.
							if (!stringcity.Equals(prevcityname) && !File.Exists(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + countryname + "\\" + stringregion + "\\" + stringcity + "\\" + toTDTFilename(stringcity) + ".htm")) {
					          downloadlistcitiesnum = downloadlistcitiesnum + 1;
							  ListViewItem locationitem = new ListViewItem();
							  locationitem.Text = stringcity;
							  // The region goes into the second column, next to the city name.
							  locationitem.SubItems.Add(stringregion);
							  if (downloadlistcitiesnum % 2 == 0){
					         	locationitem.BackColor = Color.FromArgb(this.cityr1,this.cityg1,this.cityb1);
							  } else { 
					         	locationitem.BackColor = Color.FromArgb(this.cityr2,this.cityg2,this.cityb2);
							  }
							  listViewLibraryDownloadDelete.Items.Add(locationitem);
							  prevcityname = stringcity;
							}
						}
					}
				}
				// With no missing city for this country, a hint is shown and the title is reset,
				// as in the country case.
				if (downloadlistcitiesnum == -1) {
					MessageBox.Show(lgnocitydownloadsinlist,this.lghint,MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
					labelTitle.Text = shortText(this.lglibrary,titlelength);
				} else {
	                // Same count rule as for countries: the last row index plus one.
	                this.setColumnHeaderDownloadDelete(downloadlistcitiesnum + 1);
					this.listViewLibraryContentList.Visible = false;
					this.pictureBoxLibraryDownload.Visible = false;
                    this.pictureBoxLibraryDelete.Visible = false;
					// The city view's back button is hidden and the city-download back button is
					// shown, so back leads out of the city download list.
					this.pictureBoxBackLibraryCity.Visible = false;
					labelTitle.Text = shortText(this.lglibrarydownload,titlelength);
					this.listViewLibraryDownloadDelete.Visible = true;
					this.pictureBoxLibraryDownloadItem.Visible = true;
					this.pictureBoxBackLibraryCityDownload.Visible = true;
				}
			}
			// Restores the cursor for both selections and for any other value of
			// countrycityselection, which changes nothing else.
			Cursor.Current = Cursors.Default;
		}
    }
}
