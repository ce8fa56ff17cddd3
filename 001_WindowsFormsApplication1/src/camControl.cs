/*
 * Sends camera control commands, such as record start/stop and focus moves, to the currently
 * selected camera over HTTP. Each public method reads the selected camera's address, port, proxy
 * flag and cookie container from MainForm.Form1Instance at the moment it is called, then passes
 * them to one of two private senders. postCtrlCommand builds a SetCAMCtrl payload and posts it on
 * a new thread, so the caller returns at once. postAutoCtrlCommand builds a SetCAMAutoCtrl payload
 * from a command and a parameter and posts it on the caller's own thread. Both post to the same
 * cmd.cgi path on the camera.
 */
using System;
using System.Text;
using System.Net;
using System.Threading;

// レコード スタート/ストップ
// フォーカス 自動/手動

namespace WindowsFormsApplication1{
    internal class camControl{
        // REC START用のポスト
        public void postREC_START(){
            // selectedCamera indexes both cameraSettings and cookieContainers, so the two must
            // hold entries for the same cameras in the same order; the same reads repeat in every
            // public method below.
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            // Returns before the request is sent, since postCtrlCommand only starts a thread; no
            // result or error reaches the caller.
            this.postCtrlCommand("RecStart", _ipAddr, _port, _cookie_, _useProxy);
            }
        // REC STOP用のポスト
        public void postREC_STOP(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postCtrlCommand("RecStop", _ipAddr, _port, _cookie_, _useProxy);
            }
        // Focus AUTO用のポスト
        public void postFOCUS_AUTO(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            // Unlike the Rec and focus-move calls, this one posts synchronously, so the caller
            // waits for postStream to finish.
            this.postAutoCtrlCommand("Focus", "AUTO", _ipAddr, _port, _cookie_, _useProxy);
            }
        // Focus Manual用のポスト
        public void postFOCUS_MANUAL(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postAutoCtrlCommand("Focus", "MANUAL", _ipAddr, _port, _cookie_, _useProxy);
            }

        // Focus Near用のポスト
        public void postFOCUS_NEAR(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            // A FocusNear post and a later FocusNearRelease post run on separate threads, and
            // nothing in this class orders when they reach the camera.
            this.postCtrlCommand("FocusNear", _ipAddr, _port, _cookie_, _useProxy);
            }
        // Focus Near Stop用のポスト
        public void postFOCUS_NEAR_STOP(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postCtrlCommand("FocusNearRelease", _ipAddr, _port, _cookie_, _useProxy);
            }

        // Focus Far用のポスト
        public void postFOCUS_FAR(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postCtrlCommand("FocusFar", _ipAddr, _port, _cookie_, _useProxy);
            }
        // Focus Far Stop用のポスト
        public void postFOCUS_FAR_STOP(){
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postCtrlCommand("FocusFarRelease", _ipAddr, _port, _cookie_, _useProxy);
            }
        // AutoSetting用のポスト
        public void postAutoCtrlCommand(string cmd, string parm){
            // Public overload for any auto-control command and parameter; it differs from the
            // private sender only in taking its connection settings from the selected camera
            // instead of from parameters.
            int selectedCamera = MainForm.Form1Instance.selectedCamera;
            string _ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string _port = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            bool _useProxy = MainForm.Form1Instance.cameraSettings[selectedCamera].useProxy;
            CookieContainer _cookie_ = MainForm.Form1Instance.cookieContainers[selectedCamera];

            this.postAutoCtrlCommand(cmd, parm, _ipAddr, _port, _cookie_, _useProxy);
            }

        // カメラ制御用のポスト
        private void postCtrlCommand(String cmd, string ipAddr, string port, CookieContainer cookie_, bool useProxy){
            // The lambda captures settings that were already read, so changing selectedCamera
            // after this call does not redirect the post. A new Thread is a foreground thread by
            // default, so a pending post keeps the process alive until postStream returns.
            Thread t = new Thread(delegate(){
                // postオブジェクトの作成
                httpClass http = new httpClass();
                JSON_Commands jc = new JSON_Commands();

                http.postStream("http://" + ipAddr + ":" + port + "/cgi-bin/cmd.cgi", jc.SetCAMCtrl(cmd), cookie_, useProxy);
                });
            t.Start();
            }
        // AutoControl用のポスト
        private void postAutoCtrlCommand(String cmd, string parm, string ipAddr, string port, CookieContainer cookie_, bool useProxy){
            // postオブジェクトの作成
            httpClass http = new httpClass();
            JSON_Commands jc = new JSON_Commands();

            // SetCAMAutoCtrl is called twice: once to echo its bytes to the console as ASCII text,
            // and once to build the body that is posted.
            System.Console.WriteLine(System.Text.Encoding.ASCII.GetString(jc.SetCAMAutoCtrl(cmd, parm)));
            http.postStream("http://" + ipAddr + ":" + port + "/cgi-bin/cmd.cgi", jc.SetCAMAutoCtrl(cmd, parm), cookie_, useProxy);
            }
        }
    }
