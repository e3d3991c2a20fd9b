/*
 * Turns headings in degrees into pictures and speech for the main form. showCompass, showDirection
 * and showDirectionMini each place a heading into one of sixteen 22.5 degree sectors and swap the
 * image of their own picture box. Each of these boxes has sixteen bool form fields that remember
 * which image is up. After a method sets one of its fields, it calls the matching reset method so
 * that the other fifteen are cleared. getDirectionHeading works out a rhumb-line course between
 * two coordinate pairs. playDirection speaks a hint for a heading ahead or to the side, and
 * indexThere scans a file for a content-list anchor line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsMobile.Status;
using WMPLib;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Media;
using System.Windows.Forms.VisualStyles;

namespace solbeNo
{
    public partial class Mainform : Form
    {
        /// <summary>
        /// Picks one of sixteen dial images, each covering a 22.5 degree sector centred on a
        /// multiple of 22.5. The numbering runs backwards: 11.25 to 33.75 shows image 16 and 326.25
        /// to 348.75 shows image 2. A flag that is already set skips the image swap, so repeated
        /// calls with the same sector do not reassign the image. Headings below 0 or at 360 and
        /// above match no branch and leave the image unchanged.
        /// </summary>
        private void showCompass(double compassheading)
        {
            // North straddles 0, so it needs two ranges. The 348.75 to 360 half does not test
            // compassimage1, so in that half the image is assigned on every call.
            if ((compassheading >= 348.75 && compassheading < 360) || (compassheading >= 0.0 && compassheading < 11.25 && !compassimage1))
            {
                // Example: a heading of 355 enters through the upper half and sets compassimage1.
                // A following 5 then finds the flag set and skips this block, while a following
                // 357 assigns the same bitmap again.
                pictureBoxMainDirection.Image = bmpdirectionback1;
                compassimage1 = true;
                // Clears the other fifteen flags so that only the sector now shown is marked.
                // Otherwise, returning to an earlier sector would find its flag still set and skip
                // the swap.
                resetCompassImages(1);
            }
            // The sixteen tests use half-open ranges that meet end to end, so one heading
            // satisfies at most one of them. 11.25 itself belongs here, not to north. Example: 20
            // shows image 16, and a later 30 is skipped because compassimage16 is still true.
            if (compassheading >= 11.25 && compassheading < 33.75 && !compassimage16)
            {
                pictureBoxMainDirection.Image = bmpdirectionback16;
                compassimage16 = true;
                // As in every branch, this call follows setting the flag. It is passed the image
                // number, 16, not the sector position, 1.
                resetCompassImages(16);
            }
            // With k = heading / 22.5 rounded to the nearest whole number, sectors 1 to 15 show
            // image 17 minus k. Example: 45 / 22.5 = 2, so image 15 is shown.
            if (compassheading >= 33.75 && compassheading < 56.25 && !compassimage15)
            {
                pictureBoxMainDirection.Image = bmpdirectionback15;
                compassimage15 = true;
                resetCompassImages(15);
            }
            // Example: 67.5 / 22.5 = 3, which gives image 14.
            if (compassheading >= 56.25 && compassheading < 78.75 && !compassimage14)
            {
                pictureBoxMainDirection.Image = bmpdirectionback14;
                compassimage14 = true;
                resetCompassImages(14);
            }
            // East lands here: 90 / 22.5 = 4, and 17 - 4 = 13.
            if (compassheading >= 78.75 && compassheading < 101.25 && !compassimage13)
            {
                pictureBoxMainDirection.Image = bmpdirectionback13;
                compassimage13 = true;
                resetCompassImages(13);
            }
            // Example: 112.5 is sector 5, so image 12 is shown.
            if (compassheading >= 101.25 && compassheading < 123.75 && !compassimage12)
            {
                pictureBoxMainDirection.Image = bmpdirectionback12;
                compassimage12 = true;
                resetCompassImages(12);
            }
            // Example: 135 is sector 6, so image 11 is shown.
            if (compassheading >= 123.75 && compassheading < 146.25 && !compassimage11)
            {
                pictureBoxMainDirection.Image = bmpdirectionback11;
                compassimage11 = true;
                resetCompassImages(11);
            }
            // Example: 157.5 is sector 7, so image 10 is shown.
            if (compassheading >= 146.25 && compassheading < 168.75 && !compassimage10)
            {
                pictureBoxMainDirection.Image = bmpdirectionback10;
                compassimage10 = true;
                resetCompassImages(10);
            }
            // South: 180 / 22.5 = 8 gives image 9. This is the only sector whose number is the
            // same in the compass and arrow numbering.
            if (compassheading >= 168.75 && compassheading < 191.25 && !compassimage9)
            {
                pictureBoxMainDirection.Image = bmpdirectionback9;
                compassimage9 = true;
                resetCompassImages(9);
            }
            // Example: 202.5 is sector 9, so image 8 is shown.
            if (compassheading >= 191.25 && compassheading < 213.75 && !compassimage8)
            {
                pictureBoxMainDirection.Image = bmpdirectionback8;
                compassimage8 = true;
                resetCompassImages(8);
            }
            // Example: 225 is sector 10, so image 7 is shown.
            if (compassheading >= 213.75 && compassheading < 236.25 && !compassimage7)
            {
                pictureBoxMainDirection.Image = bmpdirectionback7;
                compassimage7 = true;
                resetCompassImages(7);
            }
            // Example: 247.5 is sector 11, so image 6 is shown.
            if (compassheading >= 236.25 && compassheading < 258.75 && !compassimage6)
            {
                pictureBoxMainDirection.Image = bmpdirectionback6;
                compassimage6 = true;
                resetCompassImages(6);
            }
            // West: 270 is sector 12, so image 5 is shown.
            if (compassheading >= 258.75 && compassheading < 281.25 && !compassimage5)
            {
                pictureBoxMainDirection.Image = bmpdirectionback5;
                compassimage5 = true;
                resetCompassImages(5);
            }
            // Example: 292.5 is sector 13, so image 4 is shown.
            if (compassheading >= 281.25 && compassheading < 303.75 && !compassimage4)
            {
                pictureBoxMainDirection.Image = bmpdirectionback4;
                compassimage4 = true;
                resetCompassImages(4);
            }
            // Example: 315 is sector 14, so image 3 is shown.
            if (compassheading >= 303.75 && compassheading < 326.25 && !compassimage3)
            {
                pictureBoxMainDirection.Image = bmpdirectionback3;
                compassimage3 = true;
                resetCompassImages(3);
            }
            // This sector ends at 348.75, where the north test takes over. Example: 337.5 is
            // sector 15, so image 2 is shown. A NaN heading fails every comparison in this method,
            // so the dial keeps its last image.
            if (compassheading >= 326.25 && compassheading < 348.75 && !compassimage2)
            {
                pictureBoxMainDirection.Image = bmpdirectionback2;
                compassimage2 = true;
                resetCompassImages(2);
            }
        }

        /// <summary>
        /// Clears every large-arrow flag except the given one, so exactly one stays marked as
        /// shown. A number outside 1 to 16 falls to default and changes nothing.
        /// </summary>
        private void resetDirectionImages(int directionimagenumber)
        {
            // Each case clears the fifteen fields other than its own number. The chosen field is
            // neither set nor cleared here, so it keeps whatever value the caller gave it;
            // showDirection sets it true just before calling.
            switch (directionimagenumber)
            {
                // This case serves the north sector of showDirection, 348.75 up to 360 and 0 up to
                // 11.25.
                case 1:
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 11.25 to 33.75, centred on 22.5 degrees.
                case 2:
                    directionimage1 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 33.75 to 56.25, centred on 45 degrees.
                case 3:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 56.25 to 78.75, centred on 67.5 degrees.
                case 4:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the east sector, from 78.75 to 101.25.
                case 5:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 101.25 to 123.75, centred on 112.5 degrees.
                case 6:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 123.75 to 146.25, centred on 135 degrees.
                case 7:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 146.25 to 168.75, centred on 157.5 degrees.
                case 8:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the south sector, from 168.75 to 191.25.
                case 9:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 191.25 to 213.75, centred on 202.5 degrees.
                case 10:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 213.75 to 236.25, centred on 225 degrees.
                case 11:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 236.25 to 258.75, centred on 247.5 degrees.
                case 12:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the west sector, from 258.75 to 281.25.
                case 13:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 281.25 to 303.75, centred on 292.5 degrees.
                case 14:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage15 = false;
                    directionimage16 = false;
                    break;
                // This case serves the sector from 303.75 to 326.25, centred on 315 degrees.
                case 15:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage16 = false;
                    break;
                // This case serves the last sector, from 326.25 to 348.75, which sits just before
                // north wraps round.
                case 16:
                    directionimage1 = false;
                    directionimage2 = false;
                    directionimage3 = false;
                    directionimage4 = false;
                    directionimage5 = false;
                    directionimage6 = false;
                    directionimage7 = false;
                    directionimage8 = false;
                    directionimage9 = false;
                    directionimage10 = false;
                    directionimage11 = false;
                    directionimage12 = false;
                    directionimage13 = false;
                    directionimage14 = false;
                    directionimage15 = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same 22.5 degree sectors as the compass, but the large arrow images are numbered
        /// clockwise: 11.25 to 33.75 shows arrow 2 and 326.25 to 348.75 shows arrow 16. Headings
        /// outside 0 up to 360 change nothing.
        /// </summary>
        private void showDirection(double directionheading)
        {
            // As in showCompass, only the 0 to 11.25 half of north is skipped when directionimage1
            // is already set.
            if ((directionheading >= 348.75 && directionheading < 360) || (directionheading >= 0.0 && directionheading < 11.25 && !directionimage1))
            {
                // Example: 350 shows arrow 1 on every call, while 5 shows it only when
                // directionimage1 has been cleared since it was last set.
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow1;
                directionimage1 = true;
                // Must follow setting the flag above; it clears all other arrow flags so a later
                // change back to their sector redraws them.
                resetDirectionImages(1);
            }
            // Here the arrow number is the sector position plus one, with k = heading / 22.5
            // rounded to the nearest whole number. Example: 22.5 gives k = 1 and arrow 2. A
            // heading of exactly 33.75 falls to the next test.
            if (directionheading >= 11.25 && directionheading < 33.75 && !directionimage2)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow2;
                directionimage2 = true;
                resetDirectionImages(2);
            }
            // Example: 45 gives k = 2, so arrow 3 is shown.
            if (directionheading >= 33.75 && directionheading < 56.25 && !directionimage3)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow3;
                directionimage3 = true;
                resetDirectionImages(3); 
            }
            // Example: 67.5 gives k = 3, so arrow 4 is shown.
            if (directionheading >= 56.25 && directionheading < 78.75 && !directionimage4)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow4;
                directionimage4 = true;
                resetDirectionImages(4);
            }
            // Example: 90 gives k = 4, so arrow 5 is shown, while showCompass shows image 13 for
            // the same heading.
            if (directionheading >= 78.75 && directionheading < 101.25 && !directionimage5)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow5;
                directionimage5 = true;
                resetDirectionImages(5);
            }
            // Example: 112.5 gives k = 5, so arrow 6 is shown.
            if (directionheading >= 101.25 && directionheading < 123.75 && !directionimage6)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow6;
                directionimage6 = true;
                resetDirectionImages(6);
            }
            // Example: 135 gives k = 6, so arrow 7 is shown.
            if (directionheading >= 123.75 && directionheading < 146.25 && !directionimage7)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow7;
                directionimage7 = true;
                resetDirectionImages(7);
            }
            // Example: 157.5 gives k = 7, so arrow 8 is shown.
            if (directionheading >= 146.25 && directionheading < 168.75 && !directionimage8)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow8;
                directionimage8 = true;
                resetDirectionImages(8);
            }
            // Example: 180 gives k = 8, so arrow 9 is shown, the same number the compass uses
            // here.
            if (directionheading >= 168.75 && directionheading < 191.25 && !directionimage9)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow9;
                directionimage9 = true;
                resetDirectionImages(9);
            }
            // Example: 202.5 gives k = 9, so arrow 10 is shown.
            if (directionheading >= 191.25 && directionheading < 213.75 && !directionimage10)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow10;
                directionimage10 = true;
                resetDirectionImages(10);
            }
            // Example: 225 gives k = 10, so arrow 11 is shown.
            if (directionheading >= 213.75 && directionheading < 236.25 && !directionimage11)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow11;
                directionimage11 = true;
                resetDirectionImages(11);
            }
            // Example: 247.5 gives k = 11, so arrow 12 is shown.
            if (directionheading >= 236.25 && directionheading < 258.75 && !directionimage12)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow12;
                directionimage12 = true;
                resetDirectionImages(12);
            }
            // Example: 270 gives k = 12, so arrow 13 is shown.
            if (directionheading >= 258.75 && directionheading < 281.25 && !directionimage13)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow13;
                directionimage13 = true;
                resetDirectionImages(13);
            }
            // Example: 292.5 gives k = 13, so arrow 14 is shown.
            if (directionheading >= 281.25 && directionheading < 303.75 && !directionimage14)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow14;
                directionimage14 = true;
                resetDirectionImages(14);
            }
            // Example: 315 gives k = 14, so arrow 15 is shown.
            if (directionheading >= 303.75 && directionheading < 326.25 && !directionimage15)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow15;
                directionimage15 = true;
                resetDirectionImages(15);
            }
            // Example: 337.5 gives k = 15, so arrow 16 is shown, which pairs with compass image 2
            // for that heading. A NaN heading matches no test, so the arrow keeps its image.
            if (directionheading >= 326.25 && directionheading < 348.75 && !directionimage16)
            {
                pictureBoxMainDirectionArrow.Image = bmpdirectionarrow16;
                directionimage16 = true;
                resetDirectionImages(16);
            }
        }

        /// <summary>
        /// Mini-arrow counterpart of resetDirectionImages, working on its own flag set. The small
        /// and large arrows track their shown image separately, so resetting one never affects the
        /// other.
        /// </summary>
        private void resetDirectionMiniImages(int directionimagenumber)
        {
            // The cases match resetDirectionImages one for one, but they touch only the
            // directionminiimage fields. Each case leaves its own field for showDirectionMini to
            // set, and a number outside 1 to 16 changes nothing.
            switch (directionimagenumber)
            {
                // This case serves the north sector of showDirectionMini, which wraps past 0.
                case 1:
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 22.5 degrees.
                case 2:
                    directionminiimage1 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 45 degrees.
                case 3:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 67.5 degrees.
                case 4:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the east sector, centred on 90 degrees.
                case 5:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 112.5 degrees.
                case 6:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 135 degrees.
                case 7:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 157.5 degrees.
                case 8:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the south sector, centred on 180 degrees.
                case 9:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 202.5 degrees.
                case 10:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 225 degrees.
                case 11:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 247.5 degrees.
                case 12:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the west sector, centred on 270 degrees.
                case 13:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 292.5 degrees.
                case 14:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage15 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 315 degrees.
                case 15:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage16 = false;
                    break;
                // This case serves the sector centred on 337.5 degrees.
                case 16:
                    directionminiimage1 = false;
                    directionminiimage2 = false;
                    directionminiimage3 = false;
                    directionminiimage4 = false;
                    directionminiimage5 = false;
                    directionminiimage6 = false;
                    directionminiimage7 = false;
                    directionminiimage8 = false;
                    directionminiimage9 = false;
                    directionminiimage10 = false;
                    directionminiimage11 = false;
                    directionminiimage12 = false;
                    directionminiimage13 = false;
                    directionminiimage14 = false;
                    directionminiimage15 = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same sector layout and clockwise numbering as showDirection, drawn into the sight
        /// picture box. Example: a heading of 90 falls in 78.75 to 101.25 and shows mini arrow 5.
        /// </summary>
        private void showDirectionMini(double directionheading)
        {
            // The flag guards only the 0 to 11.25 half. From 348.75 up to 360,
            // bmpdirectionminiarrow1 is assigned on every call.
            if ((directionheading >= 348.75 && directionheading < 360) || (directionheading >= 0.0 && directionheading < 11.25 && !directionminiimage1))
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow1;
                directionminiimage1 = true;
                // Keeps the mini flags exclusive, so only mini arrow 1 counts as shown.
                resetDirectionMiniImages(1);
            }
            // Example: 22.5 shows mini arrow 2. The flag then stops repeat assignments until
            // another sector clears it.
            if (directionheading >= 11.25 && directionheading < 33.75 && !directionminiimage2)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow2;
                directionminiimage2 = true;
                resetDirectionMiniImages(2);
            }
            // Example: 45 shows mini arrow 3.
            if (directionheading >= 33.75 && directionheading < 56.25 && !directionminiimage3)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow3;
                directionminiimage3 = true;
                resetDirectionMiniImages(3);
            }
            // Example: 67.5 shows mini arrow 4.
            if (directionheading >= 56.25 && directionheading < 78.75 && !directionminiimage4)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow4;
                directionminiimage4 = true;
                resetDirectionMiniImages(4);
            }
            // The large arrow also shows number 5 for this sector. Its flags are separate, though,
            // so the two boxes can show different sectors if they are given different headings.
            if (directionheading >= 78.75 && directionheading < 101.25 && !directionminiimage5)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow5;
                directionminiimage5 = true;
                resetDirectionMiniImages(5);
            }
            // Example: 112.5 shows mini arrow 6.
            if (directionheading >= 101.25 && directionheading < 123.75 && !directionminiimage6)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow6;
                directionminiimage6 = true;
                resetDirectionMiniImages(6);
            }
            // Example: 135 shows mini arrow 7.
            if (directionheading >= 123.75 && directionheading < 146.25 && !directionminiimage7)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow7;
                directionminiimage7 = true;
                resetDirectionMiniImages(7);
            }
            // Example: 157.5 shows mini arrow 8.
            if (directionheading >= 146.25 && directionheading < 168.75 && !directionminiimage8)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow8;
                directionminiimage8 = true;
                resetDirectionMiniImages(8);
            }
            // Example: 180 shows mini arrow 9.
            if (directionheading >= 168.75 && directionheading < 191.25 && !directionminiimage9)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow9;
                directionminiimage9 = true;
                resetDirectionMiniImages(9);
            }
            // Example: 202.5 shows mini arrow 10.
            if (directionheading >= 191.25 && directionheading < 213.75 && !directionminiimage10)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow10;
                directionminiimage10 = true;
                resetDirectionMiniImages(10);
            }
            // Example: 225 shows mini arrow 11.
            if (directionheading >= 213.75 && directionheading < 236.25 && !directionminiimage11)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow11;
                directionminiimage11 = true;
                resetDirectionMiniImages(11);
            }
            // Example: 247.5 shows mini arrow 12.
            if (directionheading >= 236.25 && directionheading < 258.75 && !directionminiimage12)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow12;
                directionminiimage12 = true;
                resetDirectionMiniImages(12);
            }
            // Example: 270 shows mini arrow 13.
            if (directionheading >= 258.75 && directionheading < 281.25 && !directionminiimage13)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow13;
                directionminiimage13 = true;
                resetDirectionMiniImages(13);
            }
            // Example: 292.5 shows mini arrow 14.
            if (directionheading >= 281.25 && directionheading < 303.75 && !directionminiimage14)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow14;
                directionminiimage14 = true;
                resetDirectionMiniImages(14);
            }
            // Example: 315 shows mini arrow 15.
            if (directionheading >= 303.75 && directionheading < 326.25 && !directionminiimage15)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow15;
                directionminiimage15 = true;
                resetDirectionMiniImages(15);
            }
            // Example: 337.5 shows mini arrow 16. A heading of 348.75 or more is handled by the
            // first test.
            if (directionheading >= 326.25 && directionheading < 348.75 && !directionminiimage16)
            {
                pictureBoxSightDirection.Image = bmpdirectionminiarrow16;
                directionminiimage16 = true;
                resetDirectionMiniImages(16);
            }
        }

        //Calculate direction heading using target-latitude, target-longitude, track-start-latitude, track-start-longitude
        private double getDirectionHeading(double dirlat1, double dirlon1, double dirlat2, double dirlon2)
        {
            // Rhumb-line heading: the longitude difference is set against the difference in
            // Mercator-projected latitude, ln(tan(lat/2 + pi/4)).
            double lat1 = DegreeToRadian(dirlat1);
            // The course runs from the first coordinate pair toward the second, since both dLon
            // and v subtract the first point's values from the second's.
            double lat2 = DegreeToRadian(dirlat2);
            // Example: with both latitudes 0 and longitudes going from 10 to 20, dLon is about
            // 0.1745 and v is ln(1 / 1) = 0. Atan2(0.1745, 0) is then pi / 2, which is due east.
            double dLon = DegreeToRadian(dirlon2 - dirlon1);
            // Projected latitude difference between the two points. When both latitudes are equal
            // it is 0, so Atan2 below returns plus or minus pi/2, a due east or west course. At a
            // latitude of exactly plus or minus 90 degrees the tangent grows without bound and the
            // result is not finite.
            double v = Math.Log(Math.Tan(lat2 / 2 + Math.PI / 4) / Math.Tan(lat1 / 2 + Math.PI / 4));

            // Takes the shorter way round across the 180 degree meridian. Example: a dLon of 200
            // degrees becomes -(360 - 200) = -160 degrees, and -200 degrees becomes 160 degrees.
            if (Math.Abs(dLon) > Math.PI)
            {
                // A dLon of exactly pi is not greater than pi, so it is left positive. After this
                // step dLon always lies between -pi and pi.
                dLon = dLon > 0 ? -(2 * Math.PI - dLon) : (2 * Math.PI + dLon);
            }
            // Atan2 takes the east component first and the north component second, so the angle is
            // measured from north in radians, between -pi and pi, before toBearing turns it into
            // the returned value.
            return toBearing(Math.Atan2(dLon, v));
        }

        /// <summary>
        /// Speaks a hint only for headings in front of or beside the user. Coverage is: left 281.25
        /// to 303.75, left front 303.75 to 348.75, front 348.75 through 11.25, right front 11.25 to
        /// 78.75, right 78.75 to 101.25. Headings from 101.25 to 281.25 play nothing. A missing
        /// sound file for the current language is silently skipped.
        /// </summary>
        private void playDirection(double directionheading)
        {
            // Each voice file is looked up under the storage card in a folder named by the current
            // language, at the volume set on the options track bar.
            if (directionheading >= 281.25 && directionheading < 303.75 && File.Exists(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_left.mp3"))
            {
                // The file is only played after File.Exists has confirmed it. The path is
                // storagecard, then solbeNo\Data\voices, then the language folder, then the file
                // name. Example: a heading of 290 plays speech_left.mp3.
                playMP3(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_left.mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
            }
            if (directionheading >= 303.75 && directionheading < 348.75 && File.Exists(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_left_front.mp3"))
            {
                // Example: 315 or 340 plays speech_left_front.mp3.
                playMP3(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_left_front.mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
            }
            // Front wraps past 0, so it needs both halves of the range, just as in the dial
            // methods.
            if ((directionheading >= 348.75 && directionheading < 360) || (directionheading >= 0.0 && directionheading < 11.25))
            {
                // The existence check sits inside the range test here, but the outcome is the same
                // as in the other branches: play the clip only if the file exists.
                if (File.Exists(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_front.mp3"))
                {
                    // The volume is whatever the track bar holds at the moment of this call.
                    playMP3(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_front.mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
                }
            }
            // The speech ranges do not overlap, so at most one clip starts per call. Example: 45
            // plays speech_right_front.mp3.
            if (directionheading >= 11.25 && directionheading < 78.75 && File.Exists(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_right_front.mp3"))
            {
                // Example: 70 still plays speech_right_front.mp3, because this range ends at
                // 78.75.
                playMP3(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_right_front.mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
            }
            // Example: 90 plays speech_right.mp3, and 110 plays nothing.
            if (directionheading >= 78.75 && directionheading < 101.25 && File.Exists(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_right.mp3"))
            {
                playMP3(storagecard + @"\" + "solbeNo\\Data\\voices\\" + language + "\\speech_right.mp3", trackBarOptionsAudioSoundVibrationVolume.Value);
            }
        }

        /// <summary>
        /// Returns true only if some line of the file contains the content-list anchor exactly as
        /// written, on a single line. A missing file returns false.
        /// </summary>
        private bool indexThere(string objectpathfilename)
        {
            // Starting from false means that a missing file, an empty file, a file with no match
            // or a read error all return false.
            bool contenttable = false;
            if (File.Exists(objectpathfilename))
            {
                // Any exception from opening or reading is caught below, so it never reaches the
                // caller.
                try
                {
                    // The file is decoded as UTF-8. The using block disposes the reader when it
                    // exits, including when an exception is thrown.
                    using (StreamReader streamreader = new StreamReader(objectpathfilename, Encoding.UTF8))
                    {
                        // This starting value is replaced by the first ReadLine before it is ever
                        // tested.
                        string line = "";
                        // Stops reading at the first match, so the rest of the file is not
                        // scanned.
                        while ((line = streamreader.ReadLine()) != null && contenttable == false)
                        {
                            // Ordinal text match: different quoting, spacing or a line break
                            // inside the tag will not be found.
                            if (line.IndexOf("<p><a name=\"contentlist\"></a></p>") != -1)
                            {
                                // Setting this flag ends the loop at its next test, even though
                                // lines remain.
                                contenttable = true;
                            }
                        }
                        streamreader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // The exception text goes to the console and contenttable keeps its value. It
                    // is false unless the anchor had already been found before the failure.
                    Console.WriteLine(ex.ToString());
                }
            }

            // The result is true only after a matching line was seen.
            return contenttable;
        }
    }
}
