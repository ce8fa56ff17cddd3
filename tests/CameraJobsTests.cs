extern alias p001;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CameraStub;
using p001::WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>Program 001's camera jobs against the camera stand-in.</summary>
    public class CameraJobsTests
    {
        [Fact]
        public void SearchListsTheCameraAndYesFillsAddressAndPort()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                var list = Ui.Find<ListBox>(app.Form, "cameraList");
                Assert.Contains("127.0.0.1:" + camera.Port, list.Items.Cast<string>());

                list.SelectedItem = "127.0.0.1:" + camera.Port;
                Ui.Dialog asked = Ui.Answer(DialogResult.Yes);
                Ui.Invoke(list, "OnClick", System.EventArgs.Empty);
                Assert.True(asked.Seen);
                Assert.Equal("127.0.0.1", app.Form.ipAddr);
                Assert.Equal(camera.Port.ToString(), app.Form.portNumber.Trim('_', ' '));
            }
        }

        [Fact]
        public void SearchSkipsDatagramsThatAreNoReplyAndPortsHeldOnSeveralAddresses()
        {
            using (var app = new Controller001())
            using (Peers.SearchAnswer("not a reply", "{\"Requested\":\"Search\",\"Result\":\"Error\"}",
                                      "{\"Data\":{\"CameraName\":\"c\",\"Scheme\":\"http\",\"Host\":\"127.0.0.1\",\"Port\":8123}}"))
            using (Peers.HoldUdpPort(50000))
            {
                Ui.Click(app.Form, "button_CamSearch");
                Assert.Equal(new[] { "127.0.0.1:8123" }, Ui.Find<ListBox>(app.Form, "cameraList").Items.Cast<string>());
            }
        }

        /// <summary>
        /// Each k gets a base port 50 apart (51000, 51050, 51100 for k = 0, 1, 2), so the
        /// concurrent searches started here do not share local ports.
        /// </summary>
        [Fact]
        public void ManySearchesAtOnceEndTheirListenersAndLeaveTheProgramRunning()
        {
            // Each search ends its listeners. An Abort that met a listener as it ended took the
            // process down within a few hundred searches under Mono.
            Ui.ThreeAtOnce(k => new camSearchClass().searchCamera("127.0.0.1", camSearchClass.MULTICAST_PORT, 51000 + 50 * k, 4, 5));
        }

        /// <summary>
        /// The server answers 200 with a 7-byte text/plain body, "refused", which is 7 characters
        /// and so matches Content-Length. The test passes only if getJPG returns on that reply
        /// without throwing.
        /// </summary>
        [Fact]
        public void ThumbnailPollPassesOverAReplyThatIsNoImage()
        {
            int port;
            using (Peers.Http(out port, "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 7\r\nConnection: close\r\n\r\nrefused"))
                Ui.Invoke(new jpgClass(), "getJPG", "127.0.0.1", port, new CookieContainer(), 0);
        }

        /// <summary>
        /// Covers one full receive cycle. Receiving opens exactly one camera session and fills the
        /// status picture and a 160-pixel-wide thumbnail. Setting inversePicture flips which text
        /// row is larger, and the overlay must darken pixels near the top-left corner. Pressing
        /// Start again returns the caption to 受信 and ends the session.
        /// </summary>
        [Fact]
        public void ReceiveShowsLiveVideoStatusAndThumbnailAndStopEndsTheSession()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(camera.Port));
                Assert.Equal("受信停止", app.StartText);
                Assert.Equal(1, camera.Sessions);
                Assert.True(Ui.Until(() => app.Form.picturebox_cameraStatus != null && app.Form.thumbCam1.Width == 160));

                // TextRows measures two rows of the screen image, and in the upright picture the
                // first exceeds the second.
                int[] upright = Controller001.TextRows(app.Form.screen);
                Assert.True(upright[0] > upright[1]);
                app.Form.inversePicture = true;
                Assert.True(Ui.Until(() => { int[] rows = Controller001.TextRows(app.Form.screen); return rows[1] > rows[0]; }));

                app.Form.inversePicture = false;
                app.Form.overlayStringData = "OVERLAY";
                app.Form.overlayString = true;
                // The overlay counts as drawn when pixel (3, 8), or any pixel with x from 0 to 19
                // on row 10, has brightness below 0.05.
                Assert.True(Ui.Until(() => new System.Drawing.Bitmap(app.Form.screen).GetPixel(3, 8).GetBrightness() < 0.05
                                           || Enumerable.Range(0, 20).Any(x => new System.Drawing.Bitmap(app.Form.screen).GetPixel(x, 10).GetBrightness() < 0.05)));

                Ui.Click(app.Form, "button_Start");
                Assert.Equal("受信", app.StartText);
                Assert.Equal(0, camera.Sessions);
            }
        }

        /// <summary>
        /// A rejected login must show the authentication message, leave the button on 受信, keep
        /// receiveFlags[0] false, and leave the camera with no open session.
        /// </summary>
        [Fact]
        public void WrongPasswordShowsTheAuthenticationMessageAndStaysStopped()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Ui.Dialog message = Ui.Answer(DialogResult.OK);
                app.Receive(camera.Port, "wrong");
                Assert.True(Ui.Until(() => message.Seen));
                Assert.Equal("認証に失敗しました。ユーザー名とパスワードを確認してください", message.Text);
                Assert.Equal("受信", app.StartText);
                Assert.False(app.Form.receiveFlags[0]);
                Assert.Equal(0, camera.Sessions);
            }
        }

        /// <summary>
        /// Silent() supplies a listener that never answers. Its local port serves as the camera
        /// port, so the connection to the camera fails and the connection message is shown.
        /// </summary>
        [Fact]
        public void CameraThatDoesNotAnswerShowsTheConnectionMessage()
        {
            var silent = Controller001.Silent();
            using (var app = new Controller001())
            {
                Ui.Dialog message = Ui.Answer(DialogResult.OK);
                app.Receive(((IPEndPoint)silent.LocalEndpoint).Port);
                Assert.True(Ui.Until(() => message.Seen));
                Assert.Equal("接続できません。カメラの状態を確認してください", message.Text);
                Assert.Equal("受信", app.StartText);
            }
            // The listener is stopped only after the app has been disposed, so it stays open for
            // the whole receive attempt.
            silent.Stop();
        }

        /// <summary>
        /// Camera slot 2 starts empty and stopped while slot 1 keeps receiving. Panning acts only
        /// on the selected camera. MarkX then shows the video switching between the two images
        /// (below 305 for slot 2, above 315 after reselecting slot 1). Switching slots neither
        /// closes nor reopens sessions, so each camera keeps exactly one.
        /// </summary>
        [Fact]
        public void EachCameraKeepsItsFieldsAndSessionAndTheVideoFollowsTheSelection()
        {
            using (var first = new Camera(0))
            using (var second = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(first.Port));
                app.Select(2);
                Assert.Equal("", app.Form.ipAddr);
                Assert.Equal("受信", app.StartText);
                Assert.True(app.Receive(second.Port));
                Ui.Press(app.Form, "button_LEFT", 1500);
                Assert.True(second.Pan < -10);
                Assert.Equal(0, first.Pan);
                Assert.True(Ui.Until(() => Controller001.MarkX(app.Form.screen) < 305));

                app.Select(1);
                Assert.Equal(first.Port.ToString(), app.Form.portNumber.Trim('_', ' '));
                Assert.Equal("受信停止", app.StartText);
                Assert.True(Ui.Until(() => Controller001.MarkX(app.Form.screen) > 315));
                Assert.Equal(1, first.Sessions);
                Assert.Equal(1, second.Sessions);
            }
        }

        /// <summary>
        /// At speed 1, a one-second RIGHT press pans 10 to 35. At speed 3 the same press adds 40 to
        /// 80 on top of that. Zoom is read as DeciZoom: one second of tele passes 30, and a 300 ms
        /// wide press must leave it under 100. Center returns pan and tilt to 0. With
        /// inversePicture set, RIGHT and UP then give negative pan and tilt.
        /// </summary>
        [Fact]
        public void PanTiltZoomButtonsMoveTheCameraAtTheChosenSpeed()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(camera.Port));
                app.Form.pantilt_Speed = 1;
                Ui.Press(app.Form, "button_RIGHT", 1000);
                int slow = camera.Pan;
                Assert.InRange(slow, 10, 35);
                app.Form.pantilt_Speed = 3;
                Ui.Press(app.Form, "button_RIGHT", 1000);
                Assert.InRange(camera.Pan - slow, 40, 80);

                Ui.Press(app.Form, "button_UP", 1000);
                Assert.True(camera.Tilt > 5);
                Ui.Press(app.Form, "button_Tzoom", 1000);
                Assert.True(camera.DeciZoom > 30);
                Ui.Press(app.Form, "button_Wzoom", 300);
                int zoom = camera.DeciZoom;
                Assert.True(zoom < 100);

                Ui.Click(app.Form, "button_Center");
                Assert.True(Ui.Until(() => camera.Pan == 0 && camera.Tilt == 0));

                app.Form.inversePicture = true;
                Ui.Press(app.Form, "button_RIGHT", 800);
                Ui.Press(app.Form, "button_UP", 800);
                Assert.True(camera.Pan < 0);
                Assert.True(camera.Tilt < 0);
            }
        }

        [Fact]
        public void FocusTogglesFromTheLastStatusAndNearFarWorkInManual()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(camera.Port));
                Ui.Press(app.Form, "button_FOCUS_FAR", 500);
                // In auto focus a FAR press leaves the camera's focus at 50, unchanged.
                Assert.Equal(50, camera.Focus);

                Ui.Click(app.Form, "button_FOCUS_AM");
                Assert.False(camera.FocusAuto);
                Assert.True(Ui.Until(() => !app.Form.camStatuses[0].IsFocusAuto));
                Ui.Press(app.Form, "button_FOCUS_FAR", 500);
                Assert.True(Ui.Until(() => camera.Focus > 52));
                int far = camera.Focus;
                Ui.Press(app.Form, "button_FOCUS_NEAR", 500);
                Assert.True(Ui.Until(() => camera.Focus < far - 2));
                int near = camera.Focus;
                // Focus must stay put after the wait, so movement ends when the NEAR press is
                // released.
                Ui.Wait(600);
                Assert.Equal(near, camera.Focus);

                // A second click on the AM button returns the camera to auto, because the button
                // toggles from the last reported status.
                Ui.Click(app.Form, "button_FOCUS_AM");
                Assert.True(camera.FocusAuto);
            }
        }

        [Fact]
        public void RecordStartsAndStopsAndTheStatusFollowsIt()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                Assert.True(app.Receive(camera.Port));
                // Long enough for the status thread's requests to use up the connections to the
                // camera, were their replies never closed.
                Ui.Wait(20000);
                Ui.Click(app.Form, "button_REC_START");
                Assert.True(Ui.Until(() => camera.Recording));
                Assert.True(Ui.Until(() => app.Form.camStatuses[0].CamMotion != "Normal"));
                Ui.Click(app.Form, "button_REC_STOP");
                Assert.True(Ui.Until(() => !camera.Recording));

                // The form's first cookie container is reused for a direct post to cmd.cgi. That
                // post must succeed and the camera must be recording again.
                Stream reply = new httpClass().postStream("http://127.0.0.1:" + camera.Port + "/cgi-bin/cmd.cgi",
                                                          new JSON_Commands().SetCAMCtrl("RecStart"), app.Form.cookieContainers[0]);
                Assert.Contains("\"Result\":\"Success\"", new StreamReader(reply).ReadToEnd());
                Assert.True(camera.Recording);
            }
        }

        /// <summary>
        /// The camera's auto settings are set before receiving, and the dialog must show them: the
        /// light ON radio is checked, and MWB appears as ワンタッチ. The handler then picks strong DIS
        /// and light off, and presses import after the camera's white balance has been set to AUTO.
        /// All three values must be posted back, including MWB again from the import.
        /// </summary>
        [Fact]
        public void CameraSettingsDialogReadsTheAutoStatusAndPostsEachChange()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                camera.Auto["Light"] = "ON";
                camera.Auto["WhiteBalance"] = "MWB";
                Assert.True(app.Receive(camera.Port));
                bool lightRead = false;
                string whiteBalance = null;
                Ui.Dialog dialog = Ui.OnDialog("autoSetting", form =>
                {
                    lightRead = Ui.Find<RadioButton>(form, "radioButton_LIGHT_ON").Checked;
                    Ui.Find<RadioButton>(form, "radioButton_DIS_STRONG").Checked = true;
                    Ui.Find<RadioButton>(form, "radioButton_LIGHT_OFF").Checked = true;
                    // One-touch is selected already; the import button captures the white balance
                    // again, which the stand-in shows by taking MWB once more.
                    whiteBalance = Ui.Find<ComboBox>(form, "comboBox_WB").Text;
                    camera.Auto["WhiteBalance"] = "AUTO";
                    Ui.Click(form, "button_WB_IMPORT");
                    form.Close();
                });
                Ui.Click(app.Form, "button_AutoSetting");
                Assert.True(dialog.Seen);
                Assert.True(lightRead);
                Assert.Equal("ワンタッチ", whiteBalance);
                Assert.True(Ui.Until(() => camera.Auto["DIS"] == "STRONG" && camera.Auto["Light"] == "OFF" && camera.Auto["WhiteBalance"] == "MWB"));
            }
        }

        /// <summary>
        /// Closing while receiving asks the shown question, ends the session and writes both XML
        /// files. A second controller built with fresh: false then reads back the address, port,
        /// password and overlay text.
        /// </summary>
        [Fact]
        public void CloseWhileReceivingAsksEndsSessionsAndTheNextStartReadsTheSettings()
        {
            using (var camera = new Camera(0))
            {
                var app = new Controller001();
                Assert.True(app.Receive(camera.Port));
                app.Form.overlayStringData = "kept";
                Ui.Dialog asked = app.Close();
                Assert.Equal("受信中のカメラがあります。終了しますか？", asked.Text);
                Assert.Equal(0, camera.Sessions);
                Assert.True(File.Exists(Ui.ProgramFolder + "setting_receive.xml"));
                Assert.True(File.Exists(Ui.ProgramFolder + "preset.xml"));

                using (var again = new Controller001(fresh: false))
                {
                    Assert.Equal("127.0.0.1", again.Form.ipAddr);
                    Assert.Equal(camera.Port.ToString(), again.Form.portNumber.Trim('_', ' '));
                    Assert.Equal("password", again.Form.passWord);
                    Assert.Equal("kept", again.Form.overlayStringData);
                }
            }
        }

        /// <summary>
        /// With the camera disposed before closing, the close question still appears, the form is
        /// disposed, and the receive settings are still saved.
        /// </summary>
        [Fact]
        public void CloseAfterTheCameraIsGoneStillClosesAndSaves()
        {
            var camera = new Camera(0);
            var app = new Controller001();
            Assert.True(app.Receive(camera.Port));
            camera.Dispose();
            Ui.Dialog asked = app.Close();
            Assert.True(asked.Seen);
            Assert.True(app.Form.IsDisposed);
            Assert.True(File.Exists(Ui.ProgramFolder + "setting_receive.xml"));
        }
    }
}
