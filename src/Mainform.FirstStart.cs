/*
 * Handles the first-start dialog that shows the licence text. Tapping Yes loads the options,
 * copies bundled data files into storagecard, writes a demo licence if none exists, sets up the
 * screen and starts timerSplash. Tapping No closes the form. A tap while backlighton is false only
 * calls BacklightOnEverywhere, so the first tap on a dark screen never accepts or declines
 * anything. copySystemFiles depends on language and storagecard being set before it runs, and it
 * copies files only for "Deutsch" or "English".
 */
namespace solbeNo
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Reflection;
    using System.IO;
    using System.Net.NetworkInformation;
    using Microsoft.Win32;
    using WMPLib;
    using Microsoft.WindowsMobile.Status;

    public partial class Mainform : Form
    {
        /// <summary>
        /// Copies the bundled data into storagecard under \solbeNo\Data. Sound files are always
        /// copied. Text, help, tdf, error page and voice files are copied only when language is
        /// exactly "Deutsch" or "English", because Equals is case-sensitive. Any other value leaves
        /// just the sound files. Each group sits in its own try block, so a failure logs to the
        /// console and skips the rest of that group only. The next group is still attempted, and
        /// nothing is reported to the caller.
        /// </summary>
        private void copySystemFiles()
        {
            String installpath;

            // The installed source files sit beside the executable, so their root is the folder of
            // the running assembly.
            installpath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // copy the sound files
            try
            {
                // The folder is created first so the copies below have a place to go.
                // CreateDirectory also builds any missing parent folders such as \solbeNo\Data.
                if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\snd\"))
                {
                    System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\snd\");
                }
                // The sound files keep the same names at the destination and are shared by both
                // languages.
                copyFile(installpath + @"\snd\ding.mp3", storagecard + @"\solbeNo\Data\snd\ding.mp3");
                copyFile(installpath + @"\snd\dingdong.mp3", storagecard + @"\solbeNo\Data\snd\dingdong.mp3");
                copyFile(installpath + @"\snd\tacktack.mp3", storagecard + @"\solbeNo\Data\snd\tacktack.mp3");
                copyFile(installpath + @"\snd\tock.mp3", storagecard + @"\solbeNo\Data\snd\tock.mp3");
            }
            catch (Exception ex)
            {
                // A failed sound copy is only logged, and the language-specific copying below
                // still runs.
                Console.WriteLine(ex.ToString());
            }

            // copy text and help files
            if (language.Equals("Deutsch"))
            {
                // The German text group copies the EULA, whose name carries the _de suffix, and
                // licence.htm, which is the same file in both languages.
                try
                {
                    // Whether the folder is created depends on the csttextpathfile constant, while
                    // the copy targets below spell out \solbeNo\Data\text in full. The two must
                    // name the same folder for the copies to land.
                    if (!System.IO.Directory.Exists(storagecard + csttextpathfile))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + csttextpathfile);
                    }
                    copyFile(installpath + @"\text\eula_de.htm", storagecard + @"\solbeNo\Data\text\eula_de.htm");
                    copyFile(installpath + @"\text\licence.htm", storagecard + @"\solbeNo\Data\text\licence.htm");
                }
                catch (Exception ex)
                {
                      Console.WriteLine(ex.ToString());
                }
                // The help group copies the German help page plus the same set of screenshot
                // images that the English branch copies.
                try
                {
                    if (!System.IO.Directory.Exists(storagecard + csthelppathfile))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + csthelppathfile);
                    }
                    copyFile(installpath + @"\help\help_de.htm", storagecard + @"\solbeNo\Data\help\help_de.htm");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandbackgroundlight.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandbackgroundlight.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddelete.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddelete.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddeleterun.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddeleterun.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddownload.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddownload.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddownloadrun.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddownloadrun.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandhelp.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandhelp.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandgpsconnection.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandgpsconnection.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandinternetconnection.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandinternetconnection.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandback.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandback.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandexit.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandexit.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandindex.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandindex.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandlibrary.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandlibrary.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandoptions.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandoptions.jpg");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                // The tdf file, the error page and the voices share one try block. A failure at
                // the tdf copy therefore also skips the error page and all five voice files.
                try
                {
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\tdf\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\tdf");
                    }
                    // The tdf file goes through copyTDFFile rather than copyFile, so it is handled
                    // separately from the plain copies.
                    copyTDFFile(installpath + @"\tdf\gzg_de.tdf", storagecard + @"\solbeNo\Data\tdf\gzg_de.tdf");
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\tdt\Deutsch\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\tdt\Deutsch\");
                    }
                    // The language suffix is dropped at the destination. The page lands as
                    // error.htm inside a folder named after the language, so the name stays fixed
                    // while the folder picks the language.
                    copyFile(installpath + @"\htm\error_de.htm", storagecard + @"\solbeNo\Data\tdt\Deutsch\error.htm");
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\voices\Deutsch\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\voices\Deutsch\");
                    }
                    // The voice files lose their _de suffix in the same way. For example,
                    // speech_left_front_de.mp3 becomes voices\Deutsch\speech_left_front.mp3.
                    copyFile(installpath + @"\voices\speech_front_de.mp3", storagecard + @"\solbeNo\Data\voices\Deutsch\speech_front.mp3");
                    copyFile(installpath + @"\voices\speech_right_de.mp3", storagecard + @"\solbeNo\Data\voices\Deutsch\speech_right.mp3");
                    copyFile(installpath + @"\voices\speech_right_front_de.mp3", storagecard + @"\solbeNo\Data\voices\Deutsch\speech_right_front.mp3");
                    copyFile(installpath + @"\voices\speech_left_de.mp3", storagecard + @"\solbeNo\Data\voices\Deutsch\speech_left.mp3");
                    copyFile(installpath + @"\voices\speech_left_front_de.mp3", storagecard + @"\solbeNo\Data\voices\Deutsch\speech_left_front.mp3");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }    
            }
            // The English branch mirrors the German one with _en sources, and its tdt and voices
            // folders are named English. Since both checks test the same variable, at most one
            // branch runs.
            if (language.Equals("English"))
            {
                try
                {
                    if (!System.IO.Directory.Exists(storagecard + csttextpathfile))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + csttextpathfile);
                    }
                    copyFile(installpath + @"\text\eula_en.htm", storagecard + @"\solbeNo\Data\text\eula_en.htm");
                    copyFile(installpath + @"\text\licence.htm", storagecard + @"\solbeNo\Data\text\licence.htm");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                try
                {
                    if (!System.IO.Directory.Exists(storagecard + csthelppathfile))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + csthelppathfile);
                    }
                    copyFile(installpath + @"\help\help_en.htm", storagecard + @"\solbeNo\Data\help\help_en.htm");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandbackgroundlight.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandbackgroundlight.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddelete.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddelete.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddeleterun.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddeleterun.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddownload.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddownload.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbanddownloadrun.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbanddownloadrun.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandhelp.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandhelp.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandgpsconnection.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandgpsconnection.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandinternetconnection.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandinternetconnection.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandback.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandback.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandexit.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandexit.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandindex.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandindex.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandlibrary.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandlibrary.jpg");
                    copyFile(installpath + @"\help\solbeno_guideoperationbandoptions.jpg", storagecard + @"\solbeNo\Data\help\solbeno_guideoperationbandoptions.jpg");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                // As in the German branch, one failure here skips every remaining copy in this
                // block.
                try
                {
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\tdf\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\tdf");
                    }
                    copyTDFFile(installpath + @"\tdf\gzg_en.tdf", storagecard + @"\solbeNo\Data\tdf\gzg_en.tdf");
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\tdt\English\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\tdt\English\");
                    }
                    copyFile(installpath + @"\htm\error_en.htm", storagecard + @"\solbeNo\Data\tdt\English\error.htm");
                    if (!System.IO.Directory.Exists(storagecard + @"\solbeNo\Data\voices\English\"))
                    {
                        System.IO.Directory.CreateDirectory(storagecard + @"\solbeNo\Data\voices\English\");
                    }
                    copyFile(installpath + @"\voices\speech_front_en.mp3", storagecard + @"\solbeNo\Data\voices\English\speech_front.mp3");
                    copyFile(installpath + @"\voices\speech_right_en.mp3", storagecard + @"\solbeNo\Data\voices\English\speech_right.mp3");
                    copyFile(installpath + @"\voices\speech_right_front_en.mp3", storagecard + @"\solbeNo\Data\voices\English\speech_right_front.mp3");
                    copyFile(installpath + @"\voices\speech_left_en.mp3", storagecard + @"\solbeNo\Data\voices\English\speech_left.mp3");
                    copyFile(installpath + @"\voices\speech_left_front_en.mp3", storagecard + @"\solbeNo\Data\voices\English\speech_left_front.mp3");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }    
            }
        }


        /// <summary>
        /// Replaces gsystem.dat in the application-data folder with a single line. That line is the
        /// key wrapped in lizenz tags and passed through LineCrypt. Errors are only logged, so the
        /// caller cannot tell whether the write succeeded.
        /// </summary>
        private void saveLicence(string licencekey)
        {
            string csdatapath;
            StreamWriter sw = null;

            // The path is built from the application-data special folder.
            // pictureBoxSplashFirstStartYes_Click checks this same path to decide whether a
            // licence already exists.
            csdatapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\gsystem.dat";
            try
            {
                // Passing false for append truncates any existing file, so a call overwrites
                // whatever licence was stored before.
                using (sw = new StreamWriter(csdatapath, false, Encoding.UTF8))
                {
                    sw.WriteLine(LineCrypt("<lizenz>" + licencekey + "</lizenz>"));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                // The using block has already disposed the writer by this point. This Close only
                // matters if construction got far enough to assign sw without entering the block.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }


        // Form events
        private void pictureBoxSplashFirstStartYes_Click(object sender, EventArgs e)
        {
            // The accept path runs only while backlighton is true. Otherwise the tap just wakes
            // the display through the else branch.
            if (backlighton)
            {
                Cursor.Current = Cursors.WaitCursor;
                Image image;

                // The current image is kept so the pressed-button bitmap can be shown briefly and
                // then restored.
                image = this.pictureBoxSplashFirstStartYes.Image;
                if (language.Equals("Deutsch"))
                {
                    this.pictureBoxSplashFirstStartYes.Image = bmpsplashyesb;
                }
                if (language.Equals("English"))
                {
                    this.pictureBoxSplashFirstStartYes.Image = bmpsplashyesbe;
                }
                // Update forces an immediate repaint. Without it, the pressed image would never be
                // drawn, because Thread.Sleep blocks the UI thread and the image is swapped back
                // before any paint message is handled.
                this.pictureBoxSplashFirstStartYes.Update();
                // The UI thread is blocked for buttonduration milliseconds, and the Windows.Forms
                // Cursor.Current value set above shows the wait cursor meanwhile.
                Thread.Sleep(buttonduration);
                this.pictureBoxSplashFirstStartYes.Image = image;
                this.pictureBoxSplashFirstStartYes.Update();
                // The theme name is read below from comboBoxOptionsDisplayTheme.Text, after
                // loadOptions has already run.
                loadOptions();
                this.labelSplashFirstStartMessage.Visible = false;
                this.textBoxSplashFirstStartEULA.Visible = false;
                this.pictureBoxSplashFirstStartYes.Visible = false;
                this.pictureBoxSplashFirstStartNo.Visible = false;
                this.labelSplashWarning.Text = lgwarning;
                this.labelSplashInfo.Visible = true;
                this.labelSplashWarning.Visible = true;
                // The warning label is set visible before the file copying starts, but it is only
                // drawn if a repaint happens during or after the copy.
                copySystemFiles();
                // The result of getScreen is stored in currentscreen before setScreenControls uses
                // it, so later code can read which screen is active.
                currentscreen = getScreen();
                setScreenControls(currentscreen, getTheme(this.comboBoxOptionsDisplayTheme.Text));
                // The demo licence is written only when no gsystem.dat exists yet. A licence saved
                // earlier therefore survives a repeated first start.
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\gsystem.dat"))
                {
                    saveLicence(cstdemolicence);
                }
                // The internet status icon takes the bmpinternetstatusg image when the mobile-flat
                // option is checked. In every other case it gets bmpinternetstatusr.
                if (radioButtonOptionsDataInternetConnectionMobileFlat.Checked)
                {
                    pictureBoxInternetStatus.Image = bmpinternetstatusg;
                }
                else
                {
                    pictureBoxInternetStatus.Image = bmpinternetstatusr;
                }
                Cursor.Current = Cursors.Default;
                // Enabling timerSplash is the last step, so the timer starts only after the files
                // are copied and the controls are set.
                timerSplash.Enabled = true;
            }
            else
            {
                // A tap on a dark screen only turns the backlight on, and the user must tap again
                // to accept.
                BacklightOnEverywhere();
            }
        }


        private void pictureBoxSplashFirstStartNo_Click(object sender, EventArgs e)
        {
            // Declining works the same way as accepting, and only counts while the backlight is
            // on.
            if (backlighton)
            {
                // Close on the main form ends the application without copying files or writing a
                // licence.
                Close();
            }
            else
            {
                // As with Yes, a tap while the backlight is off only wakes the display.
                BacklightOnEverywhere();
            }
        }
    }
}
