/*
 * Builds the library's delete list and handles the library panel's download, delete and back
 * buttons. showLibraryDelete scans tdfall from index 0 to tdfallmax and reads the country, region
 * and city tags of each entry with getStringInBetween. A row is added only when the matching
 * folder exists on the storage card, and rows get alternating background colours. librarydataview
 * decides whether the download or delete button opens the country view (0) or the city view (1);
 * the city view uses downloaddeletecountry. Each back handler hides the shared
 * listViewLibraryDownloadDelete and its action button and brings back listViewLibraryContentList,
 * the library buttons and the back button for that view. Every handler first checks backlighton,
 * and while the backlight is off a tap only turns it back on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using System.Media;
using System.IO;
using System.Reflection;
using Microsoft.WindowsMobile.Status;
using WMPLib;

namespace solbeNo
{
    #region ***** Setup MainForm *****
    public partial class Mainform : Form
    {
        //################################
        //##############  Info #######################################################################################
        //################################
        /// <summary>
         ///  Shows delete dialogue (country or city)
         /// </summary>
        private void showLibraryDelete(int countrycityselection, string countryname)
        {
            // prevcountryname and prevcityname remember the previous country and city, so runs of
            // consecutive tdfall entries for the same place add only one row. Only adjacent repeats
            // are filtered; a country that reappears after another one is listed again.
            string prevcountryname = "";
            string prevcityname = "";
            // deletelistcountriesnum and deletelistcitiesnum count the rows added, starting at -1,
            // so -1 afterwards means nothing was found, and otherwise the value is the index of the
            // last row (rows minus one).
            int deletelistcountriesnum = -1;
            int deletelistcitiesnum = -1;
            // The wait cursor stays until the end of the method, after whichever branch ran, where
            // it is set back to the default.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // CountryList
            if (countrycityselection == 0)
            {
                // Clearing first stops rows from an earlier country or city list from mixing with
                // the new ones, and the row counter starts again at -1.
                this.listViewLibraryDownloadDelete.Items.Clear();

                // The bound is inclusive, so tdfallmax is used as the last valid index of tdfall
                // and not as a count.
                for (int i = 0; i <= tdfallmax; i++)
                {
                    // Entries that lack either the opening or the closing country tag are skipped,
                    // so they never change prevcityname or prevcountryname.
                    if (tdfall[i].IndexOf("<c>") != -1 && tdfall[i].IndexOf("</c>") != -1)
                    {
                        string stringcity = getStringInBetween("<ci>", "</ci>", tdfall[i], false, false);
                        // prevcityname is updated for every new city, even one whose folder is missing,
                        // so a city is never checked twice in a row.
                        if (!stringcity.Equals(prevcityname))
                        {
                            string stringcountry = getStringInBetween("<c>", "</c>", tdfall[i], false, false);
                            string stringregion = getStringInBetween("<r>", "</r>", tdfall[i], false, false);

                            // A country is listed only when at least one of its cities has a guide
                            // folder on the storage card under the current language. The path is
                            // built as storagecard\solbeNo\Data\tdt\language\country\region\city\.
                            if (Directory.Exists(storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + stringcountry + "\\" + stringregion + "\\" + stringcity + "\\") && !stringcountry.Equals(prevcountryname))
                            {
                                // The counter goes up before the colour is chosen, so the first
                                // row has index 0 and gets the first colour.
                                deletelistcountriesnum++;
                                // Insert data to list
                                ListViewItem locationitem = new ListViewItem();
                                locationitem.Text = stringcountry;
                                // Even row indexes use the cityr1/cityg1/cityb1 colour and odd
                                // ones use the second colour. For example, rows 0, 2 and 4 share
                                // one shade and rows 1 and 3 the other.
                                if (deletelistcountriesnum % 2 == 0)
                                {
                                    locationitem.BackColor = Color.FromArgb(cityr1, cityg1, cityb1);
                                }
                                else
                                {
                                    locationitem.BackColor = Color.FromArgb(cityr2, cityg2, cityb2);
                                }
                                this.listViewLibraryDownloadDelete.Items.Add(locationitem);

                                // prevcountryname is set only after a row is added, so later cities of an
                                // already listed country are not shown again while they stay
                                // adjacent.
                                prevcountryname = stringcountry;
                            }
                            prevcityname = stringcity;
                        }
                    }
                }

                // No TDT to delete?
                if (deletelistcountriesnum == -1)
                {
                    // If no country has a folder, only a hint appears and the title goes back to
                    // the library text. The content list and its buttons stay as they were.
                    MessageBox.Show(lgnocountrydeletesinlist, lghint);
                    this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                }
                else
                {
                    // deletelistcountriesnum is the last index, so the number of rows is one more.
                    setColumnHeaderDownloadDelete(deletelistcountriesnum + 1);

                    // Show listview 
                    this.listViewLibraryContentList.Visible = false;
                    this.pictureBoxLibraryDownload.Visible = false;
                    this.pictureBoxLibraryDelete.Visible = false;
                    this.pictureBoxBackLibrary.Visible = false;

                    this.labelTitle.Text = Mainform.shortText(lglibrarydelete, titlelength);
                    this.listViewLibraryDownloadDelete.Visible = true;
                    this.pictureBoxLibraryDeleteItem.Visible = true;

                    // The back button shown here is pictureBoxBackLibraryCountryDelete. Its click
                    // handler reverses these visibility changes and shows pictureBoxBackLibrary
                    // again.
                    this.pictureBoxBackLibraryCountryDelete.Visible = true;
                }
            }

            // Deletebox by city
            if (countrycityselection == 1)
            {
                // The city branch lists only the cities of countryname, each with its region as a
                // second column.
                this.listViewLibraryDownloadDelete.Items.Clear();

                for (int i = 0; i <= tdfallmax; i++)
                {
                    // This uses the same tag filter as the country branch, so entries without
                    // country tags are ignored.
                    if (tdfall[i].IndexOf("<c>") != -1 && tdfall[i].IndexOf("</c>") != -1)
                    {
                        // Get data from file list
                        string stringcountry = getStringInBetween("<c>", "</c>", tdfall[i], false, false);
                        string stringregion = getStringInBetween("<r>", "</r>", tdfall[i], false, false);
                        string stringcity = getStringInBetween("<ci>", "</ci>", tdfall[i], false, false);

                        // The country must match countryname exactly, since string.Equals compares
                        // case-sensitively. For example, with adjacent entries Oslo, Oslo, Bergen
                        // for the chosen country, Oslo is checked once and Bergen once.
                        if (stringcountry.Equals(countryname) && !(stringcity.Equals(prevcityname)))
                        {
                            // The path uses countryname, which equals stringcountry here because
                            // of the test above.
                            if (Directory.Exists(storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + countryname + "\\" + stringregion + "\\" + stringcity + "\\"))
                            {
                                deletelistcitiesnum++;
                                // Insert data to list
                                ListViewItem locationitem = new ListViewItem();
                                locationitem.Text = stringcity;
                                // Only city rows carry a subitem (the region). Country rows have
                                // text alone.
                                locationitem.SubItems.Add(stringregion);
                                if (deletelistcitiesnum % 2 == 0)
                                {
                                    locationitem.BackColor = Color.FromArgb(cityr1, cityg1, cityb1);
                                }
                                else
                                {
                                    locationitem.BackColor = Color.FromArgb(cityr2, cityg2, cityb2);
                                }


                                this.listViewLibraryDownloadDelete.Items.Add(locationitem);

                                // Unlike the country branch, prevcityname only changes when a row is
                                // added, so a city without a folder does not suppress the next
                                // entry with the same name.
                                prevcityname = stringcity;
                            }
                        }
                    }
                }

                // No TDT to delete?
                if (deletelistcitiesnum == -1)
                {
                    MessageBox.Show(lgnocitydeletesinlist, lghint);
                    this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                }
                else
                {
                    // The count passed here is the number of city rows, one more than the last
                    // index.
                    setColumnHeaderDownloadDelete(deletelistcitiesnum + 1);

                    // Show listview 
                    this.listViewLibraryContentList.Visible = false;
                    this.pictureBoxLibraryDownload.Visible = false;
                    this.pictureBoxLibraryDelete.Visible = false;
                    // The city view hides pictureBoxBackLibraryCity and not pictureBoxBackLibrary.
                    // pictureBoxBackLibraryCityDelete_Click therefore shows
                    // pictureBoxBackLibraryCity again.
                    this.pictureBoxBackLibraryCity.Visible = false;

                    this.labelTitle.Text = Mainform.shortText(lglibrarydelete, titlelength);
                    this.listViewLibraryDownloadDelete.Visible = true;
                    this.pictureBoxLibraryDeleteItem.Visible = true;

                    this.pictureBoxBackLibraryCityDelete.Visible = true;

                }
            }

            // A countrycityselection other than 0 or 1 matches neither branch, so the method only
            // flips the cursor and changes nothing else.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }


        //######################################
        //#################  Panel Library
        //#######################################

        private void pictureBoxLibraryDownload_Click(object sender, EventArgs e)
        {
            // While the backlight is off, the tap is used only to wake the screen, and the
            // download view is not opened.
            if (backlighton)
            {
                // While buttonblocked is set, the tap is ignored with no visual feedback. The
                // delete handler below does not check this flag.
                if (!buttonblocked)
                {
                    Image backUp = this.pictureBoxLibraryDownload.Image;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    // The pressed-state image is loaded from a resource embedded in the running
                    // assembly, named by idownloadb.
                    Stream imageStream = myAssembly.GetManifestResourceStream(idownloadb);
                    Bitmap bitmap = new Bitmap(imageStream);
                    this.pictureBoxLibraryDownload.Image = bitmap;
                    // Update repaints the control at once. Without it, the pressed image would not
                    // appear before Sleep blocks the UI thread.
                    this.pictureBoxLibraryDownload.Update();
                    // Thread.Sleep takes milliseconds, so buttonduration is how long the pressed
                    // image stays visible while the form does not respond.
                    System.Threading.Thread.Sleep(buttonduration);
                    this.pictureBoxLibraryDownload.Image = backUp;
                    this.pictureBoxLibraryDownload.Update();
                    // The bitmap is disposed only after the original image is back in place, so
                    // the picture box never shows a disposed image.
                    bitmap.Dispose();
                    imageStream.Close();
                    // librarydataview 0 opens the country list and 1 opens the cities of
                    // downloaddeletecountry. Any other value opens nothing, but the backlight
                    // timer is still reset.
                    if (librarydataview == 0)
                    {
                        this.showLibraryDownload(0, "");
                    }
                    if (librarydataview == 1)
                    {
                        this.showLibraryDownload(1, downloaddeletecountry);
                    }
                    // Resetting the timer after the action keeps the backlight on, counting from
                    // this tap.
                    this.ResetBacklighttimer();
                }
            }
            else
            {
                // This restores the backlight, and the button's own action is not run for this
                // tap.
                BacklightOnEverywhere();
            }

        }

        private void pictureBoxLibraryDelete_Click(object sender, EventArgs e)
        {
            if (backlighton)
            {
                // This uses the same press animation as the download button, with the ideleteb
                // resource. There is no buttonblocked check here, so only the backlight state
                // gates it.
                Image backUp = this.pictureBoxLibraryDelete.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ideleteb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxLibraryDelete.Image = bitmap;
                this.pictureBoxLibraryDelete.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxLibraryDelete.Image = backUp;
                this.pictureBoxLibraryDelete.Update();
                bitmap.Dispose();
                imageStream.Close();
                // The value of librarydataview decides whether showLibraryDelete lists countries
                // or the cities of downloaddeletecountry.
                if (librarydataview == 0)
                {
                    this.showLibraryDelete(0, "");
                }
                if (librarydataview == 1)
                {
                    this.showLibraryDelete(1, downloaddeletecountry);
                }
                // The timer is reset even when showLibraryDelete found nothing and showed only a
                // hint.
                this.ResetBacklighttimer();

            }
            else
            {
                BacklightOnEverywhere();
            }
            
        }


        private void pictureBoxBackLibraryCountryDownload_Click(object sender, EventArgs e)
        {
            if (backlighton)
            {
                if (!buttonblocked)
                {
                    // This button returns from the country download view to the library content
                    // list.
                    Image backUp = this.pictureBoxBackLibraryCountryDownload.Image;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                    Bitmap bitmap = new Bitmap(imageStream);
                    this.pictureBoxBackLibraryCountryDownload.Image = bitmap;
                    this.pictureBoxBackLibraryCountryDownload.Update();
                    System.Threading.Thread.Sleep(buttonduration);
                    this.pictureBoxBackLibraryCountryDownload.Image = backUp;
                    this.pictureBoxBackLibraryCountryDownload.Update();
                    bitmap.Dispose();
                    imageStream.Close();

                    // The download list and its action button are hidden before the content list
                    // is shown again, so only one list is visible at a time.
                    this.listViewLibraryDownloadDelete.Visible = false;
                    this.pictureBoxLibraryDownloadItem.Visible = false;
                    this.pictureBoxBackLibraryCountryDownload.Visible = false;
                    this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                    this.listViewLibraryContentList.Visible = true;
                    this.pictureBoxLibraryDownload.Visible = true;
                    this.pictureBoxLibraryDelete.Visible = true;
                    // Coming back from the country view restores pictureBoxBackLibrary, the back
                    // button hidden when that view was opened.
                    this.pictureBoxBackLibrary.Visible = true;

                    this.ResetBacklighttimer();
                }
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        private void pictureBoxBackLibraryCountryDelete_Click(object sender, EventArgs e)
        {
            if (backlighton)
            {
                // This button returns from the country delete view and uses the same ibackb press
                // image as the other back buttons.
                Image backUp = this.pictureBoxBackLibraryCountryDelete.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackLibraryCountryDelete.Image = bitmap;
                this.pictureBoxBackLibraryCountryDelete.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackLibraryCountryDelete.Image = backUp;
                this.pictureBoxBackLibraryCountryDelete.Update();
                bitmap.Dispose();
                imageStream.Close();

                this.listViewLibraryDownloadDelete.Visible = false;
                // pictureBoxLibraryDeleteItem is hidden here, while the download back handlers
                // hide pictureBoxLibraryDownloadItem. Each back button hides the action button of
                // its own view.
                this.pictureBoxLibraryDeleteItem.Visible = false;
                this.pictureBoxBackLibraryCountryDelete.Visible = false;

                this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                this.listViewLibraryContentList.Visible = true;
                this.pictureBoxLibraryDownload.Visible = true;
                this.pictureBoxLibraryDelete.Visible = true;
                // The download and delete buttons are shown again whatever the network state,
                // unlike the city download back handler.
                this.pictureBoxBackLibrary.Visible = true;

                this.ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        private void pictureBoxBackLibraryCityDownload_Click(object sender, EventArgs e)
        {
            if (backlighton)
            {
                if (!buttonblocked)
                {
                    // This button returns from the city download view to the city content list.
                    Image backUp = this.pictureBoxBackLibraryCityDownload.Image;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                    Bitmap bitmap = new Bitmap(imageStream);
                    this.pictureBoxBackLibraryCityDownload.Image = bitmap;
                    this.pictureBoxBackLibraryCityDownload.Update();
                    System.Threading.Thread.Sleep(buttonduration);
                    this.pictureBoxBackLibraryCityDownload.Image = backUp;
                    this.pictureBoxBackLibraryCityDownload.Update();
                    bitmap.Dispose();
                    imageStream.Close();

                    this.listViewLibraryDownloadDelete.Visible = false;
                    this.pictureBoxLibraryDownloadItem.Visible = false;
                    this.pictureBoxBackLibraryCityDownload.Visible = false;
                    this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                    this.listViewLibraryContentList.Visible = true;
                    // The download and delete buttons come back only when networkconnection is
                    // true. Otherwise they stay hidden after leaving the city download view.
                    if (networkconnection)
                    {
                        this.pictureBoxLibraryDownload.Visible = true;
                        this.pictureBoxLibraryDelete.Visible = true;
                    }
                    // Coming back from a city view restores pictureBoxBackLibraryCity, so a later
                    // back tap returns to the country level.
                    this.pictureBoxBackLibraryCity.Visible = true;

                    this.ResetBacklighttimer();
                }
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        private void pictureBoxBackLibraryCityDelete_Click(object sender, EventArgs e)
        {
            if (backlighton)
            {
                // This button returns from the city delete view, and its press animation runs only
                // while the backlight is on.
                Image backUp = this.pictureBoxBackLibraryCityDelete.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackLibraryCityDelete.Image = bitmap;
                this.pictureBoxBackLibraryCityDelete.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackLibraryCityDelete.Image = backUp;
                this.pictureBoxBackLibraryCityDelete.Update();
                bitmap.Dispose();
                imageStream.Close();

                this.listViewLibraryDownloadDelete.Visible = false;
                this.pictureBoxLibraryDeleteItem.Visible = false;
                this.pictureBoxBackLibraryCityDelete.Visible = false;

                this.labelTitle.Text = Mainform.shortText(lglibrary, titlelength);
                this.listViewLibraryContentList.Visible = true;
                // Unlike the city download back handler, this shows the download and delete
                // buttons without checking networkconnection.
                this.pictureBoxLibraryDownload.Visible = true;
                this.pictureBoxLibraryDelete.Visible = true;
                this.pictureBoxBackLibraryCity.Visible = true;

                // The timer is reset last, after all visibility changes, so the backlight period
                // starts once the view has switched.
                this.ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }
    }
    #endregion
}
