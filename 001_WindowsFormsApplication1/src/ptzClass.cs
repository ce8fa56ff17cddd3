/*
 * Sends pan, tilt and zoom commands to a camera over HTTP. The public shorthand methods look up
 * the selected camera's address, port, cookie container and proxy flag on MainForm, then call the
 * full overloads. Each full overload starts a new thread that builds a JSON body with
 * JSON_Commands and posts it through httpClass to the camera's command CGI. The caller therefore
 * returns before the request is made.
 */
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class ptzClass
    {
        /// <summary>
        /// Settings are captured at call time, and int.Parse runs on the caller's thread, so a
        /// non-numeric port throws here rather than on the send thread.
        /// </summary>
        public void postPTCommand(int Cmd_, int pan_, int tilt_, bool inverse)
        {
            int selectedCamera;
            selectedCamera = MainForm.Form1Instance.selectedCamera;
            postPTCommand(
                MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress,
                int.Parse(MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber),
                Cmd_,
                pan_,
                tilt_,
                inverse,
                MainForm.Form1Instance.cookieContainers[selectedCamera],
                MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy);
        }
        public void postZoomCommand(int zoom_)
        {
            int selectedCamera;
            selectedCamera = MainForm.Form1Instance.selectedCamera;
            postZoomCommand(
                MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress,
                int.Parse(MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber),
                zoom_,
                MainForm.Form1Instance.cookieContainers[selectedCamera],
                MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy);
        }
        public void postZoomPositionCommand(int zoom_, int speed_)
        {
            int selectedCamera;
            selectedCamera = MainForm.Form1Instance.selectedCamera;
            postZoomPositionCommand(MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress,
                int.Parse(MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber),
                zoom_, speed_,
                MainForm.Form1Instance.cookieContainers[selectedCamera],
                MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy);
        }

        //パンチルト送信の基本スレッド
        private void postPTCommand(string ipAddr, int portNum, int Cmd, int pan, int tilt, bool inverse, CookieContainer cookie_, bool useProxy)
        {
            Thread tr;
            // Each command gets a fresh thread. The lambda captures the parameters, so the inverse
            // step below changes only this call's values.
            tr = new Thread(delegate ()
            {
                httpClass http = new httpClass();
                JSON_Commands Jsn = new JSON_Commands();

                //カメラ上下左右反転モード
                if (inverse)
                {
                    // When Cmd is 0 the values travel in pan and tilt, which are negated.
                    // Otherwise the speed is Cmd itself, so getControl's 4 becomes -4 and its -11
                    // becomes 11.
                    if (Cmd == 0)
                    {//パンチルトの場合
                        pan = pan * -1;
                        tilt = tilt * -1;
                    }
                    else
                    {
                        Cmd = Cmd * -1;
                    }
                }
                http.postStream("http://" + ipAddr + ":" + portNum + "/cgi-bin/cmd.cgi", Jsn.SetPTCtrl(Cmd, pan, tilt), cookie_, useProxy);
            });//thread
            tr.Start();
        }
        private void postZoomCommand(string ipAddr, int portNum, int zoom_, CookieContainer cookie_, bool useProxy)
        {
            Thread tr;
            tr = new Thread(delegate ()
            {
                httpClass http = new httpClass();
                JSON_Commands Jsn = new JSON_Commands();

                string camerCommand;
                // Levels 1 to 3 start a telephoto move and -1 to -3 a wide move. Zero, and
                // anything outside -3 to 3, sends WideEnd, which is what getControl posts when
                // both zoom buttons are released.
                switch (zoom_)
                {
                    case 3:
                        camerCommand = "TeleBegin3";
                        break;
                    case 2:
                        camerCommand = "TeleBegin2";
                        break;
                    case 1:
                        camerCommand = "TeleBegin1";
                        break;
                    case 0:
                        camerCommand = "WideEnd";
                        break;
                    case -1:
                        camerCommand = "WideBegin1";
                        break;
                    case -2:
                        camerCommand = "WideBegin2";
                        break;
                    case -3:
                        camerCommand = "WideBegin3";
                        break;
                    default:
                        camerCommand = "WideEnd";
                        break;
                }
                http.postStream("http://" + ipAddr + ":" + portNum + "/cgi-bin/cmd.cgi", Jsn.SetCAMCtrl(camerCommand), cookie_, useProxy);
            });//thread
            tr.Start();
        }//function
        /// <summary>
        /// Unlike the other full overloads this one is public, so callers can target any camera.
        /// zoom_ and speed_ go into the JSON body unchanged.
        /// </summary>
        public void postZoomPositionCommand(string ipAddr, int portNum, int zoom_, int speed_, CookieContainer cookie_, bool useProxy)
        {
            Thread tr;
            tr = new Thread(delegate ()
            {
                httpClass http = new httpClass();
                JSON_Commands Jsn = new JSON_Commands();

                http.postStream("http://" + ipAddr + ":" + portNum + "/cgi-bin/cmd.cgi", Jsn.SetZoomPosition(zoom_, speed_), cookie_, useProxy);
            });//thread
            tr.Start();
        }//function

    }//class
}
