/*
 * Drives program 001's MainForm through Controller001 and Ui to check the settings dialog, the pad
 * dialog, game pad control and sound output against a local Camera, the Manager device list and
 * the SoundBuffer type. Each dialog test arms Ui.OnDialog before clicking the button that opens
 * the dialog. The armed timer then fills in and confirms the modal form while ShowDialog runs, and
 * Seen shows afterwards that it fired. Camera counters such as Pan, DeciZoom and Sessions show
 * whether the form's commands arrived, and the files read after Close show what the program kept.
 * The sound tests read back the bytes held by the most recently created buffer.
 */
extern alias p001;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CameraStub;
using Microsoft.DirectX.DirectInput;
using p001::WindowsFormsApplication1;
using Xunit;
using SoundBuffer = Microsoft.DirectX.DirectSound.Buffer;

namespace Tests
{
    /// <summary>Program 001's settings and pad dialogs, game pad and sound, against the stand-ins.</summary>
    public class DialogPadSoundTests
    {
        [Fact]
        public void SettingWindowOkWritesWhatTheFormThenUsesAndCancelLeavesIt()
        {
            // The test always reads camera.Port rather than assuming a number, both when it types
            // the port into the dialog and when it receives.
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                // Armed before the click below, because that click blocks inside ShowDialog and
                // only this timer can fill in the fields and press OK.
                Ui.Dialog ok = Ui.OnDialog("settingWindow", form =>
                {
                    // Controller001 deleted the setting files, so this checks that a fresh start
                    // shows the default user name root.
                    Assert.Equal("root", Ui.Find<TextBox>(form, "textBox_USER").Text);
                    Ui.Find<TextBox>(form, "textBox_IP").Text = "127.0.0.1";
                    Ui.Find<TextBox>(form, "textBox_PORT").Text = camera.Port.ToString();
                    Ui.Find<CheckBox>(form, "checkBox_overlayText").Checked = true;
                    Ui.Find<TextBox>(form, "textBox_overlayText").Text = "from dialog";
                    Ui.Click(form, "button_OK");
                });
                Ui.Click(app.Form, "button_Setting");
                // OK must copy the typed address into ipAddr and the ticked overlay box into
                // overlayString.
                Assert.True(ok.Seen);
                Assert.Equal("127.0.0.1", app.Form.ipAddr);
                Assert.True(app.Form.overlayString);

                Ui.Dialog cancel = Ui.OnDialog("settingWindow", form =>
                {
                    Ui.Find<TextBox>(form, "textBox_IP").Text = "elsewhere";
                    Ui.Click(form, "button_Cancel");
                });
                Ui.Click(app.Form, "button_Setting");
                Assert.True(cancel.Seen);
                Assert.Equal("127.0.0.1", app.Form.ipAddr);

                // Receiving with only what the dialog set must open one session and bring a
                // 640-pixel-wide picture that carries the orange mark.
                Ui.Click(app.Form, "button_Start");
                Assert.True(Ui.Until(() => camera.Sessions == 1 && app.Form.screen.Width == 640 && Controller001.MarkX(app.Form.screen) > 0));
                app.Close();
                // The overlay text is looked for only after Close, when the form has written
                // setting_receive.xml.
                Assert.Contains("from dialog", File.ReadAllText(Ui.ProgramFolder + "setting_receive.xml"));
            }
        }

        [Fact]
        public void PadSettingChoosesPadAndButtonsAndThePadMovesTheSelectedCamera()
        {
            // Attach adds a pad with 8 buttons to what Manager reports; the finally block detaches
            // it even when an assertion fails, so later tests see the device list as before.
            DeviceInstance pad = Manager.Attach("stand-in pad", 8);
            try
            {
                using (var camera = new Camera(0))
                using (var app = new Controller001())
                {
                    // The pad's position in the attached game controller list is the index the
                    // combo box is expected to take for it.
                    int index = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly).Cast<DeviceInstance>().ToList().IndexOf(pad);
                    Ui.Dialog dialog = Ui.OnDialog("padSetting", form =>
                    {
                        var pads = Ui.Find<ComboBox>(form, "comboBox_gamePad");
                        // On a fresh start the first pad is selected and tele zoom uses button 2;
                        // the dialog changes both, and OK must store them in padKeys.
                        Assert.Equal(0, pads.SelectedIndex);
                        pads.SelectedIndex = index;
                        Assert.Equal(2, Ui.Find<NumericUpDown>(form, "numericUpDown_T_Zoom").Value);
                        Ui.Find<NumericUpDown>(form, "numericUpDown_T_Zoom").Value = 6;
                        Ui.Click(form, "button_OK");
                    });
                    Ui.Click(app.Form, "button_PadSetting");
                    Assert.True(dialog.Seen);
                    Assert.Equal(6, app.Form.padKeys.T_Zoom);
                    Assert.Equal(index, app.Form.padKeys.gamePad);

                    Assert.True(app.Receive(camera.Port));
                    // X at 65535 must pan the selected camera past 10. After X returns to 32768
                    // and 600 ms pass, Pan must then stay the same for another 500 ms.
                    pad.X = 65535;
                    Assert.True(Ui.Until(() => camera.Pan > 10));
                    pad.X = 32768;
                    Ui.Wait(600);
                    int braked = camera.Pan;
                    Ui.Wait(500);
                    Assert.Equal(braked, camera.Pan);

                    // Button 6 is the tele zoom button chosen in the dialog; holding it at 128
                    // must drive DeciZoom above 20, and pressing the Center_Reset button must
                    // bring Pan back to 0.
                    pad.Buttons[6] = 128;
                    Assert.True(Ui.Until(() => camera.DeciZoom > 20));
                    pad.Buttons[6] = 0;
                    pad.Buttons[app.Form.padKeys.Center_Reset] = 128;
                    Assert.True(Ui.Until(() => camera.Pan == 0));
                    pad.Buttons[app.Form.padKeys.Center_Reset] = 0;

                    app.Close();
                    // The tele zoom button chosen in the dialog must be written to
                    // setting_receive.xml when the form closes.
                    Assert.Contains("<PADKEY_T_ZOOM>6</PADKEY_T_ZOOM>", File.ReadAllText(Ui.ProgramFolder + "setting_receive.xml"));
                }
            }
            finally
            {
                Manager.Detach(pad);
            }
        }

        [Fact]
        public void SoundPlaysTheCamerasToneWhileSelectedAndStopsOtherwise()
        {
            using (var camera = new Camera(0))
            using (var app = new Controller001())
            {
                // Counting buffers before receiving lets the test take Created.Last() as the
                // buffer this session made.
                int before = SoundBuffer.Created.Count;
                app.Form.playSound = true;
                Assert.True(app.Receive(camera.Port));
                // More than 3200 bytes written means sound has been arriving, not just that the
                // buffer exists.
                Assert.True(Ui.Until(() => SoundBuffer.Created.Count > before && SoundBuffer.Created.Last().BytesWritten > 3200));
                SoundBuffer buffer = SoundBuffer.Created.Last();
                Assert.True(buffer.Status.Playing);
                byte[] data = buffer.Data;
                // Reads the data as little-endian 16-bit samples: low byte, high byte shifted by
                // 8, then cast to short to keep the sign. For example, bytes 0x58 and 0x1B give
                // 7000. The loudest absolute sample must be between 7000 and 8000.
                int loudest = Enumerable.Range(0, data.Length / 2).Max(i => System.Math.Abs((int)(short)(data[2 * i] | data[2 * i + 1] << 8)));
                Assert.InRange(loudest, 7000, 8000);

                // Once camera 2 is selected, the tone must stop, because the camera it belongs to
                // is no longer the selected one.
                app.Select(2);
                Assert.True(Ui.Until(() => !buffer.Status.Playing));
            }
        }

        [Fact]
        public void SoundPassesOverAnEmptyChunkAndPlaysEveryChunkAfterIt()
        {
            // Chunk 0 has no samples; chunk k after it holds 320 bytes of the value k.
            const string head = "HTTP/1.1 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=endofsection\r\nConnection: close\r\n\r\n";
            int port;
            using (Peers.Http(out port, head, k =>
                   {
                       // Part 0 has Content-Length 0, and every later part k carries 320 bytes of
                       // value k. Each part is followed by CRLF.
                       byte[] body = Enumerable.Repeat((byte)k, k == 0 ? 0 : 320).ToArray();
                       return System.Text.Encoding.ASCII.GetBytes("--endofsection\r\nContent-Type: audio/L16\r\nContent-Length: " + body.Length + "\r\n\r\n")
                           .Concat(body).Concat(new byte[] { 13, 10 }).ToArray();
                   }))
            using (var app = new Controller001())
            {
                int before = SoundBuffer.Created.Count;
                // getLpcm runs on its own thread rather than through a receive started by the
                // form, so camera 0's sound and receive flags are set by hand.
                app.Form.cameraSettings[0].playSound = true;
                app.Form.receiveFlags[0] = true;
                var sound = new System.Threading.Thread(() => new wavClass().getLpcm("127.0.0.1", port.ToString(), new System.Net.CookieContainer(), 0));
                sound.Start();
                try
                {
                    // 1920 bytes are six parts of 320 bytes with values 1 to 6. Matching them in
                    // order shows that the empty part 0 added nothing and that no part after it
                    // was skipped.
                    Assert.True(Ui.Until(() => SoundBuffer.Created.Count > before && SoundBuffer.Created.Last().BytesWritten >= 1920));
                    byte[] expected = Enumerable.Range(1, 6).SelectMany(k => Enumerable.Repeat((byte)k, 320)).ToArray();
                    Assert.Equal(expected, SoundBuffer.Created.Last().Data.Take(1920).ToArray());
                }
                finally
                {
                    // Clearing the receive flag and joining for up to 10 s lets the sound thread
                    // finish before the form is closed.
                    app.Form.receiveFlags[0] = false;
                    sound.Join(10000);
                }
            }
        }
    }
}
