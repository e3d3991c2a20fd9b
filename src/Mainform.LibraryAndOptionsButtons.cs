/*
 * Click handlers for the library and options screens of the main form, which move the user between
 * nested screens by showing and hiding controls. Most handlers follow one pattern. If backlighton
 * is false, the tap only calls BacklightOnEverywhere. Otherwise the handler briefly shows a
 * pressed bitmap from the assembly's manifest resources, shows a wait cursor, swaps control
 * visibility to reach the next screen, restores the default cursor and calls ResetBacklighttimer.
 * The back buttons undo these steps in reverse, from options subpages to the options menu, and
 * from sight to sights, city, country and then the main sight screen. Along the way they read and
 * update shared flags such as noimage, getlocation, getlibrarysightlocation, thumbimagedisplayed
 * and screenview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using System.IO;
using System.Media;
using System.Reflection;
using Microsoft.WindowsMobile.Status;
using WMPLib;

namespace solbeNo
{
    public partial class Mainform : Form
    {
        /// <summary>
        /// Index button on the sight screen: after the press animation it opens the index in mode
        /// 0, but only when indexOK is set.
        /// </summary>
        private void pictureBoxSightIndex_Click(object sender, EventArgs e)
        {
            // With the backlight off, the first tap only wakes the screen, so a tap on a dark
            // display cannot trigger the button's action by accident.
            if (backlighton == true)
            {

                // The current image is saved so it can be put back after the pressed image has
                // been shown for buttonduration.
                Image backUp = pictureBoxSightIndex.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(iindexb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxSightIndex.Image = bitmap;
                // Update forces the control to repaint now, because Thread.Sleep below blocks the
                // UI thread and queued paint messages would not be handled until after the
                // original image returns.
                pictureBoxSightIndex.Update();
                Thread.Sleep(buttonduration);
                pictureBoxSightIndex.Image = backUp;
                pictureBoxSightIndex.Update();
                // The pressed bitmap is disposed only after the saved image is back on the
                // control, so the control never holds a disposed image. The resource stream is
                // closed after that.
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // The second argument is 0 here and 1 in the library's index handler, which tells
                // showIndex which screen made the call.
                if (indexOK == true) { showIndex(currentindexpathfilename, 0); }

                Cursor.Current = Cursors.Default;
                // Restarts the backlight timeout, so the display stays lit for a full period after
                // each handled tap.
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }


        }
        /// <summary>
        /// Thumbnail tap switches the library between the text view in the web browser and the
        /// full-size picture. It has no press animation.
        /// </summary>
        private void pictureBoxLibraryThumbImage_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                // Ignored when pictureblocklibrary is set or when noimage says the current entry
                // has no picture. The backlight timer is still reset.
                if (!pictureblocklibrary && !noimage)
                {
                    // thumbimagedisplayed true means the text is on screen and the thumbnail shows
                    // the picture. The tap enlarges the picture and puts textImage on the
                    // thumbnail, so the next tap leads back. Index, back and exit are hidden
                    // meanwhile, leaving the thumbnail as the only way back.
                    if (thumbimagedisplayed == true)
                    {
                        showContentImage(1);
                        webBrowserLibrary.Visible = false;
                        pictureBoxLibraryImage.Visible = true;
                        labelLibraryImageAuthor.Visible = true;
                        pictureBoxLibraryThumbImage.Image = textImage;
                        pictureBoxLibraryIndex.Visible = false;
                        pictureBoxBackLibrarySight.Visible = false;
                        pictureBoxExit.Visible = false;
                        thumbimagedisplayed = false;
                    }
                    else
                    {
                        pictureBoxLibraryImage.Visible = false;
                        labelLibraryImageAuthor.Visible = false;
                        webBrowserLibrary.Visible = true;
                        // Back to text: the thumbnail picture is reloaded, and the index button is
                        // shown only if an index exists (indexOK).
                        showContentThumbImage(1);
                        pictureBoxLibraryIndex.Visible = indexOK;
                        pictureBoxBackLibrarySight.Visible = true;
                        thumbimagedisplayed = true;
                    }
                }
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }
        }
        /// <summary>
        /// Index button inside the library: same press animation and indexOK check as the
        /// sight-screen index, but it calls showIndex with mode 1.
        /// </summary>
        private void pictureBoxLibraryIndex_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxLibraryIndex.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(iindexb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxLibraryIndex.Image = bitmap;
                pictureBoxLibraryIndex.Update();
                Thread.Sleep(buttonduration);
                pictureBoxLibraryIndex.Image = backUp;
                pictureBoxLibraryIndex.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                if (indexOK == true) { showIndex(currentindexpathfilename, 1); }

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }

        }
        /// <summary>
        /// Back button on the library's top level, returning to the main sight screen.
        /// </summary>
        private void pictureBoxBackLibrary_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {
                // When foundposition is set, the screen is not rebuilt here. The handler only sets
                // firststart and getlocation. It leaves the wait cursor showing and does not reset
                // the backlight timer.
                if (!foundposition)
                {
                    Image backUp = pictureBoxBackLibrary.Image;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                    Bitmap bitmap = new Bitmap(imageStream);
                    pictureBoxBackLibrary.Image = bitmap;
                    pictureBoxBackLibrary.Update();
                    Thread.Sleep(buttonduration);
                    pictureBoxBackLibrary.Image = backUp;
                    pictureBoxBackLibrary.Update();
                    bitmap.Dispose();
                    imageStream.Close();
                    Cursor.Current = Cursors.WaitCursor;

                    hideLibrary();

                    // Clearing getlibrarysightlocation stops location tracking for a library sight
                    // before the live location view returns.
                    getlibrarysightlocation = false;
                    panelContentContainer.Visible = true;

                    // screenview 0 is the standard start view. Any other value reshows the last
                    // sight's web content. Its title is oldtit[0] with the "(city)" suffix
                    // removed: with city "Bonn", "Minster (Bonn)" becomes "Minster ", which is
                    // then cut to titlelength by shortText.
                    if (screenview == 0)
                    {
                        showStandard();
                        labelTitle.Text = "solbeNo mobile";
                    }
                    else
                    {
                        labelTitle.Text = shortText(oldtit[0].Replace("(" + city + ")", ""), titlelength);
                        webBrowserSightContent.Visible = true;
                    }

                    panelThumbImageContainer.Visible = true;
                    pictureBoxThumbImage.Visible = true;
                    panelSightsContainer.Visible = true;
                    linkLabelSight1.Visible = true;
                    linkLabelSight2.Visible = true;
                    linkLabelSight3.Visible = true;

                    pictureBoxBacklight.Visible = true;
                    pictureBoxLibrary.Visible = true;
                    pictureBoxInternetConnection.Visible = true;
                    pictureBoxGPSConnection.Visible = true;
                    pictureBoxOptions.Visible = true;
                    pictureBoxExit.Visible = true;

                    // noimage is recomputed from the restored main thumbnail by comparing it with
                    // the shared noimageImage object. This needs pictureBoxThumbImage.Image to be
                    // non-null, or Equals throws.
                    if (pictureBoxThumbImage.Image.Equals(noimageImage)) { noimage = true; }
                    else { noimage = false; }

                    // Restores currentmp3filepathname to the tdt file of the sight shown before
                    // the library was opened, built from the storage card root, language, country,
                    // region, city and oldtdt[0].
                    currentmp3filepathname = storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\" + country + "\\\\" + region + "\\" + city + "\\" + oldtdt[0];

                    // Setting getlocation last turns location handling back on once the main
                    // screen is visible again.
                    getlocation = true;

                    Cursor.Current = Cursors.Default;
                    ResetBacklighttimer();
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    firststart = true;
                    getlocation = true;
                }
            }
            else { BacklightOnEverywhere(); }
        }
        /// <summary>
        /// Back from a single library sight to the list of sights in the remembered city.
        /// </summary>
        private void pictureBoxBackLibrarySight_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxBackLibrarySight.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxBackLibrarySight.Image = bitmap;
                pictureBoxBackLibrarySight.Update();
                Thread.Sleep(buttonduration);
                pictureBoxBackLibrarySight.Image = backUp;
                pictureBoxBackLibrarySight.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                webBrowserLibrary.Visible = false;

                panelLibraryContentContainer.Visible = false;
                // The content container is resized to maxwidth by librarycontentcontainerheight
                // while it is hidden, then shown again below with the list.
                panelLibraryContentContainer.Size = new Size(maxwidth, librarycontentcontainerheight);

                pictureBoxLibraryThumbImage.Visible = false;
                panelThumbImageContainer.Visible = false;

                getlibrarysightlocation = false;
                // Distance, distance unit and direction controls belong to the single-sight view
                // and are hidden together with it.
                labelSightDistanceStr.Visible = false;
                labelSightDistance.Visible = false;
                labelSightDistanceMeasure.Visible = false;
                pictureBoxSightDirection.Visible = false;
                panelSightsContainer.Visible = false;

                pictureBoxLibraryIndex.Visible = false;
                pictureBoxBackLibrarySight.Visible = false;

                // Rebuilds the sights list from the remembered country, converted with
                // toTDTFilename, and the remembered city.
                showLibrarySightData(toTDTFilename(librarymemorycountry), librarymemorycity, false);

                labelTitle.Text = shortText(lglibrary, titlelength);
                panelLibraryContentContainer.Visible = true;
                listViewLibraryContentList.Visible = true;

                // The thumbnail is reset to the placeholder and noimage set, so thumbnail taps are
                // ignored until another sight with a picture is opened.
                pictureBoxLibraryThumbImage.Image = noimageImage;
                noimage = true;
                pictureBoxBackLibrarySights.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }
        }
        /// <summary>
        /// Back from the city list to the country list. The city back button hides itself and the
        /// top-level back button takes its place.
        /// </summary>
        private void pictureBoxBackLibraryCity_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxBackLibraryCity.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxBackLibraryCity.Image = bitmap;
                pictureBoxBackLibraryCity.Update();
                Thread.Sleep(buttonduration);
                pictureBoxBackLibraryCity.Image = backUp;
                pictureBoxBackLibraryCity.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                pictureBoxBackLibraryCity.Visible = false;

                showLibraryCountryData();

                // With no entry selected, the thumbnail shows the placeholder and noimage blocks
                // the thumbnail toggle.
                pictureBoxLibraryThumbImage.Image = noimageImage;
                noimage = true;
                pictureBoxBackLibrary.Visible = true;

                getlibrarysightlocation = false;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }

        }
        /// <summary>
        /// Back from the sights list to the city list of librarymemorycountry.
        /// </summary>
        private void pictureBoxBackLibrarySights_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {
                // While buttonblocked is set the tap is dropped completely: no animation, no
                // navigation and no backlight timer reset.
                if (!buttonblocked)
                {
                    Image backUp = pictureBoxBackLibrarySights.Image;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                    Bitmap bitmap = new Bitmap(imageStream);
                    pictureBoxBackLibrarySights.Image = bitmap;
                    pictureBoxBackLibrarySights.Update();
                    Thread.Sleep(buttonduration);
                    pictureBoxBackLibrarySights.Image = backUp;
                    pictureBoxBackLibrarySights.Update();
                    bitmap.Dispose();
                    imageStream.Close();
                    Cursor.Current = Cursors.WaitCursor;

                    pictureBoxBackLibrarySights.Visible = false;

                    showLibraryCityData(librarymemorycountry);
                    pictureBoxLibraryThumbImage.Image = noimageImage;
                    noimage = true;
                    // Download and delete buttons appear on the city list only when
                    // networkconnection is true.
                    if (networkconnection)
                    {
                        pictureBoxLibraryDownload.Visible = true;
                        pictureBoxLibraryDelete.Visible = true;
                    }
                    // The city-level back button replaces the sights-level one, which was hidden
                    // above, so the chain of back buttons matches the screen depth.
                    pictureBoxBackLibraryCity.Visible = true;

                    getlibrarysightlocation = false;

                    Cursor.Current = Cursors.Default;
                    ResetBacklighttimer();
                }
            }
            else { BacklightOnEverywhere(); }
        }

        /// <summary>
        /// Back button of the options menu. It hides the menu and returns to where options were
        /// opened from, then calls saveOptions.
        /// </summary>
        private void pictureBoxBackOptions_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxBackOptions.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxBackOptions.Image = bitmap;
                pictureBoxBackOptions.Update();
                Thread.Sleep(buttonduration);
                pictureBoxBackOptions.Image = backUp;
                pictureBoxBackOptions.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                pictureBoxOptionsDisplay.Visible = false;
                pictureBoxOptionsAudio.Visible = false;
                pictureBoxOptionsGPS.Visible = false;
                pictureBoxOptionsRegister.Visible = false;
                pictureBoxOptionsData.Visible = false;
                pictureBoxOptionsInfo.Visible = false;

                panelOptionsContainer.Visible = false;

                pictureBoxBackOptions.Visible = false;

                // The main sight screen is restored only for screenview 0 or 1 when libraryonly is
                // false. Any other screenview value, or libraryonly, leads to the library branch.
                if ((screenview == 0 || screenview == 1) && !libraryonly)
                {
                    panelContentContainer.Visible = true;

                    if (screenview == 0)
                    {
                        showStandard();
                        labelTitle.Text = "solbeNo mobile";
                    }
                    if (screenview == 1)
                    {
                        labelTitle.Text = shortText(oldtit[0].Replace("(" + city + ")", ""), titlelength);
                        webBrowserSightContent.Visible = true;
                    }

                    panelThumbImageContainer.Visible = true;
                    pictureBoxThumbImage.Visible = true;
                    panelSightsContainer.Visible = true;
                    linkLabelSight1.Visible = true;
                    linkLabelSight2.Visible = true;
                    linkLabelSight3.Visible = true;

                    pictureBoxBacklight.Visible = true;
                    pictureBoxLibrary.Visible = true;
                    pictureBoxInternetConnection.Visible = true;
                    pictureBoxGPSConnection.Visible = true;
                    pictureBoxOptions.Visible = true;
                    pictureBoxExit.Visible = true;

                    // Options are saved before getlocation is set again, so location handling
                    // resumes only after the settings are stored.
                    saveOptions();

                    getlocation = true;
                }
                else
                {
                    // oldlibrarytitle is the title saved when options were opened from the
                    // library. Only this branch uses it, and it does not set getlocation.
                    labelTitle.Text = shortText(oldlibrarytitle, titlelength);

                    listViewLibraryContentList.Visible = true;

                    webBrowserLibrary.Visible = true;
                    panelLibraryContentContainer.Visible = true;
                    pictureBoxLibraryThumbImage.Visible = true;
                    panelThumbImageContainer.Visible = true;

                    panelSightsContainer.Visible = true;

                    pictureBoxLibraryBacklight.Visible = true;
                    pictureBoxLibraryOptions.Visible = true;
                    pictureBoxExit.Visible = true;

                    saveOptions();
                }

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }

        }
        /// <summary>
        /// Options button on the library screen: hides all library controls and shows the six
        /// options category buttons with their labels.
        /// </summary>
        private void pictureBoxLibraryOptions_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxLibraryOptions.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ioptionsb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxLibraryOptions.Image = bitmap;
                pictureBoxLibraryOptions.Update();
                Thread.Sleep(buttonduration);
                pictureBoxLibraryOptions.Image = backUp;
                pictureBoxLibraryOptions.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Library sight location tracking is stopped while the options menu is open.
                getlibrarysightlocation = false;

                listViewLibraryContentList.Visible = false;
                webBrowserLibrary.Visible = false;
                panelLibraryContentContainer.Visible = false;
                pictureBoxLibraryThumbImage.Visible = false;
                panelThumbImageContainer.Visible = false;
                labelSightDistanceStr.Visible = false;
                labelSightDistance.Visible = false;
                labelSightDistanceMeasure.Visible = false;
                pictureBoxSightDirection.Visible = false;
                panelSightsContainer.Visible = false;

                pictureBoxLibraryIndex.Visible = false;
                pictureBoxLibraryBacklight.Visible = false;
                pictureBoxLibraryOptions.Visible = false;
                pictureBoxBackLibrary.Visible = false;

                // The library title is kept here before being overwritten, so the options back
                // button can restore it.
                oldlibrarytitle = labelTitle.Text;
                labelTitle.Text = shortText(lgoptions, titlelength);

                panelOptionsContainer.Visible = true;
                pictureBoxOptionsDisplay.Visible = true;
                labelOptionsDisplay.Visible = true;
                pictureBoxOptionsAudio.Visible = true;
                labelOptionsAudio.Visible = true;
                pictureBoxOptionsGPS.Visible = true;
                labelOptionsGPS.Visible = true;
                pictureBoxOptionsData.Visible = true;
                labelOptionsData.Visible = true;
                pictureBoxOptionsRegister.Visible = true;
                labelOptionsRegister.Visible = true;
                pictureBoxOptionsInfo.Visible = true;
                labelOptionsInfo.Visible = true;

                pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }

        }
        /// <summary>
        /// Display category: hides the options menu and shows the theme and search-distance
        /// settings.
        /// </summary>
        private void pictureBoxOptionsDisplay_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxOptionsDisplay.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(idisplayb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxOptionsDisplay.Image = bitmap;
                pictureBoxOptionsDisplay.Update();
                Thread.Sleep(buttonduration);
                pictureBoxOptionsDisplay.Image = backUp;
                pictureBoxOptionsDisplay.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                pictureBoxOptionsDisplay.Visible = false;
                labelOptionsDisplay.Visible = false;
                pictureBoxOptionsAudio.Visible = false;
                labelOptionsAudio.Visible = false;
                pictureBoxOptionsGPS.Visible = false;
                labelOptionsGPS.Visible = false;
                pictureBoxOptionsData.Visible = false;
                labelOptionsData.Visible = false;
                pictureBoxOptionsRegister.Visible = false;
                labelOptionsRegister.Visible = false;
                pictureBoxOptionsInfo.Visible = false;
                labelOptionsInfo.Visible = false;

                pictureBoxBackOptions.Visible = false;

                // With lgoptions "Options" and lgdisplay "Display" the title becomes "Options:
                // Display", then cut to titlelength.
                labelTitle.Text = shortText(lgoptions + ": " + lgdisplay, titlelength);

                labelOptionsDisplayTheme.Visible = true;
                comboBoxOptionsDisplayTheme.Visible = true;
                labelOptionsDisplaySearchDistance.Visible = true;
                numericUpDownOptionsDisplaySearchDistance.Visible = true;

                // This subpage has its own back button. The menu's back button is hidden, so one
                // tap cannot leave both levels.
                pictureBoxBackOptionsDisplay.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }

        }
        /// <summary>
        /// Back from the display subpage to the options menu, mirroring the visibility changes of
        /// the display button. Nothing is saved here; saving happens when the options menu itself
        /// is left.
        /// </summary>
        private void pictureBoxBackOptionsDisplay_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxBackOptionsDisplay.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxBackOptionsDisplay.Image = bitmap;
                pictureBoxBackOptionsDisplay.Update();
                Thread.Sleep(buttonduration);
                pictureBoxBackOptionsDisplay.Image = backUp;
                pictureBoxBackOptionsDisplay.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                labelOptionsDisplayTheme.Visible = false;
                comboBoxOptionsDisplayTheme.Visible = false;
                labelOptionsDisplaySearchDistance.Visible = false;
                numericUpDownOptionsDisplaySearchDistance.Visible = false;
                pictureBoxBackOptionsDisplay.Visible = false;
                labelTitle.Text = shortText(lgoptions, titlelength);
                pictureBoxOptionsDisplay.Visible = true;
                labelOptionsDisplay.Visible = true;
                pictureBoxOptionsAudio.Visible = true;
                labelOptionsAudio.Visible = true;
                pictureBoxOptionsGPS.Visible = true;
                labelOptionsGPS.Visible = true;
                pictureBoxOptionsData.Visible = true;
                labelOptionsData.Visible = true;
                pictureBoxOptionsRegister.Visible = true;
                labelOptionsRegister.Visible = true;
                pictureBoxOptionsInfo.Visible = true;
                labelOptionsInfo.Visible = true;
                pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }
        }
        /// <summary>
        /// Audio category: hides the options menu and shows indication sound,
        /// sound/speech/vibration checkboxes and volume controls.
        /// </summary>
        private void pictureBoxOptionsAudio_Click(object sender, EventArgs e)
        {
            if (backlighton == true)
            {

                Image backUp = pictureBoxOptionsAudio.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(iaudiob);
                Bitmap bitmap = new Bitmap(imageStream);
                pictureBoxOptionsAudio.Image = bitmap;
                pictureBoxOptionsAudio.Update();
                Thread.Sleep(buttonduration);
                pictureBoxOptionsAudio.Image = backUp;
                pictureBoxOptionsAudio.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                pictureBoxOptionsDisplay.Visible = false;
                labelOptionsDisplay.Visible = false;
                pictureBoxOptionsAudio.Visible = false;
                labelOptionsAudio.Visible = false;
                pictureBoxOptionsGPS.Visible = false;
                labelOptionsGPS.Visible = false;
                pictureBoxOptionsData.Visible = false;
                labelOptionsData.Visible = false;
                pictureBoxOptionsRegister.Visible = false;
                labelOptionsRegister.Visible = false;
                pictureBoxOptionsInfo.Visible = false;
                labelOptionsInfo.Visible = false;

                pictureBoxBackOptions.Visible = false;

                // The title is built the same way as for the display page, from lgoptions, ": "
                // and lgaudio, cut to titlelength.
                labelTitle.Text = shortText(lgoptions + ": " + lgaudio, titlelength);

                labelOptionsAudioIndicationsound.Visible = true;
                comboBoxOptionsAudioIndicationSound.Visible = true;
                labelOptionsAudioSoundVibration.Visible = true;
                checkBoxOptionsAudioSoundVibrationSound.Visible = true;
                checkBoxOptionsAudioSoundVibrationSpeech.Visible = true;
                checkBoxOptionsAudioSoundVibrationVibration.Visible = true;
                labelOptionsAudioVolume.Visible = true;
                trackBarOptionsAudioSoundVibrationVolume.Visible = true;

                // Only the audio subpage's back button stays visible, so it is the one way back to
                // the options menu.
                pictureBoxBackOptionsAudio.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else { BacklightOnEverywhere(); }
        }
    }
}
