/*
 * Runs program 002's MainForm and its Form2 movie window through a private Viewer wrapper. It
 * checks settings loading, receiving from a Camera on port 80, snapshots, camera search and
 * full-screen toggling. The Viewer constructor writes or removes setting_receive.xml before the
 * form exists, then waits until the form is Form1Instance and the movie window is open; Dispose
 * closes both. Playing treats video as live when the form's screen image is replaced and the new
 * one carries the orange mark, using Controller001.MarkX.
 */
extern alias p002;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using CameraStub;
using p002::WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>Program 002 as its Program starts it, against the camera stand-in on port 80.</summary>
    public class Viewer002Tests
    {
        private sealed class Viewer : IDisposable
        {
            public readonly MainForm Form;

            public Viewer(string settings = null)
            {
                // Any old settings are removed first. A null argument therefore starts with no
                // setting file, and a given string becomes the only one read.
                Ui.DeleteProgramFiles("setting_receive.xml");
                if (settings != null) File.WriteAllText(Ui.ProgramFolder + "setting_receive.xml", settings);
                // The search address is set to loopback before the form is built, so searches stay
                // on this machine.
                p002::WindowsFormsApplication1.Properties.Settings.Default["SearchAddress"] = "127.0.0.1";
                Form = new MainForm();
                Form.Show();
                Form.Activate();
                Assert.True(Ui.Until(() => MainForm.Form1Instance == Form && MovieWindow != null));
            }

            public Form MovieWindow
            {
                // Looked up among the open forms rather than held, and disposed windows are
                // skipped, so the property is null once the window has closed.
                get { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Form2 && !f.IsDisposed); }
            }

            public string StartText { get { return Ui.Find<Button>(Form, "button1").Text; } }

            /// <summary>Frame counters differ from one picture to the next while video plays.</summary>
            public bool Playing()
            {
                Image first = Form.screen;
                // A new Image object is not enough on its own: within 5 s the replacement must
                // also carry the orange mark.
                return Ui.Until(() => Form.screen != first && Controller001.MarkX(Form.screen) > 0, 5000);
            }

            public void Dispose()
            {
                // Both windows are closed and messages are pumped for 300 ms, so the next test
                // starts without them.
                if (!Form.IsDisposed) Form.Close();
                if (MovieWindow != null) MovieWindow.Close();
                Ui.Wait(300);
            }
        }

        [Fact]
        public void StartReadsTheSettingsBlanksThePictureAndOpensTheMovieWindow()
        {
            using (var app = new Viewer("<?xml version=\"1.0\" encoding=\"UTF-8\"?><setting><PORT>8123</PORT><DIST_HTTPREQ>127.0.0.1</DIST_HTTPREQ></setting>"))
            {
                Assert.Equal("127.0.0.1", app.Form.dist_httpreq);
                Assert.Equal("8123", app.Form.portNumber);
                // The blank picture must match pictureBox1's size and be black at pixel (320,
                // 180).
                var blank = new Bitmap(app.Form.screen);
                Assert.Equal(Ui.Find<PictureBox>(app.Form, "pictureBox1").Size, blank.Size);
                Assert.Equal(Color.Black.ToArgb(), blank.GetPixel(320, 180).ToArgb());
                var player = Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(app.MovieWindow, "axWindowsMediaPlayer1");
                // The movie window is already pointed at the movie path before any receive starts.
                Assert.EndsWith("/cgi-bin/movie_sp.cgi", player.URL);
            }
        }

        [Fact]
        public void ReceivePlaysTheCameraKeepsTheSessionStopsAndCloseWritesTheSettings()
        {
            using (var camera = new Camera(80))
            using (var app = new Viewer())
            {
                // No setting file was written, so the address receive connects to is set directly
                // here.
                app.Form.dist_httpreq = "127.0.0.1";
                Ui.Click(app.Form, "button1");
                // The first click must switch the button to its stop label, write
                // setting_receive.xml and open exactly one session.
                Assert.Equal("受信停止", app.StartText);
                Assert.True(File.Exists(Ui.ProgramFolder + "setting_receive.xml"));
                Assert.Equal(1, camera.Sessions);
                Assert.True(app.Playing());
                // After 12 s the video must still change while Sessions stays at 1, so the one
                // connection is kept rather than reopened.
                Ui.Wait(12000);
                Assert.True(app.Playing());
                Assert.Equal(1, camera.Sessions);

                // The second click must restore the start label, and half a second later no new
                // frames may arrive.
                Ui.Click(app.Form, "button1");
                Assert.Equal("受信", app.StartText);
                Ui.Wait(500);
                Assert.False(app.Playing());
                // Stop lets go of every connection to the camera.
                Assert.True(Ui.Until(() => !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
                    .Any(c => c.RemoteEndPoint.Port == 80 && c.State == TcpState.Established), 3000));

                // The file is deleted before restarting, so the copy found after Close must have
                // been written when the form closed.
                Ui.DeleteProgramFiles("setting_receive.xml");
                Ui.Click(app.Form, "button1");
                Assert.True(app.Playing());
                app.Form.Close();
                Assert.Contains("<DIST_HTTPREQ>127.0.0.1</DIST_HTTPREQ>", File.ReadAllText(Ui.ProgramFolder + "setting_receive.xml"));
            }
        }

        [Fact]
        public void ClickOnThePictureSavesASnapshotThatHistoryLists()
        {
            Ui.DeleteProgramFiles("Saved_*");
            using (var camera = new Camera(80))
            using (var app = new Viewer())
            {
                app.Form.dist_httpreq = "127.0.0.1";
                Ui.Click(app.Form, "button1");
                Assert.True(app.Playing());
                // OnClick is raised on pictureBox1 by reflection. Exactly one Saved_ JPEG must
                // appear, with the mark between columns 300 and 340.
                Ui.Invoke(Ui.Find<PictureBox>(app.Form, "pictureBox1"), "OnClick", EventArgs.Empty);
                string snapshot = Directory.GetFiles(Ui.ProgramFolder, "Saved_*.jpg").Single();
                using (var image = Image.FromFile(snapshot)) Assert.InRange(Controller001.MarkX(image), 300, 340);

                // History opened with button3 must list that one file and nothing else.
                string[] listed = Ui.History(app.Form, "button3");
                Assert.Equal(new[] { snapshot }, listed);
            }
            Ui.DeleteProgramFiles("Saved_*");
        }

        [Fact]
        public void SearchListsTheCameraAndYesFillsTheAddress()
        {
            using (var camera = new Camera(0))
            using (var app = new Viewer())
            {
                // Clearing dist_httpreq first shows that the later address comes from the search
                // result.
                app.Form.dist_httpreq = "";
                Ui.Click(app.Form, "button4");
                var list = Ui.Find<ListBox>(app.Form, "cameraList");
                Assert.Contains("127.0.0.1", list.Items.Cast<string>());
                list.SelectedItem = "127.0.0.1";
                // Armed before OnClick is raised, because the question box opens inside that
                // click.
                Ui.Dialog asked = Ui.Answer(DialogResult.Yes);
                Ui.Invoke(list, "OnClick", EventArgs.Empty);
                Assert.True(asked.Seen);
                Assert.Equal("127.0.0.1", app.Form.dist_httpreq);
            }
        }

        [Fact]
        public void SearchSkipsDatagramsThatAreNoReplyAndPortsHeldOnSeveralAddresses()
        {
            // Each search gets three replies: plain text, an error reply and one valid reply. Only
            // the valid reply's host may be listed, while UDP port 50000 is held on every address.
            using (var app = new Viewer())
            using (Peers.SearchAnswer("not a reply", "{\"Requested\":\"Search\",\"Result\":\"Error\"}",
                                      "{\"Data\":{\"CameraName\":\"c\",\"Scheme\":\"http\",\"Host\":\"127.0.0.1\",\"Port\":80}}"))
            using (Peers.HoldUdpPort(50000))
            {
                Ui.Click(app.Form, "button4");
                Assert.Equal(new[] { "127.0.0.1" }, Ui.Find<ListBox>(app.Form, "cameraList").Items.Cast<string>());
            }
        }

        [Fact]
        public void ManySearchesAtOnceEndTheirListenersAndLeaveTheProgramRunning()
        {
            // As in program 001: an Abort that met a listener as it ended took the process down.
            Ui.ThreeAtOnce(k => new camSearchClass().searchCamera("127.0.0.1", 7874, 51000 + 50 * k, 4, 5));
        }

        [Fact]
        public void DoubleClickOnTheMovieWindowTogglesFullScreen()
        {
            using (var app = new Viewer())
            {
                var player = Ui.Find<AxWMPLib.AxWindowsMediaPlayer>(app.MovieWindow, "axWindowsMediaPlayer1");
                // A click count of 2 makes these arguments a double click, raised on the player by
                // reflection.
                var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0);
                Ui.Invoke(player, "OnMouseDoubleClick", doubleClick);
                Assert.True(player.fullScreen);
                // Within 3 s the window must reach at least the primary screen's width, and after
                // the second double click it must shrink below that width.
                Assert.True(Ui.Until(() => app.MovieWindow.Width >= Screen.PrimaryScreen.Bounds.Width, 3000));
                Ui.Invoke(player, "OnMouseDoubleClick", doubleClick);
                Assert.False(player.fullScreen);
                Assert.True(Ui.Until(() => app.MovieWindow.Width < Screen.PrimaryScreen.Bounds.Width, 3000));
            }
        }
    }
}
