/*
 * Event handlers for the recorder's main form. They keep the settings controls consistent with the
 * chosen GPS and dosimeter entries, and they respond to timers, gamepad buttons, keys and mouse
 * clicks. The GPS combo handler, the dosimeter combo handler and the checkbox handlers all enable
 * and disable the same shared controls. The final state therefore depends on which handler ran
 * last and on boxes such as configPotinterface, svfilter, idokeidooffsetcheck and
 * saveenablecheckbox. Handlers that should act only while recording first check that
 * recordstartButton reads 計測終了(&S). timer1_Tick converts the GPS labels to decimal degrees and
 * puts a data line on the clipboard, and closing the form writes every setting to
 * GeigerRecorder.ini.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics;

#endregion

namespace GigerRecorder {
    public partial class gigerrecordermainWindow : Form {

        /// <summary>
        /// Choosing 使わない turns off every GPS-dependent option. Any other choice re-enables options
        /// in layers, each behind the box it depends on: configTokyo and idokeidooffsetcheck behind
        /// configPotinterface, svfilterValue behind svfilter, and the offset spinners and reset
        /// button behind idokeidooffsetcheck. Picking a GPS also forces saveenablecheckbox on.
        /// </summary>
        private void gpsnameValue_SelectionChangeCommitted(object sender, EventArgs e) {
            if (gpsnameValue.Text.Equals("使わない")) {
                gpscomValue.Enabled = false;
                gpsbaudValue.Enabled = false;
                configPotinterface.Enabled = false;
                configTokyo.Enabled = false;
                svfilter.Enabled = false;
                svfilterValue.Enabled = false;
                savelogtype.Enabled = false;
                calkeidoValue.Enabled = false;
                calidoValue.Enabled = false;
                // With the cpm-reading dosimeter, the reset button clears cpm data rather than GPS
                // offsets (see idokeidooffsetresetbutton_Click). It and the percent box therefore
                // stay usable without a GPS.
                if (!gigernameValue.Text.Equals("TRZ1102") ) {
                    idokeidooffsetresetbutton.Enabled = false;
                    alartcpmpercentvalue.Visible = false;
                }
                idokeidooffsetcheck.Enabled = false;
                shiorienable.Enabled = false;
            } else {
                // The reset button's color follows the dosimeter type in every handler. It is Gray
                // for the cpm model and 212,208,200 for the μSv/h model.
                if (gigernameValue.Text.Equals("TRZ1102") ) {
                    alartcpmpercentvalue.Visible = true;
                    idokeidooffsetresetbutton.BackColor = Color.Gray;
                }
                gpscomValue.Enabled = true;
                gpsbaudValue.Enabled = true;
                if (gigernameValue.Text.Equals("DoseRAE2") ) {
                    usePopup.Enabled = true;
                    alartcpmpercentvalue.Visible = false;
                    idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                }
                saveenablecheckbox.Checked = true;
                saveenablecheckbox.Enabled = true;
                configPotinterface.Enabled = true;
                savelogtype.Enabled = true;
                if (configPotinterface.Checked) {
                    configTokyo.Enabled = true;
                    idokeidooffsetcheck.Enabled = true;
                }
                svfilter.Enabled = true;
                if (svfilter.Checked) {
                    svfilterValue.Enabled = true;
                    usePopup.Enabled = true;
                }
                if (idokeidooffsetcheck.Checked) {
                    calkeidoValue.Enabled = true;
                    calidoValue.Enabled = true;
                    idokeidooffsetresetbutton.Enabled = true;
                }
                // These two log formats rule out the shiorienable key option. The same test
                // appears in savelogtype_SelectionChangeCommitted and in the dosimeter handler, so
                // all three must stay in step.
                if (savelogtype.Text.Equals("7色プロットツール") || savelogtype.Text.Equals("POTフォーマット")) {
                    shiorienable.Enabled = false;
                } else {
                    shiorienable.Enabled = true;
                }
                // With no dosimeter there is nothing to log. The logging controls enabled earlier
                // in this branch are switched off again here, so this block has to stay last.
                if (gigernameValue.Text.Equals("使わない")) {
                    savelogtype.Enabled = false;
                    svfilterValue.Enabled = false;
                    shiorienable.Enabled = false;
                    svfilter.Enabled = false;
                }
            }
        }
        /// <summary>
        /// The dosimeter combo counterpart of the GPS handler. Choosing 使わない disables the dosimeter
        /// and alert controls and turns the main readout into a speed display. The cpm model
        /// enables calibration, background and averaging but leaves most alert options off. The
        /// μSv/h model does the reverse, and the GPS-dependent logging controls are then rechecked.
        /// </summary>
        private void gigernameValue_SelectionChangeCommitted(object sender, EventArgs e) {
            if (gigernameValue.Text.Equals("使わない")) {
                idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                idokeidooffsetresetbutton.Enabled = false;
                alartcpmpercentvalue.Visible = false;
                alarttime.Enabled = false;
                kouseiCpm.Enabled = false;
                useFilter.Enabled = false;
                BackGroundValue.Enabled = false;
                keisokuheight.Enabled = false;
                gigerkeisu.Enabled = false;
                useAlart.Enabled = false;
                alartValue.Enabled = false;
                usePopup.Enabled = false;
                useSound.Enabled = false;
                forceAlartcheck.Enabled = false;
                heikinkatimevalue.Enabled = false;
                gigercomValue.Enabled = false;
                gigerbaudValue.Enabled = false;
                svfilter.Enabled = false;
                svfilterValue.Enabled = false;
                savelogtype.Enabled = false;
                shiorienable.Enabled = false;
                geigername.Enabled = false;
                heikinkatimevalue.Enabled = false;
                gamepadbackgroundsetbuttonvalue.Enabled = false;
                gamepadcpmresetbuttonvalue.Enabled = false;
                gamepadshioributtonvalue.Enabled = false;
                gamepadstartbuttonvalue.Enabled = false;
                // Without a dosimeter, the main readout label and value show speed in km/h.
                // Choosing a model below sets them back to 測定値 with that model's unit.
                gigervalueLabel.Text = "速度 ：";
                gigerValue.Text = "0km/h";
            } else {
                if (gigernameValue.Text.Equals("TRZ1102")) {
                    alartcpmpercentvalue.Visible = true;
                    useAlart.Enabled = true;
                    alartValue.Enabled = false;
                    usePopup.Enabled = false;
                    useSound.Enabled = false;
                    forceAlartcheck.Enabled = false;
                    idokeidooffsetresetbutton.Enabled = true;
                    idokeidooffsetresetbutton.BackColor = Color.Gray;
                    kouseiCpm.Enabled = true;
                    useFilter.Enabled = true;
                    BackGroundValue.Enabled = true;
                    heikinkatimevalue.Enabled = true;
                    geigername.Enabled = true;
                    // The cpm model never gets the Sv filter. The saveenablecheckbox block further
                    // down also skips it for this model.
                    svfilter.Enabled = false;
                    svfilterValue.Enabled = false;
                    gigervalueLabel.Text = "測定値 ：";
                    gigerValue.Text = "0cpm";
                    gamepadbackgroundsetbuttonvalue.Enabled = true;
                    gamepadcpmresetbuttonvalue.Enabled = true;
                    gamepadshioributtonvalue.Enabled = true;
                    gamepadstartbuttonvalue.Enabled = true;
                    if (gpsnameValue.Text.Equals("使わない")){
                        idokeidooffsetresetbutton.Enabled = true;
                        idokeidooffsetresetbutton.BackColor = Color.Gray;
                    }
                    if (useAlart.Checked) {
                        alarttime.Enabled = true;
                    }
                }
                if (gigernameValue.Text.Equals("DoseRAE2")) {
                    alartcpmpercentvalue.Visible = false;
                    gamepadbackgroundsetbuttonvalue.Enabled = true;
                    gamepadcpmresetbuttonvalue.Enabled = true;
                    gamepadshioributtonvalue.Enabled = true;
                    gamepadstartbuttonvalue.Enabled = true;
                    alarttime.Enabled = false;
                    if (useAlart.Checked) {
                        useSound.Enabled = true;
                    } else if (!useAlart.Checked) {
                        useSound.Enabled = false;
                    }
                    kouseiCpm.Enabled = false;
                    useFilter.Enabled = false;
                    BackGroundValue.Enabled = false;
                    heikinkatimevalue.Enabled = false;
                    geigername.Enabled = false;
                    heikinkatimevalue.Enabled = false;
                    gigervalueLabel.Text = "測定値 ：";
                    gigerValue.Text = "0.00μSv/h";
                    // For the μSv/h model the reset button only clears GPS offsets, so it is
                    // enabled only when idokeidooffsetcheck is both enabled and checked. Example:
                    // Enabled true and Checked false means it is enabled here and then disabled
                    // again two steps below.
                    if (idokeidooffsetcheck.Enabled) {
                        idokeidooffsetresetbutton.Enabled = true;
                        idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                    }
                    if (!idokeidooffsetcheck.Enabled) {
                        idokeidooffsetresetbutton.Enabled = false;
                        idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                    }
                    if (!idokeidooffsetcheck.Checked) {
                        idokeidooffsetresetbutton.Enabled = false;
                    }
                }
                gigercomValue.Enabled = true;
                gigerbaudValue.Enabled = true;
                // Logging options come back only while saving is on, and never for the cpm model.
                if (saveenablecheckbox.Checked && !gigernameValue.Text.Equals("TRZ1102")) {
                    svfilter.Enabled = true;
                    if (svfilter.Checked) {
                        svfilterValue.Enabled = true;
                    }
                    savelogtype.Enabled = true;
                }
                keisokuheight.Enabled = true;
                gigerkeisu.Enabled = true;
                if (gigernameValue.Text.Equals("DoseRAE2")) {
                    useAlart.Enabled = true;
                    forceAlartcheck.Enabled = true;
                }
                // Alert value, popup and sound options are offered only to the μSv/h model, and
                // only while useAlart is ticked.
                if (useAlart.Checked && gigernameValue.Text.Equals("DoseRAE2")) {
                    alartValue.Enabled = true;
                    usePopup.Enabled = true;
                    useSound.Enabled = true;
                }
                if (savelogtype.Text.Equals("7色プロットツール") || savelogtype.Text.Equals("POTフォーマット") && !gpsnameValue.Text.Equals("使わない")) {
                    shiorienable.Enabled = false;
                } else {
                    shiorienable.Enabled = true;
                }
                // Without a GPS, the logging options end up off whatever the steps above decided.
                // This matches the GPS handler.
                if (gpsnameValue.Text.Equals("使わない")) {
                    savelogtype.Enabled = false;
                    svfilterValue.Enabled = false;
                    shiorienable.Enabled = false;
                    svfilter.Enabled = false;
                }
            }
        }
        /// <summary>
        /// The alert checkbox recolors the back panel unless it is Pink. It then updates the
        /// options of whichever dosimeter model is selected.
        /// </summary>
        private void useAlart_CheckedChanged(object sender, EventArgs e) {
            if (mainwindowBackpanel.BackColor != Color.Pink) {
                mainwindowBackpanel.BackColor = Color.FromArgb(212, 208, 200);
            }
            // For the μSv/h model, the three alert options flip together based on alartValue's
            // current Enabled state, not on useAlart.Checked. Each toggle inverts all three.
            if (alartValue.Enabled && gigernameValue.Text.Equals("DoseRAE2")) {
                alartValue.Enabled = false;
                useSound.Enabled = false;
                usePopup.Enabled = false;
            } else if (gigernameValue.Text.Equals("DoseRAE2")) {
                alartValue.Enabled = true;
                useSound.Enabled = true;
                usePopup.Enabled = true;
            }
            // For the cpm model, alarttime simply follows useAlart.Checked.
            if (useAlart.Checked && gigernameValue.Text.Equals("TRZ1102")) {
                alarttime.Enabled = true;
            } else if (gigernameValue.Text.Equals("TRZ1102")) {
                alarttime.Enabled = false;
            }
        }
        /// <summary>
        /// Runs only while configPotinterface is ticked and recording is on. It turns the latitude
        /// and longitude labels into signed decimal degrees, applies the optional configTokyo shift
        /// and the user offsets, and copies a text line to the clipboard.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // GPSからの値を「ドル指定度-分」に変換して表示するエリア
            if (configPotinterface.Checked && recordstartButton.Text == "計測終了(&S)") {
                // 緯度計算
                string idoString = gpsidoValue.Text;
                // Trace of the string edits: "35ﾟ41'07.40N" loses its dot to give "35ﾟ41'0740N". ﾟ
                // and ' then become dots, giving "35.41.0740N", and the N is removed, leaving
                // "35.41.0740". The seconds digits therefore end up as fractional minutes.
                idoString = idoString.Replace(".", "");
                idoString = idoString.Replace("ﾟ", ".");
                idoString = idoString.Replace("'", ".");
                idoString = idoString.Replace(" ", "");
                // The S test must come before the letters are stripped. It adds the "-" that the
                // StartsWith check in the sum relies on, so "35.41.0740S" gives -35 - 41.0740/60 =
                // -35.684566...
                if (idoString.EndsWith("S")) { idoString = "-" + idoString; }
                idoString = idoString.Replace("N", "");
                idoString = idoString.Replace("S", "");
                // The part before the first dot is taken as whole degrees, and everything after it
                // as decimal minutes. Example: "35.41.1234" gives 35 + 41.1234/60 = 35.68539. With
                // a minus sign (south) the minutes are taken away.
                string idoStringhondo = idoString.Substring(0, idoString.IndexOf("."));
                // Precondition: the label must contain ﾟ or '. Otherwise IndexOf returns -1 and
                // Substring throws, and nothing in this tick catches it.
                decimal tempidousu = Decimal.Parse(idoStringhondo);
                string idoStringfun = idoString.Substring(idoString.IndexOf(".") + 1);
                decimal tempidofun = Decimal.Parse(idoStringfun);
                tempidofun = tempidofun / 60;
                decimal idodegrees = idoStringhondo.StartsWith("-") ? tempidousu - tempidofun : tempidousu + tempidofun;
                // 経度計算
                string keidoString = gpskeidoValue.Text;
                keidoString = keidoString.Replace(".", "");
                keidoString = keidoString.Replace("ﾟ", ".");
                keidoString = keidoString.Replace("'", ".");
                keidoString = keidoString.Replace(" ", "");
                // The W test likewise runs before E and W are removed. For example,
                // "139ﾟ45'06.00W" becomes "-139.45.0600", which gives -139.751.
                if (keidoString.EndsWith("W")) { keidoString = "-" + keidoString; }
                keidoString = keidoString.Replace("E", "");
                keidoString = keidoString.Replace("W", "");
                keidoString = keidoString.TrimEnd();
                // Longitude is read the same way. Example: "139.45.6789" gives
                // 139 + 45.6789/60 = 139.761315.
                string keidoStringhondo = keidoString.Substring(0, keidoString.IndexOf("."));
                decimal tempkeidousu = Decimal.Parse(keidoStringhondo);
                string keidoStringfun = keidoString.Substring(keidoString.IndexOf(".") + 1);
                decimal tempkeidofun = Decimal.Parse(keidoStringfun);
                tempkeidofun = tempkeidofun / 60;
                decimal keidodegrees = keidoStringhondo.StartsWith("-") ? tempkeidousu - tempkeidofun : tempkeidousu + tempkeidofun;
                // The WGS84 boxes receive the converted values before the configTokyo shift and
                // the user offsets below, so they always show the unadjusted position.
                POTidowgs84.Text = idodegrees.ToString();
                POTkeidowgs84.Text = keidodegrees.ToString();
                // 東京測地系変換結果表示
                if (configTokyo.Checked) {
                    // Fixed configTokyo shifts added to both coordinates. They are applied before
                    // the user offsets.
                    idodegrees += -0.003236111111111111m;
                    keidodegrees += 0.0032027777777777775m;
                }
                // GPSのオフセット値修正
                idodegrees += calidoValue.Value / 1000;
                keidodegrees += calkeidoValue.Value / 1000;
                // ここはKNLink用なのでどのフォーマットが設定されていても出力して構わない・・・はず。
                idoString = idodegrees.ToString();
                keidoString = keidodegrees.ToString();
                string knspeed = statusBartempkmh.Text;
                string knangle = statusBartempdeg.Text;
                // The line joins the adjusted coordinates with the status bar's heading and speed
                // texts exactly as they appear. Any unit text in those labels is copied as well.
                string clipboardbody = "$KNLink_Data, Ido= " + idoString + ", kei=" + keidoString + ", Dir= " + knangle + ", Vel= " + knspeed;
                // クリップボードにコピー。
                if (!gpssokui.Equals("0")) {
                    Clipboard.SetDataObject(clipboardbody);
                }
            }
        }
        /// <summary>
        /// The warning appears only when the box is cleared. Ticking it is silent.
        /// </summary>
        private void forceAlartcheck_CheckedChanged(object sender, EventArgs e) {
            if (!forceAlartcheck.Checked) {
                MessageBox.Show("涅槃が垣間見える線量が計測されても発報しません。ご注意下さい。", "ご確認下さい!!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Only configTokyo and the offset checkbox follow this box. The offset spinners keep their
        /// own state until idokeidooffsetcheck changes.
        /// </summary>
        private void configPotinterface_CheckedChanged(object sender, EventArgs e) {
            if (!configPotinterface.Checked) {
                configTokyo.Enabled = false;
                idokeidooffsetcheck.Enabled = false;
            } else {
                configTokyo.Enabled = true;
                idokeidooffsetcheck.Enabled = true;
            }
        }
        /// <summary>
        /// While recording with a dosimeter selected, a closed dosimeter port is reopened on every
        /// tick. Close runs before Open on the port object; a port that cannot open yet is tried
        /// again on the next tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e) {
            if (recordstartButton.Text == "計測終了(&S)" && !gigernameValue.Text.Equals("使わない") && !gigercounterSerialport.IsOpen) {
                gigercounterSerialport.Close();
                try {
                    gigercounterSerialport.Open();
                } catch {}
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// Logging options need saving on, a GPS chosen and a dosimeter chosen. If saving is off or
        /// there is no GPS, all three are disabled; if only the dosimeter is missing, they are left
        /// unchanged.
        /// </summary>
        private void saveenablecheckbox_CheckedChanged(object sender, EventArgs e) {
            if (saveenablecheckbox.Checked && !gpsnameValue.Text.Equals("使わない")) {
                if (!gigernameValue.Text.Equals("使わない")) {
                    savelogtype.Enabled = true;
                }
                if (svfilter.Checked && !gigernameValue.Text.Equals("使わない")) {
                    svfilterValue.Enabled = true;
                }
                if (!gigernameValue.Text.Equals("使わない")) {
                    svfilter.Enabled = true;
                }
            } else {
                savelogtype.Enabled = false;
                svfilterValue.Enabled = false;
                svfilter.Enabled = false;
            }
        }
        /// <summary>
        /// Writes one Key=value line per setting after a header line. FileMode.Create replaces any
        /// existing file. Booleans appear as True or False, and most settings are stored as a value
        /// line followed by its Enabled line.
        /// </summary>
        private void gigerrecordermainWindow_FormClosed(object sender, FormClosedEventArgs e) {
            // iniファイルへ保存
            System.IO.FileStream oFileStream = new System.IO.FileStream("GeigerRecorder.ini", System.IO.FileMode.Create);
            System.IO.StreamWriter oStreamWriter = new System.IO.StreamWriter(oFileStream);
            oStreamWriter.WriteLine("【設定ファイルなので触らないでください(´・ω・｀)】");
            oStreamWriter.WriteLine("LocationX=" + Left);
            oStreamWriter.WriteLine("LocationY=" + Top);
            oStreamWriter.WriteLine("ForegroundWindow=" + configFowardwindow.Checked);
            oStreamWriter.WriteLine("AlartOn=" + useAlart.Checked);
            oStreamWriter.WriteLine("AlartOnEnable=" + useAlart.Enabled);
            oStreamWriter.WriteLine("UseSound=" + useSound.Checked);
            oStreamWriter.WriteLine("UseSoundEnable=" + useSound.Enabled);
            oStreamWriter.WriteLine("Savelog=" + saveenablecheckbox.Checked);
            oStreamWriter.WriteLine("SavelogEnable=" + saveenablecheckbox.Enabled);
            oStreamWriter.WriteLine("SaveFiletype=" + savelogtype.Text);
            oStreamWriter.WriteLine("SaveFiletypeEnable=" + savelogtype.Enabled);
            oStreamWriter.WriteLine("EnableFilter=" + svfilter.Checked);
            oStreamWriter.WriteLine("EnableFilterEnable=" + svfilter.Enabled);
            oStreamWriter.WriteLine("SaveFilterSv=" + svfilterValue.Text);
            oStreamWriter.WriteLine("SaveFilterSvEnable=" + svfilterValue.Enabled);
            oStreamWriter.WriteLine("EnableShioriKey=" + shiorienable.Checked);
            oStreamWriter.WriteLine("EnableShioriKeyEnable=" + shiorienable.Enabled);
            oStreamWriter.WriteLine("UseKNLink=" + configPotinterface.Checked);
            oStreamWriter.WriteLine("UseKNLinkEnable=" + configPotinterface.Enabled);
            oStreamWriter.WriteLine("UseTokyo=" + configTokyo.Checked);
            oStreamWriter.WriteLine("UseTokyoEnable=" + configTokyo.Enabled);
            oStreamWriter.WriteLine("EnableGPSOffset=" + idokeidooffsetcheck.Checked);
            oStreamWriter.WriteLine("EnableGPSOffsetEnable=" + idokeidooffsetcheck.Enabled);
            oStreamWriter.WriteLine("IdoOffsetValue=" + calidoValue.Value);
            oStreamWriter.WriteLine("IdoOffsetEnable=" + calidoValue.Enabled);
            oStreamWriter.WriteLine("KeidoOffsetValue=" + calkeidoValue.Value);
            oStreamWriter.WriteLine("KeidoOffsetEnable=" + calkeidoValue.Enabled);
            oStreamWriter.WriteLine("GPSOffsetResetButtonEnable=" + idokeidooffsetresetbutton.Enabled);
            oStreamWriter.WriteLine("GPSName=" + gpsnameValue.Text);
            oStreamWriter.WriteLine("GPSNameEnable=" + gpsnameValue.Enabled);
            oStreamWriter.WriteLine("GPSCOMPort=" + gpscomValue.Text);
            oStreamWriter.WriteLine("GPSCOMPortEnable=" + gpscomValue.Enabled);
            oStreamWriter.WriteLine("GPSBaudrate=" + gpsbaudValue.Text);
            oStreamWriter.WriteLine("GPSBaudrateEnable=" + gpsbaudValue.Enabled);
            oStreamWriter.WriteLine("DosimeterName=" + gigernameValue.Text);
            oStreamWriter.WriteLine("DosimeterNameEnable=" + gigernameValue.Enabled);
            oStreamWriter.WriteLine("DosimeterCOMPort=" + gigercomValue.Text);
            oStreamWriter.WriteLine("DosimeterCOMPortEnable=" + gigercomValue.Enabled);
            oStreamWriter.WriteLine("DosimeterBaudrate=" + gigerbaudValue.Text);
            oStreamWriter.WriteLine("DosimeterBaudrateEnable=" + gigerbaudValue.Enabled);
            oStreamWriter.WriteLine("MachineryName=" + geigername.Text);
            oStreamWriter.WriteLine("MachineryNameEnable=" + geigername.Enabled);
            oStreamWriter.WriteLine("UseCalibration=" + useFilter.Checked);
            oStreamWriter.WriteLine("UseCalibrationEnable=" + useFilter.Enabled);
            oStreamWriter.WriteLine("Calibrationcpm=" + kouseiCpm.Value);
            oStreamWriter.WriteLine("CalibrationcpmEnable=" + kouseiCpm.Enabled);
            oStreamWriter.WriteLine("HeikinkaTime=" + heikinkatimevalue.Value);
            oStreamWriter.WriteLine("HeikinkaTimeEnable=" + heikinkatimevalue.Enabled);
            oStreamWriter.WriteLine("BackGroundValue=" + BackGroundValue.Value);
            oStreamWriter.WriteLine("BackGroundValueEnable=" + BackGroundValue.Enabled);
            oStreamWriter.WriteLine("Height=" + keisokuheight.Value);
            oStreamWriter.WriteLine("HeightEnable=" + keisokuheight.Enabled);
            // The coefficient always has four decimals, so 1 is written as "1.0000". The decimal
            // separator follows the current culture.
            oStreamWriter.WriteLine("Cofficient=" + gigerkeisu.Value.ToString("0.0000"));
            oStreamWriter.WriteLine("CofficientEnable=" + gigerkeisu.Enabled);
            oStreamWriter.WriteLine("ForceAlartEnable=" + forceAlartcheck.Enabled);
            oStreamWriter.WriteLine("AlartPercentValue=" + alartcpmpercentvalue.Text);
            // For the percent box, visibility is stored in place of an Enabled flag, matching how
            // the handlers above show and hide it.
            oStreamWriter.WriteLine("AlartPercentValueEnable=" + alartcpmpercentvalue.Visible);
            oStreamWriter.WriteLine("AlartValue=" + alartValue.Text);
            oStreamWriter.WriteLine("AlartValueEnable=" + alartValue.Enabled);
            oStreamWriter.WriteLine("UseBaloon=" + usePopup.Checked);
            oStreamWriter.WriteLine("UseBaloonEnable=" + usePopup.Enabled);
            // ゲームパッド設定は終了のときに勝手に入っちゃうので回避
            gamepadstartbutton.Text = gamepadstartbuttonvalue.Text;
            oStreamWriter.WriteLine("GamePadStartButton=" + gamepadstartbutton.Text);
            gamepadshioributton.Text = gamepadshioributtonvalue.Text;
            oStreamWriter.WriteLine("GamePadShioriButton=" + gamepadshioributton.Text);
            gamepadcpmresetbutton.Text = gamepadcpmresetbuttonvalue.Text;
            oStreamWriter.WriteLine("GamePadcpmResetButton=" + gamepadcpmresetbutton.Text);
            gamepadbackgroundsetbutton.Text = gamepadbackgroundsetbuttonvalue.Text;
            oStreamWriter.WriteLine("GamePadBackGroundSetButton=" + gamepadbackgroundsetbutton.Text);
            oStreamWriter.WriteLine("ChrCode=" + Chrcode.Text);
            // Closing the writer flushes the buffered lines and also closes oFileStream.
            oStreamWriter.Close();
            oFileStream.Close();
        }
        private void svfilter_CheckedChanged(object sender, EventArgs e) {
            if (svfilter.Checked) {
                svfilterValue.Enabled = true;
            } else {
                svfilterValue.Enabled = false;
            }
        }
        /// <summary>
        /// Polls the dosimeter only while the port is open. A closed port makes the tick do nothing
        /// until timer2_Tick reopens it.
        /// </summary>
        private void TRZ1102Tick_Tick(object sender, EventArgs e) {
            // TRZ1102のポーリングをかける
            if (gigercounterSerialport.IsOpen) gigercounterSerialport.WriteLine("R1\r\n");
        }
        /// <summary>
        /// This button has two roles. For the cpm model it zeroes cpmdata entries 1 through 301,
        /// leaving index 0, which requires an array of at least 302 elements. For any other model
        /// it zeroes both GPS offsets.
        /// </summary>
        private void idokeidooffsetresetbutton_Click(object sender, EventArgs e) {
            if (gigernameValue.Text.Equals("TRZ1102")) {
                for (int count = 1; count <= 301; count++) {
                    cpmdata[count] = 0;
                    idokeidooffsetresetbutton.BackColor = Color.Gray;
                }
            } else {
                calidoValue.Value = 0;
                calkeidoValue.Value = 0;
            }
        }
        /// <summary>
        /// Clearing the box disables the offset spinners. For the cpm model the reset button stays
        /// enabled, because it resets cpm data instead.
        /// </summary>
        private void idokeidooffsetcheck_CheckedChanged(object sender, EventArgs e) {
            if (idokeidooffsetcheck.Checked) {
                calidoValue.Enabled = true;
                calkeidoValue.Enabled = true;
                idokeidooffsetresetbutton.Enabled = true;
                if (gigernameValue.Text.Equals("TRZ1102")) {
                    idokeidooffsetresetbutton.BackColor = Color.Gray;
                } else if (!gigernameValue.Text.Equals("TRZ1102")) {
                    idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                }
            } else {
                calidoValue.Enabled = false;
                calkeidoValue.Enabled = false;
                if (!gigernameValue.Text.Equals("TRZ1102")) {
                    idokeidooffsetresetbutton.Enabled = false;
                    idokeidooffsetresetbutton.BackColor = Color.FromArgb(212, 208, 200);
                }
            }
        }
        /// <summary>
        /// Polls the gamepad. The button controls hold 1-based numbers, so "3" reads buttons[2].
        /// Each tick acts on at most one branch, with start checked first, and a button held over
        /// several ticks fires on each of them.
        /// </summary>
        private void joysticktick_Tick(object sender, EventArgs e) {
            try {
                Microsoft.DirectX.DirectInput.JoystickState state = joystick.CurrentJoystickState;
                byte[] buttons = state.GetButtons();
                // Sounds come from the Windows media folder. Each Play sits in its own try, so a
                // missing file does not reach the outer catch.
                string winDir = System.Environment.GetEnvironmentVariable("windir");
                System.Media.SoundPlayer s;
                if (buttons[(int.Parse(gamepadstartbutton.Text) - 1)] > 0) {
                    statusbarComment.Text = "計測を開始しました。";
                    recordstartButton.PerformClick();
                    s = new System.Media.SoundPlayer(winDir + @"\media\chime.wav");
                    try {
                        s.Play();
                    } catch {}
                } else if (optionButton.Text == "しおりを挿む" && recordstartButton.Text == "計測終了(&S)" && buttons[(int.Parse(gamepadshioributton.Text) - 1)] > 0) {
                    optionButton.PerformClick();
                    statusbarComment.Text = "しおりを挿みました。";
                    s = new System.Media.SoundPlayer(winDir + @"\media\notify.wav");
                    try {
                        s.Play();
                    } catch {}
                } else if (gigernameValue.Text.Equals("TRZ1102") && recordstartButton.Text == "計測終了(&S)" && buttons[(int.Parse(gamepadcpmresetbutton.Text) - 1)] > 0) {
                    idokeidooffsetresetbutton.PerformClick();
                    statusbarComment.Text = "平均化時間をリセットしました。";
                    s = new System.Media.SoundPlayer(winDir + @"\media\chord.wav");
                    try {
                        s.Play();
                    } catch {}
                } else if (gigernameValue.Text.Equals("TRZ1102") && recordstartButton.Text == "計測終了(&S)" && buttons[(int.Parse(gamepadbackgroundsetbutton.Text) - 1)] > 0) {
                    // The readout's number becomes the background value, so "1234cpm" gives 1234,
                    // and anything above 99999 is capped. If the readout is not a number, the
                    // outer catch disables the gamepad timer.
                    BackGroundValue.Value = Decimal.Parse(gigerValue.Text.Replace("cpm", ""));
                    if (BackGroundValue.Value > 99999) {
                        BackGroundValue.Value = 99999;
                    }
                    statusbarComment.Text = "バックグラウンド値を" + BackGroundValue.Value.ToString() + "cpmに設定しました。";
                    s = new System.Media.SoundPlayer(winDir + @"\media\ding.wav");
                    try {
                        s.Play();
                    } catch {}
                }
            } catch {
                joysticktick.Enabled = false;
                MessageBox.Show("ゲームパッドが取り外されました。\n再度有効化するにはGeigerRecorderを終了してゲームパッドを接続した後、\nGeigerRecorderを再起動してください。\n面倒なんでそこまでの処理をしてません。すんません。。。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }//ゲームパッドボタン認識
        /// <summary>
        /// Acts only on a bare Space key, since KeyData must equal Keys.Space exactly. It also
        /// needs shiorienable ticked, recording on and the bookmark caption shown. Setting Handled
        /// stops further processing of the key.
        /// </summary>
        private void gigerrecordermainWindow_KeyUp(object sender, KeyEventArgs e) {
            if (optionButton.Text == "しおりを挿む" && shiorienable.Checked && e.KeyData == Keys.Space && recordstartButton.Text == "計測終了(&S)") {
                string winDir = System.Environment.GetEnvironmentVariable("windir");
                optionButton.PerformClick();
                statusbarComment.Text = "しおりを挿みました。";
                System.Media.SoundPlayer s = new System.Media.SoundPlayer(@winDir + @"\media\notify.wav");
                s.Play();
                e.Handled = true;
            }
        }//しおり挿みキー
        /// <summary>
        /// Uses the same format test as the GPS and dosimeter handlers.
        /// </summary>
        private void savelogtype_SelectionChangeCommitted(object sender, EventArgs e) {
            if (savelogtype.Text.Equals("7色プロットツール") || savelogtype.Text.Equals("POTフォーマット")) {
                shiorienable.Enabled = false;
            } else {
                shiorienable.Enabled = true;
            }
        }
        /// <summary>
        /// Clicking the readout with the cpm model selected stores its value as the background,
        /// capped at 99999. For example, "0cpm" stores 0.
        /// </summary>
        private void gigerValue_MouseClick(object sender, MouseEventArgs e) {
            if (gigernameValue.Text.Equals("TRZ1102")) {
                BackGroundValue.Value = Decimal.Parse(gigerValue.Text.Replace("cpm", ""));
                if (BackGroundValue.Value > 99999) {
                    BackGroundValue.Value = 99999;
                }
                statusbarComment.Text = "バックグラウンド値を" + BackGroundValue.Value.ToString() + "cpmに設定しました。";
            }
        }
        /// <summary>
        /// Opens the help file through the shell's open verb, relative to the working directory.
        /// Any failure shows the not-found message.
        /// </summary>
        private void gigerrecordermainWindow_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            ProcessStartInfo PSInfo = new ProcessStartInfo();
            PSInfo.FileName = "GeigerRecorder.chm";
            PSInfo.Verb = "open";
            try {
                Process.Start(PSInfo);
            } catch {
                MessageBox.Show("ヘルプファイル「GeigerRecorder.chm」が見つかりません。", "GeigerRecorder", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the project's web page in the default browser through the shell.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start("http://homepage.example/");
        }
        /// <summary>
        /// Each reset button in this group writes its default only while its target is enabled, so
        /// a disabled setting keeps its stored value.
        /// </summary>
        private void keisuresetbutton_Click(object sender, EventArgs e) {
            if(gigerkeisu.Enabled) gigerkeisu.Value = 1;
        }

        private void keisokuheightresetbutton_Click(object sender, EventArgs e) {
            if (keisokuheight.Enabled) keisokuheight.Value = 100;
        }

        private void backgroundresetbutton_Click(object sender, EventArgs e) {
            if (BackGroundValue.Enabled) BackGroundValue.Value = 50;
        }

        private void heikinkaresetbutton_Click(object sender, EventArgs e) {
            if (heikinkatimevalue.Enabled) heikinkatimevalue.Value = 10;
        }

        private void alarttimeresetbutton_Click(object sender, EventArgs e) {
            if (alarttime.Enabled) alarttime.Value = 10;
        }

        /// <summary>
        /// Changing the alert percentage restarts the over-threshold count shown in cpmovercount.
        /// </summary>
        private void alartcpmpercentvalue_SelectedIndexChanged(object sender, EventArgs e) {
            cpmovercount.Text = "0";
        }

        /// <summary>
        /// The debugmode flag and the visibility of the debug text area and its clear button always
        /// change together.
        /// </summary>
        private void debugmodecheckbox_CheckedChanged(object sender, EventArgs e) {
            if (debugmodecheckbox.Checked) {
                debugmode = true;//デバック
                debugtextarea.Visible = true;
                debugtextarea.Enabled = true;//デバック
                debugtextareaclearbutton.Visible = true;
                debugtextareaclearbutton.Enabled = true;
            } else {
                debugmode = false;//デバック
                debugtextarea.Visible = false;
                debugtextarea.Enabled = false;//デバック
                debugtextareaclearbutton.Visible = false;
                debugtextareaclearbutton.Enabled = false;
            }
        }

        /// <summary>
        /// The GPS labels are reset to zeros in the layout timer1_Tick parses. "00ﾟ00'00.00"
        /// becomes "00.00.0000", which converts to 0 degrees.
        /// </summary>
        private void debugtextareaclearbutton_Click(object sender, EventArgs e) {
            debugtextarea.Text = "";
            gpsidoValue.Text = "00ﾟ00'00.00";
            gpskeidoValue.Text = "000ﾟ00'00.00";
            gpskoudoValue.Text = "0000.00";
        }

        /// <summary>
        /// The designer components are disposed only on explicit disposal. The base class is
        /// disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) { this.components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
