/*
 * Handles the main form's screen states: it finds the storage card folder, builds the splash
 * screen for screen sizes 0 to 3, switches control sets between the splash, main, standard, text,
 * library and download views, and provides two string lookup helpers. showSplash picks image
 * resource names and pixel rectangles from getScreen's result and loads the bitmaps into form
 * fields. It then places the splash controls and either shows the language choice on a first
 * start, or loads options and starts timerSplash. The show and hide methods mostly flip Visible on
 * form controls, so what appears depends on the order callers use them in; showTextView and
 * showStandard toggle the same ten heading controls in opposite directions. showDownloadBox and
 * hideDownloadBox also set and clear the shared buttonblocked flag, and resetCompassImages clears
 * fifteen of the sixteen compassimage flags.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using WMPLib;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.Status;

namespace solbeNo
{
	public partial class Mainform : System.Windows.Forms.Form
	{

        /// <summary>
        /// retrieves the storage card
        /// </summary>
        private string GetStorageCard()
        {
            // Stays empty when no storage card is found. Callers then build paths from the root,
            // and devicecheckstoragecardok keeps its earlier value. Where no folder carries the
            // Windows CE card attributes, the setting SOLBENO_STORAGE_CARD names the card's folder.
            string storageCard = Environment.GetEnvironmentVariable("SOLBENO_STORAGE_CARD") ?? "";

            // Any exception while listing the root folders is written to the console, and the
            // value gathered up to that point is returned as it stands.
            try
            {
                // Only the top level of the device root is searched, so a card folder mounted
                // below another folder is not found here.
                DirectoryInfo di = new DirectoryInfo(@"\");
                // Each root folder is tested in turn; nothing stops the loop early, so every
                // folder is looked at even after a match.
                foreach(DirectoryInfo dSub in di.GetDirectories())
                {
                   // attrStorageCard is used as a bit mask: a folder matches only when every bit
                   // set in the mask is also set in the folder's attributes. When several folders
                   // match, the last one listed wins, and any match replaces a value taken from
                   // the environment setting.
                   if ((dSub.Attributes & attrStorageCard) == attrStorageCard)
        {
           // The result is an absolute path made of the root separator and the folder name, with
           // no trailing backslash, so anything appended to it must supply its own separator.
           storageCard = (@"\") + dSub.Name;
        }

                }
                // A non-empty result, whether from the folder search or from the environment
                // setting, marks the card as present; this method only ever sets the flag to true.
                if(!storageCard.Equals(""))
                {
                    devicecheckstoragecardok= true;
                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }

            // The result is an empty string only when the environment setting is unset and no root
            // folder carries the card attributes.
            return storageCard;
        }


///<summary>
///builds and shows the content of the splash screen
///</summary>
		private void showSplash()
		{
            //As this method is called before objects are loaded and resized we have to set them up correctly here

            string splash = "solbeNo.data.images.splash.solbeno_splash22055.png";
            // These resource names and the layout numbers below are starting values. Each of the
            // screensize cases 0 to 3 overwrites all of them, so they only take effect when
            // getScreen returns some other value.
            string btok = "solbeNo.data.images.splash.btn_ok_f45.png";
            string btyes = "solbeNo.data.images.splash.btn_yes_f45.png";
            string btyesfe = "solbeNo.data.images.splash.btn_yes_f45e.png";
            string btno = "solbeNo.data.images.splash.btn_no_f45.png";
            string btnofe = "solbeNo.data.images.splash.btn_no_f45.png";
            string btnob = "solbeNo.data.images.splash.btn_no_b45.png";
            string btyesb = "solbeNo.data.images.splash.btn_no_b45.png";
            string btyesbe = "solbeNo.data.images.splash.btn_no_b45e.png";
            string btnobe = "solbeNo.data.images.splash.btn_no_b45e.png";

            //splash content panel
            int splashcontentpanelposx = 0;
            int splashcontentpanelposy = 0;
            // All sizes are pixels in the form's coordinates; in this layout the content panel
            // starts at the top left corner and is 240 wide and 320 high.
            int splashcontentpanelwidth = 240;
            int splashcontentpanelheight = 320;
            
            // Each control gets an x, y, width and height group; these are turned into a Point and
            // a Size only after the images are loaded, further down.
            int pbxlogoposx = 10;
            int pbxlogoposy = 10;
            int pbxlogowidth = 220;
            int pbxlogoheight = 55;
            
            int copyposx = 10;
            int copyposy = 67;
            int copywidth = 220;
            int copyheight = 14;
            
            int lglabelposx = 33;
            int lglabelposy = 123;
            int lglabelwidth = 175;
            int lglabelheight = 28;
            
            int lgboxposx = 34;
            int lgboxposy = 162;
            int lgboxwidth = 116;
            int lgboxheight = 22;
            
            // The OK image sits right of the language box on the same row: 34 + 116 = 150, which
            // leaves a 6 pixel gap before x 156.
            int lgokposx = 156;
            int lgokposy = 162;
            int lgokwidth = 45;
            int lgokheight = 22;

            int infolabelposx = 10;
            int infolabelposy = 87;
            int infolabelwidth = 220;
            int infolabelheight = 168;

            int firststartposx = 10;
            int firststartposy = 246;
            int firststartwidth = 220;
            int firststartheight = 40;

            int firststartEULAposx = 10;
            int firststartEULAposy = 86;
            int firststartEULAwidth = 220;
            int firststartEULAheight = 152;

            // The first-start yes and no images share y, width and height; only x differs, with
            // yes at 50 and no at 150, so their left edges are 100 pixels apart.
            int firststartokposx = 50;
            int firststartnoposx = 150;
            int firststartokposy = 290;
            int firststartokwidth = 45;
            int firststartokheight = 22;
            

            //position for warning no internet or gps not active
            int warningposx = 10;
            int warningposy = 273; 

            int warningwidth = 220;
            int warningheight = 34;


            // The result is kept in the screensize field and selects one of four layout blocks; a
            // value outside 0 to 3 leaves the starting values above in place.
            screensize = getScreen();
            if(screensize==0)
            {
                //QVGA Auflsung 240x320 pixel
                splash = "solbeNo.data.images.splash.solbeno_splash22055.png";
                btok = "solbeNo.data.images.splash.btn_ok_f45.png";
                // isplashokb is a form field, not a local, so the OK image name chosen in each
                // case outlives this method; only the cases set it, never the starting values.
                isplashokb = "solbeNo.data.images.splash.btn_ok_b45.png";
                btyes = "solbeNo.data.images.splash.btn_yes_f45.png";
                btyesfe = "solbeNo.data.images.splash.btn_yes_f45e.png";
                btno = "solbeNo.data.images.splash.btn_no_f45.png";
                btnofe = "solbeNo.data.images.splash.btn_no_f45e.png";
                btnob = "solbeNo.data.images.splash.btn_no_b45.png";
                btnobe = "solbeNo.data.images.splash.btn_no_b45e.png";
                btyesb = "solbeNo.data.images.splash.btn_yes_b45.png";
                btyesbe = "solbeNo.data.images.splash.btn_yes_b45e.png";

                //splash content panel
                splashcontentpanelposx = 0;
                splashcontentpanelposy = 0;
                splashcontentpanelwidth = 240;
                splashcontentpanelheight = 320;
            
                pbxlogoposx = 10;
                pbxlogoposy = 10;
                pbxlogowidth = 220;
                pbxlogoheight = 55;
            
                copyposx = 10;
                copyposy = 67;
                copywidth = 220;
                copyheight = 14;
            
                lglabelposx = 33;
                lglabelposy = 123;
                lglabelwidth = 175;
                lglabelheight = 28;
            
                lgboxposx = 34;
                lgboxposy = 162;
                lgboxwidth = 116;
                lgboxheight = 22;
            
                lgokposx = 156;
                lgokposy = 162;
                lgokwidth = 45;
                lgokheight = 22;

                infolabelposx = 10;
                infolabelposy = 87;
                infolabelwidth = 220;
                infolabelheight = 168;

                firststartposx = 10;
                firststartposy = 246;
                firststartwidth = 220;
                firststartheight = 40;

                firststartEULAposx = 10;
                firststartEULAposy = 86;
                firststartEULAwidth = 220;
                firststartEULAheight = 152;

                firststartokposx = 50;
                firststartnoposx = 150;
                firststartokposy = 290;
                firststartokwidth = 45;
                firststartokheight = 22;

                warningposx = 10;
                warningposy = 273;

                warningwidth = 220;
                warningheight = 34;
            }
            
            // The 480x640 layout is roughly twice the 240x320 one. For example, the logo grows
            // from 220x55 at 10,10 to 440x110 at 20,20, and every image name switches from the 45
            // suffix to the 90 suffix.
            if(screensize==1)
            {
                //VGA Auflsung 480x640 pixel
                splash = "solbeNo.data.images.splash.solbeno_splash440110.png";
                btok = "solbeNo.data.images.splash.btn_ok_f90.png";
                isplashokb = "solbeNo.data.images.splash.btn_ok_b90.png";
                btyes = "solbeNo.data.images.splash.btn_yes_f90.png";
                btyesfe = "solbeNo.data.images.splash.btn_yes_f90e.png";
                btno = "solbeNo.data.images.splash.btn_no_f90.png";
                btnofe = "solbeNo.data.images.splash.btn_no_f90e.png";
                btnob = "solbeNo.data.images.splash.btn_no_b90.png";
                btnobe = "solbeNo.data.images.splash.btn_no_b90e.png";
                btyesb = "solbeNo.data.images.splash.btn_yes_b90.png";
                btyesbe = "solbeNo.data.images.splash.btn_yes_b90e.png";

                //splash content panel
                splashcontentpanelposx = 0;
                splashcontentpanelposy = 0;
                splashcontentpanelwidth = 480;
                splashcontentpanelheight = 640;
            
                pbxlogoposx = 20;
                pbxlogoposy = 20;
                pbxlogowidth = 440;
                pbxlogoheight = 110;
            
                copyposx = 20;
                copyposy = 134;
                copywidth = 440;
                copyheight = 28;
            
                lglabelposx = 66;
                lglabelposy = 246;
                lglabelwidth = 350;
                lglabelheight = 58;
            
                lgboxposx = 68;
                lgboxposy = 324;
                lgboxwidth = 232;
                lgboxheight = 44;
            
                lgokposx = 312;
                lgokposy = 324;
                lgokwidth = 90;
                lgokheight = 44;

                infolabelposx = 20;
                infolabelposy = 176;
                infolabelwidth = 440;
                infolabelheight = 336;

                firststartposx = 20;
                firststartposy = 492;
                firststartwidth = 440;
                firststartheight = 80;

                firststartEULAposx = 20;
                firststartEULAposy = 172;
                firststartEULAwidth = 440;
                firststartEULAheight = 304;

                firststartokposx = 100;
                firststartnoposx = 300;
                firststartokposy = 580;
                firststartokwidth = 90;
                firststartokheight = 44;

                warningposx = 20;
                warningposy = 546;

                warningwidth = 440;
                warningheight = 68;
            }
            
            // This layout has a 240 wide, 400 high panel. The upper controls keep their 240x320
            // places, and the language box and OK move 8 pixels down to 170. The first-start
            // message, EULA height, buttons and warning move or grow by 80 (246 to 326, 152 to
            // 232, 290 to 370, 273 to 353) to use the taller panel.
            if(screensize==2)
            {
                splash = "solbeNo.data.images.splash.solbeno_splash22055.png";
                btok = "solbeNo.data.images.splash.btn_ok_f45.png";
                isplashokb = "solbeNo.data.images.splash.btn_ok_b45.png";
                btyes = "solbeNo.data.images.splash.btn_yes_f45.png";
                btyesfe = "solbeNo.data.images.splash.btn_yes_f45e.png";
                btno = "solbeNo.data.images.splash.btn_no_f45.png";
                btnofe = "solbeNo.data.images.splash.btn_no_f45e.png";
                btnob = "solbeNo.data.images.splash.btn_no_b45.png";
                btnobe = "solbeNo.data.images.splash.btn_no_b45e.png";
                btyesb = "solbeNo.data.images.splash.btn_yes_b45.png";
                btyesbe = "solbeNo.data.images.splash.btn_yes_b45e.png";

                //splash content panel
                splashcontentpanelposx = 0;
                splashcontentpanelposy = 0;
                splashcontentpanelwidth = 240;
                splashcontentpanelheight = 400;
            
                pbxlogoposx = 10;
                pbxlogoposy = 10;
                pbxlogowidth = 220;
                pbxlogoheight = 55;
            
                copyposx = 10;
                copyposy = 67;
                copywidth = 220;
                copyheight = 14;
            
                lglabelposx = 33;
                lglabelposy = 123;
                lglabelwidth = 175;
                lglabelheight = 28;
            
                lgboxposx = 34;
                lgboxposy = 170;
                lgboxwidth = 116;
                lgboxheight = 22;
            
                lgokposx = 156;
                lgokposy = 170;
                lgokwidth = 45;
                lgokheight = 22;

                infolabelposx = 10;
                infolabelposy = 87;
                infolabelwidth = 220;
                infolabelheight = 168;

                firststartposx = 10;
                firststartposy = 326;
                firststartwidth = 220;
                firststartheight = 40;

                firststartEULAposx = 10;
                firststartEULAposy = 86;
                firststartEULAwidth = 220;
                firststartEULAheight = 232;

                firststartokposx = 50;
                firststartnoposx = 150;
                firststartokposy = 370;
                firststartokwidth = 45;
                firststartokheight = 22;

                warningposx = 10;
                warningposy = 353;

                warningwidth = 220;
                warningheight = 34;
            }
            
            // The 480x800 layout reuses the 480x640 values except along the height: the panel
            // gains 160 pixels (640 to 800). The first-start message, EULA height, buttons and
            // warning shift or grow by the same 160, while the language box and OK move 15 pixels
            // down to 339.
            if(screensize==3)
            {
                //Auflsung 480x800 pixel
                splash = "solbeNo.data.images.splash.solbeno_splash440110.png";
                btok = "solbeNo.data.images.splash.btn_ok_f90.png";
                isplashokb = "solbeNo.data.images.splash.btn_ok_b90.png";
                btyes = "solbeNo.data.images.splash.btn_yes_f90.png";
                btyesfe = "solbeNo.data.images.splash.btn_yes_f90e.png";
                btno = "solbeNo.data.images.splash.btn_no_f90.png";
                btnofe = "solbeNo.data.images.splash.btn_no_f90e.png";
                btnob = "solbeNo.data.images.splash.btn_no_b90.png";
                btnobe = "solbeNo.data.images.splash.btn_no_b90e.png";
                btyesb = "solbeNo.data.images.splash.btn_yes_b90.png";
                btyesbe = "solbeNo.data.images.splash.btn_yes_b90e.png";

                //splash content panel
                splashcontentpanelposx = 0;
                splashcontentpanelposy = 0;
                splashcontentpanelwidth = 480;
                splashcontentpanelheight = 800;
            
                pbxlogoposx = 20;
                pbxlogoposy = 20;
                pbxlogowidth = 440;
                pbxlogoheight = 110;
            
                copyposx = 20;
                copyposy = 134;
                copywidth = 440;
                copyheight = 28;
            
                lglabelposx = 66;
                lglabelposy = 246;
                lglabelwidth = 350;
                lglabelheight = 58;
            
                lgboxposx = 68;
                lgboxposy = 339;
                lgboxwidth = 232;
                lgboxheight = 44;
            
                lgokposx = 312;
                lgokposy = 339;
                lgokwidth = 90;
                lgokheight = 44;

                infolabelposx = 20;
                infolabelposy = 176;
                infolabelwidth = 440;
                infolabelheight = 336;

                firststartposx = 20;
                firststartposy = 652;
                firststartwidth = 440;
                firststartheight = 80;

                firststartEULAposx = 20;
                firststartEULAposy = 172;
                firststartEULAwidth = 440;
                firststartEULAheight = 464;

                firststartokposx = 100;
                firststartnoposx = 300;
                firststartokposy = 740;
                firststartokwidth = 90;
                firststartokheight = 44;

                warningposx = 20;
                warningposy = 706;

                warningwidth = 440;
                warningheight = 68;
            }

            // Everything in this try stops at the first exception, for example when a resource
            // name is not in the assembly and no stream comes back. The catch only logs it, so
            // bitmaps after that point stay unset, and if the logo fails, the language entries are
            // never added.
            try
                
            { 
            
            // Embedded resources are looked up by their full manifest name, namespace plus folder
            // path joined with dots, so renaming an image file or its folder changes the name this
            // code must use.
            Assembly assembly = Assembly.GetExecutingAssembly();
            
            Stream imgsplash = assembly.GetManifestResourceStream(splash);
            Bitmap bmpsplash = new Bitmap(imgsplash);
            // Only the logo and the language OK image are put on controls in this method.
            pictureBoxSplashLogo.Image = bmpsplash;

            // Both languages are offered and Deutsch is preselected. Running this method again
            // would add the entries a second time.
            comboBoxSplashLanguageChoice.Items.Add("Deutsch");
            comboBoxSplashLanguageChoice.Items.Add("English");
            // Setting Text selects the matching entry by its text, so the spelling must match the
            // item added above exactly.
            comboBoxSplashLanguageChoice.Text = "Deutsch";

            Stream imgsplashok = assembly.GetManifestResourceStream(btok);
            Bitmap bmpsplashok = new Bitmap(imgsplashok);
            pictureBoxSplashLanguageChoiceOK.Image = bmpsplashok;

            // The eight yes and no bitmaps are only stored in form fields here; nothing in this
            // method puts them on a control.
            Stream imgsplashyes = assembly.GetManifestResourceStream(btyes);
            bmpsplashyes = new Bitmap(imgsplashyes);
            
            Stream imgsplashno = assembly.GetManifestResourceStream(btno);
            bmpsplashno = new Bitmap(imgsplashno);

            // Each of yes and no is loaded in four forms, under the fe, b and be names and the
            // plain one, and each form gets its own field.
            Stream imgsplashyese = assembly.GetManifestResourceStream(btyesfe);
            bmpsplashyese = new Bitmap(imgsplashyese);

            Stream imgsplashnoe = assembly.GetManifestResourceStream(btnofe);
            bmpsplashnoe = new Bitmap(imgsplashnoe);

            Stream imgsplashyesb = assembly.GetManifestResourceStream(btyesb);
            bmpsplashyesb = new Bitmap(imgsplashyesb);

            Stream imgsplashnob = assembly.GetManifestResourceStream(btnob);
            bmpsplashnob = new Bitmap(imgsplashnob);

            Stream imgsplashyesbe = assembly.GetManifestResourceStream(btyesbe);
            bmpsplashyesbe = new Bitmap(imgsplashyesbe);

            Stream imgsplashnobe = assembly.GetManifestResourceStream(btnobe);
            bmpsplashnobe = new Bitmap(imgsplashnobe);
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            
            // Placement runs after the try, so the controls are laid out even when image loading
            // failed partway through.
            panelSplashContent.Location = new Point(splashcontentpanelposx,splashcontentpanelposy);
            panelSplashContent.Size = new Size(splashcontentpanelwidth, splashcontentpanelheight);

            // cstlanguagechoice, cstinfo and cstcopyright are read as they stand at this point; on
            // a first start, loadOptions has not run before these lines.
            labelSplashLanguageChoice.Text = cstlanguagechoice;
            labelSplashLanguageChoice.Location = new Point(lglabelposx,lglabelposy);
            labelSplashLanguageChoice.Size = new Size(lglabelwidth, lglabelheight);

            pictureBoxSplashLanguageChoiceOK.Location = new Point(lgokposx,lgokposy);
            pictureBoxSplashLanguageChoiceOK.Size = new Size(lgokwidth, lgokheight);

            comboBoxSplashLanguageChoice.Location = new Point(lgboxposx,lgboxposy);
            comboBoxSplashLanguageChoice.Size = new Size(lgboxwidth, lgboxheight);

            labelSplashInfo.Text = cstinfo;
            labelSplashInfo.Location = new Point(infolabelposx,infolabelposy);
            labelSplashInfo.Size = new Size(infolabelwidth, infolabelheight);

            labelSplashCopyright.Text = cstcopyright;
            labelSplashCopyright.Location = new Point(copyposx,copyposy);
            labelSplashCopyright.Size = new Size(copywidth, copyheight);

            // The first-start message, EULA box and yes and no images get their place and size
            // here, but this method never changes their Visible flag.
            labelSplashFirstStartMessage.Location = new Point(firststartposx,firststartposy);
            labelSplashFirstStartMessage.Size = new Size(firststartwidth, firststartheight);

            textBoxSplashFirstStartEULA.Location = new Point(firststartEULAposx,firststartEULAposy);
            textBoxSplashFirstStartEULA.Size = new Size(firststartEULAwidth, firststartEULAheight);

            pictureBoxSplashFirstStartYes.Location = new Point(firststartokposx,firststartokposy);
            pictureBoxSplashFirstStartYes.Size = new Size(firststartokwidth, firststartokheight);
            
            pictureBoxSplashFirstStartNo.Location = new Point(firststartnoposx,firststartokposy);
            pictureBoxSplashFirstStartNo.Size = new Size(firststartokwidth, firststartokheight);

            pictureBoxSplashLogo.Location = new Point(pbxlogoposx,pbxlogoposy);
            pictureBoxSplashLogo.Size = new Size(pbxlogowidth, pbxlogoheight);
            //Backlight should be on during splash screen
            timerBacklightOff.Enabled=true;

            // The options file path is the storagecard field plus cstoptionspathfile. If that file
            // is absent, only the language choice controls are shown and timerSplash stays off.
            if(!File.Exists(storagecard + cstoptionspathfile))
            {
                labelSplashLanguageChoice.Visible=true; 
                comboBoxSplashLanguageChoice.Visible=true;
                pictureBoxSplashLanguageChoiceOK.Visible=true;
            }
            else
            {
            // The wait cursor covers the setup steps in this branch and is set back to the default
            // just before timerSplash is enabled.
            System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;
            // Order matters as written: loadOptions runs before comboBoxOptionsDisplayTheme.Text
            // and the mobile flat radio button are read further down.
            loadOptions();
            changeBrowserInRegistry(true);
            
            labelSplashLanguageChoice.Visible=false; 
            comboBoxSplashLanguageChoice.Visible=false;
            pictureBoxSplashLanguageChoiceOK.Visible=false;

            //positions for warning no internet or gps not active
            labelSplashWarning.Text = lgwarning;
            // lgwarning is assigned to the warning label again at the end of the method. Both
            // branches reach that point, but only this branch makes the warning and info labels
            // visible.
            labelSplashInfo.Visible=true; 
            labelSplashWarning.Visible=true;

            // copySystemFiles runs on every start that finds the options file, not only once.
            copySystemFiles();

            // getScreen is called a second time and its result is kept in currentscreen, separate
            // from screensize, then passed to setScreenControls together with getTheme's result
            // for the theme combo text.
            currentscreen = getScreen();
            setScreenControls(currentscreen,getTheme(comboBoxOptionsDisplayTheme.Text));
            // Only this one radio button decides the status icon; when it is not checked, every
            // other connection choice ends up with the bmpinternetstatusr image.
            if(radioButtonOptionsDataInternetConnectionMobileFlat.Checked)
            {
                pictureBoxInternetStatus.Image=bmpinternetstatusg;
            }
            else
            {
                pictureBoxInternetStatus.Image=bmpinternetstatusr;
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // timerSplash is enabled only here, after options, files, screen controls and the
            // status icon have been set up.
            timerSplash.Enabled=true;
            }

            // This runs for both branches, after any text loadOptions may have put into lgwarning,
            // so the label carries the value lgwarning holds at the end.
            labelSplashWarning.Location = new Point( warningposx , warningposy);
            labelSplashWarning.Size = new Size( warningwidth,warningheight);
            labelSplashWarning.Text = lgwarning;
		}



///<summary>
///hides all splash controls, which must be hidden during runtime (except the warning controls)
///</summary>
		private void hideSplash()
		{
            pictureBoxSplashLogo.Visible = false;
            labelSplashCopyright.Visible = false;
            labelSplashInfo.Visible=false; 

            panelSplashContent.Visible = false;
		}



///<summary>
///shows all main controls, which must be visible at runtime
///</summary>
		private void showMain()
		{
            // The five container panels, the title, the three status images, the ten heading
            // controls, the thumbnail, the three sight links and six bottom images are shown.
            panelTitleContainer.Visible = true;
            panelContentContainer.Visible = true;
            panelThumbImageContainer.Visible = true;
            panelSightsContainer.Visible = true;
            panelButtonContainer.Visible=true;
            
            labelTitle.Visible = true;

            pictureBoxInternetStatus.Visible = true;
            pictureBoxGPSStatus.Visible = true;
            pictureBoxMinimize.Visible = true;

            linkLabelMainTitle.Visible = true;
            
            labelMainDistanceStr.Visible = true;
            labelMainDistance.Visible = true;
            labelMainDistanceMeasure.Visible = true;
            labelMainCityStr.Visible = true;;
            linkLabelMainCity.Visible = true;
            labelMainRegionStr.Visible = true;;
            linkLabelMainRegion.Visible = true;
            pictureBoxMainDirection.Visible = true;
            pictureBoxMainDirectionArrow.Visible = true;
            
            pictureBoxThumbImage.Visible = true;
            
            linkLabelSight1.Visible = true;
            linkLabelSight2.Visible = true;
            linkLabelSight3.Visible = true;

            // pictureBoxIndex is hidden while its neighbours are shown; within these methods only
            // showTextView makes it visible.
            pictureBoxIndex.Visible=false;
            pictureBoxLibrary.Visible = true;
            pictureBoxInternetConnection.Visible = true;
            pictureBoxGPSConnection.Visible = true;
            pictureBoxBacklight.Visible = true;
            pictureBoxOptions.Visible = true;
            pictureBoxExit.Visible = true;
		}

		
///<summary>
///shows the standard view
///</summary>
		private void showStandardView()
		{
			// showStandard brings back the heading controls; the title text is then reset and the
			// sight content browser, which showTextView shows, is hidden again.
			showStandard();
			labelTitle.Text="solbeNo mobile";
			webBrowserSightContent.Visible = false;
            pictureBoxIndex.Visible = false;
		}

///<summary>
///shows the content of the panelStandardPane, with standard heading etc.
///</summary>
		private void showStandard()
		{
            // These are the same ten heading controls that hideStandard and showTextView hide.
            // pictureBoxIndex is hidden as well, so the heading and the index image are never left
            // visible together by this method.
            linkLabelMainTitle.Visible = true;
            
            labelMainDistanceStr.Visible = true;
            labelMainDistance.Visible = true;
            labelMainDistanceMeasure.Visible = true;
            labelMainCityStr.Visible = true;;
            linkLabelMainCity.Visible = true;
            labelMainRegionStr.Visible = true;;
            linkLabelMainRegion.Visible = true;
            pictureBoxMainDirection.Visible = true;
            pictureBoxMainDirectionArrow.Visible = true;

            pictureBoxIndex.Visible = false;
        }

///<summary>
///hides all controls of the panelStandardPane, with standard heading etc.
///</summary>
		private void hideStandard()
		{
            // The same ten heading controls that showStandard shows are hidden; unlike
            // showTextView, the web browser and pictureBoxIndex are left unchanged.
            linkLabelMainTitle.Visible = false;
            
            labelMainDistanceStr.Visible = false;
            labelMainDistance.Visible = false;
            labelMainDistanceMeasure.Visible = false;
            labelMainCityStr.Visible = false;;
            linkLabelMainCity.Visible = false;
            labelMainRegionStr.Visible = false;;
            linkLabelMainRegion.Visible = false;
            pictureBoxMainDirection.Visible = false;
            pictureBoxMainDirectionArrow.Visible = false;
        }

///<summary>
///hides all libray controls, which must be hidden during runtime (except theme controls)
///</summary>
		private void hideLibrary()
		{
			// The library list, its content panel and thumbnail, the sight distance and direction
			// controls, and seven library images including pictureBoxBackLibrary are hidden; no
			// method here shows them again.
			listViewLibraryContentList.Visible = false;
			
			panelLibraryContentContainer.Visible = false;
			pictureBoxLibraryThumbImage.Visible = false;
			
			labelSightDistanceStr.Visible = false;
			labelSightDistance.Visible = false;
			labelSightDistanceMeasure.Visible = false;
			pictureBoxSightDirection.Visible = false;
			
            pictureBoxLibraryIndex.Visible=false;
            pictureBoxLibraryDownload.Visible=false;
            pictureBoxLibraryDelete.Visible=false;
            pictureBoxLibraryBacklight.Visible=false;
            pictureBoxLibraryLibrary.Visible=false;
            pictureBoxLibraryOptions.Visible=false;
            pictureBoxBackLibrary.Visible=false;
		}
		
///<summary>
///text only view
///</summary>
		private void showTextView()
		{
			// The heading is swapped for the web browser. The ten heading controls are hidden, and
			// webBrowserSightContent and pictureBoxIndex are shown; showStandardView undoes all of
			// these changes.
			linkLabelMainTitle.Visible = false;
            
            labelMainDistanceStr.Visible = false;
            labelMainDistance.Visible = false;
            labelMainDistanceMeasure.Visible = false;
            labelMainCityStr.Visible = false;;
            linkLabelMainCity.Visible = false;
            labelMainRegionStr.Visible = false;;
            linkLabelMainRegion.Visible = false;
            pictureBoxMainDirection.Visible = false;
            pictureBoxMainDirectionArrow.Visible = false;
            
            webBrowserSightContent.Visible = true;
            pictureBoxIndex.Visible=true;			
        }

        ///<summary>
        ///find the string in an array
        ///</summary>
        private bool inArray(string[] datalicencearray , int maxindex , string licencecheck)
        {
            // The result is true when any checked entry equals the search string exactly, by a
            // case-sensitive, character-by-character comparison.
            bool found;
            found = false;
            // Indices 0 to maxindex inclusive are checked, so maxindex is the last index, not a
            // count; it must be below the array length or indexing throws. With entries a, b, c
            // and maxindex 1, searching for c returns false because index 2 is never read.
            for(int i = 0 ; i <= maxindex ; i++)
            {
                // Every entry up to maxindex must be non-null, since Equals is called on the
                // entry. The loop does not stop at a match, so the cost is the same whether or not
                // the string is found.
                if(datalicencearray[i].Equals(licencecheck))
                {
                    found = true;
                }
            }

            return found;
        }

		/// <summary>
		/// The result is true when the checked string contains any listed entry as a substring, not
		/// only when it equals one.
		/// </summary>
		private bool inInternalBlockedLicences(string[] internalblockedlicencesarray , string internalblockedlicencecheck)
		{
			bool found;
            found = false;
            // The loop stops at the first entry that equals an empty string, so entries after it
            // are never checked. The array needs such an entry, or indexing runs past its end and
            // throws; if the first entry is empty, the result is false at once.
            for(int i = 0 ; !internalblockedlicencesarray[i].Equals("") ; i++)
            {
                // IndexOf looks for the entry anywhere in the checked string. For example, with
                // entries ab and an empty end marker, checking xaby finds ab at index 1 and
                // returns true.
                if(internalblockedlicencecheck.IndexOf(internalblockedlicencesarray[i])!=-1)
				{
					found = true;
				}
            }

			return found;
		}
		
		///<summary>
        ///shows the download panel
        ///</summary>
		private void showDownloadBox()
		{
			// buttonblocked is a form field set here and cleared in hideDownloadBox, so the two
			// calls must come in pairs or the flag stays set.
			buttonblocked = true;
			
			panelDownloadBoxMain.Visible = true;
			// Update repaints each control at once rather than waiting for the next paint message,
			// so the box is drawn even if the caller keeps the UI thread busy right after this
			// call.
			panelDownloadBoxMain.Update();
			panelDownloadBoxInner.Visible = true;
			panelDownloadBoxInner.Update();
			labelDownloadBoxLoadSights.Visible = true;
			labelDownloadBoxLoadSights.Update();
			labelDownloadBoxSight.Visible = true;
			labelDownloadBoxSight.Update();
		}
		
		///<summary>
        ///hides the download panel
        ///</summary>
		private void hideDownloadBox()
		{
			// Clearing buttonblocked here is the only place in these methods that releases it. No
			// Update calls are made, so the hidden parts disappear on the next normal repaint.
			buttonblocked = false;
			
			panelDownloadBoxMain.Visible = false;
			panelDownloadBoxInner.Visible = false;
			labelDownloadBoxLoadSights.Visible = false;
			labelDownloadBoxSight.Visible = false;
		}

		/// <summary>
		/// For a number from 1 to 16, every compassimage flag except the one with that number is
		/// set to false. The flag with that number keeps whatever value it had; it is not set to
		/// true here.
		/// </summary>
		private void resetCompassImages(int compassimagenumber)
		{
			// Any value outside 1 to 16, such as 0 or 17, matches no case, and all sixteen flags
			// are left unchanged.
			switch(compassimagenumber)
			{
                // For example, a call with 3 clears flags 1, 2 and 4 to 16 and leaves
                // compassimage3 untouched; each case lists exactly fifteen assignments.
                case 1 :
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 2 :
                    compassimage1 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 3 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 4 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 5 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 6 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 7 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 8 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 9 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 10 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 11 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 12 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 13 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 14 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage15 = false;
                    compassimage16 = false;
                    break;
                case 15 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage16 = false;
                    break;
                case 16 :
                    compassimage1 = false;
                    compassimage2 = false;
                    compassimage3 = false;
                    compassimage4 = false;
                    compassimage5 = false;
                    compassimage6 = false;
                    compassimage7 = false;
                    compassimage8 = false;
                    compassimage9 = false;
                    compassimage10 = false;
                    compassimage11 = false;
                    compassimage12 = false;
                    compassimage13 = false;
                    compassimage14 = false;
                    compassimage15 = false;
                    break;
			}
        }
        
	}
}
