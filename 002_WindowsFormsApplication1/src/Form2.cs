/*
 * Shows a network video stream in an embedded Windows Media Player control, setting its address
 * when the form loads, and switches between windowed and full-screen view each time the player is
 * double-clicked.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace WindowsFormsApplication1
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Assigning URL hands the stream address to the player control once the form has
            // loaded.
            axWindowsMediaPlayer1.URL = "http://192.168.1.101/cgi-bin/movie_sp.cgi";
        }

        private void axWindowsMediaPlayer1_DoubleClickEvent(object sender, AxWMPLib._WMPOCXEvents_DoubleClickEvent e)
        {
            // Flips the current state: a double-click while full-screen returns to the window, and
            // otherwise enters full-screen.
            if (axWindowsMediaPlayer1.fullScreen)
            {
                axWindowsMediaPlayer1.fullScreen = false;
            }
            else
            {
                axWindowsMediaPlayer1.fullScreen = true;
            }
        }

        private void axWindowsMediaPlayer1_Enter(object sender, EventArgs e)
        {

        }
    }

}
