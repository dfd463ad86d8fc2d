/*
 * Two serial-port handlers drive the main window. The GPS handler reads NMEA text, parses GPGGA
 * and GPRMC sentences into the position, fix, altitude and speed labels, and appends one log
 * record per batch in the format picked in savelogtype. The dosimeter handler reads DoseRAE2
 * binary frames or TRZ1102 hex counts, updates the dose or cpm display, and sets a status comment
 * and alarm colours by thresholds. In fixed-point mode it also writes its own log. Both re-run
 * themselves on the UI thread through Invoke and share state only through form controls and the
 * gpssokui field, so the GPS logger reads the gigerValue and cpmvalue last written by the
 * dosimeter handler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Text;
using System.Collections.Generic;
namespace GigerRecorder
{
	public partial class gigerrecordermainWindow : System.Windows.Forms.Form
	{
		#region gpsreceiver
		/// <summary>
		/// GPS GPGGAを読んでパースする部分
		/// </summary>
		void gpsreceiverSerialport_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e) {
			// The serial port raises this on its worker thread. It is run again on the window's
			// thread, so that it and the dosimeter handler never touch the controls at once.
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			if (InvokeRequired) {
				Invoke(new System.IO.Ports.SerialDataReceivedEventHandler(gpsreceiverSerialport_DataReceived), sender, e);
				return;
			}
			string s;
			string sdata;
			// Collects every "$GP" line of this batch; only the .nme raw-log format writes it out.
			string gpslines = "";
			int p;
			int linep;
			string idodegrees = "";
			string keidodegrees = "";
			string gpsidotxt = "";
			string gpskeidotxt = "";
			string gpssokuiAmari = "0";
			int gpssokuiint = 0;
			string gpskoudotxt = "0.0 m";
			DateTime timenow = DateTime.Now;
			string gpsspeedtxt = "0";
			double gpsspeed_double;
			string gpscoursetxt = "0";
			double gpscourse_double;
			// These defaults stay when the batch has no matching sentence. With no GPGGA,
			// gpsgeoidhtxt remains "0.0m", so a Mix record ends in "0.0m\r\n" and the final write
			// step skips it.
			string gpsgeoidhtxt= "0.0m";
			
			//表示設定
			if ((gpsnameValue.Text != "使わない") && (gigernameValue.Text == "使わない")) {
				// GPS selected with no dosimeter ("使わない"): the title shows the run-log mode, the
				// status comment is set, and the panels get the neutral grey 212,208,200.
				this.Text = "GeigerRecorder[走行ログ記録モード]";
				if (gigernameValue.Text != "使わない") {
					gigerValue.Text = "0.0μSv/h";
				}
				statusbarComment.Text = "判断できません。";
				mainwindowBackpanel.BackColor = System.Drawing.Color.FromArgb(212,208,200);
				optionButton.BackColor = System.Drawing.Color.FromArgb(212,208,200);
				recordstartButton.BackColor = System.Drawing.Color.FromArgb(212,208,200);
				statusbar.BackColor = System.Drawing.Color.FromArgb(212,208,200);
			}
			//データを取得
			try {
				// Rs232で読めるだけ読む
				s = "";
				// In debugmode the text area is parsed instead of the port, so pasted sentences
				// exercise the same path.
				if (!debugmode)
					s = gpsreceiverSerialport.ReadExisting();
				if (debugmode)
					s = debugtextarea.Text;
			} catch (Exception ex) {
				// エラーが出たらその旨を処理する
				s = ex.Message;
			}
			sdata = s;
			// If there is no "$GP", IndexOf returns -1 and Substring throws, so the batch becomes
			// empty. Anything after the last CRLF is a partial sentence and is dropped.
			try {
				//最初の$GPから取り出す
				sdata = sdata.Substring(sdata.IndexOf("$GP",0));
				//最後の改行までを取り出す
				sdata = sdata.Substring(0,sdata.LastIndexOf("\r\n")+2);
			} catch {
				// 取り出しできない場合は要素なしにする。
				sdata = "";
			}
			s = sdata;
			
			// linep > 0 needs at least one character before the CRLF. A CRLF at position 0 or no
			// CRLF at all ends the loop; otherwise the line and its CRLF are removed at the bottom
			// and the next line is taken.
			do { 
				// 行単位で処理する。
				linep = s.IndexOf("\r\n");
				// 行が存在する場合
				if (linep > 0) {
					sdata = s.Substring(0,linep);
					if (sdata.LastIndexOf("$GP")!=-1) {
						// Every line containing "$GP" is collected in gpslines, which the raw .nme
						// log appends after its $DMDRT line.
						gpslines+=sdata+"\r\n";
					} else {
						// A line without "$GP" is blanked so neither sentence branch matches, but
						// the loop still advances past it.
						sdata="";
					}
					
					// Any parse failure, such as a missing comma making IndexOf return -1 or a
					// non-numeric field, jumps to the catch. That stops the rest of the batch,
					// while labels already set from this sentence keep their new text.
					try {
						// 行が$GPGGAで始まる場合
						if ((sdata.StartsWith("$GPGGA")) && (sdata.IndexOf("*")!=-1 )) {
							// 最初のGPGGAをとる
							sdata = sdata.Substring(7);
							// 最初の","まで 時刻とタイムゾーン
							p = sdata.IndexOf(",");
							// After skipping "$GPGGA," the first field is the UTC time hhmmss.ss.
							string timetxt = sdata.Substring(0,p);//時刻とタイムゾーン
							// 時刻表現に変える
							timetxt = timetxt.Insert(2,":");
							timetxt = timetxt.Insert(5,":");
							// "123456.00" becomes "12:34:56.00", that time on today's UTC date.
							// Nine hours are added for display, and the log formats subtract them
							// again.
							timenow = DateTime.UtcNow.Date.Add(DateTime.Parse(timetxt).TimeOfDay).AddHours(9);
							timetxt = timenow.ToString("HH:mm:ss");
							// p was the comma index, so p+1 drops the time and its comma.
							p++;
							sdata = sdata.Substring(p);
							// +2 takes the latitude, its comma and the hemisphere letter, e.g.
							// "3539.12345,N". The inserts below assume two degree digits and two
							// minute digits before the dot.
							p = sdata.IndexOf(",")+2;
							gpsidotxt = sdata.Substring(0,p);//緯度
							// 書式をX'XX.XXXXXにする
							gpsidotxt = gpsidotxt.Insert(2,"ﾟ");
							gpsidotxt = gpsidotxt.Replace(".","'");
							gpsidotxt = gpsidotxt.Insert(8,".");
							gpsidotxt = gpsidotxt.Replace(",", " ");
							gpsidoValue.Text = gpsidotxt;
							// p is the length of "ddmm.mmmm,N", so p+1 also drops the comma after
							// the hemisphere letter.
							p++;
							sdata = sdata.Substring(p);
							// Longitude has three degree digits, so the degree sign goes at 3 and
							// the dot at 9, e.g. "13945.67890,E" becomes "139ﾟ45'67.890 E".
							p = sdata.IndexOf(",")+2;
							gpskeidotxt = sdata.Substring(0,p);//経度
							// 書式をXX'XX.XXXXXにして
							gpskeidotxt = gpskeidotxt.Insert(3,"ﾟ");
							gpskeidotxt = gpskeidotxt.Replace(".","'");
							gpskeidotxt = gpskeidotxt.Insert(9,".");
							gpskeidotxt = gpskeidotxt.Replace(",", " ");
							gpskeidoValue.Text = gpskeidotxt;
							p++;
							sdata = sdata.Substring(p);
							p = sdata.IndexOf(",");
							// GGA fix quality per NMEA: 0 none, 1 GPS, 2 differential. It is kept
							// in a field so the log formats can reuse it.
							gpssokui = sdata.Substring(0,p);//測位方式
							p++;
							sdata = sdata.Substring(p);
							p = sdata.IndexOf(",");
							// The field after fix quality is the satellites-in-use count;
							// int.Parse throws on an empty field, which ends the batch.
							gpssokuiAmari = sdata.Substring(0,p);//測位の信頼性
							gpssokuiint = int.Parse(gpssokuiAmari);
							
							//測位感度による出力用の文字列を定義
							if (gpssokuiint <= 2) {
								gpssokuiAmari = " …";
							} else if (gpssokuiint == 3) {
								gpssokuiAmari = "ﾉ";
							} else if (gpssokuiint >= 4) {
								gpssokuiAmari = "ﾉｼ";
							}
							// Fix quality other than "0", "1" or "2" leaves the label unchanged.
							switch (gpssokui) {
								case "0":
									gpssokuiValue.Text = "(´-ω-｀)" + gpssokuiAmari;
									break;
								case "1":
									gpssokuiValue.Text = "(´・ω・｀)" + gpssokuiAmari;
									break;
								case "2":
									gpssokuiValue.Text = "(｀・ω・´)" + gpssokuiAmari;
									break;
							}
							//さらに読み進める
							p = sdata.IndexOf(",")+1;
							sdata = sdata.Substring(p);
							p = sdata.IndexOf(",")+1;
							sdata = sdata.Substring(p);
							// +2 keeps the unit, so "12.3,M" becomes "12.3 m" after the
							// replacements.
							p = sdata.IndexOf(",")+2;
							gpskoudotxt = sdata.Substring(0,p);//高度
							gpskoudotxt = gpskoudotxt.Replace(",", " ");
							gpskoudotxt = gpskoudotxt.Replace("M", "m");
							p++;
							sdata = sdata.Substring(p);
							gpskoudoValue.Text = gpskoudotxt;
							p = sdata.IndexOf(",")+2;
							// Geoid height is read the same way as altitude, e.g. "39.5,M" becomes
							// "39.5 m".
							gpsgeoidhtxt = sdata.Substring(0,p);//ジオイド高
							gpsgeoidhtxt = gpsgeoidhtxt.Replace(",", " ");
							gpsgeoidhtxt = gpsgeoidhtxt.Replace("M", "m");
							p++;
							sdata = sdata.Substring(p);
						}
						//GPRMCの処理
						else if ((sdata.StartsWith("$GPRMC")) && (sdata.IndexOf("*")!=-1 )) {
							// Skips "$GPRMC,"; the next steps skip time and status. The two p+3
							// steps each skip a coordinate plus ",N," or ",E,", landing on speed
							// and then course.
							sdata = sdata.Substring(7);
							p = sdata.IndexOf(",");
							sdata = sdata.Substring(p+1);
							p = sdata.IndexOf(",");
							sdata = sdata.Substring(p+1);
							p = sdata.IndexOf(",");
							sdata = sdata.Substring(p+3);
							p = sdata.IndexOf(",");
							sdata = sdata.Substring(p+3);
							p = sdata.IndexOf(",");
							gpsspeedtxt = sdata.Substring(0,p);
							p++;
							sdata = sdata.Substring(p);
							p = sdata.IndexOf(",");
							gpscoursetxt = sdata.Substring(0,p);
							p++;
							sdata = sdata.Substring(p);
							// NMEA speed is in knots; 10 knots gives 18.52 km/h.
							gpsspeed_double = double.Parse(gpsspeedtxt)*1.852;//knotをkm/hに変える
							if (gpscoursetxt == "") {
								gpscoursetxt = "0.0";
							}
							gpscourse_double = double.Parse(gpscoursetxt);
							// Course is shown only while moving, so a stationary fix keeps the
							// last heading.
							if (gpsspeed_double != 0) {
								statusBartempdeg.Text = gpscoursetxt;
							}
							statusBartempkmh.Text = gpsspeed_double.ToString();
							// With no dosimeter the large value label shows speed instead of dose.
							if (gigernameValue.Text == "使わない") {
								gigerValue.Text = gpsspeed_double.ToString("0km/h");
							}
						}
				

					} catch {
						// 取り出しに失敗した場合はエラーメッセージを吐く
						statusbarComment.Text = "センテンスどっかおかしかったぉ( ´･ω･)";
						break;
					}
					// Drops bytes that arrived after ReadExisting; the batch already copied into s
					// is unaffected.
					if (gpsreceiverSerialport.IsOpen) {
						gpsreceiverSerialport.DiscardInBuffer();
					}
					// Removes the processed line plus its two CRLF characters.
					s = s.Remove(0,linep+2);
				} else {
					break;
				}
			}
			while (linep!=-1);
			// 度分秒表示を度単位に変換して経緯度文字列変数に格納する。
			string idoR;
			string keidoR;
			
			//度単位に変換
			idoR = gpsidotxt; keidoR = gpskeidotxt;
			// Worked example: "35ﾟ39'12.345 N" becomes "35.39.12345". The part before the first dot
			// gives 35 degrees, and after it, "39.12345" / 60 = 0.65206, so idodegrees = "35.65206".
			// South and west get a minus sign, and the minutes are then taken away from the degrees.
			if ((idoR != "") || (keidoR != "") ){
				idoR = idoR.Replace(".","");
				idoR = idoR.Replace("ﾟ",".");
				idoR = idoR.Replace("'",".");
				idoR = idoR.Replace(" ", "");
				if  (idoR.EndsWith("S")) {
					idoR = "-" + idoR;
				}
				idoR = idoR.Replace("N","");
				idoR = idoR.Replace("S","");
				string wido = idoR.Substring(0,idoR.IndexOf("."));
				double didoR = double.Parse(wido);
				string didodfun = idoR.Substring(idoR.IndexOf(".")+1);
				double didodfunR = double.Parse(didodfun);
				didodfunR = didodfunR / 60.0;
				double idotemR = wido.StartsWith("-") ? didoR - didodfunR : didoR + didodfunR;
	
				keidoR = keidoR.Replace(".","");
				keidoR = keidoR.Replace("ﾟ",".");
				keidoR = keidoR.Replace("'",".");
				keidoR = keidoR.Replace(" ", "");
				if (keidoR.EndsWith("W")) {
					keidoR = "-" + keidoR;
				}
				keidoR = keidoR.Replace("E","");
				keidoR = keidoR.Replace("W","");
				keidoR = keidoR.TrimEnd();
				
				string keido = keidoR.Substring(0,keidoR.IndexOf("."));
				double dkeidoR = double.Parse(keido);
				string dkeidodfun = keidoR.Substring(keidoR.IndexOf(".")+1);
				double dkeidodfunR = double.Parse(dkeidodfun);
				dkeidodfunR = dkeidodfunR/60.0;
				double keidotemR = keido.StartsWith("-") ? dkeidoR - dkeidodfunR : dkeidoR + dkeidodfunR;
				idodegrees = idotemR.ToString();
				keidodegrees = keidotemR.ToString();
			}
			
			// ログ出力
			if ((saveenablecheckbox.Checked)&&((gigercounterSerialport.IsOpen)||(gpsreceiverSerialport.IsOpen))) {
				double svfilterdoubleValue = 0.0;
				// The value compared with the filter threshold: the displayed dose for DoseRAE2, a
				// fixed 9999.9 for TRZ1102.
				if (gigernameValue.Text == "DoseRAE2") {
					svfilterdoubleValue = double.Parse(gigerValue.Text.Replace("μSv/h",""));
				} else if (gigernameValue.Text == "TRZ1102") {
					svfilterdoubleValue = 9999.9;
				}
				// A record is written when the filter is off, no dosimeter is used, or the
				// threshold is at most the current value; e.g. threshold 0.5 with 0.42 μSv/h
				// writes nothing.
				if ((saveenablecheckbox.Checked) && ((!svfilter.Checked) || (gigernameValue.Text == "使わない"))
				    || ((saveenablecheckbox.Checked == true)&&(svfilter.Checked == true)&&(double.Parse(svfilterValue.Text) <= svfilterdoubleValue))) {
					// One file per local day, yyyyMMdd, under a per-format folder. FileMode.Append
					// creates the file, but the folder must already exist or FileStream throws.
					string logfilepath = System.DateTime.Today.ToString("yyyyMMdd");
					string recordtxt = "";
					string logfileext = ".log";
					DateTime keisokuDateTime = System.DateTime.Now;
					
					//ログ保存データの形式を決める
					if ((savelogtype.Text == "線量+GPSをMix")&&(gigernameValue.Text != "使わない")) {
						logfileext = ".log";
						// Replaces the digit in the shared gpssokui with a letter; a later GGA
						// sentence sets the digit again.
						if (gpssokui == "0") {
							gpssokui = "N";
						} else if (gpssokui == "1") {
							gpssokui = "A";
						} else if (gpssokui == "2") {
							gpssokui = "D";
						}
						// The sign becomes a hemisphere column, e.g. "-35.65206" becomes
						// "35.65206,S".
						if (idodegrees.StartsWith("-")) {
							idodegrees += ",S";
							idodegrees = idodegrees.Replace("-","");
						} else {
							idodegrees += ",N";
						}
						if (keidodegrees.StartsWith("-")) {
							keidodegrees += ",W";
							keidodegrees = keidodegrees.Replace("-", "");
						} else {
							keidodegrees += ",E";
						}
						logfilepath = "./log/log/"+logfilepath;
						if (gigernameValue.Text == "DoseRAE2") {
							// Replacing "μSv/h" with "," ends the dose column, e.g. "0.12μSv/h"
							// gives "0.12,". Subtracting nine hours restores the UTC time built
							// from the GGA sentence.
							recordtxt = "0,"
								+ keisokuDateTime.ToString("yyyy/M/d H:m:s.fffff") + ",,"
								+ gigerValue.Text.Replace("μSv/h",",") //時刻 線量、ごみまでのカンマ
								+ gigerkeisu.Value.ToString() + ","
								+ "2,"
								+ keisokuheight.Value.ToString() + "," //係数 線量計ID 観測高さ
								+ "GPS," //GPS情報の区切り文字
								+ gpssokui//測位方式
								+ ","
								+ timenow.AddHours(-9).ToString("yyyy/M/d,H:m:s.fffff")//GPS管理の時刻
								+ ","
								+ idodegrees //緯度
								+ ","
								+ keidodegrees //経度
								+ ","
								+ gpsspeedtxt + ",N,"//速度
								+ gpscoursetxt//方向
								+ ","
								+ gpssokuiint + ","//測位信頼性
								+ gpskoudotxt.Replace(" m", ",M") //高度
								+ ","
								+ gpsgeoidhtxt.Replace(" m", ",M") //ジオイド高
								+ "\r\n";
						} else if (gigernameValue.Text == "TRZ1102") {
							// TRZ1102 writes the unaveraged cpmvalue into the cpm column and
							// leaves the dose column empty.
							recordtxt = "0,"
								+ keisokuDateTime.ToString("yyyy/M/d H:m:s.fffff") + ","
								+ cpmvalue.Text
								+ ",," + gigerkeisu.Value.ToString() + ","
								+ "1," + keisokuheight.Value.ToString()
								+ ","
								+ "GPS,"//GPS情報の区切り文字
								+ gpssokui + ","
								+ timenow.AddHours(-9).ToString("yyyy/M/d,H:m:s.fffff")//GPS管理の時刻
								+ ","
								+ idodegrees //緯度
								+ ","
								+ keidodegrees //経度
								+ ","
								+ gpsspeedtxt + ",N,"//速度
								+ gpscoursetxt//方向
								+ ","
								+ gpssokuiint + ","//測位信頼性
								+ gpskoudotxt.Replace(" m", ",M") //高度
								+ ","
								+ gpsgeoidhtxt.Replace(" m", ",M") //ジオイド高
								+ "\r\n";
						}
						// When fileno is not "0", this batch writes the header line instead of a
						// data line, and fileno is reset so later batches write data.
						if (fileno.Text != "0") {
							recordtxt = "LineNo,Day time,cpm,microSv/h,,\r\n";
							fileno.Text = "0";
						}
					} else if ((savelogtype.Text == "POTフォーマット")&&(gigernameValue.Text != "使わない")&&(idodegrees != "")) {
						logfilepath = "./log/pot/"+logfilepath;
						logfileext = ".pot";
						// Example "35ﾟ39'12.345 N": Substring(6,5) is "12.34", the first four
						// decimals of the minutes, and 12.34*60/100 = 7.404 seconds. The latitude
						// becomes "35'39'07'4", degrees, minutes, seconds and tenths.
						string hyojitxt = gpsidotxt.Replace("ﾟ","'");
						double keisanidobunget = double.Parse(hyojitxt.Substring(6,5)) * 60 / 100;
						hyojitxt = hyojitxt.Replace(".","'");
						string idotxt = hyojitxt.Substring(0,5) + "\'" + keisanidobunget.ToString("00.0");
						idotxt = idotxt.Replace(".","'");
						if (gpsidotxt.EndsWith("S")) {
							idotxt = "-" + idotxt;
						}
						hyojitxt = gpskeidotxt.Replace("ﾟ","'");
						// Longitude uses offsets one larger for its three degree digits.
						double keisankeidobunget = double.Parse(hyojitxt.Substring(7,5)) * 60 / 100;
						hyojitxt = hyojitxt.Replace(".","'");
						string keidotxt = hyojitxt.Substring(0,6) + "\'" + keisankeidobunget.ToString("00.0");
						keidotxt = keidotxt.Replace(".","'");
						if (gpskeidotxt.EndsWith("W")) {
							keidotxt = "-" + keidotxt;
						}
						string pdamonth = DateTime.Now.Month+"";
						// "12.3 m" gives 12.3, rounded to 12; Math.Round rounds halves to even.
						double alt = double.Parse(gpskoudotxt.Replace(" m", ""));
						alt = Math.Round(alt);
						// "/" separates POT fields, so any slash in the dose text is swapped for a
						// full-width one.
						recordtxt = "ORD=POI/tex=" + gigerValue.Text.Replace("/","／") + " , "
							+ keisokuheight.Value.ToString()
							+ "cm/ide="+ gpsnameValue.Text
							+ "/des=" + gigernameValue.Text
							+ "/ido=0" + idotxt
							+ "/kei=" + keidotxt
							+ "/alt=" + alt.ToString().Replace(".0 m","")
							+ "/col=12"
							+ "/pda=" + timenow.AddHours(-9).ToString("dd");
						//DateTimeのToStringが-JAN-と表示してくれなかったので自前で作る
						switch (pdamonth) {
							case "1":
								recordtxt = recordtxt + "-JAN-";
								break;
							case "2":
								recordtxt = recordtxt + "-FEB-";
								break;
							case "3":
								recordtxt = recordtxt + "-MAR-";
								break;
							case "4":
								recordtxt = recordtxt + "-APR-";
								break;
							case "5":
								recordtxt = recordtxt + "-MAY-";
								break;
							case "6":
								recordtxt = recordtxt + "-JUN-";
								break;
							case "7":
								recordtxt = recordtxt + "-JUL-";
								break;
							case "8":
								recordtxt = recordtxt + "-AUG-";
								break;
							case "9":
								recordtxt = recordtxt + "-SEP-";
								break;
							case "10":
								recordtxt = recordtxt + "-OCT-";
								break;
							case "11":
								recordtxt = recordtxt + "-NOV-";
								break;
							case "12":
								recordtxt = recordtxt + "-DEC-";
								break;
						}
						recordtxt = recordtxt + timenow.AddHours(-9).ToString("yy")
							+ "/pti=" + timenow.AddHours(-9).ToString("HH:mm:ss") + "\r\n";
						if (fileno.Text != "0") {
							fileno.Text = "0";
						}
						//もし、POT出力しているファイルが存在しないときはDAT=を追加する
						if (System.IO.File.Exists(logfilepath+logfileext) == false) {
							recordtxt = "DAT=WGS84/WGS84/0.000/0.00000000/0/0/0\r\n" + recordtxt;
						}
					} else if (((savelogtype.Text == "生ログに$DMDRT付加")||(gigernameValue.Text == "使わない"))) {
						logfilepath = "./log/nme/"+logfilepath;
						logfileext = ".nme";
						// With a dosimeter open, one $DMDRT line comes before the batch's GPS
						// lines; otherwise only the GPS lines are written.
						if ((gigercounterSerialport.IsOpen)&&(gigernameValue.Text != "使わない")) {
							if (gigernameValue.Text == "DoseRAE2") {
								// DoseRAE2 puts the dose in the first value column and 0 in the
								// cpm column; TRZ1102 below does the reverse.
								recordtxt = "$DMDRT,0,"
									+ timenow.AddHours(-9).ToString("yyyyMMdd,HHmmss.fffff")
									+ ","
									+ gigerValue.Text.Replace("μSv/h","")
									+ ",0,"
									+ gigerkeisu.Value.ToString()
									+ ","
									+ keisokuheight.Value.ToString()
									+ ",*";
							} else if (gigernameValue.Text == "TRZ1102") {
								recordtxt = "$DMDRT,0,"
									+ timenow.AddHours(-9).ToString("yyyyMMdd,HHmmss.fffff")
									+",0,"
									+ cpmvalue.Text
									+ ","
									+ gigerkeisu.Value.ToString()
									+ ","
									+ keisokuheight.Value.ToString()
									+ ",*";
							}
							// XOR of the characters between '$' and '*', written as two hex digits
							// after '*', as in an NMEA checksum.
							Char[] recordbuff = recordtxt.ToCharArray();
							// Starts after '$'. The '*' is the last character, at Length-1, so
							// stopping at Length-2 leaves it out of the XOR.
							int checksum = recordbuff[1];
							for (int bufcount = 2;bufcount <= recordtxt.Length - 2; bufcount++) {
								checksum = checksum ^ recordbuff[bufcount];
							}
							string nmeachecksum = string.Format("{0:X2}",checksum);
							recordtxt = recordtxt + nmeachecksum + "\r\n" + gpslines;
							if (fileno.Text != "0") {
								// The header form replaces the dose line but still carries this
								// batch's GPS lines.
								recordtxt = "$DMDRT,*43\r\n" + gpslines;
								fileno.Text = "0";
							}
						} else {
							recordtxt = gpslines;
						}
					} else if ((savelogtype.Text == "7色プロットツール")&&(gigernameValue.Text != "使わない")&&(idodegrees !="")) {
						logfilepath = "./log/ggm/"+logfilepath;
						logfileext = ".txt";
						// Caps the text length, e.g. "35.652057123" becomes "35.652057". This
						// format keeps the +9 hour time.
						if (idodegrees.Length > 9) idodegrees = idodegrees.Substring(0,9);
						if (keidodegrees.Length > 10) keidodegrees = keidodegrees.Substring(0,10);
						recordtxt = timenow.ToString("HH:mm:ss") + "\t"
						+ timenow.ToString("yyyy/MM/dd") + "\t"
						+ gigerValue.Text.Replace("μSv/h","")
						+ "\t"
						+ idodegrees + "\t" + keidodegrees + "\r\n";
						if (fileno.Text != "0") {
							fileno.Text = "0";
						}
					}
					FileStream keisokuhiLogStream = new FileStream(logfilepath+logfileext,FileMode.Append);
					StreamWriter keisokuhiLogStreamWriter = new StreamWriter(keisokuhiLogStream,System.Text.Encoding.GetEncoding(Chrcode.Text));
					// The file is opened before this check, so a skipped record still creates an
					// empty daily file.
					if (recordtxt.EndsWith("0.0m\r\n")) {
						//ジオイド高が初期値0.0mのままの行は出力しない。
						recordtxt = "";
					} else {
						keisokuhiLogStreamWriter.Write(recordtxt);
					}
					// The writer is closed before its stream so buffered text is flushed first.
					keisokuhiLogStreamWriter.Close();
					keisokuhiLogStream.Close();
				}
			}
		}
		#endregion
		
		#region Main Window GUI Frame etc..
		void configFowardwindow_CheckedChanged(object sender, EventArgs e) {
			// Keeps the window above others while the checkbox is ticked.
			TopMost = configFowardwindow.Checked;
		}
		
		/// <summary>
		/// GigerCounterのRs232c Data Read
		/// </summary>
		void gigercounterSerialport_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e) {
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			if (InvokeRequired) {
				Invoke(new System.IO.Ports.SerialDataReceivedEventHandler(gigercounterSerialport_DataReceived), sender, e);
				return;
			}
			// Only the bytes present at entry are read; later bytes raise another event.
			int count = gigercounterSerialport.BytesToRead;
			double dosevalue = 0;
			// The panel is green-yellow while a reading is processed and set to green at the end.
			statusPanel.BackColor = Color.GreenYellow;
			if (gigernameValue.Text == "DoseRAE2") {
				byte[] data = new byte[count];
				string datatemp = "";
				int valuebytecount = 1;
				//現在の表示値に応じて読み取るバイト数を決める
				if (double.Parse(gigerValue.Text.Replace("μSv/h","")) > 167760) {
					valuebytecount = 4;
				} else if (double.Parse(gigerValue.Text.Replace("μSv/h","")) > 650) {
					valuebytecount = 3;
				} else if (double.Parse(gigerValue.Text.Replace("μSv/h","")) > 1) {
					valuebytecount = 2;
				}
				if (gigercounterSerialport.IsOpen) {
					gigercounterSerialport.Read(data, 0, count);
				}
				if (gigercounterSerialport.IsOpen) {
					gigercounterSerialport.DiscardOutBuffer();
				}
				// A frame is accepted only if it is long enough, ends with 125 and has 4 four
				// bytes from the end. The value bytes sit just before that 4, most significant
				// first; e.g. 0x01,0x2C gives 300, shown as 3.00μSv/h.
				if ((count > valuebytecount + 3) && (data[count-1] == 125) && (data[count-4] == 4)) {
					if (valuebytecount > 3)
						datatemp = string.Format("{0:X2}",data[count - 8]);
					if (valuebytecount > 2)
						datatemp = datatemp + string.Format("{0:X2}",data[count - 7]);
					if (valuebytecount > 1)
						datatemp = datatemp + string.Format("{0:X2}",data[count - 6]);
					if (valuebytecount > 0)
						datatemp = datatemp + string.Format("{0:X2}",data[count - 5]);
					dosevalue = Int32.Parse(datatemp, System.Globalization.NumberStyles.HexNumber)/100.0;
					string dose = dosevalue.ToString("0.00");
					dose = dose + "μSv/h";
					gigerValue.Text = dose;
					string modetxt = "[汚染地図作製ﾓｰﾄﾞ]";
					if ((gigernameValue.Text != "使わない")&&(gpsnameValue.Text == "使わない")) {
						modetxt ="[定点観測モード]";
					} 
					this.Text = dose + " - GeigerRecorder" + modetxt;
				} else {
					// A rejected frame keeps the previous displayed dose for the threshold checks
					// below.
					dosevalue = double.Parse(gigerValue.Text.Replace("μSv/h",""));
				}
			} else if (gigernameValue.Text == "TRZ1102") {
				string data = "";
				if (gigercounterSerialport.IsOpen) {
					data = gigercounterSerialport.ReadExisting();
					gigercounterSerialport.DiscardInBuffer();
					data = data.Replace("\r\n","");
					int intdata = 0;
					double doubledata = 0.0;
					// Only exactly six hex characters, without "A\0A", are taken as a count.
					if ((data.Length == 6) && (data.IndexOf("A\0A") == -1 )) {
						intdata = int.Parse(data, System.Globalization.NumberStyles.HexNumber);
						// Example "800000" is 8388608 / 0x1000000 = 0.5, times 11.7 = 5.85, then
						// times both factors; at 1 and 1 it shows "6".
						doubledata = ((double)intdata / 0x1000000) * 1.17 * 10.0 * (double)gigerkeisu.Value;
						doubledata = doubledata * (double)kouseiCpm.Value;
						cpmvalue.Text = doubledata.ToString("#######0");
						if (gigerValue.Text == "cpm") {
							gigerValue.Text = "0cpm";
						}
						int cpmover = 0;
						// Moving window over cpmdata[1..N], N from heikinkatimevalue: each slot
						// takes the next one's value while being summed, the new count goes into
						// slot N, and the sum is divided by N. Slot 0 is never used, and the array
						// must hold index N+1.
						for (int ci = 1;ci <= int.Parse(heikinkatimevalue.Value.ToString());ci++) {
							cpmdata[ci] = cpmdata[ci + 1];
							cpmover = cpmover + cpmdata[ci];
						}
						cpmdata[int.Parse(heikinkatimevalue.Value.ToString())] = int.Parse(doubledata.ToString("#######0"));
						cpmover = cpmover + cpmdata[int.Parse(heikinkatimevalue.Value.ToString())];
						// Slot 1 becomes nonzero once the window has filled, and then the
						// offset-reset button returns to grey.
						if (cpmdata[1] != 0) {
							idokeidooffsetresetbutton.BackColor = System.Drawing.Color.FromArgb(212,208,200);
						}
						double cpmAverage = (double)cpmover/(double)heikinkatimevalue.Value;
						gigerValue.Text = cpmAverage.ToString("#######0") + "cpm";
						string modetxt = "[汚染地図作製ﾓｰﾄﾞ]";
						if ((gigernameValue.Text != "使わない")&&(gpsnameValue.Text == "使わない")) {
							modetxt ="[定点観測モード]";
						} 
						this.Text = cpmAverage.ToString("#######0") + "cpm" + " - GeigerRecorder" + modetxt;
						// Counts readings whose raw cpm exceeds background times the percent. With
						// 30 and 150%, a limit of 45, a reading of 50 adds one; any reading at or
						// below it resets the count to zero.
						if ((BackGroundValue.Value * decimal.Parse(alartcpmpercentvalue.Text.Replace("%",""))/100)
						    < decimal.Parse(cpmvalue.Text)) {
							cpmovercount.Text = (int.Parse(cpmovercount.Text) + 1).ToString();
							if (int.Parse(cpmovercount.Text) > int.Parse(alarttime.Value.ToString())
							    && (useAlart.Checked)) {
								//アラートきたこれ
								mainwindowBackpanel.BackColor = Color.Yellow;
							}
						} else {
							cpmovercount.Text = "0";
						}
					}
				}
			}
			//線量による状態判定
			bool dosealart = false;
			// dosevalue is in μSv/h, so 10000000 is 10 Sv/h. The checks run from highest to lowest,
			// so only the first limit exceeded sets the comment.
			if (dosevalue > 10000000.0) {
				statusbarComment.Text = "10Sv/hです。もうどうにでもな～れ(´・ω・｀)";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 4000000.0) {
				statusbarComment.Text = "半数が死亡します!!直ちに退避して下さい!!";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 1000000.0) {
				statusbarComment.Text = "放射線病の恐れがあります!!退避して下さい!!";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 250000.0) {
				statusbarComment.Text = "胎児が危険なレベルです。退避して下さい！";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 5.71) {
				statusbarComment.Text = "原発作業上限値(50mSv/y)を超える空間線量です。";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 3.8) {
				statusbarComment.Text = "国の暫定基準値(20mSv/y)を超える空間線量です。";
				if (forceAlartcheck.Checked) {
					dosealart = true;
				}
			} else if (dosevalue > 0.23) {
				statusbarComment.Text = "一般公衆基準値(1mSv/y)を超える空間線量です。";
				// The 0.23–3.8 band never sets the forced alarm.
				dosealart = false; 
			} else {
				//0.23uSv/h以下の時
				if ((int.Parse(cpmovercount.Text) <= int.Parse(alarttime.Value.ToString())) && (gigernameValue.Text == "DoseRAE2")) {
					statusbarComment.Text = "この場所は多分問題ありません。";
					dosealart = false;
				} else if ((int.Parse(cpmovercount.Text) <= int.Parse(alarttime.Value.ToString())) && (gigernameValue.Text == "TRZ1102")) {
					statusbarComment.Text = "計測中です。";
					dosealart = false;
				} else if ((int.Parse(cpmovercount.Text) > int.Parse(alarttime.Value.ToString())) && (useAlart.Checked) && (gigernameValue.Text == "TRZ1102")) {
					statusbarComment.Text = "汚染があるかもしれません。。。";
					dosealart = false;
				}
			}
			String voicefilename="";			
			//アラート（線量別も含め）動作処理
			if ((forceAlartcheck.Checked == true)&&(dosealart == true)) {
				// Forced alarm: pink panel, warn.wav from the working directory, and a 10-second
				// balloon.
				this.mainwindowBackpanel.BackColor = Color.FromName("Pink");
				//アラートのイベント処理をここに
				voicefilename = "warn.wav";
				System.Media.SoundPlayer player = new System.Media.SoundPlayer(voicefilename);
		        player.Play();
				notifyIcon1.BalloonTipTitle = "警 告!! ("+ System.DateTime.Now.ToLongTimeString()+")";
				notifyIcon1.BalloonTipText = gigerValue.Text + " 高線量 危険です!";
				notifyIcon1.BalloonTipIcon = ToolTipIcon.Warning;
				notifyIcon1.ShowBalloonTip(10000);
			} else if ((dosevalue >= double.Parse(alartValue.Text)) && (useAlart.Checked)) {
				//アラートイベント処理をここに
				mainwindowBackpanel.BackColor = Color.Yellow;
				if (useSound.Checked == true) {
					voicefilename = "info.wav";
					SoundPlayer player = new System.Media.SoundPlayer(voicefilename);
			        player.Play();
				}
				if (usePopup.Checked == true) {
					notifyIcon1.BalloonTipTitle = "お知らせ ("+ System.DateTime.Now.ToLongTimeString()+")";
					notifyIcon1.BalloonTipText = gigerValue.Text + " アラート設定値を超えました。";
					notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
					notifyIcon1.ShowBalloonTip(3000);
				}
			}
			//背景色規定色
			if ((int.Parse(cpmovercount.Text) <= int.Parse(alarttime.Value.ToString()))
			    && dosevalue < double.Parse(alartValue.Text)) {
				mainwindowBackpanel.BackColor = System.Drawing.Color.FromArgb(212,208,200);
			}
			if ((int.Parse(cpmovercount.Text) <= int.Parse(alarttime.Value.ToString()))
			    && (dosealart == false) && (useAlart.Checked == false)) {
				//緑でいいと判断したときは背景色、ふつーの色に
				mainwindowBackpanel.BackColor = System.Drawing.Color.FromArgb(212,208,200);
			}
			statusPanel.BackColor = Color.Green;
			
			int timeint;
			int nowsecint;
			int intsubtraction;

			//定点観測モードのログ出力
			if ((gigernameValue.Text != "使わない")&&(gpsnameValue.Text == "使わない")&&(saveenablecheckbox.Checked)) {
				// DateTimeNowValue holds the second of the last write. A record is written when
				// the clock second differs from it by more than 1, e.g. stored 10 and now 12
				// writes, now 11 does not.
				timeint = int.Parse(DateTimeNowValue.Text);
				nowsecint = System.DateTime.Now.Second;
				intsubtraction = timeint - nowsecint;
				if (Math.Abs(intsubtraction) > 1) {
					string logfilepath = System.DateTime.Today.ToString("yyyyMMdd");
					string recordtxt = "";
					string logfileext = "_FPO.log";
					DateTime keisokuDateTime = System.DateTime.Now;
					DateTimeNowValue.Text = keisokuDateTime.Second.ToString();
					if (gigernameValue.Text == "DoseRAE2") {
						recordtxt = "0,"
							+ keisokuDateTime.ToString("yyyy/M/d H:m:s.fffff") + ",,"
							+ gigerValue.Text.Replace("μSv/h",",") //時刻 線量、ごみまでのカンマ
							+ gigerkeisu.Value.ToString() + ","
							+ "2,"
							+ keisokuheight.Value.ToString() + "\r\n";//係数 線量計ID 観測高さ
					} else if (gigernameValue.Text == "TRZ1102") {
						// Uses the averaged display, e.g. "25cpm" becomes "25,," for the cpm
						// column and an empty dose column.
						recordtxt = "0,"
							+ keisokuDateTime.ToString("yyyy/M/d H:m:s.fffff") + ","
							+ gigerValue.Text.Replace("cpm",",,")
							+ gigerkeisu.Value.ToString() + ","
							+ "1,"
							+ keisokuheight.Value.ToString() + "\r\n";
					}
					// Fixed-point records go to ./log/fpo/yyyyMMdd_FPO.log, which must be in an
					// existing folder.
					FileStream keisokuhiLogStream = new FileStream("./log/fpo/"+logfilepath+logfileext,FileMode.Append);
					StreamWriter keisokuhiLogStreamWriter = new StreamWriter(keisokuhiLogStream,System.Text.Encoding.GetEncoding(Chrcode.Text));
					keisokuhiLogStreamWriter.Write(recordtxt);
					keisokuhiLogStreamWriter.Close();
					keisokuhiLogStream.Close();
				}
			}
		}
		#endregion
	}
}
