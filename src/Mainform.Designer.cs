using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace solbeNo
{
	public partial class Mainform : System.Windows.Forms.Form
	{
		#region "Designer Code"
		/// <summary>
		/// Builds every panel hidden; startup code chooses which screens become visible.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pictureBoxExit = new System.Windows.Forms.PictureBox();
            this.pictureBoxIndex = new System.Windows.Forms.PictureBox();
            this.pictureBoxBacklight = new System.Windows.Forms.PictureBox();
            this.panelButtonContainer = new System.Windows.Forms.Panel();
            this.pictureBoxBackOptionsInfoHelp = new System.Windows.Forms.PictureBox();
            this.pictureBoxGPSConnection = new System.Windows.Forms.PictureBox();
            this.pictureBoxInternetConnection = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsInfoHelp = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryDownloadItem = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryDeleteItem = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibraryCityDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibraryCityDownload = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibraryCountryDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibraryCountryDownload = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryDownload = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibrarySights = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibraryCity = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibrarySight = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsInfoGFDL = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsInfoEULA = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsGPS = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsData = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsInfo = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsRegister = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsAudio = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptionsDisplay = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackOptions = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryOptions = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryLibrary = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryBacklight = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibraryIndex = new System.Windows.Forms.PictureBox();
            this.pictureBoxSightIndex = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackSightIndex = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackSight = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackLibrary = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptions = new System.Windows.Forms.PictureBox();
            this.pictureBoxLibrary = new System.Windows.Forms.PictureBox();
            this.panelSightsContainer = new System.Windows.Forms.Panel();
            this.pictureBoxSightDirection = new System.Windows.Forms.PictureBox();
            this.labelSightDistanceMeasure = new System.Windows.Forms.Label();
            this.labelSightDistanceStr = new System.Windows.Forms.Label();
            this.labelSightDistance = new System.Windows.Forms.Label();
            this.linkLabelSight3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelSight2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelSight1 = new System.Windows.Forms.LinkLabel();
            this.panelThumbImageContainer = new System.Windows.Forms.Panel();
            this.pictureBoxLibraryThumbImage = new System.Windows.Forms.PictureBox();
            this.pictureBoxThumbImage = new System.Windows.Forms.PictureBox();
            this.panelTitleContainer = new System.Windows.Forms.Panel();
            this.pictureBoxInternetStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxGPSStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelContentContainer = new System.Windows.Forms.Panel();
            this.webBrowserSightContent = new System.Windows.Forms.WebBrowser();
            this.labelImageAuthor = new System.Windows.Forms.Label();
            this.pictureBoxMainDirectionArrow = new System.Windows.Forms.PictureBox();
            this.pictureBoxStandardIdle = new System.Windows.Forms.PictureBox();
            this.pictureBoxMainDirection = new System.Windows.Forms.PictureBox();
            this.linkLabelMainRegion = new System.Windows.Forms.LinkLabel();
            this.labelMainRegionStr = new System.Windows.Forms.Label();
            this.linkLabelMainTitle = new System.Windows.Forms.LinkLabel();
            this.linkLabelMainCity = new System.Windows.Forms.LinkLabel();
            this.labelMainCityStr = new System.Windows.Forms.Label();
            this.labelMainDistanceMeasure = new System.Windows.Forms.Label();
            this.labelMainDistance = new System.Windows.Forms.Label();
            this.labelMainDistanceStr = new System.Windows.Forms.Label();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.panelLibraryContentContainer = new System.Windows.Forms.Panel();
            this.listViewLibraryDownloadDelete = new System.Windows.Forms.ListView();
            this.columnHeaderDownloadDelete = new System.Windows.Forms.ColumnHeader();
            this.webBrowserLibrary = new System.Windows.Forms.WebBrowser();
            this.labelLibraryImageAuthor = new System.Windows.Forms.Label();
            this.listViewLibraryContentList = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.pictureBoxLibraryImage = new System.Windows.Forms.PictureBox();
            this.panelDownloadBoxMain = new System.Windows.Forms.Panel();
            this.panelDownloadBoxInner = new System.Windows.Forms.Panel();
            this.labelDownloadBoxSight = new System.Windows.Forms.Label();
            this.labelDownloadBoxLoadSights = new System.Windows.Forms.Label();
            this.panelOptionsContainer = new System.Windows.Forms.Panel();
            this.webBrowserOptionsInfoHelp = new System.Windows.Forms.WebBrowser();
            this.labelOptionsDisplaySearchDistance = new System.Windows.Forms.Label();
            this.numericUpDownOptionsDisplaySearchDistance = new System.Windows.Forms.NumericUpDown();
            this.labelOptionsRegisterRegistered = new System.Windows.Forms.Label();
            this.buttonOptionsRegisterLicenceCode = new System.Windows.Forms.Button();
            this.textBoxOptionsRegisterLicenceCode = new System.Windows.Forms.TextBox();
            this.labelOptionsRegisterLicenceCode = new System.Windows.Forms.Label();
            this.radioButtonOptionsDataInternetConnectionOff = new System.Windows.Forms.RadioButton();
            this.radioButtonOptionsDataInternetConnectionMobileFlat = new System.Windows.Forms.RadioButton();
            this.labelOptionsDataInternetConnectionWarning = new System.Windows.Forms.Label();
            this.labelOptionsDataInternetConnection = new System.Windows.Forms.Label();
            this.checkBoxOptionsAudioSoundVibrationSpeech = new System.Windows.Forms.CheckBox();
            this.numericUpDownOptionsGPSReactionDistance = new System.Windows.Forms.NumericUpDown();
            this.labelOptionsGPSReactionDistance = new System.Windows.Forms.Label();
            this.labelOptionsGPSSatelliteNumberStr = new System.Windows.Forms.Label();
            this.labelOptionsGPSSatelliteNumber = new System.Windows.Forms.Label();
            this.labelOptionsGPSSatellite = new System.Windows.Forms.Label();
            this.labelOptionsGPSGPSStatusStr = new System.Windows.Forms.Label();
            this.labelOptionsGPSDeviceStatusStr = new System.Windows.Forms.Label();
            this.labelOptionsGPSDeviceNameStr = new System.Windows.Forms.Label();
            this.labelOptionsGPSLongitudeDMS = new System.Windows.Forms.Label();
            this.labelOptionsGPSLongitudeDD = new System.Windows.Forms.Label();
            this.labelOptionsGPSLongitude = new System.Windows.Forms.Label();
            this.labelOptionsGPSGPSStatus = new System.Windows.Forms.Label();
            this.labelOptionsGPSDeviceStatus = new System.Windows.Forms.Label();
            this.labelOptionsGPSDeviceName = new System.Windows.Forms.Label();
            this.labelOptionsGPSDevice = new System.Windows.Forms.Label();
            this.labelOptionsGPSLatitudeDMS = new System.Windows.Forms.Label();
            this.labelOptionsGPSLatitudeDD = new System.Windows.Forms.Label();
            this.labelOptionsGPSLatitude = new System.Windows.Forms.Label();
            this.labelOptionsGPSPosition = new System.Windows.Forms.Label();
            this.labelOptionsInfoInfo = new System.Windows.Forms.Label();
            this.labelOptionsInfoCopyright = new System.Windows.Forms.Label();
            this.pictureBoxOptionsInfoLogo = new System.Windows.Forms.PictureBox();
            this.labelOptionsInfo = new System.Windows.Forms.Label();
            this.labelOptionsRegister = new System.Windows.Forms.Label();
            this.labelOptionsData = new System.Windows.Forms.Label();
            this.labelOptionsGPS = new System.Windows.Forms.Label();
            this.labelOptionsAudio = new System.Windows.Forms.Label();
            this.labelOptionsDisplay = new System.Windows.Forms.Label();
            this.pictureBoxOptionsData = new System.Windows.Forms.PictureBox();
            this.trackBarOptionsAudioSoundVibrationVolume = new System.Windows.Forms.TrackBar();
            this.labelOptionsAudioVolume = new System.Windows.Forms.Label();
            this.checkBoxOptionsAudioSoundVibrationVibration = new System.Windows.Forms.CheckBox();
            this.checkBoxOptionsAudioSoundVibrationSound = new System.Windows.Forms.CheckBox();
            this.labelOptionsAudioSoundVibration = new System.Windows.Forms.Label();
            this.comboBoxOptionsAudioIndicationSound = new System.Windows.Forms.ComboBox();
            this.labelOptionsAudioIndicationsound = new System.Windows.Forms.Label();
            this.pictureBoxOptionsInfo = new System.Windows.Forms.PictureBox();
            this.comboBoxOptionsDisplayTheme = new System.Windows.Forms.ComboBox();
            this.labelOptionsDisplayTheme = new System.Windows.Forms.Label();
            this.pictureBoxOptionsRegister = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsGPS = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsAudio = new System.Windows.Forms.PictureBox();
            this.pictureBoxOptionsDisplay = new System.Windows.Forms.PictureBox();
            this.panelSplashContent = new System.Windows.Forms.Panel();
            this.pictureBoxSplashFirstStartNo = new System.Windows.Forms.PictureBox();
            this.pictureBoxSplashFirstStartYes = new System.Windows.Forms.PictureBox();
            this.textBoxSplashFirstStartEULA = new System.Windows.Forms.TextBox();
            this.labelSplashFirstStartMessage = new System.Windows.Forms.Label();
            this.labelSplashWarning = new System.Windows.Forms.LinkLabel();
            this.pictureBoxSplashLanguageChoiceOK = new System.Windows.Forms.PictureBox();
            this.labelSplashLanguageChoice = new System.Windows.Forms.Label();
            this.comboBoxSplashLanguageChoice = new System.Windows.Forms.ComboBox();
            this.labelSplashInfo = new System.Windows.Forms.LinkLabel();
            this.labelSplashCopyright = new System.Windows.Forms.LinkLabel();
            this.pictureBoxSplashLogo = new System.Windows.Forms.PictureBox();
            this.panelDeviceCheck = new System.Windows.Forms.Panel();
            this.buttonDeviceCheck = new System.Windows.Forms.Button();
            this.labelDeviceCheck = new System.Windows.Forms.Label();
            this.timerSplash = new System.Windows.Forms.Timer();
            this.timerBacklightOff = new System.Windows.Forms.Timer();
            this.imageListSmall = new System.Windows.Forms.ImageList();
            this.inputPanelOptionsRegisterInput = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panelButtonContainer.SuspendLayout();
            this.panelSightsContainer.SuspendLayout();
            this.panelThumbImageContainer.SuspendLayout();
            this.panelTitleContainer.SuspendLayout();
            this.panelContentContainer.SuspendLayout();
            this.panelLibraryContentContainer.SuspendLayout();
            this.panelDownloadBoxMain.SuspendLayout();
            this.panelDownloadBoxInner.SuspendLayout();
            this.panelOptionsContainer.SuspendLayout();
            this.panelSplashContent.SuspendLayout();
            this.panelDeviceCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxExit
            // 
            this.pictureBoxExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxExit.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxExit.Name = "pictureBoxExit";
            this.pictureBoxExit.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxExit.Visible = false;
            this.pictureBoxExit.Click += new System.EventHandler(this.pictureBoxExit_Click);
            // 
            // pictureBoxIndex
            // 
            this.pictureBoxIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxIndex.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxIndex.Name = "pictureBoxIndex";
            this.pictureBoxIndex.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxIndex.Visible = false;
            this.pictureBoxIndex.Click += new System.EventHandler(this.pictureBoxIndex_Click);
            // 
            // pictureBoxBacklight
            // 
            this.pictureBoxBacklight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBacklight.Location = new System.Drawing.Point(147, 2);
            this.pictureBoxBacklight.Name = "pictureBoxBacklight";
            this.pictureBoxBacklight.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxBacklight.Visible = false;
            this.pictureBoxBacklight.Click += new System.EventHandler(this.pictureBoxBacklight_Click);
            // 
            // panelButtonContainer
            // 
            this.panelButtonContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsInfoHelp);
            this.panelButtonContainer.Controls.Add(this.pictureBoxGPSConnection);
            this.panelButtonContainer.Controls.Add(this.pictureBoxInternetConnection);
            this.panelButtonContainer.Controls.Add(this.pictureBoxOptionsInfoHelp);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryDownloadItem);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryDeleteItem);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibraryCityDelete);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibraryCityDownload);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibraryCountryDelete);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibraryCountryDownload);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryDelete);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryDownload);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibrarySights);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibraryCity);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibrarySight);
            this.panelButtonContainer.Controls.Add(this.pictureBoxOptionsInfoGFDL);
            this.panelButtonContainer.Controls.Add(this.pictureBoxOptionsInfoEULA);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsGPS);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsData);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsInfo);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsRegister);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsAudio);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptionsDisplay);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackOptions);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryOptions);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryLibrary);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryBacklight);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibraryIndex);
            this.panelButtonContainer.Controls.Add(this.pictureBoxSightIndex);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackSightIndex);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackSight);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBackLibrary);
            this.panelButtonContainer.Controls.Add(this.pictureBoxOptions);
            this.panelButtonContainer.Controls.Add(this.pictureBoxLibrary);
            this.panelButtonContainer.Controls.Add(this.pictureBoxIndex);
            this.panelButtonContainer.Controls.Add(this.pictureBoxExit);
            this.panelButtonContainer.Controls.Add(this.pictureBoxBacklight);
            this.panelButtonContainer.Location = new System.Drawing.Point(0, 286);
            this.panelButtonContainer.Name = "panelButtonContainer";
            this.panelButtonContainer.Size = new System.Drawing.Size(240, 34);
            this.panelButtonContainer.Visible = false;
            this.panelButtonContainer.Click += new System.EventHandler(this.panelButtonContainer_Click);
            // 
            // pictureBoxBackOptionsInfoHelp
            // 
            this.pictureBoxBackOptionsInfoHelp.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsInfoHelp.Name = "pictureBoxBackOptionsInfoHelp";
            this.pictureBoxBackOptionsInfoHelp.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsInfoHelp.Visible = false;
            this.pictureBoxBackOptionsInfoHelp.Click += new System.EventHandler(this.pictureBoxBackOptionsInfoHelp_Click);
            // 
            // pictureBoxGPSConnection
            // 
            this.pictureBoxGPSConnection.Location = new System.Drawing.Point(116, 2);
            this.pictureBoxGPSConnection.Name = "pictureBoxGPSConnection";
            this.pictureBoxGPSConnection.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxGPSConnection.Visible = false;
            this.pictureBoxGPSConnection.Click += new System.EventHandler(this.pictureBoxGPSConnection_Click);
            // 
            // pictureBoxInternetConnection
            // 
            this.pictureBoxInternetConnection.Location = new System.Drawing.Point(85, 2);
            this.pictureBoxInternetConnection.Name = "pictureBoxInternetConnection";
            this.pictureBoxInternetConnection.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxInternetConnection.Visible = false;
            this.pictureBoxInternetConnection.Click += new System.EventHandler(this.pictureBoxInternetConnection_Click);
            // 
            // pictureBoxOptionsInfoHelp
            // 
            this.pictureBoxOptionsInfoHelp.Location = new System.Drawing.Point(124, 2);
            this.pictureBoxOptionsInfoHelp.Name = "pictureBoxOptionsInfoHelp";
            this.pictureBoxOptionsInfoHelp.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxOptionsInfoHelp.Visible = false;
            this.pictureBoxOptionsInfoHelp.Click += new System.EventHandler(this.pictureBoxOptionsInfoHelp_Click);
            // 
            // pictureBoxLibraryDownloadItem
            // 
            this.pictureBoxLibraryDownloadItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(34)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryDownloadItem.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxLibraryDownloadItem.Name = "pictureBoxLibraryDownloadItem";
            this.pictureBoxLibraryDownloadItem.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryDownloadItem.Visible = false;
            this.pictureBoxLibraryDownloadItem.Click += new System.EventHandler(this.pictureBoxLibraryDownloadItem_Click);
            // 
            // pictureBoxLibraryDeleteItem
            // 
            this.pictureBoxLibraryDeleteItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(34)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryDeleteItem.Location = new System.Drawing.Point(33, 2);
            this.pictureBoxLibraryDeleteItem.Name = "pictureBoxLibraryDeleteItem";
            this.pictureBoxLibraryDeleteItem.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryDeleteItem.Visible = false;
            this.pictureBoxLibraryDeleteItem.Click += new System.EventHandler(this.pictureBoxLibraryDeleteItem_Click);
            // 
            // pictureBoxBackLibraryCityDelete
            // 
            this.pictureBoxBackLibraryCityDelete.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibraryCityDelete.Name = "pictureBoxBackLibraryCityDelete";
            this.pictureBoxBackLibraryCityDelete.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibraryCityDelete.Visible = false;
            this.pictureBoxBackLibraryCityDelete.Click += new System.EventHandler(this.pictureBoxBackLibraryCityDelete_Click);
            // 
            // pictureBoxBackLibraryCityDownload
            // 
            this.pictureBoxBackLibraryCityDownload.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibraryCityDownload.Name = "pictureBoxBackLibraryCityDownload";
            this.pictureBoxBackLibraryCityDownload.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibraryCityDownload.Visible = false;
            this.pictureBoxBackLibraryCityDownload.Click += new System.EventHandler(this.pictureBoxBackLibraryCityDownload_Click);
            // 
            // pictureBoxBackLibraryCountryDelete
            // 
            this.pictureBoxBackLibraryCountryDelete.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibraryCountryDelete.Name = "pictureBoxBackLibraryCountryDelete";
            this.pictureBoxBackLibraryCountryDelete.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibraryCountryDelete.Visible = false;
            this.pictureBoxBackLibraryCountryDelete.Click += new System.EventHandler(this.pictureBoxBackLibraryCountryDelete_Click);
            // 
            // pictureBoxBackLibraryCountryDownload
            // 
            this.pictureBoxBackLibraryCountryDownload.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibraryCountryDownload.Name = "pictureBoxBackLibraryCountryDownload";
            this.pictureBoxBackLibraryCountryDownload.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibraryCountryDownload.Visible = false;
            this.pictureBoxBackLibraryCountryDownload.Click += new System.EventHandler(this.pictureBoxBackLibraryCountryDownload_Click);
            // 
            // pictureBoxLibraryDelete
            // 
            this.pictureBoxLibraryDelete.Location = new System.Drawing.Point(33, 2);
            this.pictureBoxLibraryDelete.Name = "pictureBoxLibraryDelete";
            this.pictureBoxLibraryDelete.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryDelete.Visible = false;
            this.pictureBoxLibraryDelete.Click += new System.EventHandler(this.pictureBoxLibraryDelete_Click);
            // 
            // pictureBoxLibraryDownload
            // 
            this.pictureBoxLibraryDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryDownload.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxLibraryDownload.Name = "pictureBoxLibraryDownload";
            this.pictureBoxLibraryDownload.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryDownload.Visible = false;
            this.pictureBoxLibraryDownload.Click += new System.EventHandler(this.pictureBoxLibraryDownload_Click);
            // 
            // pictureBoxBackLibrarySights
            // 
            this.pictureBoxBackLibrarySights.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackLibrarySights.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibrarySights.Name = "pictureBoxBackLibrarySights";
            this.pictureBoxBackLibrarySights.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibrarySights.Visible = false;
            this.pictureBoxBackLibrarySights.Click += new System.EventHandler(this.pictureBoxBackLibrarySights_Click);
            // 
            // pictureBoxBackLibraryCity
            // 
            this.pictureBoxBackLibraryCity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackLibraryCity.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibraryCity.Name = "pictureBoxBackLibraryCity";
            this.pictureBoxBackLibraryCity.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibraryCity.Visible = false;
            this.pictureBoxBackLibraryCity.Click += new System.EventHandler(this.pictureBoxBackLibraryCity_Click);
            // 
            // pictureBoxBackLibrarySight
            // 
            this.pictureBoxBackLibrarySight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackLibrarySight.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibrarySight.Name = "pictureBoxBackLibrarySight";
            this.pictureBoxBackLibrarySight.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibrarySight.Visible = false;
            this.pictureBoxBackLibrarySight.Click += new System.EventHandler(this.pictureBoxBackLibrarySight_Click);
            // 
            // pictureBoxOptionsInfoGFDL
            // 
            this.pictureBoxOptionsInfoGFDL.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxOptionsInfoGFDL.Name = "pictureBoxOptionsInfoGFDL";
            this.pictureBoxOptionsInfoGFDL.Size = new System.Drawing.Size(60, 30);
            this.pictureBoxOptionsInfoGFDL.Visible = false;
            this.pictureBoxOptionsInfoGFDL.Click += new System.EventHandler(this.pictureBoxOptionsInfoGFDL_Click);
            // 
            // pictureBoxOptionsInfoEULA
            // 
            this.pictureBoxOptionsInfoEULA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsInfoEULA.Location = new System.Drawing.Point(63, 2);
            this.pictureBoxOptionsInfoEULA.Name = "pictureBoxOptionsInfoEULA";
            this.pictureBoxOptionsInfoEULA.Size = new System.Drawing.Size(60, 30);
            this.pictureBoxOptionsInfoEULA.Visible = false;
            this.pictureBoxOptionsInfoEULA.Click += new System.EventHandler(this.pictureBoxOptionsInfoEULA_Click);
            // 
            // pictureBoxBackOptionsGPS
            // 
            this.pictureBoxBackOptionsGPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptionsGPS.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsGPS.Name = "pictureBoxBackOptionsGPS";
            this.pictureBoxBackOptionsGPS.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsGPS.Visible = false;
            this.pictureBoxBackOptionsGPS.Click += new System.EventHandler(this.pictureBoxBackOptionsGPS_Click);
            // 
            // pictureBoxBackOptionsData
            // 
            this.pictureBoxBackOptionsData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptionsData.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsData.Name = "pictureBoxBackOptionsData";
            this.pictureBoxBackOptionsData.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsData.Visible = false;
            this.pictureBoxBackOptionsData.Click += new System.EventHandler(this.pictureBoxBackOptionsData_Click);
            // 
            // pictureBoxBackOptionsInfo
            // 
            this.pictureBoxBackOptionsInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptionsInfo.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsInfo.Name = "pictureBoxBackOptionsInfo";
            this.pictureBoxBackOptionsInfo.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsInfo.Visible = false;
            this.pictureBoxBackOptionsInfo.Click += new System.EventHandler(this.pictureBoxBackOptionsInfo_Click);
            // 
            // pictureBoxBackOptionsRegister
            // 
            this.pictureBoxBackOptionsRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptionsRegister.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsRegister.Name = "pictureBoxBackOptionsRegister";
            this.pictureBoxBackOptionsRegister.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsRegister.Visible = false;
            this.pictureBoxBackOptionsRegister.Click += new System.EventHandler(this.pictureBoxBackOptionsRegister_Click);
            // 
            // pictureBoxBackOptionsAudio
            // 
            this.pictureBoxBackOptionsAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptionsAudio.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsAudio.Name = "pictureBoxBackOptionsAudio";
            this.pictureBoxBackOptionsAudio.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsAudio.Visible = false;
            this.pictureBoxBackOptionsAudio.Click += new System.EventHandler(this.pictureBoxBackOptionsAudio_Click);
            // 
            // pictureBoxBackOptionsDisplay
            // 
            this.pictureBoxBackOptionsDisplay.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptionsDisplay.Name = "pictureBoxBackOptionsDisplay";
            this.pictureBoxBackOptionsDisplay.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptionsDisplay.Visible = false;
            this.pictureBoxBackOptionsDisplay.Click += new System.EventHandler(this.pictureBoxBackOptionsDisplay_Click);
            // 
            // pictureBoxBackOptions
            // 
            this.pictureBoxBackOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackOptions.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackOptions.Name = "pictureBoxBackOptions";
            this.pictureBoxBackOptions.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackOptions.Visible = false;
            this.pictureBoxBackOptions.Click += new System.EventHandler(this.pictureBoxBackOptions_Click);
            // 
            // pictureBoxLibraryOptions
            // 
            this.pictureBoxLibraryOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryOptions.Location = new System.Drawing.Point(178, 2);
            this.pictureBoxLibraryOptions.Name = "pictureBoxLibraryOptions";
            this.pictureBoxLibraryOptions.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryOptions.Visible = false;
            this.pictureBoxLibraryOptions.Click += new System.EventHandler(this.pictureBoxLibraryOptions_Click);
            // 
            // pictureBoxLibraryLibrary
            // 
            this.pictureBoxLibraryLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryLibrary.Location = new System.Drawing.Point(147, 2);
            this.pictureBoxLibraryLibrary.Name = "pictureBoxLibraryLibrary";
            this.pictureBoxLibraryLibrary.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryLibrary.Visible = false;
            // 
            // pictureBoxLibraryBacklight
            // 
            this.pictureBoxLibraryBacklight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryBacklight.Location = new System.Drawing.Point(64, 2);
            this.pictureBoxLibraryBacklight.Name = "pictureBoxLibraryBacklight";
            this.pictureBoxLibraryBacklight.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryBacklight.Visible = false;
            this.pictureBoxLibraryBacklight.Click += new System.EventHandler(this.pictureBoxLibraryBacklight_Click);
            // 
            // pictureBoxLibraryIndex
            // 
            this.pictureBoxLibraryIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibraryIndex.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxLibraryIndex.Name = "pictureBoxLibraryIndex";
            this.pictureBoxLibraryIndex.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibraryIndex.Visible = false;
            this.pictureBoxLibraryIndex.Click += new System.EventHandler(this.pictureBoxLibraryIndex_Click);
            // 
            // pictureBoxSightIndex
            // 
            this.pictureBoxSightIndex.BackColor = System.Drawing.Color.White;
            this.pictureBoxSightIndex.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxSightIndex.Name = "pictureBoxSightIndex";
            this.pictureBoxSightIndex.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxSightIndex.Visible = false;
            this.pictureBoxSightIndex.Click += new System.EventHandler(this.pictureBoxSightIndex_Click);
            // 
            // pictureBoxBackSightIndex
            // 
            this.pictureBoxBackSightIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackSightIndex.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackSightIndex.Name = "pictureBoxBackSightIndex";
            this.pictureBoxBackSightIndex.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackSightIndex.Visible = false;
            this.pictureBoxBackSightIndex.Click += new System.EventHandler(this.pictureBoxBackSightIndex_Click);
            // 
            // pictureBoxBackSight
            // 
            this.pictureBoxBackSight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackSight.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackSight.Name = "pictureBoxBackSight";
            this.pictureBoxBackSight.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackSight.Visible = false;
            this.pictureBoxBackSight.Click += new System.EventHandler(this.pictureBoxBackSight_Click);
            // 
            // pictureBoxBackLibrary
            // 
            this.pictureBoxBackLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxBackLibrary.Location = new System.Drawing.Point(209, 2);
            this.pictureBoxBackLibrary.Name = "pictureBoxBackLibrary";
            this.pictureBoxBackLibrary.Size = new System.Drawing.Size(29, 30);
            this.pictureBoxBackLibrary.Visible = false;
            this.pictureBoxBackLibrary.Click += new System.EventHandler(this.pictureBoxBackLibrary_Click);
            // 
            // pictureBoxOptions
            // 
            this.pictureBoxOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptions.Location = new System.Drawing.Point(178, 2);
            this.pictureBoxOptions.Name = "pictureBoxOptions";
            this.pictureBoxOptions.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxOptions.Visible = false;
            this.pictureBoxOptions.Click += new System.EventHandler(this.pictureBoxOptions_Click);
            // 
            // pictureBoxLibrary
            // 
            this.pictureBoxLibrary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxLibrary.Location = new System.Drawing.Point(116, 2);
            this.pictureBoxLibrary.Name = "pictureBoxLibrary";
            this.pictureBoxLibrary.Size = new System.Drawing.Size(30, 30);
            this.pictureBoxLibrary.Visible = false;
            this.pictureBoxLibrary.Click += new System.EventHandler(this.pictureBoxLibrary_Click);
            // 
            // panelSightsContainer
            // 
            this.panelSightsContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelSightsContainer.Controls.Add(this.pictureBoxSightDirection);
            this.panelSightsContainer.Controls.Add(this.labelSightDistanceMeasure);
            this.panelSightsContainer.Controls.Add(this.labelSightDistanceStr);
            this.panelSightsContainer.Controls.Add(this.labelSightDistance);
            this.panelSightsContainer.Controls.Add(this.linkLabelSight3);
            this.panelSightsContainer.Controls.Add(this.linkLabelSight2);
            this.panelSightsContainer.Controls.Add(this.linkLabelSight1);
            this.panelSightsContainer.Location = new System.Drawing.Point(95, 218);
            this.panelSightsContainer.Name = "panelSightsContainer";
            this.panelSightsContainer.Size = new System.Drawing.Size(145, 67);
            this.panelSightsContainer.Visible = false;
            this.panelSightsContainer.Click += new System.EventHandler(this.panelSightsContainer_Click);
            // 
            // pictureBoxSightDirection
            // 
            this.pictureBoxSightDirection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxSightDirection.Location = new System.Drawing.Point(81, 5);
            this.pictureBoxSightDirection.Name = "pictureBoxSightDirection";
            this.pictureBoxSightDirection.Size = new System.Drawing.Size(57, 57);
            this.pictureBoxSightDirection.Visible = false;
            // 
            // labelSightDistanceMeasure
            // 
            this.labelSightDistanceMeasure.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelSightDistanceMeasure.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelSightDistanceMeasure.Location = new System.Drawing.Point(3, 49);
            this.labelSightDistanceMeasure.Name = "labelSightDistanceMeasure";
            this.labelSightDistanceMeasure.Size = new System.Drawing.Size(40, 14);
            this.labelSightDistanceMeasure.Text = "m";
            this.labelSightDistanceMeasure.Visible = false;
            // 
            // labelSightDistanceStr
            // 
            this.labelSightDistanceStr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelSightDistanceStr.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelSightDistanceStr.Location = new System.Drawing.Point(3, 5);
            this.labelSightDistanceStr.Name = "labelSightDistanceStr";
            this.labelSightDistanceStr.Size = new System.Drawing.Size(70, 14);
            this.labelSightDistanceStr.Visible = false;
            // 
            // labelSightDistance
            // 
            this.labelSightDistance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelSightDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelSightDistance.Location = new System.Drawing.Point(3, 20);
            this.labelSightDistance.Name = "labelSightDistance";
            this.labelSightDistance.Size = new System.Drawing.Size(70, 28);
            this.labelSightDistance.Visible = false;
            // 
            // linkLabelSight3
            // 
            this.linkLabelSight3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.linkLabelSight3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelSight3.Location = new System.Drawing.Point(3, 45);
            this.linkLabelSight3.Name = "linkLabelSight3";
            this.linkLabelSight3.Size = new System.Drawing.Size(139, 18);
            this.linkLabelSight3.TabIndex = 11;
            this.linkLabelSight3.TabStop = false;
            this.linkLabelSight3.Visible = false;
            this.linkLabelSight3.Click += new System.EventHandler(this.linkLabelSight3_Click);
            // 
            // linkLabelSight2
            // 
            this.linkLabelSight2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.linkLabelSight2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelSight2.Location = new System.Drawing.Point(3, 26);
            this.linkLabelSight2.Name = "linkLabelSight2";
            this.linkLabelSight2.Size = new System.Drawing.Size(139, 18);
            this.linkLabelSight2.TabIndex = 10;
            this.linkLabelSight2.TabStop = false;
            this.linkLabelSight2.Visible = false;
            this.linkLabelSight2.Click += new System.EventHandler(this.linkLabelSight2_Click);
            // 
            // linkLabelSight1
            // 
            this.linkLabelSight1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.linkLabelSight1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelSight1.Location = new System.Drawing.Point(3, 7);
            this.linkLabelSight1.Name = "linkLabelSight1";
            this.linkLabelSight1.Size = new System.Drawing.Size(139, 18);
            this.linkLabelSight1.TabIndex = 9;
            this.linkLabelSight1.TabStop = false;
            this.linkLabelSight1.Visible = false;
            this.linkLabelSight1.Click += new System.EventHandler(this.linkLabelSight1_Click);
            // 
            // panelThumbImageContainer
            // 
            this.panelThumbImageContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelThumbImageContainer.Controls.Add(this.pictureBoxLibraryThumbImage);
            this.panelThumbImageContainer.Controls.Add(this.pictureBoxThumbImage);
            this.panelThumbImageContainer.Location = new System.Drawing.Point(0, 218);
            this.panelThumbImageContainer.Name = "panelThumbImageContainer";
            this.panelThumbImageContainer.Size = new System.Drawing.Size(94, 67);
            this.panelThumbImageContainer.Visible = false;
            this.panelThumbImageContainer.Click += new System.EventHandler(this.panelThumbImageContainer_Click);
            // 
            // pictureBoxLibraryThumbImage
            // 
            this.pictureBoxLibraryThumbImage.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxLibraryThumbImage.Name = "pictureBoxLibraryThumbImage";
            this.pictureBoxLibraryThumbImage.Size = new System.Drawing.Size(90, 63);
            this.pictureBoxLibraryThumbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLibraryThumbImage.Visible = false;
            this.pictureBoxLibraryThumbImage.Click += new System.EventHandler(this.pictureBoxLibraryThumbImage_Click);
            // 
            // pictureBoxThumbImage
            // 
            this.pictureBoxThumbImage.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxThumbImage.Name = "pictureBoxThumbImage";
            this.pictureBoxThumbImage.Size = new System.Drawing.Size(90, 63);
            this.pictureBoxThumbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxThumbImage.Visible = false;
            this.pictureBoxThumbImage.Click += new System.EventHandler(this.pictureBoxThumbImage_Click);
            // 
            // panelTitleContainer
            // 
            this.panelTitleContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelTitleContainer.Controls.Add(this.pictureBoxInternetStatus);
            this.panelTitleContainer.Controls.Add(this.pictureBoxGPSStatus);
            this.panelTitleContainer.Controls.Add(this.pictureBoxMinimize);
            this.panelTitleContainer.Controls.Add(this.labelTitle);
            this.panelTitleContainer.Location = new System.Drawing.Point(0, 0);
            this.panelTitleContainer.Name = "panelTitleContainer";
            this.panelTitleContainer.Size = new System.Drawing.Size(240, 24);
            this.panelTitleContainer.Visible = false;
            this.panelTitleContainer.Click += new System.EventHandler(this.panelTitleContainer_Click);
            // 
            // pictureBoxInternetStatus
            // 
            this.pictureBoxInternetStatus.Location = new System.Drawing.Point(170, 2);
            this.pictureBoxInternetStatus.Name = "pictureBoxInternetStatus";
            this.pictureBoxInternetStatus.Size = new System.Drawing.Size(16, 20);
            this.pictureBoxInternetStatus.Visible = false;
            this.pictureBoxInternetStatus.Click += new System.EventHandler(this.pictureBoxInternetStatus_Click);
            // 
            // pictureBoxGPSStatus
            // 
            this.pictureBoxGPSStatus.Location = new System.Drawing.Point(192, 2);
            this.pictureBoxGPSStatus.Name = "pictureBoxGPSStatus";
            this.pictureBoxGPSStatus.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxGPSStatus.Visible = false;
            this.pictureBoxGPSStatus.Click += new System.EventHandler(this.pictureBoxGPSStatus_Click);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.Location = new System.Drawing.Point(218, 2);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxMinimize.Visible = false;
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(106)))), ((int)(((byte)(37)))));
            this.labelTitle.Location = new System.Drawing.Point(5, 2);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(158, 20);
            this.labelTitle.Text = "solbeNo mobile";
            this.labelTitle.Visible = false;
            // 
            // panelContentContainer
            // 
            this.panelContentContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelContentContainer.Controls.Add(this.webBrowserSightContent);
            this.panelContentContainer.Controls.Add(this.labelImageAuthor);
            this.panelContentContainer.Controls.Add(this.pictureBoxMainDirectionArrow);
            this.panelContentContainer.Controls.Add(this.pictureBoxStandardIdle);
            this.panelContentContainer.Controls.Add(this.pictureBoxMainDirection);
            this.panelContentContainer.Controls.Add(this.linkLabelMainRegion);
            this.panelContentContainer.Controls.Add(this.labelMainRegionStr);
            this.panelContentContainer.Controls.Add(this.linkLabelMainTitle);
            this.panelContentContainer.Controls.Add(this.linkLabelMainCity);
            this.panelContentContainer.Controls.Add(this.labelMainCityStr);
            this.panelContentContainer.Controls.Add(this.labelMainDistanceMeasure);
            this.panelContentContainer.Controls.Add(this.labelMainDistance);
            this.panelContentContainer.Controls.Add(this.labelMainDistanceStr);
            this.panelContentContainer.Controls.Add(this.pictureBoxImage);
            this.panelContentContainer.Location = new System.Drawing.Point(0, 25);
            this.panelContentContainer.Name = "panelContentContainer";
            this.panelContentContainer.Size = new System.Drawing.Size(240, 192);
            this.panelContentContainer.Visible = false;
            this.panelContentContainer.Click += new System.EventHandler(this.panelContentContainer_Click);
            // 
            // webBrowserSightContent
            // 
            this.webBrowserSightContent.Location = new System.Drawing.Point(4, 5);
            this.webBrowserSightContent.Name = "webBrowserSightContent";
            this.webBrowserSightContent.Size = new System.Drawing.Size(232, 182);
            this.webBrowserSightContent.Visible = false;
            // 
            // labelImageAuthor
            // 
            this.labelImageAuthor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.labelImageAuthor.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.labelImageAuthor.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelImageAuthor.Location = new System.Drawing.Point(4, 180);
            this.labelImageAuthor.Name = "labelImageAuthor";
            this.labelImageAuthor.Size = new System.Drawing.Size(232, 14);
            this.labelImageAuthor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelImageAuthor.Visible = false;
            // 
            // pictureBoxMainDirectionArrow
            // 
            this.pictureBoxMainDirectionArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxMainDirectionArrow.Location = new System.Drawing.Point(130, 68);
            this.pictureBoxMainDirectionArrow.Name = "pictureBoxMainDirectionArrow";
            this.pictureBoxMainDirectionArrow.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxMainDirectionArrow.Visible = false;
            this.pictureBoxMainDirectionArrow.Click += new System.EventHandler(this.MainDirectionArrow_Click);
            // 
            // pictureBoxStandardIdle
            // 
            this.pictureBoxStandardIdle.Location = new System.Drawing.Point(90, 105);
            this.pictureBoxStandardIdle.Name = "pictureBoxStandardIdle";
            this.pictureBoxStandardIdle.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxStandardIdle.Visible = false;
            // 
            // pictureBoxMainDirection
            // 
            this.pictureBoxMainDirection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxMainDirection.Location = new System.Drawing.Point(103, 39);
            this.pictureBoxMainDirection.Name = "pictureBoxMainDirection";
            this.pictureBoxMainDirection.Size = new System.Drawing.Size(119, 119);
            this.pictureBoxMainDirection.Visible = false;
            this.pictureBoxMainDirection.Click += new System.EventHandler(this.MainDirection_Click);
            // 
            // linkLabelMainRegion
            // 
            this.linkLabelMainRegion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabelMainRegion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelMainRegion.Location = new System.Drawing.Point(8, 164);
            this.linkLabelMainRegion.Name = "linkLabelMainRegion";
            this.linkLabelMainRegion.Size = new System.Drawing.Size(220, 20);
            this.linkLabelMainRegion.TabIndex = 14;
            this.linkLabelMainRegion.TabStop = false;
            this.linkLabelMainRegion.Visible = false;
            this.linkLabelMainRegion.Click += new System.EventHandler(this.linkLabelMainRegion_Click);
            // 
            // labelMainRegionStr
            // 
            this.labelMainRegionStr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelMainRegionStr.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelMainRegionStr.Location = new System.Drawing.Point(8, 149);
            this.labelMainRegionStr.Name = "labelMainRegionStr";
            this.labelMainRegionStr.Size = new System.Drawing.Size(80, 14);
            this.labelMainRegionStr.Text = "Region";
            this.labelMainRegionStr.Visible = false;
            // 
            // linkLabelMainTitle
            // 
            this.linkLabelMainTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.linkLabelMainTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelMainTitle.Location = new System.Drawing.Point(8, 8);
            this.linkLabelMainTitle.Name = "linkLabelMainTitle";
            this.linkLabelMainTitle.Size = new System.Drawing.Size(224, 20);
            this.linkLabelMainTitle.TabIndex = 12;
            this.linkLabelMainTitle.TabStop = false;
            this.linkLabelMainTitle.Visible = false;
            this.linkLabelMainTitle.Click += new System.EventHandler(this.linkLabelMainTitle_Click);
            // 
            // linkLabelMainCity
            // 
            this.linkLabelMainCity.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabelMainCity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.linkLabelMainCity.Location = new System.Drawing.Point(8, 122);
            this.linkLabelMainCity.Name = "linkLabelMainCity";
            this.linkLabelMainCity.Size = new System.Drawing.Size(90, 20);
            this.linkLabelMainCity.TabIndex = 11;
            this.linkLabelMainCity.TabStop = false;
            this.linkLabelMainCity.Visible = false;
            this.linkLabelMainCity.Click += new System.EventHandler(this.linkLabelMainCity_Click);
            // 
            // labelMainCityStr
            // 
            this.labelMainCityStr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelMainCityStr.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelMainCityStr.Location = new System.Drawing.Point(8, 107);
            this.labelMainCityStr.Name = "labelMainCityStr";
            this.labelMainCityStr.Size = new System.Drawing.Size(80, 14);
            this.labelMainCityStr.Text = "Stadt";
            this.labelMainCityStr.Visible = false;
            // 
            // labelMainDistanceMeasure
            // 
            this.labelMainDistanceMeasure.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelMainDistanceMeasure.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelMainDistanceMeasure.Location = new System.Drawing.Point(8, 82);
            this.labelMainDistanceMeasure.Name = "labelMainDistanceMeasure";
            this.labelMainDistanceMeasure.Size = new System.Drawing.Size(40, 14);
            this.labelMainDistanceMeasure.Text = "m";
            this.labelMainDistanceMeasure.Visible = false;
            // 
            // labelMainDistance
            // 
            this.labelMainDistance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelMainDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelMainDistance.Location = new System.Drawing.Point(8, 54);
            this.labelMainDistance.Name = "labelMainDistance";
            this.labelMainDistance.Size = new System.Drawing.Size(90, 28);
            this.labelMainDistance.Visible = false;
            // 
            // labelMainDistanceStr
            // 
            this.labelMainDistanceStr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelMainDistanceStr.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.labelMainDistanceStr.Location = new System.Drawing.Point(8, 40);
            this.labelMainDistanceStr.Name = "labelMainDistanceStr";
            this.labelMainDistanceStr.Size = new System.Drawing.Size(80, 14);
            this.labelMainDistanceStr.Text = "Entfernung";
            this.labelMainDistanceStr.Visible = false;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Location = new System.Drawing.Point(4, 5);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(232, 182);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImage.Visible = false;
            this.pictureBoxImage.Click += new System.EventHandler(this.pictureBoxImage_Click);
            // 
            // panelLibraryContentContainer
            // 
            this.panelLibraryContentContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelLibraryContentContainer.Controls.Add(this.listViewLibraryDownloadDelete);
            this.panelLibraryContentContainer.Controls.Add(this.webBrowserLibrary);
            this.panelLibraryContentContainer.Controls.Add(this.labelLibraryImageAuthor);
            this.panelLibraryContentContainer.Controls.Add(this.listViewLibraryContentList);
            this.panelLibraryContentContainer.Controls.Add(this.pictureBoxLibraryImage);
            this.panelLibraryContentContainer.Location = new System.Drawing.Point(0, 25);
            this.panelLibraryContentContainer.Name = "panelLibraryContentContainer";
            this.panelLibraryContentContainer.Size = new System.Drawing.Size(240, 260);
            this.panelLibraryContentContainer.Visible = false;
            this.panelLibraryContentContainer.Click += new System.EventHandler(this.panelLibraryContentContainer_Click);
            // 
            // listViewLibraryDownloadDelete
            // 
            this.listViewLibraryDownloadDelete.BackColor = System.Drawing.Color.White;
            this.listViewLibraryDownloadDelete.CheckBoxes = true;
            this.listViewLibraryDownloadDelete.Columns.Add(this.columnHeaderDownloadDelete);
            this.listViewLibraryDownloadDelete.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.listViewLibraryDownloadDelete.ForeColor = System.Drawing.Color.Black;
            this.listViewLibraryDownloadDelete.FullRowSelect = true;
            this.listViewLibraryDownloadDelete.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLibraryDownloadDelete.Location = new System.Drawing.Point(4, 5);
            this.listViewLibraryDownloadDelete.Name = "listViewLibraryDownloadDelete";
            this.listViewLibraryDownloadDelete.Size = new System.Drawing.Size(232, 236);
            this.listViewLibraryDownloadDelete.TabIndex = 37;
            this.listViewLibraryDownloadDelete.TabStop = false;
            this.listViewLibraryDownloadDelete.View = System.Windows.Forms.View.Details;
            this.listViewLibraryDownloadDelete.Visible = false;
            // 
            // columnHeaderDownloadDelete
            // 
            this.columnHeaderDownloadDelete.Text = "";
            this.columnHeaderDownloadDelete.Width = 60;
            // 
            // webBrowserLibrary
            // 
            this.webBrowserLibrary.Location = new System.Drawing.Point(4, 5);
            this.webBrowserLibrary.Name = "webBrowserLibrary";
            this.webBrowserLibrary.Size = new System.Drawing.Size(232, 182);
            this.webBrowserLibrary.Visible = false;
            // 
            // labelLibraryImageAuthor
            // 
            this.labelLibraryImageAuthor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.labelLibraryImageAuthor.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.labelLibraryImageAuthor.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelLibraryImageAuthor.Location = new System.Drawing.Point(4, 180);
            this.labelLibraryImageAuthor.Name = "labelLibraryImageAuthor";
            this.labelLibraryImageAuthor.Size = new System.Drawing.Size(232, 14);
            this.labelLibraryImageAuthor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelLibraryImageAuthor.Visible = false;
            // 
            // listViewLibraryContentList
            // 
            this.listViewLibraryContentList.BackColor = System.Drawing.Color.White;
            this.listViewLibraryContentList.Columns.Add(this.columnHeader);
            this.listViewLibraryContentList.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
            this.listViewLibraryContentList.ForeColor = System.Drawing.Color.Black;
            this.listViewLibraryContentList.FullRowSelect = true;
            this.listViewLibraryContentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewLibraryContentList.Location = new System.Drawing.Point(4, 5);
            this.listViewLibraryContentList.Name = "listViewLibraryContentList";
            this.listViewLibraryContentList.Size = new System.Drawing.Size(232, 249);
            this.listViewLibraryContentList.TabIndex = 35;
            this.listViewLibraryContentList.TabStop = false;
            this.listViewLibraryContentList.View = System.Windows.Forms.View.Details;
            this.listViewLibraryContentList.Visible = false;
            this.listViewLibraryContentList.SelectedIndexChanged += new System.EventHandler(this.listViewLibraryContentList_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "";
            this.columnHeader.Width = 232;
            // 
            // pictureBoxLibraryImage
            // 
            this.pictureBoxLibraryImage.Location = new System.Drawing.Point(4, 5);
            this.pictureBoxLibraryImage.Name = "pictureBoxLibraryImage";
            this.pictureBoxLibraryImage.Size = new System.Drawing.Size(232, 182);
            this.pictureBoxLibraryImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLibraryImage.Visible = false;
            this.pictureBoxLibraryImage.Click += new System.EventHandler(this.pictureBoxLibraryImage_Click);
            // 
            // panelDownloadBoxMain
            // 
            this.panelDownloadBoxMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(66)))), ((int)(((byte)(161)))));
            this.panelDownloadBoxMain.Controls.Add(this.panelDownloadBoxInner);
            this.panelDownloadBoxMain.Location = new System.Drawing.Point(20, 95);
            this.panelDownloadBoxMain.Name = "panelDownloadBoxMain";
            this.panelDownloadBoxMain.Size = new System.Drawing.Size(200, 80);
            this.panelDownloadBoxMain.Visible = false;
            // 
            // panelDownloadBoxInner
            // 
            this.panelDownloadBoxInner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelDownloadBoxInner.Controls.Add(this.labelDownloadBoxSight);
            this.panelDownloadBoxInner.Controls.Add(this.labelDownloadBoxLoadSights);
            this.panelDownloadBoxInner.Location = new System.Drawing.Point(1, 1);
            this.panelDownloadBoxInner.Name = "panelDownloadBoxInner";
            this.panelDownloadBoxInner.Size = new System.Drawing.Size(198, 78);
            this.panelDownloadBoxInner.Visible = false;
            // 
            // labelDownloadBoxSight
            // 
            this.labelDownloadBoxSight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.labelDownloadBoxSight.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelDownloadBoxSight.ForeColor = System.Drawing.Color.White;
            this.labelDownloadBoxSight.Location = new System.Drawing.Point(5, 30);
            this.labelDownloadBoxSight.Name = "labelDownloadBoxSight";
            this.labelDownloadBoxSight.Size = new System.Drawing.Size(190, 20);
            this.labelDownloadBoxSight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDownloadBoxSight.Visible = false;
            // 
            // labelDownloadBoxLoadSights
            // 
            this.labelDownloadBoxLoadSights.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.labelDownloadBoxLoadSights.ForeColor = System.Drawing.Color.White;
            this.labelDownloadBoxLoadSights.Location = new System.Drawing.Point(5, 5);
            this.labelDownloadBoxLoadSights.Name = "labelDownloadBoxLoadSights";
            this.labelDownloadBoxLoadSights.Size = new System.Drawing.Size(190, 20);
            this.labelDownloadBoxLoadSights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelDownloadBoxLoadSights.Visible = false;
            // 
            // panelOptionsContainer
            // 
            this.panelOptionsContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.panelOptionsContainer.Controls.Add(this.webBrowserOptionsInfoHelp);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsDisplaySearchDistance);
            this.panelOptionsContainer.Controls.Add(this.numericUpDownOptionsDisplaySearchDistance);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsRegisterRegistered);
            this.panelOptionsContainer.Controls.Add(this.buttonOptionsRegisterLicenceCode);
            this.panelOptionsContainer.Controls.Add(this.textBoxOptionsRegisterLicenceCode);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsRegisterLicenceCode);
            this.panelOptionsContainer.Controls.Add(this.radioButtonOptionsDataInternetConnectionOff);
            this.panelOptionsContainer.Controls.Add(this.radioButtonOptionsDataInternetConnectionMobileFlat);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsDataInternetConnectionWarning);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsDataInternetConnection);
            this.panelOptionsContainer.Controls.Add(this.checkBoxOptionsAudioSoundVibrationSpeech);
            this.panelOptionsContainer.Controls.Add(this.numericUpDownOptionsGPSReactionDistance);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSReactionDistance);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSSatelliteNumberStr);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSSatelliteNumber);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSSatellite);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSGPSStatusStr);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSDeviceStatusStr);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSDeviceNameStr);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLongitudeDMS);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLongitudeDD);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLongitude);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSGPSStatus);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSDeviceStatus);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSDeviceName);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSDevice);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLatitudeDMS);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLatitudeDD);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSLatitude);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPSPosition);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsInfoInfo);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsInfoCopyright);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsInfoLogo);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsInfo);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsRegister);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsData);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsGPS);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsAudio);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsDisplay);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsData);
            this.panelOptionsContainer.Controls.Add(this.trackBarOptionsAudioSoundVibrationVolume);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsAudioVolume);
            this.panelOptionsContainer.Controls.Add(this.checkBoxOptionsAudioSoundVibrationVibration);
            this.panelOptionsContainer.Controls.Add(this.checkBoxOptionsAudioSoundVibrationSound);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsAudioSoundVibration);
            this.panelOptionsContainer.Controls.Add(this.comboBoxOptionsAudioIndicationSound);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsAudioIndicationsound);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsInfo);
            this.panelOptionsContainer.Controls.Add(this.comboBoxOptionsDisplayTheme);
            this.panelOptionsContainer.Controls.Add(this.labelOptionsDisplayTheme);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsRegister);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsGPS);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsAudio);
            this.panelOptionsContainer.Controls.Add(this.pictureBoxOptionsDisplay);
            this.panelOptionsContainer.Location = new System.Drawing.Point(0, 25);
            this.panelOptionsContainer.Name = "panelOptionsContainer";
            this.panelOptionsContainer.Size = new System.Drawing.Size(240, 260);
            this.panelOptionsContainer.Visible = false;
            this.panelOptionsContainer.Click += new System.EventHandler(this.panelOptionsContainer_Click);
            // 
            // webBrowserOptionsInfoHelp
            // 
            this.webBrowserOptionsInfoHelp.Location = new System.Drawing.Point(4, 5);
            this.webBrowserOptionsInfoHelp.Name = "webBrowserOptionsInfoHelp";
            this.webBrowserOptionsInfoHelp.Size = new System.Drawing.Size(232, 250);
            this.webBrowserOptionsInfoHelp.Visible = false;
            // 
            // labelOptionsDisplaySearchDistance
            // 
            this.labelOptionsDisplaySearchDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsDisplaySearchDistance.Location = new System.Drawing.Point(20, 80);
            this.labelOptionsDisplaySearchDistance.Name = "labelOptionsDisplaySearchDistance";
            this.labelOptionsDisplaySearchDistance.Size = new System.Drawing.Size(180, 20);
            this.labelOptionsDisplaySearchDistance.Text = "Distanz für Stadtsuche";
            this.labelOptionsDisplaySearchDistance.Visible = false;
            // 
            // numericUpDownOptionsDisplaySearchDistance
            // 
            this.numericUpDownOptionsDisplaySearchDistance.BackColor = System.Drawing.Color.White;
            this.numericUpDownOptionsDisplaySearchDistance.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownOptionsDisplaySearchDistance.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownOptionsDisplaySearchDistance.Location = new System.Drawing.Point(20, 102);
            this.numericUpDownOptionsDisplaySearchDistance.Maximum = new decimal(new int[] {
            15000,
            0,
            0,
            0});
            this.numericUpDownOptionsDisplaySearchDistance.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownOptionsDisplaySearchDistance.Name = "numericUpDownOptionsDisplaySearchDistance";
            this.numericUpDownOptionsDisplaySearchDistance.Size = new System.Drawing.Size(70, 22);
            this.numericUpDownOptionsDisplaySearchDistance.TabIndex = 475;
            this.numericUpDownOptionsDisplaySearchDistance.TabStop = false;
            this.numericUpDownOptionsDisplaySearchDistance.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.numericUpDownOptionsDisplaySearchDistance.Visible = false;
            // 
            // labelOptionsRegisterRegistered
            // 
            this.labelOptionsRegisterRegistered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsRegisterRegistered.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsRegisterRegistered.Name = "labelOptionsRegisterRegistered";
            this.labelOptionsRegisterRegistered.Size = new System.Drawing.Size(200, 40);
            this.labelOptionsRegisterRegistered.Text = "Diese Version von solbeNo mobile ist registriert.";
            this.labelOptionsRegisterRegistered.Visible = false;
            // 
            // buttonOptionsRegisterLicenceCode
            // 
            this.buttonOptionsRegisterLicenceCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonOptionsRegisterLicenceCode.ForeColor = System.Drawing.Color.Black;
            this.buttonOptionsRegisterLicenceCode.Location = new System.Drawing.Point(20, 78);
            this.buttonOptionsRegisterLicenceCode.Name = "buttonOptionsRegisterLicenceCode";
            this.buttonOptionsRegisterLicenceCode.Size = new System.Drawing.Size(94, 20);
            this.buttonOptionsRegisterLicenceCode.TabIndex = 434;
            this.buttonOptionsRegisterLicenceCode.TabStop = false;
            this.buttonOptionsRegisterLicenceCode.Text = "Registrieren";
            this.buttonOptionsRegisterLicenceCode.Visible = false;
            this.buttonOptionsRegisterLicenceCode.Click += new System.EventHandler(this.buttonRegisterLicenceCode_Click);
            // 
            // textBoxOptionsRegisterLicenceCode
            // 
            this.textBoxOptionsRegisterLicenceCode.BackColor = System.Drawing.Color.White;
            this.textBoxOptionsRegisterLicenceCode.ForeColor = System.Drawing.Color.Black;
            this.textBoxOptionsRegisterLicenceCode.Location = new System.Drawing.Point(20, 42);
            this.textBoxOptionsRegisterLicenceCode.Name = "textBoxOptionsRegisterLicenceCode";
            this.textBoxOptionsRegisterLicenceCode.Size = new System.Drawing.Size(150, 21);
            this.textBoxOptionsRegisterLicenceCode.TabIndex = 433;
            this.textBoxOptionsRegisterLicenceCode.TabStop = false;
            this.textBoxOptionsRegisterLicenceCode.Visible = false;
            this.textBoxOptionsRegisterLicenceCode.GotFocus += new System.EventHandler(this.textBoxOptionsRegisterLicenceCode_GotFocus);
            // 
            // labelOptionsRegisterLicenceCode
            // 
            this.labelOptionsRegisterLicenceCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsRegisterLicenceCode.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsRegisterLicenceCode.Name = "labelOptionsRegisterLicenceCode";
            this.labelOptionsRegisterLicenceCode.Size = new System.Drawing.Size(100, 20);
            this.labelOptionsRegisterLicenceCode.Text = "Lizenzcode";
            this.labelOptionsRegisterLicenceCode.Visible = false;
            // 
            // radioButtonOptionsDataInternetConnectionOff
            // 
            this.radioButtonOptionsDataInternetConnectionOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.radioButtonOptionsDataInternetConnectionOff.Location = new System.Drawing.Point(20, 70);
            this.radioButtonOptionsDataInternetConnectionOff.Name = "radioButtonOptionsDataInternetConnectionOff";
            this.radioButtonOptionsDataInternetConnectionOff.Size = new System.Drawing.Size(200, 20);
            this.radioButtonOptionsDataInternetConnectionOff.TabIndex = 431;
            this.radioButtonOptionsDataInternetConnectionOff.TabStop = false;
            this.radioButtonOptionsDataInternetConnectionOff.Text = "aus";
            this.radioButtonOptionsDataInternetConnectionOff.Visible = false;
            this.radioButtonOptionsDataInternetConnectionOff.CheckedChanged += new System.EventHandler(this.radioButtonOptionsDataInternetConnectionOff_CheckedChanged);
            // 
            // radioButtonOptionsDataInternetConnectionMobileFlat
            // 
            this.radioButtonOptionsDataInternetConnectionMobileFlat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.radioButtonOptionsDataInternetConnectionMobileFlat.Location = new System.Drawing.Point(20, 42);
            this.radioButtonOptionsDataInternetConnectionMobileFlat.Name = "radioButtonOptionsDataInternetConnectionMobileFlat";
            this.radioButtonOptionsDataInternetConnectionMobileFlat.Size = new System.Drawing.Size(210, 20);
            this.radioButtonOptionsDataInternetConnectionMobileFlat.TabIndex = 428;
            this.radioButtonOptionsDataInternetConnectionMobileFlat.TabStop = false;
            this.radioButtonOptionsDataInternetConnectionMobileFlat.Text = "mobile Internet-Flatrate";
            this.radioButtonOptionsDataInternetConnectionMobileFlat.Visible = false;
            this.radioButtonOptionsDataInternetConnectionMobileFlat.CheckedChanged += new System.EventHandler(this.radioButtonOptionsDataInternetConnectionMobileFlat_CheckedChanged);
            // 
            // labelOptionsDataInternetConnectionWarning
            // 
            this.labelOptionsDataInternetConnectionWarning.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsDataInternetConnectionWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsDataInternetConnectionWarning.Location = new System.Drawing.Point(20, 105);
            this.labelOptionsDataInternetConnectionWarning.Name = "labelOptionsDataInternetConnectionWarning";
            this.labelOptionsDataInternetConnectionWarning.Size = new System.Drawing.Size(200, 48);
            this.labelOptionsDataInternetConnectionWarning.Text = "Wählen Sie ein passendes Verbindungsprofil aus. Bei Verwendung im Ausland schalten" +
                " Sie die Verbindung unbedingt aus, da ansonsten hohe Roaming-Kosten entstehen k" +
                "önnen.";
            this.labelOptionsDataInternetConnectionWarning.Visible = false;
            // 
            // labelOptionsDataInternetConnection
            // 
            this.labelOptionsDataInternetConnection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsDataInternetConnection.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsDataInternetConnection.Name = "labelOptionsDataInternetConnection";
            this.labelOptionsDataInternetConnection.Size = new System.Drawing.Size(120, 20);
            this.labelOptionsDataInternetConnection.Text = "Internet-Verbindung";
            this.labelOptionsDataInternetConnection.Visible = false;
            // 
            // checkBoxOptionsAudioSoundVibrationSpeech
            // 
            this.checkBoxOptionsAudioSoundVibrationSpeech.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.checkBoxOptionsAudioSoundVibrationSpeech.Location = new System.Drawing.Point(20, 130);
            this.checkBoxOptionsAudioSoundVibrationSpeech.Name = "checkBoxOptionsAudioSoundVibrationSpeech";
            this.checkBoxOptionsAudioSoundVibrationSpeech.Size = new System.Drawing.Size(120, 20);
            this.checkBoxOptionsAudioSoundVibrationSpeech.TabIndex = 300;
            this.checkBoxOptionsAudioSoundVibrationSpeech.TabStop = false;
            this.checkBoxOptionsAudioSoundVibrationSpeech.Text = "Sprache";
            this.checkBoxOptionsAudioSoundVibrationSpeech.Visible = false;
            // 
            // numericUpDownOptionsGPSReactionDistance
            // 
            this.numericUpDownOptionsGPSReactionDistance.BackColor = System.Drawing.Color.White;
            this.numericUpDownOptionsGPSReactionDistance.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownOptionsGPSReactionDistance.Location = new System.Drawing.Point(20, 218);
            this.numericUpDownOptionsGPSReactionDistance.Name = "numericUpDownOptionsGPSReactionDistance";
            this.numericUpDownOptionsGPSReactionDistance.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownOptionsGPSReactionDistance.TabIndex = 119;
            this.numericUpDownOptionsGPSReactionDistance.TabStop = false;
            this.numericUpDownOptionsGPSReactionDistance.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownOptionsGPSReactionDistance.Visible = false;
            // 
            // labelOptionsGPSReactionDistance
            // 
            this.labelOptionsGPSReactionDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSReactionDistance.Location = new System.Drawing.Point(20, 196);
            this.labelOptionsGPSReactionDistance.Name = "labelOptionsGPSReactionDistance";
            this.labelOptionsGPSReactionDistance.Size = new System.Drawing.Size(120, 20);
            this.labelOptionsGPSReactionDistance.Text = "Reaktionsentfernung";
            this.labelOptionsGPSReactionDistance.Visible = false;
            // 
            // labelOptionsGPSSatelliteNumberStr
            // 
            this.labelOptionsGPSSatelliteNumberStr.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSSatelliteNumberStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSSatelliteNumberStr.Location = new System.Drawing.Point(110, 172);
            this.labelOptionsGPSSatelliteNumberStr.Name = "labelOptionsGPSSatelliteNumberStr";
            this.labelOptionsGPSSatelliteNumberStr.Size = new System.Drawing.Size(110, 12);
            this.labelOptionsGPSSatelliteNumberStr.Text = "kein Signal";
            this.labelOptionsGPSSatelliteNumberStr.Visible = false;
            // 
            // labelOptionsGPSSatelliteNumber
            // 
            this.labelOptionsGPSSatelliteNumber.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSSatelliteNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSSatelliteNumber.Location = new System.Drawing.Point(20, 172);
            this.labelOptionsGPSSatelliteNumber.Name = "labelOptionsGPSSatelliteNumber";
            this.labelOptionsGPSSatelliteNumber.Size = new System.Drawing.Size(85, 12);
            this.labelOptionsGPSSatelliteNumber.Text = "Satellitenanzahl:";
            this.labelOptionsGPSSatelliteNumber.Visible = false;
            // 
            // labelOptionsGPSSatellite
            // 
            this.labelOptionsGPSSatellite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSSatellite.Location = new System.Drawing.Point(20, 152);
            this.labelOptionsGPSSatellite.Name = "labelOptionsGPSSatellite";
            this.labelOptionsGPSSatellite.Size = new System.Drawing.Size(60, 20);
            this.labelOptionsGPSSatellite.Text = "Satelliten";
            this.labelOptionsGPSSatellite.Visible = false;
            // 
            // labelOptionsGPSGPSStatusStr
            // 
            this.labelOptionsGPSGPSStatusStr.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSGPSStatusStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSGPSStatusStr.Location = new System.Drawing.Point(95, 70);
            this.labelOptionsGPSGPSStatusStr.Name = "labelOptionsGPSGPSStatusStr";
            this.labelOptionsGPSGPSStatusStr.Size = new System.Drawing.Size(125, 12);
            this.labelOptionsGPSGPSStatusStr.Text = "kein Signal";
            this.labelOptionsGPSGPSStatusStr.Visible = false;
            // 
            // labelOptionsGPSDeviceStatusStr
            // 
            this.labelOptionsGPSDeviceStatusStr.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSDeviceStatusStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSDeviceStatusStr.Location = new System.Drawing.Point(95, 56);
            this.labelOptionsGPSDeviceStatusStr.Name = "labelOptionsGPSDeviceStatusStr";
            this.labelOptionsGPSDeviceStatusStr.Size = new System.Drawing.Size(125, 12);
            this.labelOptionsGPSDeviceStatusStr.Text = "kein Signal";
            this.labelOptionsGPSDeviceStatusStr.Visible = false;
            // 
            // labelOptionsGPSDeviceNameStr
            // 
            this.labelOptionsGPSDeviceNameStr.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSDeviceNameStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSDeviceNameStr.Location = new System.Drawing.Point(95, 42);
            this.labelOptionsGPSDeviceNameStr.Name = "labelOptionsGPSDeviceNameStr";
            this.labelOptionsGPSDeviceNameStr.Size = new System.Drawing.Size(125, 12);
            this.labelOptionsGPSDeviceNameStr.Text = "kein Signal";
            this.labelOptionsGPSDeviceNameStr.Visible = false;
            // 
            // labelOptionsGPSLongitudeDMS
            // 
            this.labelOptionsGPSLongitudeDMS.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSLongitudeDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLongitudeDMS.Location = new System.Drawing.Point(155, 128);
            this.labelOptionsGPSLongitudeDMS.Name = "labelOptionsGPSLongitudeDMS";
            this.labelOptionsGPSLongitudeDMS.Size = new System.Drawing.Size(60, 12);
            this.labelOptionsGPSLongitudeDMS.Text = "kein Signal";
            this.labelOptionsGPSLongitudeDMS.Visible = false;
            // 
            // labelOptionsGPSLongitudeDD
            // 
            this.labelOptionsGPSLongitudeDD.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSLongitudeDD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLongitudeDD.Location = new System.Drawing.Point(80, 128);
            this.labelOptionsGPSLongitudeDD.Name = "labelOptionsGPSLongitudeDD";
            this.labelOptionsGPSLongitudeDD.Size = new System.Drawing.Size(60, 12);
            this.labelOptionsGPSLongitudeDD.Text = "kein Signal";
            this.labelOptionsGPSLongitudeDD.Visible = false;
            // 
            // labelOptionsGPSLongitude
            // 
            this.labelOptionsGPSLongitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSLongitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLongitude.Location = new System.Drawing.Point(20, 128);
            this.labelOptionsGPSLongitude.Name = "labelOptionsGPSLongitude";
            this.labelOptionsGPSLongitude.Size = new System.Drawing.Size(55, 12);
            this.labelOptionsGPSLongitude.Text = "Longitude:";
            this.labelOptionsGPSLongitude.Visible = false;
            // 
            // labelOptionsGPSGPSStatus
            // 
            this.labelOptionsGPSGPSStatus.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSGPSStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSGPSStatus.Location = new System.Drawing.Point(20, 70);
            this.labelOptionsGPSGPSStatus.Name = "labelOptionsGPSGPSStatus";
            this.labelOptionsGPSGPSStatus.Size = new System.Drawing.Size(60, 11);
            this.labelOptionsGPSGPSStatus.Text = "GPS-Status:";
            this.labelOptionsGPSGPSStatus.Visible = false;
            // 
            // labelOptionsGPSDeviceStatus
            // 
            this.labelOptionsGPSDeviceStatus.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSDeviceStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSDeviceStatus.Location = new System.Drawing.Point(20, 56);
            this.labelOptionsGPSDeviceStatus.Name = "labelOptionsGPSDeviceStatus";
            this.labelOptionsGPSDeviceStatus.Size = new System.Drawing.Size(70, 12);
            this.labelOptionsGPSDeviceStatus.Text = "Gerätestatus:";
            this.labelOptionsGPSDeviceStatus.Visible = false;
            // 
            // labelOptionsGPSDeviceName
            // 
            this.labelOptionsGPSDeviceName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSDeviceName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSDeviceName.Location = new System.Drawing.Point(20, 42);
            this.labelOptionsGPSDeviceName.Name = "labelOptionsGPSDeviceName";
            this.labelOptionsGPSDeviceName.Size = new System.Drawing.Size(65, 12);
            this.labelOptionsGPSDeviceName.Text = "Gerätename:";
            this.labelOptionsGPSDeviceName.Visible = false;
            // 
            // labelOptionsGPSDevice
            // 
            this.labelOptionsGPSDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSDevice.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsGPSDevice.Name = "labelOptionsGPSDevice";
            this.labelOptionsGPSDevice.Size = new System.Drawing.Size(40, 20);
            this.labelOptionsGPSDevice.Text = "Gerät";
            this.labelOptionsGPSDevice.Visible = false;
            // 
            // labelOptionsGPSLatitudeDMS
            // 
            this.labelOptionsGPSLatitudeDMS.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSLatitudeDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLatitudeDMS.Location = new System.Drawing.Point(155, 114);
            this.labelOptionsGPSLatitudeDMS.Name = "labelOptionsGPSLatitudeDMS";
            this.labelOptionsGPSLatitudeDMS.Size = new System.Drawing.Size(60, 12);
            this.labelOptionsGPSLatitudeDMS.Text = "kein Signal";
            this.labelOptionsGPSLatitudeDMS.Visible = false;
            // 
            // labelOptionsGPSLatitudeDD
            // 
            this.labelOptionsGPSLatitudeDD.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPSLatitudeDD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLatitudeDD.Location = new System.Drawing.Point(80, 114);
            this.labelOptionsGPSLatitudeDD.Name = "labelOptionsGPSLatitudeDD";
            this.labelOptionsGPSLatitudeDD.Size = new System.Drawing.Size(60, 12);
            this.labelOptionsGPSLatitudeDD.Text = "kein Signal";
            this.labelOptionsGPSLatitudeDD.Visible = false;
            // 
            // labelOptionsGPSLatitude
            // 
            this.labelOptionsGPSLatitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelOptionsGPSLatitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSLatitude.Location = new System.Drawing.Point(20, 114);
            this.labelOptionsGPSLatitude.Name = "labelOptionsGPSLatitude";
            this.labelOptionsGPSLatitude.Size = new System.Drawing.Size(50, 12);
            this.labelOptionsGPSLatitude.Text = "Latitude: ";
            this.labelOptionsGPSLatitude.Visible = false;
            // 
            // labelOptionsGPSPosition
            // 
            this.labelOptionsGPSPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPSPosition.Location = new System.Drawing.Point(20, 94);
            this.labelOptionsGPSPosition.Name = "labelOptionsGPSPosition";
            this.labelOptionsGPSPosition.Size = new System.Drawing.Size(80, 20);
            this.labelOptionsGPSPosition.Text = "Position";
            this.labelOptionsGPSPosition.Visible = false;
            // 
            // labelOptionsInfoInfo
            // 
            this.labelOptionsInfoInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsInfoInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsInfoInfo.Location = new System.Drawing.Point(10, 85);
            this.labelOptionsInfoInfo.Name = "labelOptionsInfoInfo";
            this.labelOptionsInfoInfo.Size = new System.Drawing.Size(220, 168);
            this.labelOptionsInfoInfo.Visible = false;
            // 
            // labelOptionsInfoCopyright
            // 
            this.labelOptionsInfoCopyright.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelOptionsInfoCopyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsInfoCopyright.Location = new System.Drawing.Point(10, 67);
            this.labelOptionsInfoCopyright.Name = "labelOptionsInfoCopyright";
            this.labelOptionsInfoCopyright.Size = new System.Drawing.Size(220, 14);
            this.labelOptionsInfoCopyright.Text = "Copyright (c) 2008 calreRen GBR";
            this.labelOptionsInfoCopyright.Visible = false;
            // 
            // pictureBoxOptionsInfoLogo
            // 
            this.pictureBoxOptionsInfoLogo.BackColor = System.Drawing.Color.White;
            this.pictureBoxOptionsInfoLogo.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxOptionsInfoLogo.Name = "pictureBoxOptionsInfoLogo";
            this.pictureBoxOptionsInfoLogo.Size = new System.Drawing.Size(220, 55);
            this.pictureBoxOptionsInfoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOptionsInfoLogo.Visible = false;
            // 
            // labelOptionsInfo
            // 
            this.labelOptionsInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsInfo.Location = new System.Drawing.Point(140, 232);
            this.labelOptionsInfo.Name = "labelOptionsInfo";
            this.labelOptionsInfo.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsInfo.Text = "Info";
            this.labelOptionsInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsInfo.Visible = false;
            // 
            // labelOptionsRegister
            // 
            this.labelOptionsRegister.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsRegister.Location = new System.Drawing.Point(40, 232);
            this.labelOptionsRegister.Name = "labelOptionsRegister";
            this.labelOptionsRegister.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsRegister.Text = "Lizenz";
            this.labelOptionsRegister.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsRegister.Visible = false;
            // 
            // labelOptionsData
            // 
            this.labelOptionsData.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsData.Location = new System.Drawing.Point(140, 152);
            this.labelOptionsData.Name = "labelOptionsData";
            this.labelOptionsData.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsData.Text = "Daten";
            this.labelOptionsData.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsData.Visible = false;
            // 
            // labelOptionsGPS
            // 
            this.labelOptionsGPS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsGPS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsGPS.Location = new System.Drawing.Point(40, 152);
            this.labelOptionsGPS.Name = "labelOptionsGPS";
            this.labelOptionsGPS.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsGPS.Text = "GPS";
            this.labelOptionsGPS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsGPS.Visible = false;
            // 
            // labelOptionsAudio
            // 
            this.labelOptionsAudio.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsAudio.Location = new System.Drawing.Point(140, 72);
            this.labelOptionsAudio.Name = "labelOptionsAudio";
            this.labelOptionsAudio.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsAudio.Text = "Audio";
            this.labelOptionsAudio.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsAudio.Visible = false;
            // 
            // labelOptionsDisplay
            // 
            this.labelOptionsDisplay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelOptionsDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsDisplay.Location = new System.Drawing.Point(40, 72);
            this.labelOptionsDisplay.Name = "labelOptionsDisplay";
            this.labelOptionsDisplay.Size = new System.Drawing.Size(60, 16);
            this.labelOptionsDisplay.Text = "Anzeige";
            this.labelOptionsDisplay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelOptionsDisplay.Visible = false;
            // 
            // pictureBoxOptionsData
            // 
            this.pictureBoxOptionsData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsData.Location = new System.Drawing.Point(140, 100);
            this.pictureBoxOptionsData.Name = "pictureBoxOptionsData";
            this.pictureBoxOptionsData.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsData.Visible = false;
            this.pictureBoxOptionsData.Click += new System.EventHandler(this.pictureBoxOptionsData_Click);
            // 
            // trackBarOptionsAudioSoundVibrationVolume
            // 
            this.trackBarOptionsAudioSoundVibrationVolume.LargeChange = 1;
            this.trackBarOptionsAudioSoundVibrationVolume.Location = new System.Drawing.Point(120, 42);
            this.trackBarOptionsAudioSoundVibrationVolume.Name = "trackBarOptionsAudioSoundVibrationVolume";
            this.trackBarOptionsAudioSoundVibrationVolume.Size = new System.Drawing.Size(105, 45);
            this.trackBarOptionsAudioSoundVibrationVolume.TabIndex = 20;
            this.trackBarOptionsAudioSoundVibrationVolume.TabStop = false;
            this.trackBarOptionsAudioSoundVibrationVolume.TickFrequency = 5;
            this.trackBarOptionsAudioSoundVibrationVolume.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trackBarOptionsAudioSoundVibrationVolume.Visible = false;
            // 
            // labelOptionsAudioVolume
            // 
            this.labelOptionsAudioVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsAudioVolume.Location = new System.Drawing.Point(120, 20);
            this.labelOptionsAudioVolume.Name = "labelOptionsAudioVolume";
            this.labelOptionsAudioVolume.Size = new System.Drawing.Size(80, 20);
            this.labelOptionsAudioVolume.Text = "Lautstärke";
            this.labelOptionsAudioVolume.Visible = false;
            // 
            // checkBoxOptionsAudioSoundVibrationVibration
            // 
            this.checkBoxOptionsAudioSoundVibrationVibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.checkBoxOptionsAudioSoundVibrationVibration.Location = new System.Drawing.Point(20, 158);
            this.checkBoxOptionsAudioSoundVibrationVibration.Name = "checkBoxOptionsAudioSoundVibrationVibration";
            this.checkBoxOptionsAudioSoundVibrationVibration.Size = new System.Drawing.Size(120, 20);
            this.checkBoxOptionsAudioSoundVibrationVibration.TabIndex = 18;
            this.checkBoxOptionsAudioSoundVibrationVibration.TabStop = false;
            this.checkBoxOptionsAudioSoundVibrationVibration.Text = "Vibration";
            this.checkBoxOptionsAudioSoundVibrationVibration.Visible = false;
            // 
            // checkBoxOptionsAudioSoundVibrationSound
            // 
            this.checkBoxOptionsAudioSoundVibrationSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.checkBoxOptionsAudioSoundVibrationSound.Location = new System.Drawing.Point(20, 102);
            this.checkBoxOptionsAudioSoundVibrationSound.Name = "checkBoxOptionsAudioSoundVibrationSound";
            this.checkBoxOptionsAudioSoundVibrationSound.Size = new System.Drawing.Size(100, 20);
            this.checkBoxOptionsAudioSoundVibrationSound.TabIndex = 17;
            this.checkBoxOptionsAudioSoundVibrationSound.TabStop = false;
            this.checkBoxOptionsAudioSoundVibrationSound.Text = "Ton";
            this.checkBoxOptionsAudioSoundVibrationSound.Visible = false;
            // 
            // labelOptionsAudioSoundVibration
            // 
            this.labelOptionsAudioSoundVibration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsAudioSoundVibration.Location = new System.Drawing.Point(20, 80);
            this.labelOptionsAudioSoundVibration.Name = "labelOptionsAudioSoundVibration";
            this.labelOptionsAudioSoundVibration.Size = new System.Drawing.Size(80, 20);
            this.labelOptionsAudioSoundVibration.Text = "Alarmierung";
            this.labelOptionsAudioSoundVibration.Visible = false;
            // 
            // comboBoxOptionsAudioIndicationSound
            // 
            this.comboBoxOptionsAudioIndicationSound.Location = new System.Drawing.Point(20, 42);
            this.comboBoxOptionsAudioIndicationSound.Name = "comboBoxOptionsAudioIndicationSound";
            this.comboBoxOptionsAudioIndicationSound.Size = new System.Drawing.Size(80, 22);
            this.comboBoxOptionsAudioIndicationSound.TabIndex = 15;
            this.comboBoxOptionsAudioIndicationSound.TabStop = false;
            this.comboBoxOptionsAudioIndicationSound.Visible = false;
            this.comboBoxOptionsAudioIndicationSound.SelectedIndexChanged += new System.EventHandler(this.comboBoxOptionsAudioIndicationSound_SelectedIndexChanged);
            // 
            // labelOptionsAudioIndicationsound
            // 
            this.labelOptionsAudioIndicationsound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsAudioIndicationsound.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsAudioIndicationsound.Name = "labelOptionsAudioIndicationsound";
            this.labelOptionsAudioIndicationsound.Size = new System.Drawing.Size(80, 20);
            this.labelOptionsAudioIndicationsound.Text = "Hinweiston";
            this.labelOptionsAudioIndicationsound.Visible = false;
            // 
            // pictureBoxOptionsInfo
            // 
            this.pictureBoxOptionsInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsInfo.Location = new System.Drawing.Point(140, 180);
            this.pictureBoxOptionsInfo.Name = "pictureBoxOptionsInfo";
            this.pictureBoxOptionsInfo.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsInfo.Visible = false;
            this.pictureBoxOptionsInfo.Click += new System.EventHandler(this.pictureBoxOptionsInfo_Click);
            // 
            // comboBoxOptionsDisplayTheme
            // 
            this.comboBoxOptionsDisplayTheme.Location = new System.Drawing.Point(20, 42);
            this.comboBoxOptionsDisplayTheme.Name = "comboBoxOptionsDisplayTheme";
            this.comboBoxOptionsDisplayTheme.Size = new System.Drawing.Size(120, 22);
            this.comboBoxOptionsDisplayTheme.TabIndex = 5;
            this.comboBoxOptionsDisplayTheme.TabStop = false;
            this.comboBoxOptionsDisplayTheme.Visible = false;
            // 
            // labelOptionsDisplayTheme
            // 
            this.labelOptionsDisplayTheme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelOptionsDisplayTheme.Location = new System.Drawing.Point(20, 20);
            this.labelOptionsDisplayTheme.Name = "labelOptionsDisplayTheme";
            this.labelOptionsDisplayTheme.Size = new System.Drawing.Size(80, 20);
            this.labelOptionsDisplayTheme.Text = "Theme";
            this.labelOptionsDisplayTheme.Visible = false;
            // 
            // pictureBoxOptionsRegister
            // 
            this.pictureBoxOptionsRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsRegister.Location = new System.Drawing.Point(40, 180);
            this.pictureBoxOptionsRegister.Name = "pictureBoxOptionsRegister";
            this.pictureBoxOptionsRegister.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsRegister.Visible = false;
            this.pictureBoxOptionsRegister.Click += new System.EventHandler(this.pictureBoxOptionsRegister_Click);
            // 
            // pictureBoxOptionsGPS
            // 
            this.pictureBoxOptionsGPS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsGPS.Location = new System.Drawing.Point(40, 100);
            this.pictureBoxOptionsGPS.Name = "pictureBoxOptionsGPS";
            this.pictureBoxOptionsGPS.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsGPS.Visible = false;
            this.pictureBoxOptionsGPS.Click += new System.EventHandler(this.pictureBoxOptionsGPS_Click);
            // 
            // pictureBoxOptionsAudio
            // 
            this.pictureBoxOptionsAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsAudio.Location = new System.Drawing.Point(140, 20);
            this.pictureBoxOptionsAudio.Name = "pictureBoxOptionsAudio";
            this.pictureBoxOptionsAudio.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsAudio.Visible = false;
            this.pictureBoxOptionsAudio.Click += new System.EventHandler(this.pictureBoxOptionsAudio_Click);
            // 
            // pictureBoxOptionsDisplay
            // 
            this.pictureBoxOptionsDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(43)))), ((int)(((byte)(104)))));
            this.pictureBoxOptionsDisplay.Location = new System.Drawing.Point(40, 20);
            this.pictureBoxOptionsDisplay.Name = "pictureBoxOptionsDisplay";
            this.pictureBoxOptionsDisplay.Size = new System.Drawing.Size(60, 50);
            this.pictureBoxOptionsDisplay.Visible = false;
            this.pictureBoxOptionsDisplay.Click += new System.EventHandler(this.pictureBoxOptionsDisplay_Click);
            // 
            // panelSplashContent
            // 
            this.panelSplashContent.BackColor = System.Drawing.Color.White;
            this.panelSplashContent.Controls.Add(this.pictureBoxSplashFirstStartNo);
            this.panelSplashContent.Controls.Add(this.pictureBoxSplashFirstStartYes);
            this.panelSplashContent.Controls.Add(this.textBoxSplashFirstStartEULA);
            this.panelSplashContent.Controls.Add(this.labelSplashFirstStartMessage);
            this.panelSplashContent.Controls.Add(this.labelSplashWarning);
            this.panelSplashContent.Controls.Add(this.pictureBoxSplashLanguageChoiceOK);
            this.panelSplashContent.Controls.Add(this.labelSplashLanguageChoice);
            this.panelSplashContent.Controls.Add(this.comboBoxSplashLanguageChoice);
            this.panelSplashContent.Controls.Add(this.labelSplashInfo);
            this.panelSplashContent.Controls.Add(this.labelSplashCopyright);
            this.panelSplashContent.Controls.Add(this.pictureBoxSplashLogo);
            this.panelSplashContent.Location = new System.Drawing.Point(0, 0);
            this.panelSplashContent.Name = "panelSplashContent";
            this.panelSplashContent.Size = new System.Drawing.Size(240, 320);
            this.panelSplashContent.Click += new System.EventHandler(this.panelSplashContent_Click);
            // 
            // pictureBoxSplashFirstStartNo
            // 
            this.pictureBoxSplashFirstStartNo.Location = new System.Drawing.Point(150, 290);
            this.pictureBoxSplashFirstStartNo.Name = "pictureBoxSplashFirstStartNo";
            this.pictureBoxSplashFirstStartNo.Size = new System.Drawing.Size(45, 22);
            this.pictureBoxSplashFirstStartNo.Visible = false;
            this.pictureBoxSplashFirstStartNo.Click += new System.EventHandler(this.pictureBoxSplashFirstStartNo_Click);
            // 
            // pictureBoxSplashFirstStartYes
            // 
            this.pictureBoxSplashFirstStartYes.Location = new System.Drawing.Point(50, 290);
            this.pictureBoxSplashFirstStartYes.Name = "pictureBoxSplashFirstStartYes";
            this.pictureBoxSplashFirstStartYes.Size = new System.Drawing.Size(45, 22);
            this.pictureBoxSplashFirstStartYes.Visible = false;
            this.pictureBoxSplashFirstStartYes.Click += new System.EventHandler(this.pictureBoxSplashFirstStartYes_Click);
            // 
            // textBoxSplashFirstStartEULA
            // 
            this.textBoxSplashFirstStartEULA.BackColor = System.Drawing.Color.White;
            this.textBoxSplashFirstStartEULA.ForeColor = System.Drawing.Color.Black;
            this.textBoxSplashFirstStartEULA.Location = new System.Drawing.Point(10, 86);
            this.textBoxSplashFirstStartEULA.Multiline = true;
            this.textBoxSplashFirstStartEULA.Name = "textBoxSplashFirstStartEULA";
            this.textBoxSplashFirstStartEULA.ReadOnly = true;
            this.textBoxSplashFirstStartEULA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSplashFirstStartEULA.Size = new System.Drawing.Size(220, 152);
            this.textBoxSplashFirstStartEULA.TabIndex = 10;
            this.textBoxSplashFirstStartEULA.TabStop = false;
            this.textBoxSplashFirstStartEULA.Visible = false;
            // 
            // labelSplashFirstStartMessage
            // 
            this.labelSplashFirstStartMessage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelSplashFirstStartMessage.Location = new System.Drawing.Point(10, 246);
            this.labelSplashFirstStartMessage.Name = "labelSplashFirstStartMessage";
            this.labelSplashFirstStartMessage.Size = new System.Drawing.Size(220, 40);
            this.labelSplashFirstStartMessage.Visible = false;
            // 
            // labelSplashWarning
            // 
            this.labelSplashWarning.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.labelSplashWarning.ForeColor = System.Drawing.Color.Red;
            this.labelSplashWarning.Location = new System.Drawing.Point(10, 273);
            this.labelSplashWarning.Name = "labelSplashWarning";
            this.labelSplashWarning.Size = new System.Drawing.Size(220, 34);
            this.labelSplashWarning.TabIndex = 5;
            this.labelSplashWarning.TabStop = false;
            this.labelSplashWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSplashWarning.Visible = false;
            // 
            // pictureBoxSplashLanguageChoiceOK
            // 
            this.pictureBoxSplashLanguageChoiceOK.Location = new System.Drawing.Point(156, 162);
            this.pictureBoxSplashLanguageChoiceOK.Name = "pictureBoxSplashLanguageChoiceOK";
            this.pictureBoxSplashLanguageChoiceOK.Size = new System.Drawing.Size(45, 22);
            this.pictureBoxSplashLanguageChoiceOK.Visible = false;
            this.pictureBoxSplashLanguageChoiceOK.Click += new System.EventHandler(this.pictureBoxSplashLanguageChoiceOK_Click);
            // 
            // labelSplashLanguageChoice
            // 
            this.labelSplashLanguageChoice.ForeColor = System.Drawing.Color.Black;
            this.labelSplashLanguageChoice.Location = new System.Drawing.Point(33, 123);
            this.labelSplashLanguageChoice.Name = "labelSplashLanguageChoice";
            this.labelSplashLanguageChoice.Size = new System.Drawing.Size(175, 28);
            this.labelSplashLanguageChoice.Text = "Bitte wählen Sie Ihre Sprache. Please choose your language.";
            this.labelSplashLanguageChoice.Visible = false;
            // 
            // comboBoxSplashLanguageChoice
            // 
            this.comboBoxSplashLanguageChoice.BackColor = System.Drawing.Color.White;
            this.comboBoxSplashLanguageChoice.ForeColor = System.Drawing.Color.Black;
            this.comboBoxSplashLanguageChoice.Location = new System.Drawing.Point(34, 162);
            this.comboBoxSplashLanguageChoice.Name = "comboBoxSplashLanguageChoice";
            this.comboBoxSplashLanguageChoice.Size = new System.Drawing.Size(116, 22);
            this.comboBoxSplashLanguageChoice.TabIndex = 2;
            this.comboBoxSplashLanguageChoice.TabStop = false;
            this.comboBoxSplashLanguageChoice.Visible = false;
            // 
            // labelSplashInfo
            // 
            this.labelSplashInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelSplashInfo.ForeColor = System.Drawing.Color.Gray;
            this.labelSplashInfo.Location = new System.Drawing.Point(10, 87);
            this.labelSplashInfo.Name = "labelSplashInfo";
            this.labelSplashInfo.Size = new System.Drawing.Size(220, 168);
            this.labelSplashInfo.TabIndex = 4;
            this.labelSplashInfo.TabStop = false;
            this.labelSplashInfo.Visible = false;
            // 
            // labelSplashCopyright
            // 
            this.labelSplashCopyright.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelSplashCopyright.ForeColor = System.Drawing.Color.Black;
            this.labelSplashCopyright.Location = new System.Drawing.Point(10, 67);
            this.labelSplashCopyright.Name = "labelSplashCopyright";
            this.labelSplashCopyright.Size = new System.Drawing.Size(220, 14);
            this.labelSplashCopyright.TabIndex = 3;
            this.labelSplashCopyright.TabStop = false;
            // 
            // pictureBoxSplashLogo
            // 
            this.pictureBoxSplashLogo.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxSplashLogo.Name = "pictureBoxSplashLogo";
            this.pictureBoxSplashLogo.Size = new System.Drawing.Size(220, 55);
            // 
            // panelDeviceCheck
            // 
            this.panelDeviceCheck.BackColor = System.Drawing.Color.White;
            this.panelDeviceCheck.Controls.Add(this.buttonDeviceCheck);
            this.panelDeviceCheck.Controls.Add(this.labelDeviceCheck);
            this.panelDeviceCheck.Location = new System.Drawing.Point(0, 0);
            this.panelDeviceCheck.Name = "panelDeviceCheck";
            this.panelDeviceCheck.Size = new System.Drawing.Size(240, 320);
            this.panelDeviceCheck.Visible = false;
            this.panelDeviceCheck.Click += new System.EventHandler(this.panelDeviceCheck_Click);
            // 
            // buttonDeviceCheck
            // 
            this.buttonDeviceCheck.Location = new System.Drawing.Point(84, 290);
            this.buttonDeviceCheck.Name = "buttonDeviceCheck";
            this.buttonDeviceCheck.Size = new System.Drawing.Size(72, 20);
            this.buttonDeviceCheck.TabIndex = 1;
            this.buttonDeviceCheck.TabStop = false;
            this.buttonDeviceCheck.Text = "OK";
            this.buttonDeviceCheck.Visible = false;
            this.buttonDeviceCheck.Click += new System.EventHandler(this.buttonDeviceCheck_Click);
            // 
            // labelDeviceCheck
            // 
            this.labelDeviceCheck.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelDeviceCheck.Location = new System.Drawing.Point(10, 10);
            this.labelDeviceCheck.Name = "labelDeviceCheck";
            this.labelDeviceCheck.Size = new System.Drawing.Size(220, 270);
            this.labelDeviceCheck.Visible = false;
            // 
            // timerSplash
            // 
            this.timerSplash.Tick += new System.EventHandler(this.timerSplash_Tick);
            // 
            // timerBacklightOff
            // 
            this.timerBacklightOff.Interval = 60000;
            this.timerBacklightOff.Tick += new System.EventHandler(this.timerBacklightOff_Tick);
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageSize = new System.Drawing.Size(232, 182);
            // 
            // Mainform
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(66)))), ((int)(((byte)(161)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.panelDownloadBoxMain);
            this.Controls.Add(this.panelDeviceCheck);
            this.Controls.Add(this.panelSplashContent);
            this.Controls.Add(this.panelContentContainer);
            this.Controls.Add(this.panelLibraryContentContainer);
            this.Controls.Add(this.panelTitleContainer);
            this.Controls.Add(this.panelThumbImageContainer);
            this.Controls.Add(this.panelSightsContainer);
            this.Controls.Add(this.panelButtonContainer);
            this.Controls.Add(this.panelOptionsContainer);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Mainform";
            this.Text = "solbeNo mobile";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.Closed += new System.EventHandler(this.Mainform_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Mainform_Closing);
            this.panelButtonContainer.ResumeLayout(false);
            this.panelSightsContainer.ResumeLayout(false);
            this.panelThumbImageContainer.ResumeLayout(false);
            this.panelTitleContainer.ResumeLayout(false);
            this.panelContentContainer.ResumeLayout(false);
            this.panelLibraryContentContainer.ResumeLayout(false);
            this.panelDownloadBoxMain.ResumeLayout(false);
            this.panelDownloadBoxInner.ResumeLayout(false);
            this.panelOptionsContainer.ResumeLayout(false);
            this.panelSplashContent.ResumeLayout(false);
            this.panelDeviceCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
