/*
 * GPS events store the latest device state and position in shared fields and queue
 * updateDataHandler on the form's thread through BeginInvoke. UpdateData reads those fields only
 * while the GPS is open and not stopped. It keeps the device awake, swaps the status icon, loads
 * content for the current location, and shows the distance and relative direction to a sight. It
 * also fills the option page's debug labels. Flags such as getlocation and getsightlocation are
 * cleared while their work runs and set back afterwards. The backlight helpers use the backlighton
 * flag so the device power call is made only when the state changes, and closing the form shuts
 * the GPS.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GPS;
using System.Globalization;
using WMPLib;
using LED;

namespace solbeNo {
    public partial class Mainform : System.Windows.Forms.Form {
        /// <summary>
        /// Runs on the GPS event thread, so it only stores the position; BeginInvoke returns at
        /// once and the control updates run later on the thread that owns the form.
        /// </summary>
        protected void gps_LocationChanged(object sender, LocationChangedEventArgs args) {
            position = args.Position;
            base.BeginInvoke(updateDataHandler);
        }

        /// <summary>
        /// Same pattern as gps_LocationChanged: stores the state and defers all control work to the
        /// form's thread.
        /// </summary>
        private void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args) {
            device = args.DeviceState;
            base.BeginInvoke(updateDataHandler);
        }

        /// <summary>
        /// Both device and position stay null until the first GPS events arrive, so every branch
        /// below checks them before use; nothing is updated when the GPS is closed or stopGPS is
        /// set.
        /// </summary>
        private void UpdateData(object sender, System.EventArgs args) {

            if ((this.gps.Opened) && (!this.stopGPS)) {
                // reset system idle timer to prevent turning off device
                SystemIdleTimerReset();

                // show green icon if GPS is available
                if (this.device != null && this.position != null && this.position.LatitudeValid && this.position.LongitudeValid && position.HeadingValid) {
                    // gpsstatusgreenloaded records which icon is showing, so the image is only
                    // replaced and redrawn when the fix state changes, not on every position
                    // update.
                    if (!(this.gpsstatusgreenloaded)) {
                        pictureBoxGPSStatus.Image = bmpgpsstatusg;
                        pictureBoxGPSStatus.Update();
                        gpsstatusgreenloaded = true;
                    }
                // show red icon if GPS is not available
                } else {
                    // Only switches to the red icon if green was showing; a fix that was never
                    // valid leaves whatever image the box already had.
                    if (gpsstatusgreenloaded) {
                        pictureBoxGPSStatus.Image = bmpgpsstatusr;
                        pictureBoxGPSStatus.Update();
                        gpsstatusgreenloaded = false;
                    }
                }

                // load library content depending on actual position
                if ((getlocation) && (this.position != null) && (this.position.LatitudeValid) && (this.position.LongitudeValid) && (position.HeadingValid)) {
                    // The values are copied to locals before showContentAt runs, so that call
                    // works on one consistent fix even if the position field is replaced
                    // meanwhile.
                    double latitude = position.Latitude;
                    double longitude = position.Longitude;
                    double heading = position.Heading;
                    // getlocation is false while showContentAt runs and is set back afterwards; if
                    // showContentAt throws, the flag stays false and this branch no longer runs on
                    // later updates.
                    this.getlocation = false;
                    showContentAt(latitude, longitude, heading);
                    this.getlocation = true;
                }

                // show distance and directions to next sight
                if (getsightlocation) {
                    // A missing position or any invalid latitude, longitude or heading hides the
                    // four sight controls instead of showing stale values.
                    if (this.position != null) {
                        if (this.position.LatitudeValid && this.position.LongitudeValid && position.HeadingValid) {
                            this.labelSightDistanceStr.Visible = true;
                            this.labelSightDistance.Visible = true;
                            this.labelSightDistanceMeasure.Visible = true;
                            this.pictureBoxSightDirection.Visible = true;

                            // getting Latitude and Longitude (Note:floating point number)
                            double startlat = position.Latitude;
                            double startlon = position.Longitude;

                            // get position heading
                            double getheading = position.Heading;

                            // prevent recalculation until next coordinate is readable
                            getsightlocation = false;

                            // Getting destination of next sight
                            double destlat = 0;
                            // The target stays 0,0 unless the stored string contains N or S.
                            double destlon = 0;
                            // The stored string is read as latitude, then "N" or "S", then
                            // longitude, then one trailing character that the length minus 2
                            // leaves out. Example: "48.1N11.5E" gives 48.1 and 11.5. "S" and a
                            // trailing "W" make the value negative, and a string with neither
                            // letter leaves the target at 0,0.
                            if (oldcoord[actualsight].IndexOf("N") != -1) {
                                destlat = Convert.ToDouble(oldcoord[actualsight].Substring(0, oldcoord[actualsight].IndexOf("N")).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                                // The substring starts after the letter and its length is Length -
                                // index - 2, which drops the final character: for a length of 10
                                // and N at index 4, it takes 4 characters from index 5.
                                destlon = Convert.ToDouble(oldcoord[actualsight].Substring((oldcoord[actualsight].IndexOf("N") + 1), oldcoord[actualsight].Length - (oldcoord[actualsight].IndexOf("N")) - 2).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                            }
                            // This check runs after the N check, so a string holding both letters
                            // ends up with the values parsed here.
                            if (oldcoord[actualsight].IndexOf("S") != -1) {
                                destlat = -Convert.ToDouble(oldcoord[actualsight].Substring(0, oldcoord[actualsight].IndexOf("S")).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                                destlon = Convert.ToDouble(oldcoord[actualsight].Substring((oldcoord[actualsight].IndexOf("S") + 1), oldcoord[actualsight].Length - (oldcoord[actualsight].IndexOf("S")) - 2).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                            }
                            // The W test is made on the whole string after either branch, so it
                            // negates the longitude whichever hemisphere letter was found.
                            if (oldcoord[actualsight].EndsWith("W")) destlon = -destlon;

                            // Calculate distance between position and sight
                            double distance = getDistance(startlat, startlon, destlat, destlon);
                            // Distances of 10000 or more are shown as whole kilometres: 12345
                            // becomes 12.345, rounds to 12.3, and the int cast shows "12". Smaller
                            // values are shown unrounded with "m".
                            if (distance >= 10000) {
                                distance = Math.Round((distance / 1000), 1);
                                this.labelSightDistance.Text = ((int)distance).ToString();
                                this.labelSightDistanceMeasure.Text = "km";
                            } else {
                                this.labelSightDistance.Text = distance.ToString();
                                this.labelSightDistanceMeasure.Text = "m";
                            }

                            // Calculate direction heading
                            double getdirectionheading = getDirectionHeading(startlat, startlon, destlat, destlon);
                            // The bearing to the target is made relative to the current heading.
                            // With heading 90 and bearing 45, 270 + 45 gives 315. With heading 10
                            // and bearing 20, 350 + 20 gives 370, which drops to 10. Heading 0
                            // with bearing 0 stays 360, because only values above 360 are reduced.
                            double getdirection = (360 - getheading) + getdirectionheading;
                            if (getdirection > 360) {
                                getdirection -= 360;
                            }
                            // show rotate pictureBoxSightDirection
                            showDirectionMini(getdirection);

                            // allow recalculation
                            getsightlocation = true;
                        } else {
                            // A fix without valid latitude, longitude and heading hides the sight
                            // display.
                            this.labelSightDistanceStr.Visible = false;
                            this.labelSightDistance.Visible = false;
                            this.labelSightDistanceMeasure.Visible = false;
                            this.pictureBoxSightDirection.Visible = false;
                        }
                    } else {
                        // With no position yet, the sight display is hidden.
                        this.labelSightDistanceStr.Visible = false;
                        this.labelSightDistance.Visible = false;
                        this.labelSightDistanceMeasure.Visible = false;
                        this.pictureBoxSightDirection.Visible = false;
                    }
                }

                // show distance and directions to next library sight
                if (getlibrarysightlocation) {
                    // Repeats the sight calculation with librarysightcoordinates as the target.
                    // Both blocks write the same four controls, so when both flags are set, the
                    // library sight's values, written last, are the ones shown.
                    if (this.position != null) {
                        if (this.position.LatitudeValid && this.position.LongitudeValid && position.HeadingValid) {
                            this.labelSightDistanceStr.Visible = true;
                            this.labelSightDistance.Visible = true;
                            this.labelSightDistanceMeasure.Visible = true;
                            this.pictureBoxSightDirection.Visible = true;

                            // getting Latitude and Longitude (Note:floating point number)
                            double startlat = position.Latitude;
                            double startlon = position.Longitude;

                            // get position heading
                            double getheading = position.Heading;

                            // prevent recalculation until next coordinate is readable
                            getlibrarysightlocation = false;

                            // Getting destination of next sight
                            double destlat = 0;
                            // librarysightcoordinates is parsed exactly like the stored sight
                            // coordinates above: latitude before N or S, longitude after it minus
                            // the last character, and negated for S or a trailing W.
                            double destlon = 0;
                            if (librarysightcoordinates.IndexOf("N") != -1) {
                                destlat = Convert.ToDouble(librarysightcoordinates.Substring(0, librarysightcoordinates.IndexOf("N")).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                                destlon = Convert.ToDouble(librarysightcoordinates.Substring((librarysightcoordinates.IndexOf("N") + 1), librarysightcoordinates.Length - (librarysightcoordinates.IndexOf("N")) - 2).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                            }
                            if (librarysightcoordinates.IndexOf("S") != -1) {
                                destlat = -Convert.ToDouble(librarysightcoordinates.Substring(0, librarysightcoordinates.IndexOf("S")).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                                destlon = Convert.ToDouble(librarysightcoordinates.Substring((librarysightcoordinates.IndexOf("S") + 1), librarysightcoordinates.Length - (librarysightcoordinates.IndexOf("S")) - 2).Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator));
                            }
                            if (librarysightcoordinates.EndsWith("W")) destlon = -destlon;

                            // Calculate distance between position and sight
                            double distance = getDistance(startlat, startlon, destlat, destlon);
                            // Same scale switch as for the sight above: 10000 or more is shown in
                            // whole km, anything smaller in m.
                            if (distance >= 10000) {
                                distance = Math.Round((distance / 1000), 1);
                                this.labelSightDistance.Text = ((int)distance).ToString();
                                this.labelSightDistanceMeasure.Text = "km";
                            } else {
                                this.labelSightDistance.Text = distance.ToString();
                                this.labelSightDistanceMeasure.Text = "m";
                            }

                            // Calculate direction heading
                            double getdirectionheading = getDirectionHeading(startlat, startlon, destlat, destlon);
                            // Same relative direction as above: target bearing plus 360 minus the
                            // heading, reduced once if above 360.
                            double getdirection = (360 - getheading) + getdirectionheading;
                            if (getdirection > 360) {
                                getdirection -= 360;
                            }
                            // show rotate pictureBoxSightDirection
                            showDirectionMini(getdirection);

                            // allow recalculation
                            getlibrarysightlocation = true;
                        } else {
                            this.labelSightDistanceStr.Visible = false;
                            this.labelSightDistance.Visible = false;
                            this.labelSightDistanceMeasure.Visible = false;
                            this.pictureBoxSightDirection.Visible = false;
                        }
                    } else {
                        this.labelSightDistanceStr.Visible = false;
                        this.labelSightDistance.Visible = false;
                        this.labelSightDistanceMeasure.Visible = false;
                        this.pictureBoxSightDirection.Visible = false;
                    }
                }

                // write GPS values in options for debugging
                if (this.showGPSSignal) {
                    // Device labels are written only once device is set; each label keeps its last
                    // text when its value is missing or invalid.
                    if (this.device != null) {
                        this.labelOptionsGPSDeviceNameStr.Text = this.device.FriendlyName;
                        this.labelOptionsGPSDeviceStatusStr.Text = device.DeviceState.ToString();
                        this.labelOptionsGPSGPSStatusStr.Text = device.ServiceState.ToString();
                    }
                    if (this.position != null) {
                        if (this.position.LatitudeValid) {
                            this.labelOptionsGPSLatitudeDD.Text = position.Latitude.ToString();
                            this.labelOptionsGPSLatitudeDMS.Text = position.LatitudeInDegreesMinutesSeconds.ToString();
                        }
                        if (this.position.LongitudeValid) {
                            this.labelOptionsGPSLongitudeDD.Text = position.Longitude.ToString();
                            this.labelOptionsGPSLongitudeDMS.Text = position.LongitudeInDegreesMinutesSeconds.ToString();
                        }
                        // The satellite line is written only when all three counts are valid, as
                        // "SC (n)   IV (n)   IS (n)". The last two numbers are the lengths of the
                        // in-view and in-solution arrays.
                        if (this.position.SatellitesInSolutionValid && this.position.SatellitesInViewValid && this.position.SatelliteCountValid) {
                            this.labelOptionsGPSSatelliteNumberStr.Text =
                                "SC (" + position.SatelliteCount + ")" +
                                "   IV (" + position.GetSatellitesInView().Length + ")" +
                                "   IS (" + position.GetSatellitesInSolution().Length + ")";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only an opened GPS is closed, so closing the form before the GPS was opened skips the
        /// Close call.
        /// </summary>
        private void Mainform_Closed(object sender, System.EventArgs e) {
            // Closing GPS if written in source otherwise the programm does not terminate in background
            if (this.gps.Opened) {
                gps.Close();
            }
        }

        /// <summary>
        /// backlighton mirrors the last state set here, so repeated calls make no extra power
        /// requests; Unspecified hands the backlight back to its normal power handling.
        /// </summary>
        private void BacklightOn() {
            if (!(backlighton)) {
                SetDevicePower("BKL1:", 1, DevicePowerState.Unspecified);
                backlighton = true;
            }
        }

        /// <summary>
        /// D4 is the device power state for fully off; the flag makes repeated calls no-ops until
        /// BacklightOn runs again.
        /// </summary>
        private void BacklightOff() {
            if (backlighton) {
                SetDevicePower("BKL1:", 1, DevicePowerState.D4);
                backlighton = false;
            }
        }

        /// <summary>
        /// Turning the light on also restarts timerBacklightOff, so the off countdown starts again
        /// from its full interval.
        /// </summary>
        private void BacklightOnEverywhere() {
            BacklightOn();
            ResetBacklighttimer();
        }

        private void BacklightOffEverywhere() {
            BacklightOff();
        }

        /// <summary>
        /// Disabling and then re-enabling the Windows Forms timer restarts its interval from zero,
        /// putting off its next Tick.
        /// </summary>
        private void ResetBacklighttimer() {
            this.timerBacklightOff.Enabled = false;
            this.timerBacklightOff.Enabled = true;
        }
    }
}
