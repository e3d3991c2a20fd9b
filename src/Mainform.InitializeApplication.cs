/*
 * Runs the main form's start-up sequence. It first decides whether the program may run at all,
 * given the network state and any guides already on the storage card. It then loads a small
 * encrypted data file holding version, date, server and blocked licence entries, either from the
 * data URL or from the copy on the card, and rewrites the local copy whenever a complete download
 * arrives. From those values it offers a program update, replaces the guide file when its date
 * differs, and settles the licence state, ending with rdservertdt pointing at the demo or the full
 * guide folder. Helper methods read the registry owner record, test for an emulator and scan local
 * files for conditions that mark the application as locked.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Security.Cryptography;

using WMPLib;

namespace solbeNo {
	public partial class Mainform : Form {
		#region newVersionAlreadyDownloaded
		/// <summary>
		/// Returns true only when version.dat in the install folder holds a &lt;version&gt; line
		/// whose text equals actualversion exactly. A missing file, a read error or no matching
		/// line all give false. Example: a file line "&lt;version&gt;3.2&lt;/version&gt;" with
		/// actualversion "3.2" gives true, and with "3.3" gives false.
		/// </summary>
		private bool newVersionAlreadyDownloaded(string actualversion) {
			bool returnvalue = false;
			StreamReader streamreader = null;
			// new version already downloaded?
			if(File.Exists(storagecard + "\\solbeNo\\Install\\version.dat")) {				
				try {
					streamreader = new StreamReader(storagecard + "\\solbeNo\\Install\\version.dat", System.Text.Encoding.UTF8);
					string line = "";
					while((line = streamreader.ReadLine()) != null) {
						// Each line is tested on its own, so both tags must sit on the same line.
						// A match sets true, and later lines never reset it.
						if(line.IndexOf("<version>")!=-1 && line.IndexOf("</version>")!=-1) { if(actualversion.Equals(getStringInBetween("<version>", "</version>", line, false, false))) { returnvalue = true; } }
					}
				}
				catch(Exception e) {
					Console.WriteLine(e.ToString());
				}
				finally {
					// The reader stays null when the constructor throws, hence the null test
					// before Close.
					if(streamreader!=null) { streamreader.Close(); }
				}
			}
			return(returnvalue);
		}
		#endregion
		#region initializeApplication
		/// <summary>
		/// Leaves its results in shared fields (closeapplication, licenced, currentlicence,
		/// networkconnection, rdservertdt) rather than returning them. Every later step depends on
		/// the guide and network checks made first. Once closeapplication is true here, the whole
		/// remaining body is skipped.
		/// </summary>
		private void initializeApplication() {
			StreamReader streamreader = null;
			StreamWriter streamwriter = null;
			string line = "";
			bool guidesfound = guidesAvailable();
			// check for internet connection
			networkconnection = internetConnectionOK();
			// Only the combination of no connection and no local guides forces an immediate close,
			// because with either one the program still has something to show.
			if(!networkconnection && !guidesfound) {
				MessageBox.Show(this.lgnointernetconnection, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				closeapplication = true;
			}
			// close programm checking
			if(!closeapplication) {
				// check if internet connection off
				if(this.radioButtonOptionsDataInternetConnectionOff.Checked && !guidesfound) {
					// The connection option is off and no guides exist. Yes switches the option to
					// mobile flat so the download below can run; No marks the program to close.
					DialogResult res = MessageBox.Show(this.lginternetconnectionoff, this.lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(res==DialogResult.Yes) {
						// showdownloaddisplay is false while the two radio buttons are switched
						// and true again afterwards, so code that reads this flag during the
						// change sees it cleared.
						showdownloaddisplay = false;
						this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked = true;
						this.radioButtonOptionsDataInternetConnectionOff.Checked = false;
						showdownloaddisplay = true;
						this.pictureBoxInternetStatus.Image = this.bmpinternetstatusg;
					}
					else { closeapplication = true; }
				}
				// No local data file yet, so one is fetched, but only while mobile flat is
				// selected and the option is not off.
				if(!File.Exists(storagecard + cstprogrampath + datfilename)) {
					if(!this.radioButtonOptionsDataInternetConnectionOff.Checked && this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked) {
						try {
							HttpWebRequest request = (HttpWebRequest)WebRequest.Create(cstdataurl + datfilename);
							request.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; de; rv:1.8.1.7) Gecko/20070914 Firefox/2.0.0.7";
							streamreader = new StreamReader(request.GetResponse().GetResponseStream(), System.Text.Encoding.UTF8);
							while ((line = streamreader.ReadLine()) != null) {
								// Every response line is decrypted before the tag search, so each
								// line carries one tag: <v> version, <d> date, <s> server, or <b>
								// a blocked licence. blockedindex is incremented before storing.
								// It therefore ends as the index of the last stored entry, and the
								// later test blockedindex > -1 treats -1 as no entries.
								line = LineDecrypt(line);
								// version
								if(line.IndexOf("<v>")!=-1 && line.IndexOf("</v>")!=-1) { rdversion = getStringInBetween("<v>", "</v>", line, false, false); }
								// date
								if(line.IndexOf("<d>")!=-1 && line.IndexOf("</d>")!=-1) { rddate = getStringInBetween("<d>", "</d>", line, false, false); }
								// server
								if(line.IndexOf("<s>")!=-1 && line.IndexOf("</s>")!=-1) { rdserver = getStringInBetween("<s>", "</s>", line, false, false); }
								// blocked licences
								if(line.IndexOf("<b>")!=-1 && line.IndexOf("</b>")!=-1) { blockedindex++; rdblockedlicences[blockedindex] = getStringInBetween("<b>", "</b>", line, false, false); }
							}
						}
						catch(Exception e) {
							// guidesAvailable is asked again here. With guides present, the user
							// may switch to offline mode. Without them, an error is shown and the
							// form is closed.
							if(guidesAvailable()) {
								DialogResult res = MessageBox.Show(this.lgnointernetconnectiontemporary, this.lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
								if(res==DialogResult.Yes) {
									showdownloaddisplay = false;
									this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked = false;
									this.radioButtonOptionsDataInternetConnectionOff.Checked = true;
									showdownloaddisplay = true;
								}
							}
							else {
								MessageBox.Show(this.lgnointernetconnection, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								this.Close();
							}
							Console.WriteLine(e.ToString());
						}
						finally {
							if(streamreader!=null) { streamreader.Close(); }
						}
						// if data found save it
						if(!rdversion.Equals("") && !rddate.Equals("") && !rdserver.Equals("")) {
							// Only a download that supplied version, date and server is saved. The
							// file is overwritten (append is false), and each tag line is
							// encrypted again with LineCrypt. Blocked entries 0 to blockedindex
							// follow; with blockedindex at -1 the loop writes none.
							try {
								streamwriter = new StreamWriter(storagecard + cstprogrampath + datfilename, false, System.Text.Encoding.UTF8);
								streamwriter.WriteLine(LineCrypt("<v>" + rdversion + "</v>"));
								streamwriter.WriteLine(LineCrypt("<d>" + rddate + "</d>"));
								streamwriter.WriteLine(LineCrypt("<s>" + rdserver + "</s>"));
								for(int i=0; i<=blockedindex; i++) {
									streamwriter.WriteLine(LineCrypt("<b>" + rdblockedlicences[i] + "</b>"));
								}
							}
							catch(Exception e) {
								Console.WriteLine(e.ToString());
							}
							finally {
								if(streamwriter!=null) { streamwriter.Close(); }
							}
						}
					}
					// do it if no internet connection...
					if(!File.Exists(storagecard + cstprogrampath + datfilename)) {
						// Reached when no download ran, it was incomplete, or the write failed. A
						// default file with the built-in version, a fixed date and a fixed server
						// is written so the next start takes the existing-file branch. The rd
						// fields are not filled from this default in the current run.
						try {
							using(streamwriter = new StreamWriter(storagecard + cstprogrampath + datfilename, false, System.Text.Encoding.UTF8)) {
								streamwriter.WriteLine(LineCrypt("<v>" + cstversion + "</v>"));
								streamwriter.WriteLine(LineCrypt("<d>" + "01.01.2009 01:01:01" + "</d>"));
								streamwriter.WriteLine(LineCrypt("<s>" + "http://data.mobile-guides.example/200gzxm71rf5678dsg/" + "</s>"));
								streamwriter.Close();
							}
						}
						catch(Exception e) {
							Console.WriteLine(e.ToString());
						}
						finally {
							if(streamwriter!=null) { streamwriter.Close(); }
						}
					}
				}
				else {
					// The data file exists, so it is refreshed from the network only when a
					// connection was detected and mobile flat is selected. Parsing and saving
					// match the first-run branch.
					if(this.networkconnection && this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked) {
						try {
							HttpWebRequest request = (HttpWebRequest)WebRequest.Create(cstdataurl + datfilename);
							request.UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 5.1; de; rv:1.8.1.7) Gecko/20070914 Firefox/2.0.0.7";
							streamreader = new StreamReader(request.GetResponse().GetResponseStream(), System.Text.Encoding.UTF8);
							while ((line = streamreader.ReadLine()) != null) {
								line = LineDecrypt(line);
								// version
								if(line.IndexOf("<v>")!=-1 && line.IndexOf("</v>")!=-1) { rdversion = getStringInBetween("<v>", "</v>", line, false, false); }
								// date
								if(line.IndexOf("<d>")!=-1 && line.IndexOf("</d>")!=-1) { rddate = getStringInBetween("<d>", "</d>", line, false, false); }
								// server
								if(line.IndexOf("<s>")!=-1 && line.IndexOf("</s>")!=-1) { rdserver = getStringInBetween("<s>", "</s>", line, false, false); }
								// blocked licences
								if(line.IndexOf("<b>")!=-1 && line.IndexOf("</b>")!=-1) { blockedindex++; rdblockedlicences[blockedindex] = getStringInBetween("<b>", "</b>", line, false, false); }
							}
						}
						catch(Exception e) {
							// Download errors are only logged here, because the stored file read
							// below serves as the fallback.
							Console.WriteLine(e.ToString());
						}
						finally {
							if(streamreader!=null) { streamreader.Close(); }
						}
						// save file
						if(!rdversion.Equals("") && !rddate.Equals("") && !rdserver.Equals("")) {
							try {
								streamwriter = new StreamWriter(storagecard + cstprogrampath + datfilename, false, System.Text.Encoding.UTF8);
								streamwriter.WriteLine(LineCrypt("<v>" + rdversion + "</v>"));
								streamwriter.WriteLine(LineCrypt("<d>" + rddate + "</d>"));
								streamwriter.WriteLine(LineCrypt("<s>" + rdserver + "</s>"));
								for(int i=0; i<=blockedindex; i++) {
									streamwriter.WriteLine(LineCrypt("<b>" + rdblockedlicences[i] + "</b>"));
								}
							}
							catch(Exception e) {
								Console.WriteLine(e.ToString());
							}
							finally {
								if(streamwriter!=null) { streamwriter.Close(); }
							}
						}
					}
					// try to load existing file
					if(rdversion.Equals("") || rddate.Equals("") || rdserver.Equals("")) {
						// Runs when version, date or server is still empty after the network step.
						// Because blockedindex only grows, blocked entries read here are added
						// after any already collected.
						try {
							streamreader = new StreamReader(storagecard + cstprogrampath + datfilename, System.Text.Encoding.UTF8);
							string lineL;
							while((lineL = streamreader.ReadLine()) != null) {
								lineL = LineDecrypt(lineL);
								// version
								if(lineL.IndexOf("<v>")!=-1 && lineL.IndexOf("</v>")!=-1) { rdversion = getStringInBetween("<v>", "</v>", lineL, false, false); }
								// date
								if(lineL.IndexOf("<d>")!=-1 && lineL.IndexOf("</d>")!=-1) { rddate = getStringInBetween("<d>", "</d>", lineL, false, false); }
								// server
								if(lineL.IndexOf("<s>")!=-1 && lineL.IndexOf("</s>")!=-1) { rdserver = getStringInBetween("<s>", "</s>", lineL, false, false); }
								// blocked licences
								if(lineL.IndexOf("<b>")!=-1 && lineL.IndexOf("</b>")!=-1) { blockedindex++; rdblockedlicences[blockedindex] = getStringInBetween("<b>", "</b>", lineL, false, false); }
							}
						}
						catch(Exception e) {
							Console.WriteLine(e.ToString());
						}
						finally {
							if(streamreader!=null) { streamreader.Close(); }
						}
					}
				}
				// Both the update check and the guide check are skipped while the connection
				// option is off.
				if(!this.radioButtonOptionsDataInternetConnectionOff.Checked) {
					#region check for new version
					// check for new version
					if(rdversion.Length > 0 && rdversion[0].Equals(cstversion[0]) && !rdversion.Equals(cstversion) && radioButtonOptionsDataInternetConnectionMobileFlat.Checked) {
						// new version already downloaded
						if(!newVersionAlreadyDownloaded(rdversion)) {
							// Reached when rdversion differs from cstversion but shares its first
							// character, mobile flat is selected, and version.dat does not already
							// name rdversion. Example: cstversion "3.1" with rdversion "3.2"
							// offers an update, while rdversion "4.0" does not.
							DialogResult res = MessageBox.Show(this.lgdownloadprogram, this.lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if(res==DialogResult.Yes) {
								// The CAB goes into the install folder, which is created when
								// missing. A failure to create it is only logged, and downloadFile
								// then decides success.
								string newversionpath = storagecard + "\\solbeNo\\Install\\goZEEmobile.CAB";
								// try to create install directory
								try { if(!Directory.Exists(storagecard + "\\solbeNo\\Install\\")) { Directory.CreateDirectory(storagecard + "\\solbeNo\\Install\\"); } }
								catch(Exception e) { Console.WriteLine(e.ToString()); };
								// download cab
								this.labelDownloadBoxLoadSights.Text = this.lgloadprogram;
								this.labelDownloadBoxSight.Text = "solbeNo mobile " + rdversion;
								showDownloadBox();
								Cursor.Current = Cursors.WaitCursor;
								// After a successful download, version.dat records rdversion so
								// newVersionAlreadyDownloaded suppresses the offer on later
								// starts. A failed download leaves version.dat unchanged, so the
								// offer repeats. The cursor and the download box are reset in both
								// branches.
								if(downloadFile("http://www.mobile-guides.example/downloads/goZEEmobile.CAB", newversionpath)) {
									// save version info
									try {
										using(streamwriter = new StreamWriter(storagecard + "\\solbeNo\\Install\\version.dat", false, System.Text.Encoding.UTF8)) { streamwriter.WriteLine("<version>" + rdversion + "</version>"); }
									}
									catch(Exception e) { Console.WriteLine(e.ToString()); }
									finally { if(streamwriter!=null) { streamwriter.Close(); } }
									Cursor.Current = Cursors.Default;
									hideDownloadBox();
									// show performed
									res = MessageBox.Show(this.lgprogramdownloaded, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
								}
								else {
									Cursor.Current = Cursors.Default;
									hideDownloadBox();
									// show performed
									res = MessageBox.Show(this.lgprogramdownloaderror, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
								}
							}
						}
						// mention cab file
						else { MessageBox.Show(this.lgprogramalreadydownloaded, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); }
					}
					#endregion
					#region check for new guides
					// tdf download
					if(!rddate.Equals(getTDFDate(tdfpathfilename)) && this.radioButtonOptionsDataInternetConnectionMobileFlat.Checked) {
						// Any difference between rddate and the date getTDFDate reads from the
						// current guide file, whether older or newer, triggers a download. For
						// languages other than these two, url stays empty and the request goes to
						// rdserver itself.
						string url = ""; // tdf url
						// get new tdf name
						if(language.Equals("Deutsch")) { url = "gzg_de.tdf"; }
						if(language.Equals("English")) { url = "gzg_en.tdf"; }
						// Every ".tdf" in the path becomes ".bak", e.g. "\\g\\gzg_de.tdf" becomes
						// "\\g\\gzg_de.bak". The current guide is moved aside first so a failed
						// download can put it back.
						string tdfbakpathfilename = tdfpathfilename.Replace(".tdf", ".bak");
						try {
							if(File.Exists(tdfpathfilename)) { File.Move(tdfpathfilename, tdfbakpathfilename); }
							// download tdf
							this.labelDownloadBoxLoadSights.Text = this.lgloadtdf;
							this.labelDownloadBoxSight.Text = "...";
							showDownloadBox();
							Cursor.Current = Cursors.WaitCursor;
							// download failed, restore guides
							if(!downloadFile(rdserver + url, tdfpathfilename)) {
								// On failure, the partly written file is removed and the backup is
								// moved back under the original name.
								File.Delete(tdfpathfilename);
								File.Move(tdfbakpathfilename, tdfpathfilename);
							}
							// delete old tdf file
							else {
								File.Delete(tdfbakpathfilename);
							}
						}
						catch(Exception e) { Console.WriteLine(e.ToString()); }
						// These two calls sit outside the try, so the cursor and the box are reset
						// even after an exception.
						Cursor.Current = Cursors.Default;
						hideDownloadBox();
					}
					#endregion
				}
				#region licence checking
				// A licence that passes checkLicence counts as licensed unless it appears in the
				// downloaded blocked list or the internal list. The internal list is consulted
				// only when at least one blocked entry was read, because the whole test sits
				// inside blockedindex > -1.
				if(checkLicence()) {
					// check for blocked licences
					if(blockedindex > -1) {
						if(inArray(rdblockedlicences, blockedindex, currentlicence)
						|| inInternalBlockedLicences(internalblockedlicences, currentlicence)) {
							// A blocked licence locks the application before the message is shown,
							// then marks the program to close.
							lockApplication();
							MessageBox.Show(this.lgviolatedlicence, this.lghint, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							closeapplication = true;
						}
						else { licenced = true; }
					}
					else { licenced = true; }
				}
				else {
					// not demo licence
					if(!currentlicence.Equals("") && !currentlicence.Equals(cstdemolicence)) {
						if(cstversion[0].Equals("3")) {
							DialogResult res = MessageBox.Show(this.lgwrongversion, this.lgquestion, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if(res==DialogResult.Yes) {
								// Answering Yes stores the demo licence, removes the guide folder
								// for the current language, and places the matching bundled error
								// page in a recreated folder. Answering No closes the program.
								saveLicence(cstdemolicence);
								// delete tdf guide files
								try {
									// The delete is recursive. If it throws, for example because
									// the folder is missing, the error page copies below are
									// skipped, since they share this try.
									Directory.Delete(storagecard + "\\solbeNo\\Data\\tdt\\" + language + "\\", true);
									// copy error.htm
									string datapath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
									if(language.Equals("Deutsch")) {
										try {
											if(File.Exists(datapath + "\\htm\\error_de.htm")) {
												if(!Directory.Exists(storagecard + "\\solbeNo\\Data\\tdt\\Deutsch\\")) { Directory.CreateDirectory(storagecard + "\\solbeNo\\Data\\tdt\\Deutsch\\"); }
												File.Copy(datapath + "\\htm\\error_de.htm", storagecard + "\\solbeNo\\Data\\tdt\\Deutsch\\error.htm");
											}
										}
										catch(Exception ex) { Console.WriteLine(ex.ToString()); }
									}
									if(language.Equals("English")) {
										try {
											if(File.Exists(datapath + "\\htm\\error_en.htm")) {
												if(!Directory.Exists(storagecard + "\\solbeNo\\Data\\tdt\\English\\")) { Directory.CreateDirectory(storagecard + "\\solbeNo\\Data\\tdt\\English\\"); }
												File.Copy(datapath + "\\htm\\error_en.htm", storagecard + "\\solbeNo\\Data\\tdt\\English\\error.htm");
											}
										}
										catch(Exception ex) { Console.WriteLine(ex.ToString()); }
									}
								}
								catch(Exception e) { Console.WriteLine(e.ToString()); }
								// set demo
								currentlicence = cstdemolicence;
								// Only this path sets licenced to false. The other fallbacks
								// switch currentlicence to the demo licence and leave licenced as
								// it was.
								licenced = false;
							}
							else {
								closeapplication = true;
							}
						}
						else { currentlicence = cstdemolicence; }
					}
					else { currentlicence = cstdemolicence; }
				}
				#endregion
				// set tdt server for demo and normal licences
				if(currentlicence.Equals(cstdemolicence))	{ rdservertdt = rdserver + "/tdtdemo/";	}
				else						{ rdservertdt = rdserver + "/tdt/";	}
			}
		}
		#endregion
		#region virtual machine detection
		/******************************
		 * Check if inside emulator and return it 
		 */
		private bool inEmulator() {
			// Exact, case-sensitive comparison of the OEM string with a fixed emulator name.
			return GetOEMInfo()=="Microsoft DeviceEmulator";
		}			
		#endregion
		#region owner info
		/******************************
		 * Get device owner info
		 */
		private string getOwnerInfo() {
			// Builds one line of eight fields joined by ", ": name, telephone, email, customer,
			// code, licence, current time and IP addresses. Fields not found stay empty, so a
			// total failure still returns the seven separators.
			StreamReader streamreader = null;
			string returnvalue = "";
			string ownername = "";
			string ownertelephone = "";
			string owneremail = "";
			string ownercustomer = "";
			string ownercode = "";
			string ownerlicence = "";
			string ownerdate = "";
			string ipaddress = "";
			try {
				RegistryKey key;
				// OpenSubKey returns null for a missing key. GetValue then throws, and the catch
				// below leaves every field empty.
				key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner");
				Byte[] ownerinfo = key.GetValue("Owner") as Byte[];
				if(ownerinfo!=null)  {
					// The Owner value is read as UTF-16 at fixed byte ranges with trailing NULs
					// trimmed: 0–71 name (36 chars), 72–143 telephone, 144–515 email (186 chars),
					// 516–563 customer and 566–639 code. Bytes 564–565 are not read. A shorter
					// array makes GetString throw, which keeps the fields read so far.
					ownername = System.Text.Encoding.Unicode.GetString(ownerinfo, 0, 72).TrimEnd(Convert.ToChar(0x00));
					ownertelephone = System.Text.Encoding.Unicode.GetString(ownerinfo, 72, 72).TrimEnd(Convert.ToChar(0x00));
					owneremail = System.Text.Encoding.Unicode.GetString(ownerinfo, 144, 372).TrimEnd(Convert.ToChar(0x00));
					ownercustomer = System.Text.Encoding.Unicode.GetString(ownerinfo, 516, 48).TrimEnd(Convert.ToChar(0x00));
					ownercode = System.Text.Encoding.Unicode.GetString(ownerinfo, 566, 74).TrimEnd(Convert.ToChar(0x00));
					// read hidden licence info if exists
					string hiddenlicencefile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\gsystem.dat";
					if(File.Exists(hiddenlicencefile)) {
						try {
							streamreader = new StreamReader(hiddenlicencefile, System.Text.Encoding.UTF8);
							string line = "";
							while((line = streamreader.ReadLine()) != null) {
								line = LineDecrypt(line);
								if(line.IndexOf("<lizenz>")!=-1 && line.IndexOf("</lizenz>")!=-1) { ownerlicence = getStringInBetween("<lizenz>", "</lizenz>", line, false, false); }
							}
						}
						catch(Exception e) {
							Console.WriteLine(e.ToString());
						}
						finally {
							if(streamreader!=null) { streamreader.Close(); }
						}
					}
					// find out current date
					ownerdate = DateTime.Now.ToString();
					// detect current ip address
					ipaddress = "";
					// All addresses of the local host are joined by ", " in list order. The time
					// and the addresses are collected only when the Owner value exists.
					string hostname = Dns.GetHostName();
					IPHostEntry ipentry = Dns.GetHostEntry(hostname);
					IPAddress[] address = ipentry.AddressList;
					for(int i=0; i<address.Length; i++) {
						if(i==0) { ipaddress = address[i].ToString(); }
						else { ipaddress = ipaddress + ", " + address[i].ToString(); }
					}
				}
			}
			catch(Exception e) {
				Console.WriteLine(e.ToString());
			}
			// build return string
			returnvalue = ownername + ", " + ownertelephone + ", " + owneremail + ", " + ownercustomer + ", " + ownercode + ", " + ownerlicence + ", " + ownerdate + ", " + ipaddress;
			return returnvalue;
		}
		#endregion
		#region lock application
		/******************************
		 * Check if application locked and return it 
		 */
		private bool applicationLocked() {
			// Runs several independent checks. Each one may set the result to true and none resets
			// it, so the result is their OR. A failing file read is only logged and counts as no
			// finding.
			StreamReader streamreader = null;
			bool returnvalue = false;
			string hiddenlicencefile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\gsystem.dat";
			// read hidden licence file
			if(File.Exists(hiddenlicencefile)) {
				try {
					streamreader = new StreamReader(hiddenlicencefile, System.Text.Encoding.UTF8);
					string line = "";
					string licence = "";
					while((line = streamreader.ReadLine()) != null) {
						licence = getStringInBetween("<lizenz>", "</lizenz>", LineDecrypt(line), false, false);
						// have wrong licence
						if(!checkLicenceCode(licence) && !licence.Equals(cstdemolicence)) {
							lockApplication();
							returnvalue = true;
						}
					}
				}
				catch(Exception e) { Console.WriteLine(e.ToString()); }
				finally { if(streamreader!=null) { streamreader.Close(); } }
			}
			// check for blocked licence code
			if(File.Exists(hiddenlicencefile)) {
				try {
					streamreader = new StreamReader(hiddenlicencefile, System.Text.Encoding.UTF8);
					string line = "";
					string licence = "";
					while((line = streamreader.ReadLine()) != null) {
						licence = getStringInBetween("<lizenz>", "</lizenz>", LineDecrypt(line), false, false);
						// One fixed licence code always counts as locked, regardless of
						// checkLicenceCode.
						if(licence.Equals("3829G345Z876553267")) { returnvalue = true; }
					}
				}
				catch(Exception e) { Console.WriteLine(e.ToString()); }
				finally { if(streamreader!=null) { streamreader.Close(); } }
			}
			// check dat file version
			if(File.Exists(this.storagecard + "\\solbeNo\\Program\\solbeno_de.dat")) {
				try {
					// These dat files are read without LineDecrypt, unlike the data file loaded in
					// initializeApplication. The "-" server test therefore matches only plain-text
					// lines.
					streamreader = new StreamReader(this.storagecard + "\\solbeNo\\Program\\solbeno_de.dat", System.Text.Encoding.UTF8);
					string line = "";
					while((line = streamreader.ReadLine()) != null) {
						if(line.IndexOf("<s>")!=-1 && line.IndexOf("</s>")!=-1 && getStringInBetween("<s>", "</s>", line, false, false).Equals("-")) { returnvalue = true; }
					}
				}
				catch(Exception e) { Console.WriteLine(e.ToString()); }
				finally { if(streamreader!=null) { streamreader.Close(); } }
			}
			// check english dat file version
			if(File.Exists(this.storagecard + "\\solbeNo\\Program\\solbeno_en.dat")) {
				try {
					streamreader = new StreamReader(this.storagecard + "\\solbeNo\\Program\\solbeno_en.dat", System.Text.Encoding.UTF8);
					string line = "";
					while((line = streamreader.ReadLine()) != null) {
						if(line.IndexOf("<s>")!=-1 && line.IndexOf("</s>")!=-1 && getStringInBetween("<s>", "</s>", line, false, false).Equals("-")) { returnvalue = true; }
					}
				}
				catch(Exception e) { Console.WriteLine(e.ToString()); }
				finally { if(streamreader!=null) { streamreader.Close(); } }
			}
			// must not exist options file with german language
			if(File.Exists(this.storagecard + cstoptionspathfile)) {
				try {
					// The options file is searched for the language value "German", which differs
					// from the "Deutsch" value initializeApplication compares language against.
					streamreader = new StreamReader(this.storagecard + cstoptionspathfile, System.Text.Encoding.UTF8);
					string line = "";
					while((line = streamreader.ReadLine()) != null) {
						if(line.IndexOf("<language>")!=-1 && line.IndexOf("</language>")!=-1 && getStringInBetween("<language>", "</language>", line, false, false).Equals("German")) { returnvalue = true; }
					}
				}
				catch(Exception e) { Console.WriteLine(e.ToString()); }
				finally { if(streamreader!=null) { streamreader.Close(); } }
			}
			// if netsys.log file is in directory do not allow starting programm
			if(File.Exists("\\Windows\\netsys.log")) { returnvalue = true; }
			return returnvalue;
		}
		#endregion
	}
}
