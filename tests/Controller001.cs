extern alias p001;
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using p001::WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>Program 001 as Program starts it: MainForm shown, so Form1_Load runs.</summary>
    internal sealed class Controller001 : IDisposable
    {
        public readonly MainForm Form;

        public Controller001(bool fresh = true)
        {
            if (fresh) Ui.DeleteProgramFiles("setting_receive.xml", "preset.xml");
            p001::WindowsFormsApplication1.Properties.Settings.Default["SearchAddress"] = "127.0.0.1";
            Assert.Equal("127.0.0.1", p001::WindowsFormsApplication1.Properties.Settings.Default.SearchAddress);
            Form = new MainForm();
            Form.Show();
            Form.Activate();
            Assert.True(Ui.Until(() => MainForm.Form1Instance == Form && Form.ContainsFocus));
        }

        public string StartText { get { return Ui.Find<Button>(Form, "button_Start").Text; } }

        /// <summary>Types the camera's address in and clicks 受信; true once the first frame is shown.</summary>
        public bool Receive(int port, string password = "password")
        {
            Form.ipAddr = "127.0.0.1";
            Form.portNumber = port.ToString();
            Form.passWord = password;
            Image blank = Form.screen;
            int camera = Form.selectedCamera;
            Ui.Click(Form, "button_Start");
            return Ui.Until(() => !Form.receiveFlags[camera] || Form.screen != blank && Form.camStatuses[camera].CamMotion != null)
                && Form.receiveFlags[camera];
        }

        public void Select(int camera)
        {
            Ui.Find<RadioButton>(Form, "radioButton_cam" + camera).Checked = true;
            Ui.Wait(100);
        }

        /// <summary>Closes as a user does, answering OK when the form asks.</summary>
        public Ui.Dialog Close()
        {
            Ui.Dialog asked = Form.isAnyConnection ? Ui.Answer(DialogResult.OK) : null;
            Form.Close();
            Ui.Until(() => Form.IsDisposed, 5000);
            Ui.Wait(1200);
            return asked;
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Close();
        }

        /// <summary>Mean column of the stand-in's orange position mark in a picture, -1 when none.</summary>
        public static double MarkX(Image image)
        {
            var bitmap = new Bitmap(image);
            long sum = 0, count = 0;
            for (int y = 0; y < bitmap.Height; y += 2)
                for (int x = 0; x < bitmap.Width; x += 2)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.R > 200 && c.G > 120 && c.G < 200 && c.B < 80) { sum += x; count++; }
                }
            return count == 0 ? -1 : (double)sum / count;
        }

        /// <summary>How many bright (text) pixels lie in the top and in the bottom half.</summary>
        public static int[] TextRows(Image image)
        {
            var bitmap = new Bitmap(image);
            var halves = new int[2];
            for (int y = 0; y < bitmap.Height; y += 2)
                for (int x = 0; x < bitmap.Width; x += 2)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.R > 200 && c.G > 200 && c.B > 200) halves[y < bitmap.Height / 2 ? 0 : 1]++;
                }
            return halves;
        }

        /// <summary>A camera that is not there: the port takes the connection and never answers.</summary>
        public static TcpListener Silent()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }
    }
}
