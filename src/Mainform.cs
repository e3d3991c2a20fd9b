/*
 * Holds the state and native hooks of the main window of a GPS-based mobile sight guide for
 * Windows Mobile. It imports coredll functions for OEM info, free disk space, minimizing, device
 * power, the idle timer and wave volume. It also keeps fixed texts, root-less paths and server
 * base addresses, large fixed-size string tables with -1 counters beside them, many status flags,
 * embedded-image names and direction bitmaps, a media player, GPS objects and the control fields.
 * Field initializers run before the constructor body, so the arrays, the player and the Gps object
 * already exist when InitializeComponent builds the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using Microsoft.WindowsMobile.Status;
using Microsoft.WindowsCE.Forms;

using WMPLib;
using GPS;

namespace solbeNo
{
	public partial class Mainform : Form
	{
		// WIN 32 SYSTEM CALLS
		[System.Runtime.InteropServices.DllImport("coredll.dll")]
		static extern Int32 SystemParametersInfo(uint uiAction, uint uiParam, StringBuilder pvParam, uint fWiniIni);
		/// <summary>
		/// SetLastError is true, so after a false return the Win32 error code can be read with
		/// Marshal.GetLastWin32Error. The three ref arguments are filled with byte counts. The
		/// dvcmemory text names a 10 MB minimum, which is 10 * 1024 * 1024 = 10485760 bytes if read
		/// as binary megabytes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		static extern bool GetDiskFreeSpaceEx(String directoryName, ref long freeBytesAvailable, ref long totalBytes, ref long totalFreeBytes);
		/// <summary>
		/// Passing SW_MINIMIZE as nCmdShow minimizes the window whose handle is given, for example
		/// the form's Handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("coredll.dll")]
		static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
		/// <summary>
		/// 6 is the standard Win32 show command for minimizing a window.
		/// </summary>
		const int SW_MINIMIZE = 6;
 		/// <summary>
 		/// Sets the power state of a named device driver. The dwDeviceFlags value tells the call
 		/// how to read pvDevice, and POWER_NAME below is such a flag.
 		/// </summary>
 		[System.Runtime.InteropServices.DllImport("coredll.dll")]
      	static extern Int32 SetDevicePower(string pvDevice, Int32 dwDeviceFlags, DevicePowerState DeviceState);
        /// <summary>
        /// Resets the system idle timer. The device only stays out of idle dimming or suspend while
        /// this is called again before each timeout runs out.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.dll")]
        public static extern void SystemIdleTimerReset();
		/// <summary>
		/// The out value packs two channels: the low 16 bits are the left volume and the high 16
		/// bits the right, each from 0x0000 to 0xFFFF. For example, 0xFFFF0000 means right at full
		/// and left muted. A nonzero return signals an error.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		internal static extern int waveOutGetVolume(IntPtr device, out uint volume);
		/// <summary>
		/// Takes the same packed format as waveOutGetVolume. 0x80008000 sets both channels to about
		/// half volume.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
		internal static extern int waveOutSetVolume(IntPtr device, uint volume);
		/// <summary>
		/// InitializeComponent creates and lays out the control fields declared below. Until it has
		/// run, those fields are null.
		/// </summary>
		public Mainform()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// When passed as uiAction to SystemParametersInfo, this code asks for the device's OEM
		/// information string. The string is written into the StringBuilder, and uiParam gives its
		/// size, so the builder needs enough capacity before the call.
		/// </summary>
		private const uint SPI_GETOEMINFO = 0x0102;
		/// <summary>
		/// This flag tells SetDevicePower that pvDevice is a device name.
		/// </summary>
		private const int POWER_NAME = 0x00000001;

		private const string cstversion = "2.09";
		private const string cstdemolicence = "981761415378015";
		/// <summary>
		/// dvcmain reads as a heading for a list of errors. The other dvc texts describe single
		/// check failures, and their wording lines up with the six devicecheck...ok flags further
		/// down.
		/// </summary>
		private const string dvcmain = "Sorry. Your device does not support solbeNo mobile. The following errors occured:";
		private const string dvclock = "Fatal error. Some system files may be damaged. Please contact our support at support@tourguide.example";
		/// <summary>
		/// The four resolutions listed here share only two widths, 240 and 480. maxwidth starts at
		/// 240, the narrower of the two.
		/// </summary>
		private const string dvcscreen = "Unsupported screen resolution. Your device does not support one of the following resolutions: 240 x 320, 240 x 400, 480 x 640, 480 x 800.";
		private const string dvcmemorycard = "No extended internal memory or memorycard. Please insert a memorycard.";
		private const string dvcmemory = "Not enough space on extended internal memory or memorycard. Please free at least 10 MB of memory.";
		private const string dvcdatapath = "Error by creating data. Please insert memory card or free at least 10 MB of memory on extended internal memory.";
		private const string dvcdevice = "solbeNo mobile does not work in emulator. Please use it on real device.";
		/// <summary>
		/// The base addresses end with a slash, so relative file names can be appended without
		/// adding a separator.
		/// </summary>
		private const string cstdataurl = "http://data.tourguide.example/";
		private const string cstdownloadurl = "http://www.tourguide.example/downloads/";
		/// <summary>
		/// These paths begin with a backslash and name no drive or card, so they only work when
		/// joined after a root folder. The text and help folders also end with a backslash, so file
		/// names can be appended directly.
		/// </summary>
		private const string cstprogrampath = "\\solbeNo\\Program\\";
		private const string cstserver = "http://data.guidemobile.example/SERVER_PATH_TOKEN/";
		private const string cstoptionspathfile = "\\solbeNo\\Program\\options.dat";
		private const string csttextpathfile = "\\solbeNo\\Data\\text\\";
		private const string csthelppathfile = "\\solbeNo\\Data\\help\\";
		private const string cstcopyright = "Copyright (c) 2010 Max Sample";
		/// <summary>
		/// This prompt is a German constant rather than one of the lg texts, so it does not follow
		/// the selected language.
		/// </summary>
		private const string cstlanguagechoice = "Bitte wählen Sie Ihre Sprache.";
		private const string cstinfo = "This mobile application is protected by copyright law and international treaties. Please see the section 'EULA' for further informations. The articles are licenced under the terms of the Creative Commons Attribution/Share-Alike Licence. A copy of the licence is included in the section entitled 'CC'. The picture licences may vary.";

		/// <summary>
		/// This list is fixed at compile time and has three entries. The 500-slot rdblockedlicences
		/// array next to it gets no contents here.
		/// </summary>
		private string[] internalblockedlicences = new string[] { "Z7133222/G", "Z7133232/G", "" };
		/// <summary>
		/// All of these tables have fixed capacity. With 500 slots the valid indexes are 0 to 499,
		/// and writing one past the end throws IndexOutOfRangeException instead of growing the
		/// array.
		/// </summary>
		private string[] rdblockedlicences = new string[500];
		private string[] cityarray = new string[500];
		/// <summary>
		/// tdfall has 25000 slots, five times the 5000 of the four tdf arrays after it. Those four
		/// are the same size, so one index can run across coordinates, title, url and file name
		/// together.
		/// </summary>
		private string[] tdfall = new string[25000];
		private string[] tdfcoordinates = new string[5000];
		private string[] tdftitle = new string[5000];
		private string[] tdfurl = new string[5000];
		private string[] tdftdtfile = new string[5000];
		/// <summary>
		/// Each of these has four slots, the same length as dist and olddist. A single index from 0
		/// to 3 can therefore address a coordinate, title, text file and distance. The old* arrays
		/// have the same shape, so values can be copied slot by slot.
		/// </summary>
		private string[] coord = new string[4];
		private string[] tit = new string[4];
		private string[] tdt = new string[4];
		private string[] oldcoord = new string[4];
		private string[] oldtit = new string[4];
		private string[] oldtdt = new string[4];
		private string[] sightarray = new string[5000];

		private string devicecheckresult = "";
		private string rdversion = "";
		private string rddate = "";
		private string rdserver = "";
		private string rdservertdt = "";

		private string currentlicence = "";

		private string optalarmsound = "";

		/// <summary>
		/// These are embedded-resource names in dotted form: default namespace, then folder path,
		/// then file name. Every part, including the size suffix 30, 45 or 60 and the .png
		/// extension, must match the embedded file exactly or the lookup finds nothing.
		/// </summary>
		private string isplashokb = "solbeNo.data.images.splash.btn_ok_b45.png";
		private string iminimizeb = "solbeNo.data.images.blue.btn_minimize_b_blue30.png";
		private string iindexb = "solbeNo.data.images.blue.btn_index_b_blue30.png";
		private string ilibraryb = "solbeNo.data.images.blue.btn_library_b_blue30.png";
		private string iinternetconnectionb = "solbeNo.data.images.blue.btn_iconnection_b_blue30.png";
		private string inointernetconnectionb = "solbeNo.data.images.blue.btn_noiconnection_b_blue30.png";
		private string igpsconnectionb = "solbeNo.data.images.blue.btn_gpsconnection_b_blue30.png";
		private string inogpsconnectionb = "solbeNo.data.images.blue.btn_nogpsconnection_b_blue30.png";
		private string idownloadb = "solbeNo.data.images.blue.btn_download_b_blue30.png";
		private string ideleteb = "solbeNo.data.images.blue.btn_delete_b_blue30.png";
		private string ideleteitemb = "solbeNo.data.images.blue.btn_deleteitem_b_blue30.png";
		private string idownloaditemb = "solbeNo.data.images.blue.btn_downloaditem_b_blue30.png";
		private string ibacklightonb = "solbeNo.data.images.blue.btn_backlighton_b_blue30.png";
		private string ibacklightoffb = "solbeNo.data.images.blue.btn_backlightoff_b_blue30.png";
		private string ioptionsb = "solbeNo.data.images.blue.btn_options_b_blue30.png";
		private string ibackb = "solbeNo.data.images.blue.btn_back_b_blue30.png";
		private string igfdlb = "solbeNo.data.images.blue.btn_gfdl_b_blue30.png";
		private string ieulab = "solbeNo.data.images.blue.btn_eula_b_blue30.png";
		private string ihelpb = "solbeNo.data.images.blue.btn_help_b_blue30.png";
		private string idisplayb = "solbeNo.data.images.blue.btn_display_b_blue60.png";
		private string iaudiob = "solbeNo.data.images.blue.btn_audio_b_blue60.png";
		private string igpsb = "solbeNo.data.images.blue.btn_gps_b_blue60.png";
		private string idatab = "solbeNo.data.images.blue.btn_data_b_blue60.png";
		private string ilicenseb = "solbeNo.data.images.blue.btn_license_b_blue60.png";
		private string iinfob = "solbeNo.data.images.blue.btn_info_b_blue60.png";

		private Image noimageImage;
		private Image textImage;
		private Image memoryThumbImage;
		private Image memoryLibraryThumbImage;

		/// <summary>
		/// Each lg text starts empty. Any of them shown before it is assigned appears blank,
		/// without raising an error.
		/// </summary>
		private string lgnointernetconnection = "";
		private string lginternetconnectionoff = "";
		private string lgnointernetconnectiontemporary = "";
		private string lgdownloadprogram = "";
		private string lgprogramdownloaded = "";
		private string lgprogramdownloaderror = "";
		private string lgnonetworkguideoffline = "";
		private string lgnonetworkguideofflinedownload = "";
		private string lgprogramalreadydownloaded = "";
		private string lgnonetworksomeguideoffline = "";
		private string lgwrongversion = "";
		private string lgloadprogram = "";
		private string lgviolatedlicence = "";
		private string lglicenceinputdenied = "";
		private string lgwronglicence = "";
		private string lgloadtdf = "";
		private string lgloadsights = "";
		private string lggetcitydata = "";
		private string lgloadcountrycitylibrary = "";
		private string lgwarning = "";
		private string lglabelsightdistance = "";
		private string lgphoto = "";
		private string lglibrary = "";
		private string lgregion = "";
		private string lgcity = "";
		private string lgoptions = "";
		private string lgdisplay = "";
		private string lgaudio = "";
		private string lgGPS = "";
		private string lgdata = "";
		private string lglicense = "";
		private string lginfo = "";
		private string lgeulafile = "";
		private string lghtmldemohint = "";
		private string lghint = "";
		private string lgquestion = "";
		private string lglibrarydelete = "";
		private string lglibrarydownload = "";
		private string lgmobileflatdownload = "";
		private string lgoff = "";
		private string lgnoguideoffline = "";
		private string lgnocountrydownloadsinlist = "";
		private string lgnocitydownloadsinlist = "";
		private string lgnocountrydeletesinlist = "";
		private string lgnocitydeletesinlist = "";
		private string lgdownloadcityitem = "";
		private string lgdownloadcountryitem = "";
		private string lgdeletecityitem = "";
		private string lgdeletecitywarning = "";
		private string lgdeletecountryitem = "";
		private string lgdeletecountrywarning = "";

		private string storagecard = "";
		private string language = "";
		private string country = "";
		private string region = "";
		private string city = "";
		private string tdfpathfilename = "";
		private string datfilename = "";
		private string dist1 = "";
		private string dist2 = "";
		private string dist3 = "";
		private string veryoldtdt = "";
		private string veryoldtit = "";
		private string librarysightcoordinates = "";
		private string oldlibrarytitle = "";
		private string currentindexpathfilename = "";
		private string currentimageauthor = "";
		private string currentmp3filepathname = "";
		private string announcedmp3filepathname = "";
		private string librarymemorycountry = "";
		private string librarymemoryregion = "";
		private string librarymemorycity = "";
		private string downloaddeletecountry = "";

		/// <summary>
		/// These start at -1, one below the first valid array index 0, so a counter that has not
		/// been advanced points at no slot.
		/// </summary>
		private int blockedindex = -1;
		private int cityarraymax = -1;
		private int tdfallmax = -1;
		private int tdfmax = -1;
		private int librarydataview = -1;
		/// <summary>
		/// 240 is the width shared by the 240 x 320 and 240 x 400 resolutions.
		/// </summary>
		private int maxwidth = 240;
		private int sightsortmax = -1;
		/// <summary>
		/// The colour components are kept as separate ints and must stay within 0 to 255 for
		/// Color.FromArgb. 235,235,235 is a light grey and 255,255,255 is white. The level 0 and 1
		/// triples therefore start grey, and the level 2 triples start white.
		/// </summary>
		private int countryr0 = 235; private int countryg0 = 235; private int countryb0 = 235;
		private int countryr1 = 235; private int countryg1 = 235; private int countryb1 = 235;
		private int countryr2 = 255; private int countryg2 = 255; private int countryb2 = 255;
		private int regionr0 = 235; private int regiong0 = 235; private int regionb0 = 235;
		private int cityr0 = 235; private int cityg0 = 235; private int cityb0 = 235;
		private int cityr1 = 235; private int cityg1 = 235; private int cityb1 = 235;
		private int cityr2 = 255; private int cityg2 = 255; private int cityb2 = 255;
		private int sightr1 = 255; private int sightg1 = 255; private int sightb1 = 255;
		private int sightr2 = 235; private int sightg2 = 235; private int sightb2 = 235;
		/// <summary>
		/// imagewidth and librarycontentlistwidth are both 232, which is 240 minus 8 and leaves 4
		/// pixels on each side at width 240. The small container height 192 is 68 pixels less than
		/// the regular 260.
		/// </summary>
		private int imageypos = 5;
		private int imagewidth = 232;
		private int imageheight = 182;
		private int librarycontentlistwidth = 232;
		private int librarycontentcontainerheight = 260;
		private int librarycontentcontainerheightsm = 192;

		private int registertry = 0;
		private int maxguide = 0;
		private int currentscreen = 0;
		/// <summary>
		/// This field has no initializer, unlike its neighbours, but as a field it still starts at
		/// 0.
		/// </summary>
		private int screenvieworiginal;
		private int screenview = 0;
		private int screensize = 0;
		private int citybeginindex = 0;
		private int actualsight = 0;

		/// <summary>
		/// These default to 0.0 until assigned. Latitude 0, longitude 0 is also a real position, so
		/// these values alone cannot show whether a position has been set.
		/// </summary>
		private double startlatitude;
		private double startlongitude;
		private double currentdirectionheading;
		/// <summary>
		/// Both arrays have four slots, matching the string arrays coord, tit and tdt and their
		/// old* copies.
		/// </summary>
		private double[] dist = new double[4];
		private double[] olddist = new double[4];

		/// <summary>
		/// Its uint type matches the out value of waveOutGetVolume, so it can hold the packed
		/// two-channel volume unchanged.
		/// </summary>
		private uint mastervolume;

		private bool closeapplication = false;
		private bool licenced = false;
		private bool regchanged = false;
		private bool citiesloaded = false;
		private bool networkconnection = true;
		private bool showdownloaddisplay = false;
		private bool showloadeditems = true;
		private bool buttonblocked = false;
		private bool backlighton = true;
		private bool backlighteveron = false;
		private bool internetconnectionon = true;
		private bool gpsconnectionon = true;
		private bool firststart = true;
		private bool libraryonly = false;
		private bool tdfallloaded = false;
		private bool noimage = true;
		private bool thumbimagedisplayed = true;
		private bool foundposition = false;
		private bool getlocation = true;
		private bool devicechecklockok = false;
		private bool devicecheckstoragecardok = false;
		private bool devicecheckstoragecardmemoryok = false;
		private bool devicecheckscreenok = false;
		private bool devicecheckdatapathok = false;
		private bool devicecheckdeviceok = false;
		private bool gpsstatusgreenloaded = false;
		private bool indexOK = false;
		private bool pictureblock = false;
		private bool pictureblocklibrary = false;
		private bool sightblock = false;
		private bool getsightlocation = false;
		private bool getlibrarysightlocation = false;

        private bool stopGPS = false;
		private bool showGPSSignal = false;

		/// <summary>
		/// There are three groups of sixteen flags. Each matches one of the three groups of sixteen
		/// bitmaps further down, so a flag and a bitmap share the same step number from 1 to 16.
		/// </summary>
		private bool compassimage1 = false;
		private bool compassimage2 = false;
		private bool compassimage3 = false;
		private bool compassimage4 = false;
		private bool compassimage5 = false;
		private bool compassimage6 = false;
		private bool compassimage7 = false;
		private bool compassimage8 = false;
		private bool compassimage9 = false;
		private bool compassimage10 = false;
		private bool compassimage11 = false;
		private bool compassimage12 = false;
		private bool compassimage13 = false;
		private bool compassimage14 = false;
		private bool compassimage15 = false;
		private bool compassimage16 = false;
		private bool directionimage1 = false;
		private bool directionimage2 = false;
		private bool directionimage3 = false;
		private bool directionimage4 = false;
		private bool directionimage5 = false;
		private bool directionimage6 = false;
		private bool directionimage7 = false;
		private bool directionimage8 = false;
		private bool directionimage9 = false;
		private bool directionimage10 = false;
		private bool directionimage11 = false;
		private bool directionimage12 = false;
		private bool directionimage13 = false;
		private bool directionimage14 = false;
		private bool directionimage15 = false;
		private bool directionimage16 = false;
		private bool directionminiimage1 = false;
		private bool directionminiimage2 = false;
		private bool directionminiimage3 = false;
		private bool directionminiimage4 = false;
		private bool directionminiimage5 = false;
		private bool directionminiimage6 = false;
		private bool directionminiimage7 = false;
		private bool directionminiimage8 = false;
		private bool directionminiimage9 = false;
		private bool directionminiimage10 = false;
		private bool directionminiimage11 = false;
		private bool directionminiimage12 = false;
		private bool directionminiimage13 = false;
		private bool directionminiimage14 = false;
		private bool directionminiimage15 = false;
		private bool directionminiimage16 = false;

		/// <summary>
		/// Each Bitmap holds native GDI resources and is null until assigned. The splash images
		/// come in eight variants, and the status and connection images come in pairs.
		/// </summary>
		private Bitmap bmpsplashyes;
		private Bitmap bmpsplashno;
		private Bitmap bmpsplashyese;
		private Bitmap bmpsplashnoe;
		private Bitmap bmpsplashyesb;
		private Bitmap bmpsplashnob;
		private Bitmap bmpsplashyesbe;
		private Bitmap bmpsplashnobe;
		private Bitmap bmpinternetstatusr;
		private Bitmap bmpinternetstatusg;
		private Bitmap bmpgpsstatusr;
		private Bitmap bmpgpsstatusg;
		private Bitmap bmpbacklighton;
		private Bitmap bmpbacklightoff;
		private Bitmap bmpinternetconnection;
		private Bitmap bmpnointernetconnection;
		private Bitmap bmpgpsconnection;
		private Bitmap bmpnogpsconnection;
		/// <summary>
		/// The back, arrow and mini-arrow sets each have sixteen bitmaps numbered 1 to 16, the same
		/// count as the flag groups above.
		/// </summary>
		private Bitmap bmpdirectionback1;
		private Bitmap bmpdirectionback2;
		private Bitmap bmpdirectionback3;
		private Bitmap bmpdirectionback4;
		private Bitmap bmpdirectionback5;
		private Bitmap bmpdirectionback6;
		private Bitmap bmpdirectionback7;
		private Bitmap bmpdirectionback8;
		private Bitmap bmpdirectionback9;
		private Bitmap bmpdirectionback10;
		private Bitmap bmpdirectionback11;
		private Bitmap bmpdirectionback12;
		private Bitmap bmpdirectionback13;
		private Bitmap bmpdirectionback14;
		private Bitmap bmpdirectionback15;
		private Bitmap bmpdirectionback16;
		private Bitmap bmpdirectionarrow1;
		private Bitmap bmpdirectionarrow2;
		private Bitmap bmpdirectionarrow3;
		private Bitmap bmpdirectionarrow4;
		private Bitmap bmpdirectionarrow5;
		private Bitmap bmpdirectionarrow6;
		private Bitmap bmpdirectionarrow7;
		private Bitmap bmpdirectionarrow8;
		private Bitmap bmpdirectionarrow9;
		private Bitmap bmpdirectionarrow10;
		private Bitmap bmpdirectionarrow11;
		private Bitmap bmpdirectionarrow12;
		private Bitmap bmpdirectionarrow13;
		private Bitmap bmpdirectionarrow14;
		private Bitmap bmpdirectionarrow15;
		private Bitmap bmpdirectionarrow16;
		private Bitmap bmpdirectionminiarrow1;
		private Bitmap bmpdirectionminiarrow2;
		private Bitmap bmpdirectionminiarrow3;
		private Bitmap bmpdirectionminiarrow4;
		private Bitmap bmpdirectionminiarrow5;
		private Bitmap bmpdirectionminiarrow6;
		private Bitmap bmpdirectionminiarrow7;
		private Bitmap bmpdirectionminiarrow8;
		private Bitmap bmpdirectionminiarrow9;
		private Bitmap bmpdirectionminiarrow10;
		private Bitmap bmpdirectionminiarrow11;
		private Bitmap bmpdirectionminiarrow12;
		private Bitmap bmpdirectionminiarrow13;
		private Bitmap bmpdirectionminiarrow14;
		private Bitmap bmpdirectionminiarrow15;
		private Bitmap bmpdirectionminiarrow16;

		/// <summary>
		/// These are declared as object, the type RegistryKey.GetValue returns, so each can hold a
		/// registry value of any kind, including null.
		/// </summary>
		private object regfilewebbrowser;
		private object reghtmlfilewebbrowser;
		private object reghtm;
		private object reghtml;
		private object regwebbrowserdef;

		/// <summary>
		/// A const is fixed at compile time. buttonduration is readonly, so only its initializer or
		/// a constructor can change it.
		/// </summary>
		const int cstvibrationduration = 400;
		readonly int buttonduration = 200;

		private EventHandler updateDataHandler;

		/// <summary>
		/// This player is created in a field initializer, so the COM object exists before
		/// InitializeComponent runs, and the form keeps one instance for its whole life.
		/// </summary>
		WindowsMediaPlayer newspeechdirectionplayer = new WindowsMediaPlayerClass();

		/// <summary>
		/// 0x110 is Directory (0x10) combined with Temporary (0x100). On Windows Mobile,
		/// storage-card folders under the root carry both attributes, so comparing a folder's
		/// attributes against this mask picks out the cards.
		/// </summary>
		const FileAttributes attrStorageCard = (FileAttributes)0x110;
		const int titlelength = 19;

		//GPS
		GpsDeviceState device;
		/// <summary>
		/// The Gps object exists from construction. device and position are struct-free references
		/// that stay null until assigned, so reading their members earlier throws
		/// NullReferenceException.
		/// </summary>
		GpsPosition position;
        GPS.Gps gps = new Gps();

		// Controls
		private IContainer components;
		/// <summary>
		/// The control fields are assigned in InitializeComponent. panelContentContainer is public,
		/// so code outside this class can also reach that panel.
		/// </summary>
		private PictureBox pictureBoxExit;
		private PictureBox pictureBoxIndex;
		private PictureBox pictureBoxBacklight;
		private Panel panelButtonContainer;
		private PictureBox pictureBoxLibrary;
		private PictureBox pictureBoxOptions;
		private Panel panelSightsContainer;
		private Panel panelThumbImageContainer;
		private PictureBox pictureBoxThumbImage;
		private Panel panelTitleContainer;
		private Label labelTitle;
		private PictureBox pictureBoxMinimize;
		public Panel panelContentContainer;
		private PictureBox pictureBoxImage;
		private LinkLabel linkLabelSight1;
		private LinkLabel linkLabelSight3;
		private LinkLabel linkLabelSight2;
		private PictureBox pictureBoxBackLibrary;
		private PictureBox pictureBoxBackSight;
		private PictureBox pictureBoxBackSightIndex;
		private PictureBox pictureBoxSightIndex;
		private PictureBox pictureBoxLibraryThumbImage;
		private PictureBox pictureBoxLibraryImage;
		private Panel panelLibraryContentContainer;
		private PictureBox pictureBoxLibraryIndex;
		private PictureBox pictureBoxLibraryBacklight;
		private PictureBox pictureBoxLibraryOptions;
		private PictureBox pictureBoxLibraryLibrary;
		private Panel panelOptionsContainer;
		private PictureBox pictureBoxOptionsDisplay;
		private PictureBox pictureBoxOptionsGPS;
		private PictureBox pictureBoxOptionsAudio;
		private PictureBox pictureBoxOptionsRegister;
		private PictureBox pictureBoxBackOptions;
		private ComboBox comboBoxOptionsDisplayTheme;
		private Label labelOptionsDisplayTheme;
		private PictureBox pictureBoxBackOptionsDisplay;
		private PictureBox pictureBoxOptionsInfo;
		private PictureBox pictureBoxBackOptionsAudio;
		private TrackBar trackBarOptionsAudioSoundVibrationVolume;
		private Label labelOptionsAudioVolume;
		private CheckBox checkBoxOptionsAudioSoundVibrationVibration;
		private CheckBox checkBoxOptionsAudioSoundVibrationSound;
		private Label labelOptionsAudioSoundVibration;
		private ComboBox comboBoxOptionsAudioIndicationSound;
		private Label labelOptionsAudioIndicationsound;
		private PictureBox pictureBoxOptionsData;
		private PictureBox pictureBoxBackOptionsRegister;
		private Label labelOptionsDisplay;
		private Label labelOptionsAudio;
		private Label labelOptionsGPS;
		private Label labelOptionsRegister;
		private Label labelOptionsData;
		private Label labelOptionsInfo;
		private PictureBox pictureBoxBackOptionsInfo;
		private Label labelOptionsInfoInfo;
		private Label labelOptionsInfoCopyright;
		private PictureBox pictureBoxOptionsInfoLogo;
		private PictureBox pictureBoxBackOptionsData;
		private PictureBox pictureBoxBackOptionsGPS;
		private Label labelOptionsGPSPosition;
		private Label labelOptionsGPSLatitude;
		private Label labelOptionsGPSLatitudeDD;
		private Label labelOptionsGPSLatitudeDMS;
		private Label labelOptionsGPSGPSStatus;
		private Label labelOptionsGPSDeviceStatus;
		private Label labelOptionsGPSDeviceName;
		private Label labelOptionsGPSDevice;
		private Label labelOptionsGPSLongitude;
		private Label labelOptionsGPSLongitudeDMS;
		private Label labelOptionsGPSLongitudeDD;
		private NumericUpDown numericUpDownOptionsGPSReactionDistance;
		private Label labelOptionsGPSReactionDistance;
		private Label labelOptionsGPSSatelliteNumberStr;
		private Label labelOptionsGPSSatelliteNumber;
		private Label labelOptionsGPSSatellite;
		private Label labelOptionsGPSGPSStatusStr;
		private Label labelOptionsGPSDeviceStatusStr;
		private Label labelOptionsGPSDeviceNameStr;
		private Label labelSightDistance;
		private Panel panelSplashContent;
		private PictureBox pictureBoxSplashLogo;
		private PictureBox pictureBoxSplashLanguageChoiceOK;
		private ComboBox comboBoxSplashLanguageChoice;
		private Label labelSplashLanguageChoice;
		private LinkLabel labelSplashCopyright;
		private LinkLabel labelSplashInfo;
		private Panel panelDeviceCheck;
		private Label labelDeviceCheck;
		private Button buttonDeviceCheck;
		private PictureBox pictureBoxOptionsInfoEULA;
		private PictureBox pictureBoxOptionsInfoGFDL;
		private Label labelSightDistanceStr;
		private Label labelSightDistanceMeasure;
		private PictureBox pictureBoxSightDirection;
		private Label labelMainDistanceStr;
		private Label labelMainDistance;
		private Label labelMainDistanceMeasure;
		private Label labelMainCityStr;
		private LinkLabel linkLabelMainCity;
		private LinkLabel linkLabelMainTitle;
		private Label labelMainRegionStr;
		private LinkLabel linkLabelMainRegion;
		private PictureBox pictureBoxMainDirection;
		/// <summary>
		/// The type name is fully qualified because System.Threading is also imported and declares
		/// its own Timer, which would make a plain Timer ambiguous. This Forms timer raises its
		/// Tick events on the UI thread.
		/// </summary>
		private System.Windows.Forms.Timer timerSplash;
		private PictureBox pictureBoxGPSStatus;
		private LinkLabel labelSplashWarning;
		private PictureBox pictureBoxStandardIdle;
		private PictureBox pictureBoxMainDirectionArrow;
		/// <summary>
		/// Qualified for the same reason as timerSplash, so its Tick handler also runs on the UI
		/// thread.
		/// </summary>
		private System.Windows.Forms.Timer timerBacklightOff;
		private Label labelSplashFirstStartMessage;
		private TextBox textBoxSplashFirstStartEULA;
		private PictureBox pictureBoxSplashFirstStartYes;
		private PictureBox pictureBoxSplashFirstStartNo;
		private PictureBox pictureBoxBackLibrarySight;
		private ImageList imageListSmall;
		private PictureBox pictureBoxBackLibraryCity;
		private PictureBox pictureBoxBackLibrarySights;
		private ListView listViewLibraryContentList;
		private ColumnHeader columnHeader;
		private Label labelImageAuthor;
		private Label labelLibraryImageAuthor;
		/// <summary>
		/// Three WebBrowser controls are declared: one for sight content, one for the library and
		/// one for help. Each keeps its own page and history.
		/// </summary>
		private WebBrowser webBrowserSightContent;
		private WebBrowser webBrowserLibrary;
		private PictureBox pictureBoxLibraryDownload;
		private PictureBox pictureBoxLibraryDelete;
		private ListView listViewLibraryDownloadDelete;
		private PictureBox pictureBoxBackLibraryCountryDelete;
		private PictureBox pictureBoxBackLibraryCountryDownload;
		private PictureBox pictureBoxBackLibraryCityDelete;
		private PictureBox pictureBoxBackLibraryCityDownload;
		private ColumnHeader columnHeaderDownloadDelete;
		private PictureBox pictureBoxLibraryDeleteItem;
		private PictureBox pictureBoxLibraryDownloadItem;
		private Panel panelDownloadBoxMain;
		private Panel panelDownloadBoxInner;
		private Label labelDownloadBoxLoadSights;
		private Label labelDownloadBoxSight;
		private CheckBox checkBoxOptionsAudioSoundVibrationSpeech;
		private Label labelOptionsDataInternetConnection;
		private Label labelOptionsDataInternetConnectionWarning;
		private RadioButton radioButtonOptionsDataInternetConnectionMobileFlat;
		private RadioButton radioButtonOptionsDataInternetConnectionOff;
		private TextBox textBoxOptionsRegisterLicenceCode;
		private Label labelOptionsRegisterLicenceCode;
		private Button buttonOptionsRegisterLicenceCode;
		private Label labelOptionsRegisterRegistered;
		/// <summary>
		/// InputPanel comes from Microsoft.WindowsCE.Forms and controls the device's on-screen
		/// keyboard, which the licence text box next to it needs for typing on devices without a
		/// hardware keyboard.
		/// </summary>
		private InputPanel inputPanelOptionsRegisterInput;
		private PictureBox pictureBoxInternetStatus;
		private NumericUpDown numericUpDownOptionsDisplaySearchDistance;
		private Label labelOptionsDisplaySearchDistance;
		private PictureBox pictureBoxOptionsInfoHelp;
		private PictureBox pictureBoxInternetConnection;
		private PictureBox pictureBoxGPSConnection;
		private WebBrowser webBrowserOptionsInfoHelp;
		private PictureBox pictureBoxBackOptionsInfoHelp;
	}
}
