/*
 * Runs the navigation of the options screens by showing and hiding groups of controls on one form.
 * Every handler here first checks backlighton. If it is false, the tap only calls
 * BacklightOnEverywhere and nothing else changes. Otherwise the handler flashes a pressed-state
 * image loaded from an embedded resource for buttonduration milliseconds and hides the controls of
 * the panel being left. It then sets labelTitle through shortText, shows the target panel's
 * controls and calls ResetBacklighttimer. The register, info, data and GPS panels each have an
 * open handler and a back handler, and the back handlers rebuild the same thirteen-control options
 * list.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;

using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;

namespace solbeNo
{
    public partial class Mainform : Form
    {
        /// <summary>
        /// Leaves the audio options panel and returns to the options list. It follows the same
        /// press-flash, hide, retitle and show sequence as every navigation handler below.
        /// </summary>
        private void pictureBoxBackOptionsAudio_Click(object sender, System.EventArgs e)
        {
            // With the backlight off, the tap is spent on waking the display. The audio panel
            // stays open and the backlight timer is not reset by this branch.
            if (backlighton)
            {
                // The current image is kept so it can be put back after the pressed image has been
                // shown for buttonduration.
                Image backUp = this.pictureBoxBackOptionsAudio.Image;
                // The pressed image is read from the executing assembly's manifest resources. The
                // name held in ibackb must match an embedded resource exactly, otherwise no stream
                // comes back to build the Bitmap from.
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackOptionsAudio.Image = bitmap;
                // Update repaints the control at once. This is needed because the Sleep on the
                // next line blocks the UI thread, and without it the pressed image would never
                // reach the screen before it is swapped back.
                this.pictureBoxBackOptionsAudio.Update();
                // Blocks the UI thread for buttonduration milliseconds. Further taps during this
                // time wait in the message queue and are handled afterwards.
                System.Threading.Thread.Sleep(buttonduration);
                // Puts back the image saved in backUp, so the button returns to its normal look
                // whatever image it had before the press.
                this.pictureBoxBackOptionsAudio.Image = backUp;
                this.pictureBoxBackOptionsAudio.Update();
                // The pressed bitmap is disposed only after the control has been given back its
                // saved image, so the control never holds a disposed image. The resource stream is
                // closed after the Bitmap built from it.
                bitmap.Dispose();
                imageStream.Close();
                // The wait cursor covers the run of visibility changes below and is put back to
                // the default cursor before the handler returns.
                Cursor.Current = Cursors.WaitCursor;

                // All audio panel controls, including this back button, are hidden before the list
                // is shown, so the two panels never overlap on screen.
                this.labelOptionsAudioIndicationsound.Visible = false;
                this.comboBoxOptionsAudioIndicationSound.Visible = false;
                this.labelOptionsAudioSoundVibration.Visible = false;
                this.checkBoxOptionsAudioSoundVibrationSound.Visible = false;
                this.checkBoxOptionsAudioSoundVibrationSpeech.Visible = false;
                this.checkBoxOptionsAudioSoundVibrationVibration.Visible = false;
                this.labelOptionsAudioVolume.Visible = false;
                this.trackBarOptionsAudioSoundVibrationVolume.Visible = false;
                this.pictureBoxBackOptionsAudio.Visible = false;

                // Title
                this.labelTitle.Text = shortText(lgoptions, titlelength);

                // Options
                this.pictureBoxOptionsDisplay.Visible = true;
                // These thirteen controls (six icon and label pairs plus pictureBoxBackOptions)
                // form the options list. The same set is shown by every back handler here and
                // hidden by every open handler.
                this.labelOptionsDisplay.Visible = true;
                this.pictureBoxOptionsAudio.Visible = true;
                this.labelOptionsAudio.Visible = true;
                this.pictureBoxOptionsGPS.Visible = true;
                this.labelOptionsGPS.Visible = true;
                this.pictureBoxOptionsData.Visible = true;
                this.labelOptionsData.Visible = true;
                this.pictureBoxOptionsRegister.Visible = true;
                this.labelOptionsRegister.Visible = true;
                this.pictureBoxOptionsInfo.Visible = true;
                this.labelOptionsInfo.Visible = true;
                this.pictureBoxBackOptions.Visible = true;

                // The cursor goes back to default before the timer reset. This way the tap counts
                // as activity only after the panel switch is done.
                Cursor.Current = Cursors.Default;
                // Only the branch that handled the tap resets the backlight timer. The else branch
                // calls BacklightOnEverywhere instead.
                ResetBacklighttimer();
            }
            else
            {
                // The display is woken, but the tap itself is not acted on. The user has to tap
                // again to navigate.
                BacklightOnEverywhere();
            }
        }

        // options register
        private void pictureBoxOptionsRegister_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxOptionsRegister.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The pressed look for this tile comes from the resource named by ilicenseb. Only
                // the back buttons share ibackb.
                Stream imageStream = myAssembly.GetManifestResourceStream(ilicenseb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxOptionsRegister.Image = bitmap;
                this.pictureBoxOptionsRegister.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxOptionsRegister.Image = backUp;
                this.pictureBoxOptionsRegister.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Hides the whole options list, including this tile and pictureBoxBackOptions, so
                // only the licence panel stays visible.
                this.pictureBoxOptionsDisplay.Visible = false;
                this.labelOptionsDisplay.Visible = false;
                this.pictureBoxOptionsAudio.Visible = false;
                this.labelOptionsAudio.Visible = false;
                this.pictureBoxOptionsGPS.Visible = false;
                this.labelOptionsGPS.Visible = false;
                this.pictureBoxOptionsData.Visible = false;
                this.labelOptionsData.Visible = false;
                this.pictureBoxOptionsRegister.Visible = false;
                this.labelOptionsRegister.Visible = false;
                this.pictureBoxOptionsInfo.Visible = false;
                this.labelOptionsInfo.Visible = false;
                this.pictureBoxBackOptions.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions + ": " + lglicense, titlelength);

                // licenced picks which controls appear. In both cases
                // pictureBoxBackOptionsRegister is shown, so the user can always leave the panel.
                if (licenced)
                {
                    this.labelOptionsRegisterRegistered.Visible = true;
                    this.pictureBoxBackOptionsRegister.Visible = true;
                }
                else
                {
                    // When unlicensed, the code label, text box and submit button are shown. The
                    // registered label is explicitly hidden in case it was visible.
                    this.labelOptionsRegisterLicenceCode.Visible = true;
                    this.textBoxOptionsRegisterLicenceCode.Visible = true;
                    this.buttonOptionsRegisterLicenceCode.Visible = true;
                    this.labelOptionsRegisterRegistered.Visible = false;
                    this.pictureBoxBackOptionsRegister.Visible = true;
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
        /// Closes the licence panel and returns to the options list. It does not check licenced, so
        /// it undoes either branch of the open handler.
        /// </summary>
        private void pictureBoxBackOptionsRegister_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxBackOptionsRegister.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackOptionsRegister.Image = bitmap;
                this.pictureBoxBackOptionsRegister.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackOptionsRegister.Image = backUp;
                this.pictureBoxBackOptionsRegister.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Both the code-entry controls and the registered label are hidden here, whichever
                // of them the open handler showed.
                this.labelOptionsRegisterLicenceCode.Visible = false;
                this.textBoxOptionsRegisterLicenceCode.Visible = false;
                this.buttonOptionsRegisterLicenceCode.Visible = false;
                this.labelOptionsRegisterRegistered.Visible = false;

                // Disabling the Windows CE InputPanel takes down the soft keyboard used for typing
                // the licence code, so it does not stay open over the options list.
                this.inputPanelOptionsRegisterInput.Enabled = false;

                // The back button hides itself last among the panel controls, after its pressed
                // flash has already been shown and restored.
                this.pictureBoxBackOptionsRegister.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions, titlelength);

                // Options
                this.pictureBoxOptionsDisplay.Visible = true;
                this.labelOptionsDisplay.Visible = true;
                this.pictureBoxOptionsAudio.Visible = true;
                this.labelOptionsAudio.Visible = true;
                this.pictureBoxOptionsGPS.Visible = true;
                this.labelOptionsGPS.Visible = true;
                this.pictureBoxOptionsData.Visible = true;
                this.labelOptionsData.Visible = true;
                this.pictureBoxOptionsRegister.Visible = true;
                this.labelOptionsRegister.Visible = true;
                this.pictureBoxOptionsInfo.Visible = true;
                this.labelOptionsInfo.Visible = true;
                this.pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        // options info
        private void pictureBoxOptionsInfo_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxOptionsInfo.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The tile's pressed image comes from the resource named by iinfob.
                Stream imageStream = myAssembly.GetManifestResourceStream(iinfob);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxOptionsInfo.Image = bitmap;
                this.pictureBoxOptionsInfo.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxOptionsInfo.Image = backUp;
                this.pictureBoxOptionsInfo.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Hides the full options list before the info controls are shown.
                this.pictureBoxOptionsDisplay.Visible = false;
                this.labelOptionsDisplay.Visible = false;
                this.pictureBoxOptionsAudio.Visible = false;
                this.labelOptionsAudio.Visible = false;
                this.pictureBoxOptionsGPS.Visible = false;
                this.labelOptionsGPS.Visible = false;
                this.pictureBoxOptionsData.Visible = false;
                this.labelOptionsData.Visible = false;
                this.pictureBoxOptionsRegister.Visible = false;
                this.labelOptionsRegister.Visible = false;
                this.pictureBoxOptionsInfo.Visible = false;
                this.labelOptionsInfo.Visible = false;
                this.pictureBoxBackOptions.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions + ": " + lginfo, titlelength);

                // Optionsinfo
                this.pictureBoxOptionsInfoLogo.Visible = true;
                // The GFDL, EULA and help image buttons become visible here. What happens when
                // they are tapped is handled outside this file.
                this.labelOptionsInfoCopyright.Visible = true;
                this.labelOptionsInfoInfo.Visible = true;
                this.pictureBoxOptionsInfoGFDL.Visible = true;
                this.pictureBoxOptionsInfoEULA.Visible = true;
                this.pictureBoxOptionsInfoHelp.Visible = true;
                this.pictureBoxBackOptionsInfo.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Closes the info panel and shows the options list again.
        /// </summary>
        private void pictureBoxBackOptionsInfo_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxBackOptionsInfo.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackOptionsInfo.Image = bitmap;
                this.pictureBoxBackOptionsInfo.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackOptionsInfo.Image = backUp;
                this.pictureBoxBackOptionsInfo.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Hides exactly the seven controls that pictureBoxOptionsInfo_Click made visible,
                // so nothing from the info panel is left on screen.
                this.pictureBoxOptionsInfoLogo.Visible = false;
                this.labelOptionsInfoCopyright.Visible = false;
                this.labelOptionsInfoInfo.Visible = false;
                this.pictureBoxOptionsInfoGFDL.Visible = false;
                this.pictureBoxOptionsInfoEULA.Visible = false;
                this.pictureBoxOptionsInfoHelp.Visible = false;
                this.pictureBoxBackOptionsInfo.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions, titlelength);

                // Options
                this.pictureBoxOptionsDisplay.Visible = true;
                this.labelOptionsDisplay.Visible = true;
                this.pictureBoxOptionsAudio.Visible = true;
                this.labelOptionsAudio.Visible = true;
                this.pictureBoxOptionsGPS.Visible = true;
                this.labelOptionsGPS.Visible = true;
                this.pictureBoxOptionsData.Visible = true;
                this.labelOptionsData.Visible = true;
                this.pictureBoxOptionsRegister.Visible = true;
                this.labelOptionsRegister.Visible = true;
                this.pictureBoxOptionsInfo.Visible = true;
                this.labelOptionsInfo.Visible = true;
                this.pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Opens the data panel, which holds the internet connection choice.
        /// </summary>
        private void pictureBoxOptionsData_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxOptionsData.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The pressed image for this tile comes from the resource named by idatab.
                Stream imageStream = myAssembly.GetManifestResourceStream(idatab);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxOptionsData.Image = bitmap;
                this.pictureBoxOptionsData.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxOptionsData.Image = backUp;
                this.pictureBoxOptionsData.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                this.pictureBoxOptionsDisplay.Visible = false;
                this.labelOptionsDisplay.Visible = false;
                this.pictureBoxOptionsAudio.Visible = false;
                this.labelOptionsAudio.Visible = false;
                this.pictureBoxOptionsGPS.Visible = false;
                this.labelOptionsGPS.Visible = false;
                this.pictureBoxOptionsData.Visible = false;
                this.labelOptionsData.Visible = false;
                this.pictureBoxOptionsRegister.Visible = false;
                this.labelOptionsRegister.Visible = false;
                this.pictureBoxOptionsInfo.Visible = false;
                this.labelOptionsInfo.Visible = false;
                this.pictureBoxBackOptions.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions + ": " + lgdata, titlelength);

                // Options data
                this.labelOptionsDataInternetConnection.Visible = true;
                // Only the radio buttons' visibility is set here. Their checked state is left as
                // it was, so the choice made last time is still shown.
                this.radioButtonOptionsDataInternetConnectionMobileFlat.Visible = true;
                this.radioButtonOptionsDataInternetConnectionOff.Visible = true;
                this.labelOptionsDataInternetConnectionWarning.Visible = true;
                this.pictureBoxBackOptionsData.Visible = true;
                
                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Closes the data panel. It does not touch the radio buttons' checked state, so leaving
        /// the panel keeps whatever was selected.
        /// </summary>
        private void pictureBoxBackOptionsData_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxBackOptionsData.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackOptionsData.Image = bitmap;
                this.pictureBoxBackOptionsData.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackOptionsData.Image = backUp;
                this.pictureBoxBackOptionsData.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // Hides the five data panel controls, matching the set that
                // pictureBoxOptionsData_Click shows.
                this.labelOptionsDataInternetConnection.Visible = false;
                this.radioButtonOptionsDataInternetConnectionMobileFlat.Visible = false;
                this.radioButtonOptionsDataInternetConnectionOff.Visible = false;
                this.labelOptionsDataInternetConnectionWarning.Visible = false;
                this.pictureBoxBackOptionsData.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions, titlelength);

                // Options
                this.pictureBoxOptionsDisplay.Visible = true;
                this.labelOptionsDisplay.Visible = true;
                this.pictureBoxOptionsAudio.Visible = true;
                this.labelOptionsAudio.Visible = true;
                this.pictureBoxOptionsGPS.Visible = true;
                this.labelOptionsGPS.Visible = true;
                this.pictureBoxOptionsData.Visible = true;
                this.labelOptionsData.Visible = true;
                this.pictureBoxOptionsRegister.Visible = true;
                this.labelOptionsRegister.Visible = true;
                this.pictureBoxOptionsInfo.Visible = true;
                this.labelOptionsInfo.Visible = true;
                this.pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Opens the GPS status panel, which shows device, fix, position and satellite labels plus
        /// the reaction distance input.
        /// </summary>
        private void pictureBoxOptionsGPS_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxOptionsGPS.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The pressed image for this tile comes from the resource named by igpsb.
                Stream imageStream = myAssembly.GetManifestResourceStream(igpsb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxOptionsGPS.Image = bitmap;
                this.pictureBoxOptionsGPS.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxOptionsGPS.Image = backUp;
                this.pictureBoxOptionsGPS.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // The flag is raised before the GPS labels are made visible. It stays true for as
                // long as this panel is open, and pictureBoxBackOptionsGPS_Click clears it.
                showGPSSignal = true;

                this.pictureBoxOptionsDisplay.Visible = false;
                this.labelOptionsDisplay.Visible = false;
                this.pictureBoxOptionsAudio.Visible = false;
                this.labelOptionsAudio.Visible = false;
                this.pictureBoxOptionsGPS.Visible = false;
                this.labelOptionsGPS.Visible = false;
                this.pictureBoxOptionsData.Visible = false;
                this.labelOptionsData.Visible = false;
                this.pictureBoxOptionsRegister.Visible = false;
                this.labelOptionsRegister.Visible = false;
                this.pictureBoxOptionsInfo.Visible = false;
                this.labelOptionsInfo.Visible = false;
                this.pictureBoxBackOptions.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions + ": " + lgGPS, titlelength);

                // Only visibility is set here. The text of the ...Str, DD and DMS value labels is
                // left as whatever was last written into them.
                this.labelOptionsGPSDevice.Visible = true;
                this.labelOptionsGPSDeviceName.Visible = true;
                this.labelOptionsGPSDeviceNameStr.Visible = true;
                this.labelOptionsGPSDeviceStatus.Visible = true;
                this.labelOptionsGPSDeviceStatusStr.Visible = true;
                this.labelOptionsGPSGPSStatus.Visible = true;
                this.labelOptionsGPSGPSStatusStr.Visible = true;
                this.labelOptionsGPSPosition.Visible = true;
                this.labelOptionsGPSLatitude.Visible = true;
                this.labelOptionsGPSLatitudeDD.Visible = true;
                this.labelOptionsGPSLatitudeDMS.Visible = true;
                this.labelOptionsGPSLongitude.Visible = true;
                this.labelOptionsGPSLongitudeDD.Visible = true;
                this.labelOptionsGPSLongitudeDMS.Visible = true;
                this.labelOptionsGPSSatellite.Visible = true;
                this.labelOptionsGPSSatelliteNumber.Visible = true;
                this.labelOptionsGPSSatelliteNumberStr.Visible = true;
                this.labelOptionsGPSReactionDistance.Visible = true;
                // The reaction distance input is the only editable control on this panel; all the
                // others are labels.
                this.numericUpDownOptionsGPSReactionDistance.Visible = true;
                this.pictureBoxBackOptionsGPS.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Closes the GPS panel, clears showGPSSignal and returns to the options list.
        /// </summary>
        private void pictureBoxBackOptionsGPS_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {
                Image backUp = this.pictureBoxBackOptionsGPS.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxBackOptionsGPS.Image = bitmap;
                this.pictureBoxBackOptionsGPS.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxBackOptionsGPS.Image = backUp;
                this.pictureBoxBackOptionsGPS.Update();
                bitmap.Dispose();
                imageStream.Close();
                Cursor.Current = Cursors.WaitCursor;

                // The flag is cleared before the labels are hidden, the reverse of the order used
                // when the panel is opened.
                showGPSSignal = false;
                this.labelOptionsGPSDevice.Visible = false;
                this.labelOptionsGPSDeviceName.Visible = false;
                this.labelOptionsGPSDeviceNameStr.Visible = false;
                this.labelOptionsGPSDeviceStatus.Visible = false;
                this.labelOptionsGPSDeviceStatusStr.Visible = false;
                this.labelOptionsGPSGPSStatus.Visible = false;
                this.labelOptionsGPSGPSStatusStr.Visible = false;
                this.labelOptionsGPSPosition.Visible = false;
                this.labelOptionsGPSLatitude.Visible = false;
                this.labelOptionsGPSLatitudeDD.Visible = false;
                this.labelOptionsGPSLatitudeDMS.Visible = false;
                this.labelOptionsGPSLongitude.Visible = false;
                this.labelOptionsGPSLongitudeDD.Visible = false;
                this.labelOptionsGPSLongitudeDMS.Visible = false;
                this.labelOptionsGPSSatellite.Visible = false;
                this.labelOptionsGPSSatelliteNumber.Visible = false;
                this.labelOptionsGPSSatelliteNumberStr.Visible = false;
                this.labelOptionsGPSReactionDistance.Visible = false;
                this.numericUpDownOptionsGPSReactionDistance.Visible = false;
                this.pictureBoxBackOptionsGPS.Visible = false;

                this.pictureBoxBackOptionsGPS.Visible = false;

                // Title
                labelTitle.Text = shortText(lgoptions, titlelength);

                // Options
                this.pictureBoxOptionsDisplay.Visible = true;
                this.labelOptionsDisplay.Visible = true;
                this.pictureBoxOptionsAudio.Visible = true;
                this.labelOptionsAudio.Visible = true;
                this.pictureBoxOptionsGPS.Visible = true;
                this.labelOptionsGPS.Visible = true;
                this.pictureBoxOptionsData.Visible = true;
                this.labelOptionsData.Visible = true;
                this.pictureBoxOptionsRegister.Visible = true;
                this.labelOptionsRegister.Visible = true;
                this.pictureBoxOptionsInfo.Visible = true;
                this.labelOptionsInfo.Visible = true;
                this.pictureBoxBackOptions.Visible = true;

                Cursor.Current = Cursors.Default;
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }

        /// <summary>
        /// Plays a preview of the newly chosen indication sound and stores the choice in
        /// optalarmsound.
        /// </summary>
        private void comboBoxOptionsAudioIndicationSound_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // If the backlight is off, the combo box still shows the new selection. However, no
            // preview plays and optalarmsound is left unchanged.
            if (backlighton)
            {
                // Equals is a case-sensitive ordinal comparison with the stored choice. A change
                // that lands on the text already in optalarmsound therefore plays nothing and
                // stores nothing.
                if (!this.comboBoxOptionsAudioIndicationSound.Text.Equals(optalarmsound))
                {
                    // The file name is the lower-cased combo text, so "Bell" resolves to
                    // storagecard + "\solbeNo\Data\snd\bell.mp3". Entries whose lower-cased text has
                    // no matching file under that folder have nothing to play. The preview uses
                    // the current track bar value, so it sounds at the volume the user has set.
                    playMP3(storagecard + "\\solbeNo\\Data\\snd\\" + this.comboBoxOptionsAudioIndicationSound.Text.ToLower() + ".mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
                    // The new text is stored only after the preview has been started. Later
                    // changes are compared against this value.
                    optalarmsound = this.comboBoxOptionsAudioIndicationSound.Text;
                }

                // The timer is reset whether or not a sound was played, because the change itself
                // counts as user activity.
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }
        /// <summary>
        /// Minimizes the main window after flashing the pressed image. No panel is switched, so no
        /// cursor change or visibility change is needed.
        /// </summary>
        private void pictureBoxMinimize_Click(object sender, System.EventArgs e)
        {
            if (backlighton)
            {

                Image backUp = this.pictureBoxMinimize.Image;
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The pressed image for this button comes from the resource named by iminimizeb.
                Stream imageStream = myAssembly.GetManifestResourceStream(iminimizeb);
                Bitmap bitmap = new Bitmap(imageStream);
                this.pictureBoxMinimize.Image = bitmap;
                this.pictureBoxMinimize.Update();
                System.Threading.Thread.Sleep(buttonduration);
                this.pictureBoxMinimize.Image = backUp;
                this.pictureBoxMinimize.Update();
                bitmap.Dispose();
                imageStream.Close();
                // ShowWindow is given this form's native handle together with SW_MINIMIZE. Both
                // are declared elsewhere in the partial class.
                ShowWindow(this.Handle, SW_MINIMIZE);
                // The backlight timer is reset only after the minimize call has been made.
                ResetBacklighttimer();
            }
            else
            {
                BacklightOnEverywhere();
            }
        }
    }
}
