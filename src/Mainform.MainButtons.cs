using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WMPLib;

//for a input panel component
using Microsoft.WindowsCE.Forms;
//Sockets
using System.Net.Sockets;
//XML
using System.Xml.Serialization;
using System.Xml.XPath;
//IO
using System.IO;

//Test
using System.Threading;
//test...SP
using Microsoft.WindowsMobile.Status;

using System.Reflection;

namespace solbeNo
{
	public partial class Mainform : System.Windows.Forms.Form
	{

		//open library
		private void pictureBoxLibrary_Click(object sender, System.EventArgs e)
		{
			// While the backlight is off, a tap only switches the backlight back on. The button's
			// action runs only on a later tap.
			if(backlighton){
				if(buttonblocked == false){
					//if necessary load countries, regions, cities (for library)
					if(citiesloaded == false){
						// Location updates are paused while the country, region and city lists
						// load, and are resumed afterwards. The list is loaded once per run and is
						// guarded by citiesloaded.
						getlocation = false;
						this.labelDownloadBoxLoadSights.Text = lgloadcountrycitylibrary;
						this.labelDownloadBoxLoadSights.Update();
						this.labelDownloadBoxSight.Text = "...";
						this.labelDownloadBoxSight.Update();
						this.showDownloadBox();
						Cursor.Current = Cursors.WaitCursor;
						this.getCountryAndRegionAndCityForLibrary();
						Cursor.Current = Cursors.Default;
						this.hideDownloadBox();
						getlocation = true;
					}
					//library button
					Image backUp = this.pictureBoxLibrary.Image;
					// Shows the pressed-button image from an embedded resource for buttonduration
					// ms, then restores the old image. Update() forces the repaint because Sleep
					// blocks the UI thread, and without it the pressed state would never be drawn.
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					System.IO.Stream imageStream = myAssembly.GetManifestResourceStream(ilibraryb);
					System.Drawing.Bitmap bitmap = new Bitmap(imageStream);
					this.pictureBoxLibrary.Image = bitmap;
					this.pictureBoxLibrary.Update();
					System.Threading.Thread.Sleep(buttonduration);
					this.pictureBoxLibrary.Image = backUp;
					this.pictureBoxLibrary.Update();
					bitmap.Dispose();
					imageStream.Close();

					Cursor.Current = Cursors.WaitCursor;
					
					//block solbeNo and object-activities
					getlocation = false;
					//close all normal visible elements
					if(this.screenview == 0){
						hideStandard();
					}else{
						this.webBrowserSightContent.Visible = false;
					}
					//close "normal" visible elements (screenview != 2)
					this.panelContentContainer.Visible = false;
					this.pictureBoxThumbImage.Visible = false;
					this.panelThumbImageContainer.Visible = false;
					this.linkLabelSight1.Visible = false;
					this.linkLabelSight2.Visible = false;
					this.linkLabelSight3.Visible = false;
					this.panelSightsContainer.Visible = false;
					this.pictureBoxIndex.Visible = false;
					this.pictureBoxLibrary.Visible = false;
					this.pictureBoxInternetConnection.Visible = false;
					this.pictureBoxGPSConnection.Visible = false;
					this.pictureBoxBacklight.Visible = false;
					this.pictureBoxOptions.Visible = false;
					this.pictureBoxExit.Visible = false;

					// The title is cut to titlelength characters by shortText so it fits the title
					// label.
					this.labelTitle.Text = shortText(this.lglibrary,titlelength);
					//show Library
					showLibraryCountryData();
						
					// Marks that there is no real picture, so pictureBoxThumbImage_Click ignores
					// taps until a sight image is loaded.
					this.pictureBoxLibraryThumbImage.Image = noimageImage;
					noimage = true;
					
					this.panelLibraryContentContainer.Visible = true;
					this.listViewLibraryContentList.Visible = true;
					// Download and delete are offered only while networkconnection is true.
					// Otherwise the library can only be browsed.
					if(networkconnection){
						this.pictureBoxLibraryDownload.Visible = true;
						this.pictureBoxLibraryDelete.Visible = true;
					}
					this.pictureBoxLibraryBacklight.Visible = true;
					this.pictureBoxBackLibrary.Visible = true;

					Cursor.Current = Cursors.Default;
						
					//reset backlighttimer
					ResetBacklighttimer();
				}
			}else{
				this.BacklightOnEverywhere();
			}
		}
		
		//solbeNo quits
		private void pictureBoxExit_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				if(buttonblocked == false){
					//stop all actvities in the solbeNo-program
					getlocation = false;
					getsightlocation = false;
					getlibrarysightlocation = false;
					//restore the master volume
					waveOutSetVolume(IntPtr.Zero, mastervolume);		
					// The port is closed only when it is open, so exiting without a GPS fix or
					// device does not call Close on an unopened port.
					if(gps.Opened){
						gps.Close();
					}
					this.Close();
				}
			}else{
				this.BacklightOnEverywhere();
			}
		}
		
		private void Mainform_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Mono raises Closing again from Application.Exit below; the cleanup has run by then.
			if(newspeechdirectionplayer == null) return;
			// The browser settings that showSplash changed are restored.
			if(regchanged) changeBrowserInRegistry(false);
			// The speech player is stopped, closed and, where it is a COM object, fully released
			// here so it holds no playback when the process ends. It is set to null so that
			// nothing later in the shutdown can reach the released object.
			newspeechdirectionplayer.controls.stop();
			newspeechdirectionplayer.close();
			if(Marshal.IsComObject(newspeechdirectionplayer)) Marshal.FinalReleaseComObject(newspeechdirectionplayer);
			newspeechdirectionplayer = null;
			//garbage collection
			GC.Collect();
			
			// Pumps the message queue about 100 times, with a 1 ms sleep each time, so that
			// messages queued by the player release and the Close call get handled before
			// finalizers are awaited and the application exits.
			for (int i = 0; i < 100; i++){
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			//garbage collection
			GC.WaitForPendingFinalizers();

			// Ends the message loop. This runs from inside the Closing handler, after the player
			// and COM cleanup above.
			System.Windows.Forms.Application.Exit();
		}

		
		//to switch between image and sight-content	
		private void pictureBoxThumbImage_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				if(pictureblock == false){
					if(noimage == false){
				// screenview 0 is the standard main view, 1 is sight text in the browser, and 2 is
				// a sight opened from one of the three link labels. Each case swaps between the
				// full picture and the text view, and thumbimagedisplayed tracks which one is
				// showing.
				switch(this.screenview){
					case 0:
						//if this screenview is 0,  element view can be changed
						//if this screenview is 1 or 2, you can only back to the other screenview
						if(thumbimagedisplayed){
							// While the full picture is shown, location updates stop and
							// sightblock is set, so a position change or a tap on a sight link
							// cannot replace the content under it.
							getlocation = false;
							sightblock = true;
							//to avoid interferences with alternate objects
							this.pictureBoxIndex.Visible = false;
							this.pictureBoxLibrary.Visible = false;
							this.pictureBoxInternetConnection.Visible = false;
							this.pictureBoxGPSConnection.Visible = false;
							this.pictureBoxOptions.Visible = false;
							this.pictureBoxExit.Visible = false;
							showContentImage(0);
							//badFix
							this.linkLabelMainTitle.Visible = false;
							this.labelMainDistanceStr.Visible = false;
							this.labelMainDistance.Visible = false;
							this.labelMainDistanceMeasure.Visible = false;
							this.labelMainCityStr.Visible = false;
							this.linkLabelMainCity.Visible = false;
							this.labelMainRegionStr.Visible = false;
							this.linkLabelMainRegion.Visible = false;
							this.pictureBoxMainDirection.Visible = false;
							this.pictureBoxMainDirectionArrow.Visible = false;
							//end of BadFix
							this.pictureBoxImage.Visible = true;
							this.labelImageAuthor.Visible = true;
							// The thumbnail now shows textImage, so the same button leads back to
							// the text.
							this.pictureBoxThumbImage.Image = this.textImage;
							thumbimagedisplayed = false;
						}else{
							//badFix
							this.linkLabelMainTitle.Visible = true;
							this.labelMainDistanceStr.Visible = true;
							this.labelMainDistance.Visible = true;
							this.labelMainDistanceMeasure.Visible = true;
							this.labelMainCityStr.Visible = true;
							this.linkLabelMainCity.Visible = true;
							this.labelMainRegionStr.Visible = true;
							this.linkLabelMainRegion.Visible = true;
							this.pictureBoxMainDirection.Visible = true;
							this.pictureBoxMainDirectionArrow.Visible = true;
							//end of BadFix
							this.pictureBoxImage.Visible = false;
							this.labelImageAuthor.Visible = false;
							showContentThumbImage(0);
							sightblock = false;
							//to show alternate objects
							this.pictureBoxLibrary.Visible = true;
							this.pictureBoxInternetConnection.Visible = true;
							this.pictureBoxGPSConnection.Visible = true;
							this.pictureBoxOptions.Visible = true;
							this.pictureBoxExit.Visible = true;
							thumbimagedisplayed = true;
							getlocation = true;
						}
						break;
					case 1:
						//if this screenview is 0,  element view can be changed
						//if this screenview is 1 or 2, you can only back to the other screenview
						if(thumbimagedisplayed){
							getlocation = false;
							sightblock = true;
							//to avoid interferences with alternate objects
							this.pictureBoxIndex.Visible = false;
							this.pictureBoxLibrary.Visible = false;
							this.pictureBoxInternetConnection.Visible = false;
							this.pictureBoxGPSConnection.Visible = false;
							this.pictureBoxOptions.Visible = false;
							this.pictureBoxExit.Visible = false;
							showContentImage(0);
							this.webBrowserSightContent.Visible = false;
							this.pictureBoxImage.Visible = true;
							this.labelImageAuthor.Visible = true;
							this.pictureBoxThumbImage.Image = this.textImage;
							thumbimagedisplayed = false;
						}else{
							this.webBrowserSightContent.Visible = true;
							this.pictureBoxImage.Visible = false;
							this.labelImageAuthor.Visible = false;
							showContentThumbImage(0);
							sightblock = false;
							//to show alternate objects
							this.pictureBoxIndex.Visible = this.indexOK;
							this.pictureBoxLibrary.Visible = true;
							this.pictureBoxInternetConnection.Visible = true;
							this.pictureBoxGPSConnection.Visible = true;
							this.pictureBoxOptions.Visible = true;
							this.pictureBoxExit.Visible = true;
							thumbimagedisplayed = true;
							getlocation = true;
						}
						break;
					case 2:
						//if this screenview is 0,  element view can be changed
						//if this screenview is 1 or 2, you can only back to the other screenview
						if(this.thumbimagedisplayed){
							this.pictureBoxSightIndex.Visible = false;
							this.pictureBoxBackSight.Visible = false;
							this.showContentImage(0);
							this.webBrowserSightContent.Visible = false;
							this.pictureBoxImage.Visible = true;
							this.labelImageAuthor.Visible = true;
							this.pictureBoxThumbImage.Image = this.textImage;
							thumbimagedisplayed = false;
						}else{
							this.webBrowserSightContent.Visible = true;
							this.pictureBoxImage.Visible = false;
							this.labelImageAuthor.Visible = false;
							this.showContentThumbImage(0);
							this.pictureBoxSightIndex.Visible = this.indexOK;
							this.pictureBoxBackSight.Visible = true;
							thumbimagedisplayed = true;
						}
						break;
					}
				}}
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}
		
		//to call index
		private void pictureBoxIndex_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				//index button
				Image backUp = pictureBoxIndex.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				System.IO.Stream imageStream = myAssembly.GetManifestResourceStream(iindexb);
				System.Drawing.Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxIndex.Image = bitmap;
				this.pictureBoxIndex.Update();
				System.Threading.Thread.Sleep(buttonduration);
				this.pictureBoxIndex.Image = backUp;
				this.pictureBoxIndex.Update();
				bitmap.Dispose();
				imageStream.Close();
				//show index
				Cursor.Current = Cursors.WaitCursor;
				// With no valid index the button still gives pressed feedback but opens nothing.
				if(this.indexOK){
					showIndex(this.currentindexpathfilename, 0);
				}
				Cursor.Current = Cursors.Default;
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}

		//to call premium content
		private void linkLabelSight1_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				//if a sight is "selected"
				if(!this.linkLabelSight1.Text.Equals("--")){
					//if a sight is not processed
					if(!sightblock){
						// Content opens only when showloadeditems is set and no other sight is
						// being shown (sightblock).
						if(this.showloadeditems){
							//load content only if solbeNo is not busy with anothersight
							Cursor.Current = Cursors.WaitCursor;
							//stop updating location
							getlocation = false;
							// getsightlocation switches location handling from the main list to
							// the opened sight while getlocation is paused.
							getsightlocation = true;
							if(this.screenview == 0){
								this.hideStandard();
								//attention if this screenview is 1 standard hide
								this.webBrowserSightContent.Visible = true;
							}
							//provide not necessary linkLabels
							this.linkLabelSight1.Visible = false;
							this.linkLabelSight2.Visible = false;
							this.linkLabelSight3.Visible = false;
							//provide not necessary actions
							this.pictureBoxIndex.Visible = false;
							this.pictureBoxLibrary.Visible = false;
							this.pictureBoxInternetConnection.Visible = false;
							this.pictureBoxGPSConnection.Visible = false;
							this.pictureBoxOptions.Visible = false;
							this.pictureBoxExit.Visible = false;
							//first backArrow and new titleText
							this.pictureBoxBackSight.Visible = true;
							// Removes the "(city)" suffix from the stored title. For example,
							// "Tower (Pisa)" with city "Pisa" becomes "Tower ", and the result is
							// then shortened to titlelength.
							this.labelTitle.Text = shortText(this.oldtit[1].Replace("("+city+")",""),titlelength);
							//show premium content
							actualsight = 1;
							// Sight files sit under
							// storagecard\solbeNo\Data\tdt\language\country\region\city\, with
							// oldtdt[n] as the base name. The .htm and .jpg files share it, and
							// currentmp3filepathname keeps it without an extension for the audio.
							showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[1] + ".htm", 0);
							//show index if necessary and visible
							this.pictureBoxSightIndex.Visible = this.indexOK;
							//show thumbisamge
							this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[1] + ".jpg", 0);
							this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[1];
							// View 2 means a sight was opened from a link.
							// pictureBoxBackSight_Click returns to screenvieworiginal.
							this.screenview = 2;
							Cursor.Current = Cursors.Default;
							//reset backlighttimer
							ResetBacklighttimer();
						}
					}
				}
			}else{
				this.BacklightOnEverywhere();
			}
		}

		//to call premium content
		private void linkLabelSight2_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				//if a sight is "selected"
				if(!this.linkLabelSight2.Text.Equals("--")){
					//if a sight is not processed
					if(!sightblock){
						if(this.showloadeditems){
							//load content only if solbeNo is not busy with another sight
							Cursor.Current = Cursors.WaitCursor;
							//stop updating location
							getlocation = false;
							getsightlocation = true;
							if(this.screenview == 0){
								this.hideStandard();
								//attention if this screenview is 1 standard hide
								this.webBrowserSightContent.Visible = true;
							}
							//provide not necessary linkLabels
							this.linkLabelSight1.Visible = false;
							this.linkLabelSight2.Visible = false;
							this.linkLabelSight3.Visible = false;
							//provide not necessary actions
							this.pictureBoxIndex.Visible = false;
							this.pictureBoxLibrary.Visible = false;
							this.pictureBoxInternetConnection.Visible = false;
							this.pictureBoxGPSConnection.Visible = false;
							this.pictureBoxOptions.Visible = false;
							this.pictureBoxExit.Visible = false;
							//first backArrow and new titleText
							this.pictureBoxBackSight.Visible = true;
							this.labelTitle.Text = shortText(this.oldtit[2].Replace("("+city+")",""),titlelength);
							//show premium content
							actualsight = 2;
							showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[2] + ".htm", 0);
							//show index if necessary and visible
							this.pictureBoxSightIndex.Visible = this.indexOK;
							this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[2] + ".jpg", 0);
							this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[2];
							this.screenview = 2;
							Cursor.Current = Cursors.Default;
						}
					}
				}
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}

		//to call premium content
		private void linkLabelSight3_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				//if a sight is "selected"
				if(!this.linkLabelSight3.Text.Equals("--")){
					//if a sight is not processed
					if(!sightblock){
						if(this.showloadeditems){
							//load content only if solbeNo is not busy with anothersight
							Cursor.Current = Cursors.WaitCursor;
							//stop updating location
							getlocation = false;
							getsightlocation = true;
							if(this.screenview == 0){
								this.hideStandard();
								//attention if this screenview is 1 standard hide
								this.webBrowserSightContent.Visible = true;
							}
							//provide not necessary linkLabels
							this.linkLabelSight1.Visible = false;
							this.linkLabelSight2.Visible = false;
							this.linkLabelSight3.Visible = false;
							//provide not necessary actions
							this.pictureBoxIndex.Visible = false;
							this.pictureBoxLibrary.Visible = false;
							this.pictureBoxInternetConnection.Visible = false;
							this.pictureBoxGPSConnection.Visible = false;
							this.pictureBoxOptions.Visible = false;
							this.pictureBoxExit.Visible = false;
							//first backArrow and new titleText
							this.pictureBoxBackSight.Visible = true;
							this.labelTitle.Text = shortText(this.oldtit[3].Replace("("+city+")",""),titlelength);
							//show premium content
							actualsight = 3;
							showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[3] + ".htm", 0);
							//show index if necessary and visible
							this.pictureBoxSightIndex.Visible = this.indexOK;
							//show thumbimage
							this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[3] + ".jpg", 0);
							this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country +"\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[3];
							this.screenview = 2;
							Cursor.Current = Cursors.Default;
						}
					}
				}
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}

			private void pictureBoxOptions_Click(object sender, System.EventArgs e)
			{
				if(backlighton){
					if(buttonblocked == false){
						//options button
						Image backUp = pictureBoxOptions.Image;
						Assembly myAssembly = Assembly.GetExecutingAssembly();
						System.IO.Stream imageStream = myAssembly.GetManifestResourceStream(ioptionsb);
						System.Drawing.Bitmap bitmap = new Bitmap(imageStream);
						pictureBoxOptions.Image = bitmap;
						this.pictureBoxOptions.Update();
						System.Threading.Thread.Sleep(buttonduration);
						this.pictureBoxOptions.Image = backUp;
						this.pictureBoxOptions.Update();
						bitmap.Dispose();
						imageStream.Close();

						//show options
						Cursor.Current = Cursors.WaitCursor;
						
						//block solbeNo and object-activities
						getlocation = false;
						//close all normal visible elements
						if(this.screenview == 0){
							hideStandard();
						}else{
							this.webBrowserSightContent.Visible = false;
						}
						//close all normal visible elements (screenview != 2)
						this.panelContentContainer.Visible = false;
						this.pictureBoxThumbImage.Visible = false;
						this.panelThumbImageContainer.Visible = false;
						this.linkLabelSight1.Visible = false;
						this.linkLabelSight2.Visible = false;
						this.linkLabelSight3.Visible = false;
						this.panelSightsContainer.Visible = false;
						this.pictureBoxIndex.Visible = false;
						this.pictureBoxSightIndex.Visible = false;
						this.pictureBoxBacklight.Visible = false;
						this.pictureBoxLibrary.Visible = false;
						this.pictureBoxInternetConnection.Visible = false;
						this.pictureBoxGPSConnection.Visible = false;
						this.pictureBoxOptions.Visible = false;
						this.pictureBoxExit.Visible = false;

						//show options
						this.labelTitle.Text = shortText(this.lgoptions,titlelength);
						// The options panel replaces every main control. getlocation stays false
						// until the options are left.
						this.panelOptionsContainer.Visible = true;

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

				//reset backlighttimer
				ResetBacklighttimer();
					}
				}else{
					this.BacklightOnEverywhere();
				}
			}

		//back to old screenview
		private void pictureBoxBackSight_Click(object sender, System.EventArgs e)
		{
			if(this.backlighton){
				//back button
				Image backUp = pictureBoxBackSight.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				System.IO.Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
				System.Drawing.Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxBackSight.Image = bitmap;
				this.pictureBoxBackSight.Update();
				System.Threading.Thread.Sleep(buttonduration);
				this.pictureBoxBackSight.Image = backUp;
				this.pictureBoxBackSight.Update();
				bitmap.Dispose();
				imageStream.Close();
				//go back...
				Cursor.Current = Cursors.WaitCursor;
				//resore old screenview
				if(this.screenvieworiginal == 0){
					this.webBrowserSightContent.Visible = false;
					this.showStandard();
					this.labelTitle.Text = "solbeNo mobile";
				}else{
					//load index in this screenview
					this.showContentText(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country + "\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[0] + ".htm", 0);
					this.pictureBoxIndex.Visible = this.indexOK;
				}
				//load new thumbimage
				this.loadContentThumbImage(this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country + "\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[0] + ".jpg", 0);
				this.currentmp3filepathname = this.storagecard + "\\solbeNo\\Data\\tdt\\" + this.language + "\\" + this.country + "\\" + this.region + "\\" + this.city + "\\" + this.oldtdt[0];
				//update vars
				actualsight = 0;
				getsightlocation = false;
				getlocation = true;
				this.labelSightDistanceStr.Visible = false;
				this.labelSightDistance.Visible = false;
				this.labelSightDistanceMeasure.Visible = false;
				this.pictureBoxSightDirection.Visible = false;
				//hide the button of a loaded sight
				this.pictureBoxSightIndex.Visible = false;
				this.pictureBoxBackSight.Visible = false;
				//show linklabels
				this.linkLabelSight1.Visible = true;
				this.linkLabelSight2.Visible = true;
				this.linkLabelSight3.Visible = true;
				//show buttons
				this.pictureBoxLibrary.Visible = true;
				this.pictureBoxInternetConnection.Visible = true;
				this.pictureBoxGPSConnection.Visible = true;
				this.pictureBoxOptions.Visible = true;
				this.pictureBoxExit.Visible = true;
				//restore orifiginal screenview
				this.screenview = this.screenvieworiginal;
				Cursor.Current = Cursors.Default;
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}
		
		//back to old screenview
		private void pictureBoxBackSightIndex_Click(object sender, System.EventArgs e)
		{
			if(backlighton){
				//back button
				Image backUp = pictureBoxBackSightIndex.Image;
				Assembly myAssembly = Assembly.GetExecutingAssembly();
				System.IO.Stream imageStream = myAssembly.GetManifestResourceStream(ibackb);
				System.Drawing.Bitmap bitmap = new Bitmap(imageStream);
				pictureBoxBackSightIndex.Image = bitmap;
				this.pictureBoxBackSightIndex.Update();
				System.Threading.Thread.Sleep(buttonduration);
				this.pictureBoxBackSightIndex.Image = backUp;
				this.pictureBoxBackSightIndex.Update();
				bitmap.Dispose();
				imageStream.Close();
				//back to infopanel
				Cursor.Current = Cursors.WaitCursor;
				//hide button back
				this.pictureBoxSightIndex.Visible = false;
				this.pictureBoxBackSightIndex.Visible = false;
				// Clearing pictureblock lets the thumbnail switch between picture and text again.
				pictureblock = false;
				this.webBrowserSightContent.Visible = true;
				this.pictureBoxSightIndex.Visible = true;
				this.pictureBoxBackSight.Visible = true;
				Cursor.Current = Cursors.Default;
				//reset backlighttimer
				ResetBacklighttimer();
			}else{
				this.BacklightOnEverywhere();
			}
		}
		
	}
}
