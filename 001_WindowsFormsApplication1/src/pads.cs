/*
 * Holds the button index that getControl reads for each speed, zoom and reset action.
 */
namespace WindowsFormsApplication1
{
    public struct pads
    {
        public int gamePad;
        public int PanTilt_Up;
        public int PanTilt_Down;
        public int T_Zoom;
        public int W_Zoom;
        public int Center_Reset;
    }
}
