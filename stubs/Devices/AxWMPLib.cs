// Stand-in for the media-player control AxWMPLib.AxWindowsMediaPlayer, a renderer that this
// machine lacks. It shows the address it was given and whether it is full screen, and fetches
// nothing. A double-click raises DoubleClickEvent, as the player does.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class _WMPOCXEvents_DoubleClickEvent
    {
        public short nButton;
        public short nShiftState;
        public int fX;
        public int fY;

        public _WMPOCXEvents_DoubleClickEvent(short nButton, short nShiftState, int fX, int fY)
        {
            this.nButton = nButton;
            this.nShiftState = nShiftState;
            this.fX = fX;
            this.fY = fY;
        }
    }

    public delegate void _WMPOCXEvents_DoubleClickEventHandler(object sender, _WMPOCXEvents_DoubleClickEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private bool full;
        private Rectangle bounds;
        private FormBorderStyle borderStyle;

        public event _WMPOCXEvents_DoubleClickEventHandler DoubleClickEvent;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return url; }
            set { url = value ?? ""; Invalidate(); }
        }

        /// <summary>Full screen fills the screen with the player's window, as the player does.</summary>
        public bool fullScreen
        {
            get { return full; }
            set
            {
                Form form = FindForm();
                if (value == full || form == null) return;
                full = value;
                if (full)
                {
                    bounds = form.Bounds;
                    borderStyle = form.FormBorderStyle;
                    form.FormBorderStyle = FormBorderStyle.None;
                    form.Bounds = Screen.FromControl(form).Bounds;
                }
                else
                {
                    form.FormBorderStyle = borderStyle;
                    form.Bounds = bounds;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, unlike AxHost, whose EndInit completes creation
        /// of the hosted ActiveX control.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickEvent != null)
            {
                DoubleClickEvent(this, new _WMPOCXEvents_DoubleClickEvent((short)e.Button, 0, e.X, e.Y));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("Media player stand-in\n" + url + (full ? "\nfull screen" : ""), Font, Brushes.White, 4, 4);
        }
    }
}
