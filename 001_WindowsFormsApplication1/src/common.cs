using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Holds only constants and is never instantiated for state, so every value here is fixed at
    /// compile time and read directly.
    /// </summary>
    class constClass
    {
        /*ダイアログのデフォルト値*/
        public const string DEFAULT_USERNAME            = "root";
        public const string DEFAULT_PASSWORD            = "password";
        public const string DEFAULT_IPADDRESS           = "";
        public const string DEFAULT_PORT                = "80";
        public const bool DEFAULT_USE_PROXY             = false;
        public const bool DEFAULT_INVERSE_PICTURE       = false;
        public const bool DEFAULT_PLAY_SOUND            = false;
        public const bool DEFAULT_OVERLAY_STRING        = false;
        public const string DEFAULT_OVERLAY_STRING_DATA = "";

        /*保存用*/
        public const bool DEFAULT_RECEIVE_FLAG          = false;
        /*operationInfo.txtには保存されない情報*/
        public const int DEFAULT_SELECTED_CAMERA        = 0;

        /*数値定義*/
        public const int MAX_NUM_OF_CAMERA              = 4;
        /// <summary>
        /// The total limit equals the per-camera limit times the camera count: 8 ×
        /// MAX_NUM_OF_CAMERA (4) = 32.
        /// </summary>
        public const int MAX_HTTP_CONNECTION_PER_CAMERA = 8;
        public const int MAX_HTTP_CONNECTION            = 32;

        /* カメラ制御SW */
        public const String CMD_CAM_CTRL                = "SetCamCtrl";
        public const String Ctrl_WideBegin1             = "WideBegin1";
        public const String Ctrl_WideBegin2             = "WideBegin2";
        public const String Ctrl_WideBegin3             = "WideBegin3";
        public const String Ctrl_WideEnd                = "WideEnd";
        public const String Ctrl_TeleBegin1             = "TeleBegin1";
        public const String Ctrl_TeleBegin2             = "TeleBegin2";
        public const String Ctrl_TeleBegin3             = "TeleBegin3";
        public const String Ctrl_TeleEnd                = "TeleEnd";
        public const String Ctrl_RecStart               = "RecStart";
        public const String Ctrl_RecStop                = "RecStop";
        public const String Ctrl_FocusNear              = "FocusNear";
        public const String Ctrl_FocusNearRelease       = "ForcusNearRelease";
        public const String Ctrl_FocusFar               = "FocusFar";
        public const String Ctrl_FocusFarRelease        = "FocusFarRelease";

        /* カメラ自動制御SW */
        public const String CMD_CAM_AUTO_CTRL           = "SetCamAutoCtrl";
        public const String AutoCtrl_Focus              = "Focus";
        public const String AutoCtrl_Focus_Auto         = "AUTO";
        public const String AutoCtrl_Focus_Manual       = "MANUAL";
        public const String AutoCtrl_Light              = "Light";
        public const String AutoCtrl_Light_Auto         = "AUTO";
        public const String AutoCtrl_Light_On           = "ON";
        public const String AutoCtrl_Light_Off          = "OFF";
        public const String AutoCtrl_DateREC            = "DateRecPosition";
        public const String AutoCtrl_DateREC_Off        = "OFF";
        public const String AutoCtrl_DateREC_UR         = "UPPER_RIGHT";
        public const String AutoCtrl_DateREC_LR         = "LOWER_RIGHT";
        public const String AutoCtrl_DateREC_UL         = "UPPER_LEFT";
        public const String AutoCtrl_DateREC_LL         = "LOWER_LEFT";
        
        /* カメラPAN/TILT制御SW */
        public const String CMD_PAN_TILT                = "SetPTCtrl";  // パンチルトコマンドID
        /// <summary>
        /// The pan codes are symmetric. The sign picks the direction (negative left, positive
        /// right) and the size picks the speed step, 2, 3, 4, 6 or 8. Stop is 9, outside that speed
        /// range.
        /// </summary>
        public const int CMD_PAN_STOP                   = 9;            // パン速度停止コマンド
        public const int CMD_PAN_LEFT_MIN               = -2;           // パン速度(左、小)コマンド
        public const int CMD_PAN_LEFT_MID               = -3;           // パン速度(左、中)コマンド
        public const int CMD_PAN_LEFT_HIG               = -4;           // パン速度(左、大)コマンド
        public const int CMD_PAN_LEFT_HI2               = -6;           // パン速度(左、大2)コマンド
        public const int CMD_PAN_LEFT_MAX               = -8;           // パン速度(左、最大)コマンド
        public const int CMD_PAN_RIGHT_MIN              = 2;            // パン速度(右、小)コマンド
        public const int CMD_PAN_RIGHT_MID              = 3;            // パン速度(右、中)コマンド
        public const int CMD_PAN_RIGHT_HIG              = 4;            // パン速度(右、大)コマンド
        public const int CMD_PAN_RIGHT_HI2              = 6;            // パン速度(右、大2)コマンド
        public const int CMD_PAN_RIGHT_MAX              = 8;            // パン速度(右、最大)コマンド
        /// <summary>
        /// The tilt codes follow the same pattern as pan, offset into the teens: ±11 to ±15 give
        /// speed, with the sign picking up or down. Stop can be sent as 19 or -19.
        /// </summary>
        public const int CMD_TILT_STOP                  = 19;           // チルト速度停止コマンド
        public const int CMD_TILT_STOP2                 = -19;          // チルト速度停止コマンド
        public const int CMD_TILT_UP_MIN                = 11;           // チルト速度(上、小)コマンド
        public const int CMD_TILT_UP_MID                = 12;           // チルト速度(上、中)コマンド
        public const int CMD_TILT_UP_HIG                = 13;           // チルト速度(上、大)コマンド
        public const int CMD_TILT_UP_HI2                = 14;           // チルト速度(上、大2)コマンド
        public const int CMD_TILT_UP_MAX                = 15;           // チルト速度(上、最大)コマンド
        public const int CMD_TILT_DOWN_MIN              = -11;          // チルト速度(下、小)コマンド
        public const int CMD_TILT_DOWN_MID              = -12;          // チルト速度(下、中)コマンド
        public const int CMD_TILT_DOWN_HIG              = -13;          // チルト速度(下、大)コマンド
        public const int CMD_TILT_DOWN_HI2              = -14;          // チルト速度(下、大2)コマンド
        public const int CMD_TILT_DOWN_MAX              = -15;          // チルト速度(下、最大)コマンド
        public const int PAN_SPEED_STEP                 = 2;           //パン最大値と最低値の方向転換補正
        public const int TILT_SPEED_STEP                = 2;           //ティルト最大値と最低値の方向転換補正
       
        //マウスドラッグ時に動作させるフラグ
        public const int CMD_PAN_TILT_ABSOLUTE          = 0;            // 絶対座標指定 -- 不要。ちらつきが起きるため  
        
        /* カメラズームSW */
        public const String CMD_ZOOM                    = "SetZoomCtrl";// ズーム制御SW
        /// <summary>
        /// Tele and wide zoom use opposite signs of the same size, 3, and 0 stops zoom.
        /// </summary>
        public const int CMD_T_ZOOM_MAX                 = -3;
        public const int CMD_W_ZOOM_MAX                 = 3;
        public const int CMD_ZOOM_STOP                  = 0;

        /* カメラズーム位置SW */
        public const String CMD_ZOOM_POSITION           = "SetZoomPosition";    //ズーム位置SW
        public const int CMD_ZOOM_POSITION_SPEED_MAX    = 4;
        public const int CMD_ZOOM_POSITION_SPEED_STOP   = 0;
        /// <summary>
        /// The zoom range runs from 1 to 10. The status loop below shows the camera's zoom as
        /// DeciZoomPosition / 10.0, so a reported 35 displays as 3.5.
        /// </summary>
        public const int CMD_ZOOM_POSITION_MAX          = 10;                    //ズーム最大値
        public const int CMD_ZOOM_POSITION_MIN          = 1;                     //ズーム最小値

        /* @プリセット ここから */
        public const int PRESET_MAX                     = 100;                  // プリセット最大登録数 = 100
        /* @プリセット ここまで */

        /* @メッセージ定義 */
        public const String MESSAGE_CHECK_CAMERA_STATUS  = "接続できません。カメラの状態を確認してください";
        public const String MESSAGE_AUTH_ERROR           = "認証に失敗しました。ユーザー名とパスワードを確認してください";
        public const String MESSAGE_CONFIRM_REGIST       = "接続先に登録しますか";
        public const String MESSAGE_CHECK                = "確認";
        public const String MESSAGE_CONFIRM_QUIT         = "受信中のカメラがあります。終了しますか？";

        /* サムネイルのサイズ */
        public const int SCREEN_WIDTH                   = 640;
        public const int SCREEN_HEIGHT                  = 360;
        public const int THUMB_WIDTH                    = 160;
        public const int THUMB_HEIGHT                   = 90;        
    }

    /// <summary>
    /// Has no fields of its own. Every per-camera setting, cookie container, flag and status it
    /// uses lives on MainForm.Form1Instance, so all instances share that state.
    /// </summary>
    class httpClass
    {
        /* 主命令 */
        public const string URL_GET_JPG             = @"/cgi-bin/get_jpg.cgi";
        public const string URL_MJPEG               = @"/cgi-bin/mjpeg.cgi";
        public const string URL_M2TS                = @"/cgi-bin/movie_sp.cgi";
        public const string URL_LPCM                = @"/cgi-bin/lpcm.cgi"; 
        public const string URL_GET_PTZ_POSITION    = @"/cgi-bin/ptz_position.cgi";
        public const string URL_SESSION_START       = @"/php/session_start.php";
        public const string URL_SESSION_START_USER  = @"/php/session_start_user.php";
        public const string URL_CONTINUE_SESSION    = @"/php/session_continue.php";
        public const string URL_FINISH_SESSION      = @"/php/session_finish.php";
        public const string URL_SEND_COMMAND        = @"/cgi-bin/cmd.cgi";
        public const string URL_GET_CAM_INFO        = @"/cgi-bin/hello.cgi";
        public const string URL_GET_CAM_STATUS      = @"/cgi-bin/camera_status.cgi";
        public const string URL_GET_CAM_AUTO_STATUS = @"/cgi-bin/auto_status.cgi";

        /// <summary>
        /// Trace of updateSession with these values: the counter rises by one per pass from 0 to
        /// 15, sleeping 1000 ms each time. On the 16th pass session_continue is called and the
        /// counter resets, so the call repeats about every 16 seconds plus request time.
        /// </summary>
        public const int CONTINUE_SESSION_INTERVAL  = 1000; //session_continueの呼び出し間隔[ms]
        public const int CONTINUE_SESSION_COUNT     = 15;   //session_continueを呼ぶ回数(x3sec) CONTINUE_SESSION_INTERVALと合わせて,sessionIDの切断タイミングが変わる
        /// <summary>
        /// Shared as the request timeout for session calls, POSTs and the status and PTZ GETs.
        /// </summary>
        public const int STREAM_TIMEOUT             = 3000;

        /// <summary>
        /// The caller owns the returned stream and must close it. readReply does this for the
        /// status readers. The default 5000 ms applies to both the response wait and each read or
        /// write, and any WebException is logged and turned into a null return.
        /// </summary>
        public Stream getResponseStream(string url, int timeout = 5000, CookieContainer cookie = null, bool useProxy = false)
        {   //URLを指定して、HTTPストリームを取得
            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(url);
            if (cookie != null){
                rq.CookieContainer = cookie;
            }
            // Setting Proxy to null makes the request go straight to the camera. Without that
            // line, the framework's default proxy could be used even when useProxy is false.
            if (useProxy){
                rq.Proxy = WebRequest.GetSystemWebProxy();
            }
            else{
                rq.Proxy = null;
            }
            rq.Method = "GET";
            rq.UserAgent = "UDP Sound Receiver";
            rq.ReadWriteTimeout = timeout;
            rq.Timeout = timeout;
            rq.KeepAlive = true;

            try
            {
                // GetResponse throws WebException for error statuses such as 401, so a failed
                // login also ends up in the catch and returns null.
                HttpWebResponse response = (HttpWebResponse)rq.GetResponse( );
                Stream responseStream = response.GetResponseStream ();
                return responseStream;
            }

            catch (WebException ex)
            {
                dispError("getResponseStream",url, ex);
                return null;
            }  
        }

        /// <summary>
        /// Sends sendBytes as a JSON body and returns the whole reply as a MemoryStream at position
        /// 0, or null if getting the response fails.
        /// </summary>
        public Stream postStream(string url, byte[] sendBytes, CookieContainer cookie_ = null, bool useProxy = false)
        {//URLをPOSTでストリーム取得
            HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(url);
            if (cookie_ != null){
                webreq.CookieContainer = cookie_;
            }
            if (useProxy){
                webreq.Proxy = WebRequest.GetSystemWebProxy();
            }
            else{
                webreq.Proxy = null;
            }
            webreq.ContentType = "application/json";
            webreq.Method = "POST";
            webreq.Timeout = STREAM_TIMEOUT;
            // ContentLength has to be set before GetRequestStream is called. A null sendBytes
            // fails here with NullReferenceException, before anything is sent.
            webreq.ContentLength = sendBytes.Length;
            webreq.ServicePoint.Expect100Continue = false; //Expect: 100-continueヘッダを送らない

            // A failure while writing the body is only logged. Execution continues to the response
            // step below.
            try{
                Stream stream = webreq.GetRequestStream();
                stream.Write(sendBytes, 0, sendBytes.Length);
                stream.Close();
            }
            catch (WebException ex)
            {
                Debug.WriteLine(ex);
            }
            
            
            try{
                WebResponse res = webreq.GetResponse();
                Stream resStream = res.GetResponseStream(); //memo 2016.1.30 ここでタイムアウトエラー発生のため、try囲むように対応
                // The reply is copied before the request is aborted below, so the caller can
                // still read it.
                MemoryStream body = new MemoryStream();
                resStream.CopyTo(body);
                body.Position = 0;
                return body;
            }

            catch (WebException ex)
            {
                dispError("postStream", url, ex);
                return null;
            }
            finally
            {
                // Runs after the reply has been copied, on both success and failure, so the
                // connection for this request is always released.
                webreq.Abort();
            }
        }

        // Reads a reply until it ends or the buffer is full, and closes it; the count of bytes
        // read. A single Read may return only part of a reply.
        int readReply(Stream resStream, byte[] buffer)
        {
            int nLen = 0, n;
            while (nLen < buffer.Length && (n = resStream.Read(buffer, nLen, buffer.Length - nLen)) > 0) nLen += n;
            resStream.Close();
            return nLen;
        }

        /// <summary>
        /// Works on the selected camera only. The session cookies land in that camera's shared
        /// container, because the private overload fills and returns the same instance it is given.
        /// </summary>
        public CookieContainer getSession()
        {//Session取得
            int cam = MainForm.Form1Instance.selectedCamera;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];           
            cameraSetting camSetting = MainForm.Form1Instance.cameraSettings[cam];
            string user = camSetting.userName;
            string pass = camSetting.passWord;
            bool useProxy = camSetting.useProxy;
            string url = "http://" + camSetting.ipAddress + ":" + camSetting.portNumber + URL_SESSION_START;
            return getSession(url, cookie, user, pass, useProxy);
        }

        /// <summary>
        /// Blocks the calling thread until receiveFlags for the camera chosen at entry becomes
        /// false. A later change of selectedCamera does not move the loop to another camera.
        /// </summary>
        public void updateSession()
        {//Session更新(１秒間隔)用。スレッドで呼ばれる
            
            int cam = MainForm.Form1Instance.selectedCamera;
            cameraSetting camSetting = MainForm.Form1Instance.cameraSettings[cam];
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            
            string url = camSetting.ipAddress + ":" + camSetting.portNumber;
            string userName = camSetting.userName;
            string passWord = camSetting.passWord;
            bool useProxy = camSetting.useProxy;
            updateSession(url, cookie, userName, passWord, useProxy, cam);            
        }

        /// <summary>
        /// Sends session_finish for the selected camera through the same request routine as session
        /// start and discards the returned container. Any exception from that request reaches the
        /// caller, because the private getSession rethrows.
        /// </summary>
        public void endSession()
        {//Session終了  getSession()相当。これ呼んでないとvitamin-r-stdが起動しまくってPCのメモリ不足になる。

            int cam = MainForm.Form1Instance.selectedCamera;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];           
            cameraSetting camSetting = MainForm.Form1Instance.cameraSettings[cam];
            string user = camSetting.userName;
            string pass = camSetting.passWord;
            bool useProxy = camSetting.useProxy;
            string url = "http://" + camSetting.ipAddress + ":" + camSetting.portNumber + URL_FINISH_SESSION;
            getSession(url, cookie, user, pass, useProxy);
            
        }

        /// <summary>
        /// Same as endSession() but for an explicit camera index, so a camera other than the
        /// selected one can be closed.
        /// </summary>
        public void endSession(int cam)
        {//botan_closeEventからも呼ぶ                                    

            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];           
            cameraSetting camSetting = MainForm.Form1Instance.cameraSettings[cam];
            string user = camSetting.userName;
            string pass = camSetting.passWord;
            bool useProxy = camSetting.useProxy;
            string url = "http://" + camSetting.ipAddress + ":" + camSetting.portNumber + URL_FINISH_SESSION;
            getSession(url, cookie, user, pass, useProxy);
        }

        /// <summary>
        /// Reads pan, tilt and zoom for the selected camera. The private overload returns a default
        /// PresetData_without_Name when the request fails.
        /// </summary>
        public  PresetData_without_Name GetPTZ()
        {//ゲッター
            int cam = MainForm.Form1Instance.selectedCamera;
            string url = "http://" + MainForm.Form1Instance.cameraSettings[cam].ipAddress + ":" + MainForm.Form1Instance.cameraSettings[cam].portNumber + URL_GET_PTZ_POSITION;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            bool useProxy =  MainForm.Form1Instance.cameraSettings[cam].useProxy;
            return GetPTZ(url, cookie, useProxy);
           
        }

        /// <summary>
        /// Blocks while the selected camera's receive flag stays true and keeps refreshing
        /// camStatuses and the status picture. It must run on its own thread.
        /// </summary>
        public void getCameraStatus()
        {//ズーム値取得。１秒間隔。スレッドで呼ばれる。
            
            int cam = MainForm.Form1Instance.selectedCamera;            
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            cameraSetting camSetting = MainForm.Form1Instance.cameraSettings[cam];
            bool useProxy = camSetting.useProxy;            
            string ipAdress = camSetting.ipAddress + ":" + camSetting.portNumber;
            getCameraStatus(ipAdress, cookie, useProxy, cam);
        }

        /// <summary>
        /// Wrapper for the selected camera. It returns a default Cam_AutoStatus if no reply stream
        /// is obtained.
        /// </summary>
        public Cam_AutoStatus getCamAutoStatus()
        {
            int cam = MainForm.Form1Instance.selectedCamera;
            string url = "http://" + MainForm.Form1Instance.cameraSettings[cam].ipAddress + ":" + MainForm.Form1Instance.cameraSettings[cam].portNumber + URL_GET_CAM_AUTO_STATUS;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            bool useProxy = MainForm.Form1Instance.cameraSettings[cam].useProxy;
            return getCamAutoStatus(url, cookie, useProxy);
        }

        /// <summary>
        /// Fetches from the hello endpoint for the selected camera and parses the reply into
        /// Cam_Feature_Data.
        /// </summary>
        public Cam_Feature_Data getCamFeature_Data()
        {//カメラ機能情報を取得
            int cam = MainForm.Form1Instance.selectedCamera;
            string url = "http://" + MainForm.Form1Instance.cameraSettings[cam].ipAddress + ":" +  MainForm.Form1Instance.cameraSettings[cam].portNumber + URL_GET_CAM_INFO;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            bool useProxy = MainForm.Form1Instance.cameraSettings[cam].useProxy;
            return getCamFeature_Data(url, cookie, useProxy);
        }

        /// <summary>
        /// Writes to the console, not to the Debug listener used elsewhere in this class.
        /// </summary>
        public void dispError(string methodName, string url, Exception ex)
        {
            System.Console.WriteLine(methodName + "でエラー発生");
            System.Console.WriteLine("URL = " + url);
            System.Console.WriteLine("エラー = " + ex);
        }

        //-===============================================================================
        // private

        CookieContainer getSession(string url, CookieContainer cook_org = null, string user_ = "root", string pass_ = "password", bool useProxy = false)
        {//url->Session
            // A null container gets a new one. That new container is returned but not stored
            // anywhere, so a caller that passes null must keep the return value.
            CookieContainer cook;
            if (cook_org == null)
            {
                cook = new CookieContainer();
            }
            else
            {
                cook = cook_org;
            }
            
            HttpWebRequest rq = (HttpWebRequest)WebRequest.Create(url);
            if (useProxy)
            {
                rq.Proxy = WebRequest.GetSystemWebProxy();
            }
            else
            {
                rq.Proxy = null;
            }
            // The credentials are offered to the server's authentication challenge. The cookies
            // the server sets go into cook through CookieContainer.
            rq.Credentials = new NetworkCredential(user_, pass_);
            rq.Timeout = STREAM_TIMEOUT;
            rq.Method = "GET";
            rq.CookieContainer = cook;

            try{        
                // Only the response headers matter here, because they carry the cookies; the body
                // is never read. Abort in finally then releases the connection, and any failure is
                // rethrown to the caller unchanged.
                HttpWebResponse response = (HttpWebResponse)rq.GetResponse();
                Stream rs = response.GetResponseStream ();
                Debug.WriteLine("cookie更新完了");
            }
            catch{ throw;}
            finally{rq.Abort();}
            
            return cook;
        }

        /// <summary>
        /// The flag is checked once per pass, so the loop ends roughly one interval, plus any
        /// request in progress, after receiveFlags[cam] is cleared. Only WebException is caught, so
        /// any other exception ends the loop and the thread.
        /// </summary>
        void updateSession(string url_, CookieContainer cookie_, string userName_, string passWord_, bool useProxy_, int cam)
        {//viewer起動からviewer終了までずっとsession確立状態を維持する
            int continueSessionCounter = 0;
            while (MainForm.Form1Instance.receiveFlags[cam])
            {
                if (continueSessionCounter < CONTINUE_SESSION_COUNT){//session_continueを呼ぶ回数。 
                    continueSessionCounter++;
                }else{
                    // A failed continue call is logged and the counter still resets. The next try
                    // comes a full cycle later rather than immediately.
                    try{getSession("http://" + url_ + URL_CONTINUE_SESSION, cookie_, userName_, passWord_, useProxy_);}
                    catch (WebException ex){dispError("Continue_Session", "http://" + url_ + URL_CONTINUE_SESSION, ex);}
                    continueSessionCounter = 0;    
                }
                Thread.Sleep(CONTINUE_SESSION_INTERVAL);
            }
        }

        /// <summary>
        /// Takes the camera index directly instead of using selectedCamera. This lets the
        /// per-camera status loop read PTZ for its own camera whichever camera is selected.
        /// </summary>
        public PresetData_without_Name GetPTZ(int cam)
        {//ゲッター
            string url = "http://" + MainForm.Form1Instance.cameraSettings[cam].ipAddress + ":" + MainForm.Form1Instance.cameraSettings[cam].portNumber + URL_GET_PTZ_POSITION;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[cam];
            bool useProxy = MainForm.Form1Instance.cameraSettings[cam].useProxy;
            return GetPTZ(url, cookie, useProxy);
        }

        PresetData_without_Name GetPTZ(string url, CookieContainer cookie, bool useProxy)
        {//パン、ティルト、ズーム値と同時にステータスも取得する
            PresetData_without_Name presetData;
            presetData = new PresetData_without_Name();

            Stream resStream; 
            JSON_Commands jcomm = new JSON_Commands();
            // 500 bytes caps the PTZ reply. Anything longer is cut by readReply before the parser
            // sees it.
            byte[] bytesFromGetPTZ = new byte[500];
            try{
                resStream = getResponseStream(url, STREAM_TIMEOUT, cookie, useProxy);
            }
            catch (WebException e){
                if (e.Status == WebExceptionStatus.Timeout){
                    Debug.WriteLine("タイムアウト");
                }
                resStream = null;
            }
            // A null stream leaves presetData as the default object built above, so callers always
            // get a non-null result.
            if(resStream != null){
                int nLen = readReply(resStream, bytesFromGetPTZ);
                presetData = jcomm.getResponsePTZ(bytesFromGetPTZ, nLen);
            }

            return presetData;
        }

        Cam_AutoStatus getCamAutoStatus(string url_, CookieContainer cookie_, bool useProxy_)
        {
            Cam_AutoStatus camAutoStatus;
            camAutoStatus = new Cam_AutoStatus();

            Stream resStream;
            MemoryStream ms = new MemoryStream();
            JSON_Commands jcomm = new JSON_Commands();
            // The auto-status reply is read into a 1024-byte buffer. Anything longer is cut before
            // parsing.
            byte[] bytesFromGetCamAutoStatus = new byte[1024];

            try
            {
                resStream = getResponseStream(url_, STREAM_TIMEOUT, cookie_, useProxy_);
            }
            catch( WebException e )
            {
                if (e.Status == WebExceptionStatus.Timeout){
                    Debug.WriteLine("タイムアウト");
                }
                resStream = null;
            }
            
            if(resStream != null){
                int nLen = readReply(resStream, bytesFromGetCamAutoStatus);
                camAutoStatus = jcomm.getResponseCamAutoStatus(bytesFromGetCamAutoStatus, nLen);
            }

            return camAutoStatus;
        }

        void getCameraStatus(string url_, CookieContainer cookie_, bool useProxy_, int cam_)
        {
            // Trace of the fetch schedule: camStatusLoadInterval starts equal to
            // camStatusLoadCount (5), so the first pass fetches and resets it to 0. Passes 2 to 6
            // raise it back to 5 and pass 7 fetches again. That is one fetch every 6 passes, about
            // 1.2 seconds at 200 ms each, plus request time.
            int updateInterval = 200; //カメラステータス更新の処理時間を差し引いて、概ね５回/秒で行う。
            int camStatusLoadInterval = 5;   //200[ms]のcounter==camStatusLoadInterval回ごとに、カメラからカメラstatusを取得する
            int camStatusLoadCount = 5;      //初期値は上と同じ値にする
            PresetData_without_Name presetData;

            presetData = new PresetData_without_Name();
            
            while (MainForm.Form1Instance.receiveFlags[cam_]){//受信時のみ                
                
                if (camStatusLoadInterval == camStatusLoadCount)
                {//カメラstatusを取得
                    // The entry is replaced with a new object each fetch. On failure it becomes a
                    // default Cam_Status, and the display then shows those default values.
                    MainForm.Form1Instance.camStatuses[cam_] = getCamStatus("http://" + url_ + URL_GET_CAM_STATUS, cookie_, useProxy_);
                    // Between fetches, presetData and camStatuses keep their last values, so the
                    // picture is redrawn five times a second from data that may be up to one cycle
                    // old.
                    presetData = GetPTZ(cam_);
                    camStatusLoadInterval = 0;
                }
                else
                {
                    camStatusLoadInterval++;
                }

                // Several camera threads can run this loop, but only the thread whose camera is
                // selected draws. Switching selection changes which thread updates the picture.
                if (cam_ == MainForm.Form1Instance.selectedCamera)
                {
                    string stateStr = "";
                    //オートフォーカスかそうでないか
                    if (MainForm.Form1Instance.camStatuses[cam_].IsFocusAuto) { stateStr = "Focus : Auto   "; }
                    else { stateStr = "Focus : Manual "; }
                    
                    // ズーム値（倍率、10.0倍が最大）
                    stateStr += " Zoom : " + string.Format("{0, -4}", presetData.DeciZoomPosition / 10.0) + " ";
                    
                    // パン角度
                    if (presetData.PanPosition > 0) { stateStr += " Pan : → " + string.Format("{0, -3}", presetData.PanPosition) + " "; }
                    // Negative pan is shown as its magnitude with a left arrow, so -30 becomes "←
                    // 30". Tilt below uses the same approach with up and down arrows.
                    if (presetData.PanPosition < 0) { stateStr += " Pan : ← " + string.Format("{0, -3}", presetData.PanPosition * -1) + " "; }
                    if (presetData.PanPosition == 0) { stateStr += " Pan : 0     "; }
                    
                    // チルト角度
                    if (presetData.TiltPosition > 0) { stateStr += " Tilt : ↑ " + string.Format("{0, -2}", presetData.TiltPosition) + " "; }
                    if (presetData.TiltPosition < 0) { stateStr += " Tilt : ↓ " + string.Format("{0, -2}", presetData.TiltPosition * -1) + " "; }
                    if (presetData.TiltPosition == 0) { stateStr += " Tilt : 0     "; }

                    // カメラ状態(停止とか、録画とか)
                    if (MainForm.Form1Instance.camStatuses[cam_].CamMotion == "Normal") { stateStr += " ■ STOP "; }
                    else { stateStr += " ● REC  "; }

                    // 録画可能時間
                    switch(MainForm.Form1Instance.camStatuses[cam_].SdcardExist)
                    {
                    case "NoCard":          stateStr += "   SD : ----      "; break;
                    case "WriteProtect":    stateStr += "   SD : LOCKED "; break;
                    case "Exist":           stateStr += "   SD :" + MainForm.Form1Instance.camStatuses[cam_].SdcardRemains + " "; break;
                    default:
                        break;
                    }


                    // ステータス表示用の画像作る→メインフォームに渡す
                    var bmp_width = 640;
                    var bmp_height = 20;
                    Bitmap bmp         = new Bitmap(bmp_width, bmp_height);
                    Graphics graph              = Graphics.FromImage(bmp); 
                    graph.FillRectangle(Brushes.Black, 0, 0, bmp_width, bmp_height);
                    graph.DrawString(stateStr, SystemFonts.DefaultFont ,Brushes.White, 3, 3); 
                    // Only the Graphics is disposed here. The bitmap itself is handed to the main
                    // form, and each pass assigns a new one.
                    graph.Dispose();

                    MainForm.Form1Instance.picturebox_cameraStatus = bmp;
                }

                // The 200 ms sleep comes after any request time, so a slow fetch stretches that
                // pass.
                Thread.Sleep(updateInterval);                  
            }

        }

        Cam_Status getCamStatus(string url, CookieContainer cookie, bool useProxy)
        {//ステータス取得。

            Cam_Status camStatus;
            camStatus = new Cam_Status();

            Stream resStream;
            JSON_Commands jcomm = new JSON_Commands();
            // The status reply is read into a 1024-byte buffer. Anything longer is cut before
            // getResponseCamStatus parses it.
            byte[] bytesFromGetCamStatus = new byte[1024];
            try{
                resStream = getResponseStream(url, STREAM_TIMEOUT, cookie, useProxy);
            }
            catch (WebException e){
                if (e.Status == WebExceptionStatus.Timeout){
                    Debug.WriteLine("タイムアウト");
                }
                resStream = null;
            }
            
            // A null stream returns the default Cam_Status built above rather than null.
            if(resStream != null){
                    int nLen = readReply(resStream, bytesFromGetCamStatus);
                    camStatus = jcomm.getResponseCamStatus(bytesFromGetCamStatus, nLen);
            }


            return camStatus;
        }

        Cam_Feature_Data getCamFeature_Data(string url, CookieContainer cookie, bool useProxy)
        {//カメラの機能？性能？情報を取得する。

            Cam_Feature_Data cam_feature_data;
            cam_feature_data = new Cam_Feature_Data();

            Stream resStream;
            JSON_Commands jcomm = new JSON_Commands();
            // Same read-and-parse pattern as the other status readers, with a 1024-byte limit. On
            // failure the default Cam_Feature_Data is returned.
            byte[] bytes = new byte[1024];
            try{
                resStream = getResponseStream(url, STREAM_TIMEOUT, cookie, useProxy);
            }
            catch (WebException e){
                if (e.Status == WebExceptionStatus.Timeout){
                    Debug.WriteLine("タイムアウト");
                }
                resStream = null;
            }

            if(resStream != null){
                int nLen = readReply(resStream, bytes);
                cam_feature_data = jcomm.getResponseCamFeature(bytes, nLen);
            }

            return cam_feature_data;
        }


    }
}
