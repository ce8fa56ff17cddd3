/*
 * Main window of a camera viewer. On load it restores the port and camera address from an XML file
 * beside the executable and shows a second form. The receive button toggles receiving: starting
 * ends any old camera session and opens a new one whose cookies go into the cookie field. It then
 * runs two threads: one renews the session every ten seconds, and one reads the camera's MJPEG
 * stream and hands each decoded frame to the picture box on the form's thread. Stopping, or
 * closing while receiving, aborts both threads and saves the settings; a camera search fills a
 * list from which an address can be picked.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Drawing;
using System.Threading;

namespace WindowsFormsApplication1
{
    public partial class MainForm : Form
    {
        public const int REQUEST_START = 0x00;
        public const int REQUEST_STOP = 0x01;



        public Form vf;

        public bool getVideo = false;

        //クッキー用変数
        CookieContainer cookie = new CookieContainer();
        CookieContainer cookie_user = new CookieContainer();

        /// <summary>
        /// Both are null until the first start; they are aborted only when receiveFlag is true,
        /// which holds only after both were started.
        /// </summary>
        private Thread thSession;
        private Thread thVideo;

        private long receivedData = 0;
        private long previousReceivedData = 0;
        /// <summary>
        /// True from a start of receiving until its stop; the receive button and FormClosing branch
        /// on it.
        /// </summary>
        bool receiveFlag = false;
        int portNum;

        bool screenClickedFlag = false;

        #region フォームコンストラクタ、初期化(改変不可)

        /// <summary>
        /// Set in Form1_Load and null before it; xmlClass reads and writes the port and address
        /// through it, so it must be set before any settings are read or saved.
        /// </summary>
        private static MainForm _form1Instance;

        public MainForm()
        {
            InitializeComponent();
            // The session pages and every video stream started go to the same host; the default
            // of 2 connections per host would make later requests wait behind the streams.
            ServicePointManager.DefaultConnectionLimit = 32;

            //idle設定
            Application.Idle += new EventHandler(Application_Idle);
        }

        /// <summary>
        /// Debounce flag: each button handler returns at once while it is true, then sets it, and
        /// Application_Idle clears it when the message queue empties, so extra clicks queued during
        /// a slow handler are dropped.
        /// </summary>
        private bool buttonProcessing;

        void Application_Idle(object sender, EventArgs e)
        {
            buttonProcessing = false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Must come before readSetting, which writes the port and address through
            // Form1Instance.
            Form1Instance = this;

            //読み取るxmlファイル名の生成
            string fileName = Application.ExecutablePath;
            // Keeps the path up to and including the last separator, e.g. C:\app\viewer.exe gives
            // C:\app\, since LastIndexOf returns 6 and Substring takes 7 characters.
            fileName = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);//ディレクトリだけを抽出

            fileName = fileName + "setting_receive.xml";

            //xmlファイルの読み込み
            xmlClass xmlC = new xmlClass();
            // The result is ignored: with no file, -1 comes back and the designer's port 8910 and
            // address stay in the boxes.
            xmlC.readSetting(fileName);//読み込み成功値0、失敗値-1
            xmlC = null;

            //画像の初期化
            jpgClass jpgC = new jpgClass();
            jpgC.muteVideoScreen(jpgC.BLACK);
            jpgC = null;

            // Show is modeless, so Form2 runs alongside this form on the same message loop.
            var movieForm = new Form2();
            movieForm.Show();
        }
        #endregion

        #region フォームコントロール用変数、メソッド
        private void UpdText()
        {
            label1.Text = receivedData + "byte受信";
            // Text takes a string; concatenating with "" turns the long into its decimal text.
            label2.Text = "" + previousReceivedData;//""をつけないとエラー、どうしてかわからないけど
            label1.Update();
        }

        private delegate void D_UpdText();
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            if (buttonProcessing)
                return;
            buttonProcessing = true;

            //書き込むxmlファイル名の生成
            string fileName = Application.ExecutablePath;
            fileName = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);//ディレクトリだけを抽出

            fileName = fileName + "setting_receive.xml";

            //xmlファイルの書き込み
            xmlClass xmlC = new xmlClass();
            // The port and address are saved before either branch runs, on start and on stop
            // alike.
            xmlC.writeSetting(fileName);
            xmlC = null;

            httpClass http = new httpClass();

            if (receiveFlag == true)
            {
                // Abort raises ThreadAbortException in each thread; in the video thread its
                // finally block then aborts the HTTP request.
                thVideo.Abort();
                thSession.Abort();

                button4.Enabled = true;
                button1.Text = "受信";
                port.Enabled = true;
                receiveFlag = false;
            }
            else
            {

                
                // The mask allows up to five digits, so this is at most 99999; an empty box makes
                // int.Parse throw FormatException before any session call.
                portNum = int.Parse(port.Text);

                //過去のセッションをクリア（すでにセッションを使って誰かが監視中）

                 http.getSession("http://" + dist_HTTPREQ.Text + "/php/session_finish.php", cookie, Properties.Settings.Default.CameraUser, Properties.Settings.Default.CameraPassword);

                //操作ボタン変更操作
                button4.Enabled = false;
                // Port entry and camera search stay locked while receiving; the stop branch
                // unlocks them.
                port.Enabled = false;
                button1.Text = "受信停止";
                receiveFlag = true;

                // The user and password go in the request's credentials, not in the URL.
                cookie = http.getSession("http://" + dist_HTTPREQ.Text + "/php/session_start.php", null, Properties.Settings.Default.CameraUser, Properties.Settings.Default.CameraPassword);

                //動画を流すスレッドを別途作成
                System.Threading.Thread.Sleep(500);// スレッドを500msec遅らせる
                // Runs until aborted: every 10 s it calls session_continue with the container that
                // session_start returned, and a WebException is reported through dispError while
                // the loop goes on, so one failed renewal does not end the thread.
                thSession = new System.Threading.Thread(() =>
                {

                    while (true)
                    {
                        System.Threading.Thread.Sleep(10000);// スレッドを10000msec停止させる

                        try
                        {
                            http.getSession("http://" + dist_HTTPREQ.Text + "/php/session_continue.php",cookie,Properties.Settings.Default.CameraUser,Properties.Settings.Default.CameraPassword);

                        }
                        catch (WebException we)
                        {

                            http.dispError("Continue_Session", "http://" + dist_HTTPREQ.Text + "/php/session_continue.php", we);
                        }
                    }
                });

                thSession.Start();


                // Both threads are foreground threads, since IsBackground is left false, so they
                // keep the process alive until aborted in the stop branch or in FormClosing.
                thVideo = new System.Threading.Thread(() =>
                {
                    getMjpeg();
                });

                thVideo.Start();
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing while not receiving skips this block, so settings are not saved then; the
            // last save is the one made by the receive button.
            if (receiveFlag == true)
            {
                thVideo.Abort();
                thSession.Abort();

                //書き込むxmlファイル名の生成
                string fileName = Application.ExecutablePath;
                fileName = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);//ディレクトリだけを抽出

                fileName = fileName + "setting_receive.xml";

                //xmlファイルの書き込み
                xmlClass xmlC = new xmlClass();
                xmlC.writeSetting(fileName);
                xmlC = null;




                this.Dispose();
            }
        }

        #region カメラ制御

        //画像更新
        private void updateVideo()
        {
            string url;
            string IP_ADDR = dist_HTTPREQ.Text;
            Stream stream = null;

            httpClass htC = new httpClass();

            url = "http://" + IP_ADDR + "/cgi-bin/get_jpg.cgi";
            stream = htC.getResponseStream(url, 10000, cookie);

            // A null stream leaves the current picture unchanged.
            if (stream != null)
            {
                pictureBox1.Image = Image.FromStream(stream);
            }
            htC = null;
        }

        private void getMjpeg()
{
            jpgClass jp = new jpgClass();

            //文字列型
            string IP_ADDR = dist_HTTPREQ.Text;
            string destination = "/cgi-bin/mjpeg.cgi";
            string sendText = "GET " + destination + " HTTP/1.1\r\nHost: " + IP_ADDR +
                                "\r\nConnection: Keep-Alive" +
                                "\r\n\r\n";//文末へボディを通常は記述
            byte[] sendData = Encoding.GetEncoding("shift_jis").GetBytes(sendText);



            // IPAddress.Parse needs a literal address in the text box; a host name throws
            // FormatException before any connection is tried.
            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(IP_ADDR), 80);


            TcpClient tcpClient = new TcpClient();
            byte[] readBuffer = new byte[171];
            byte[] nowData = new byte[1024 * 80];
            byte[] nowData_bk = new byte[0];
            byte[] tempBuffer = new byte[1024 * 20];
            byte[] tempBuffer_2 = new byte[1024 * 2];
            byte[] finBuffer = new byte[1024 * 20];
            int readSize;
            #region 初期接続部
            try
            {

        tcpClient.Connect(remoteEP);//接続
            }
            catch (SocketException se)
            {
                // Without a connection there is no stream to read: the video thread ends.
                Debug.WriteLine(se);
                tcpClient.Close();
                return;
            }

            NetworkStream stream = tcpClient.GetStream();

            stream.Write(sendData, 0, sendData.Length);

            int finRead = stream.Read(readBuffer, 0, readBuffer.Length);
            // The first connection is used for this read only.
            stream.Close();
            tcpClient.Close();

            int errTime = 0;
            #endregion

            string str;
            string[] arr;
            int strPos, sumHeaderSize, JpgSize, headerStartPos, frames = 2;
            byte[] jpgBuffer;

            MemoryStream memStream = new MemoryStream();
            MemoryStream memStream2 = new MemoryStream();
            MemoryStream jpgStream = new MemoryStream();
            // Both now point at the shared empty array, so the first Concat below yields just the
            // received bytes.
            nowData = nowData_bk;
            tempBuffer = nowData_bk;



            Stream resStream;

            // One request object serves the whole loop; its 5 s Timeout makes GetResponse throw
            // WebException when the camera does not answer in time, which leaves the loop through
            // the finally.
            HttpWebRequest hwReq = (HttpWebRequest)WebRequest.Create("http://" + IP_ADDR + "/cgi-bin/mjpeg.cgi");
            hwReq.CookieContainer = cookie;
            hwReq.Method = "GET";
            hwReq.UserAgent = "UDP Sound Receiver";
            hwReq.Timeout = 5 * 1000;
            hwReq.KeepAlive = true;
            #region 常時接続部
            // The loop ends only when stop or close aborts this thread; the stream is released then.
            try
            {
            while (true)
            {

                readSize = 0;
                tempBuffer = nowData_bk;
                // Emptied so each pass collects only that pass's reads.
                memStream2.SetLength(0);



                // Takes frames (2) reads of up to 2048 bytes each, so a pass gathers at most 4096
                // bytes; a zero-byte read adds nothing.
                for (int i = 0; i < frames; i++)
                {
                    resStream = hwReq.GetResponse().GetResponseStream();

                    readSize = resStream.Read(tempBuffer_2, 0, tempBuffer_2.Length);
                    if (readSize > 0)
                    {
                        memStream2.Write(tempBuffer_2, 0, readSize);
                    }
                }
                tempBuffer = memStream2.ToArray();

                // An empty pass leaves nowData as it is and only counts in errTime.
                if (tempBuffer.Length != 0)
                {


                    //tempBufferとnowDataを結合
                    nowData = nowData.Concat(tempBuffer).ToArray();

                    // ASCII decoding maps each byte to exactly one char, with non-ASCII bytes
                    // becoming '?', so a string index equals the byte offset in nowData.
                    str = System.Text.Encoding.ASCII.GetString(nowData);


                    strPos = str.IndexOf("--endof");

                    // The block header is read from a 70-character window starting at the marker;
                    // with fewer characters available nothing is parsed and the bytes wait for the
                    // next pass.
                    if (strPos >= 0 && strPos + 70 <= str.Length)
                    {

                        str = str.Substring(strPos, 70);
                        arr = str.Replace("\r\n", "\n").Split('\n');

                        // The third line holds the size after ': ', e.g. in 'Size: 5120' the ':'
                        // is at 4, so the number starts at 6 and JpgSize is 5120; text that is not
                        // a number makes int.Parse throw, leaving the loop through the finally.
                        JpgSize = int.Parse(arr[2].Substring(arr[2].IndexOf(":") + 2));
                        // Each of the four lines is counted with its CRLF, hence the 8: lines of
                        // 7, 24, 10 and 0 characters give 49, so the JPEG bytes start 49 bytes
                        // after the marker.
                        sumHeaderSize = arr[0].Length + arr[1].Length + arr[2].Length + arr[3].Length + 8;
                        headerStartPos = strPos + sumHeaderSize;


                        // Only a frame lying wholly inside nowData with at least one byte after it
                        // is cut out; otherwise nowData is kept and the next pass appends more.
                        if (JpgSize > 0 && headerStartPos < nowData.Length && JpgSize < nowData.Length - headerStartPos)
                        {
                            jpgBuffer = new byte[JpgSize];
                            Array.Copy(nowData, headerStartPos, jpgBuffer, 0, JpgSize);


                            // The image keeps a stream of its own (jpgStream only carries the bytes
                            // after the frame, below) and is set on the form's thread, which paints it.
                            Image frame = Image.FromStream(new MemoryStream(jpgBuffer));
                            pictureBox1.Invoke((MethodInvoker)(() => pictureBox1.Image = frame));

                            jpgStream.SetLength(0);



                            // The bytes after the frame become the new nowData and any bytes
                            // before the marker are dropped, e.g. 9000 bytes with the header
                            // ending at 49 and JpgSize 5120 leave 9000 - 5169 = 3831 bytes.
                            jpgStream.Write(nowData, (headerStartPos + JpgSize), (nowData.Length - (JpgSize + headerStartPos)));
                            nowData = jpgStream.ToArray();

                        }
                        jpgStream.SetLength(0);

                        jpgBuffer = null;
                        errTime = 0;
                        System.Threading.Thread.Sleep(5);
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("ヘッダが見つからない");
                    }
                }
                else
                {
                    errTime++;
                }
            }
            }
            finally
            {
                hwReq.Abort();
            }
            #endregion

        }
        #endregion

        public bool screenClicked
        {
            get
            {
                return screenClickedFlag;
            }
            set
            {
                screenClickedFlag = value;
            }
        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Goes through Form1Instance, which after Form1_Load is this same form.
            Form1Instance.screenClicked = true;
            jpgClass jpgC = new jpgClass();
            jpgC.saveJPG();
            jpgC = null;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this handler until the history window closes; the receiving
            // threads keep running meanwhile.
            HistoryForm hFm = new HistoryForm();
            hFm.ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {

            if (buttonProcessing)
                return;

            buttonProcessing = true;
            // The search runs on the form's thread, so the window neither repaints nor responds
            // until updateCamList returns, and buttonProcessing stays set until the next idle.
            button4.Enabled = false;
            updateCamList();
            button4.Enabled = true;

        }
        public static MainForm Form1Instance
        {
            get
            {
                return _form1Instance;
            }
            set
            {
                _form1Instance = value;
            }
        }


        /// <summary>
        /// Process1で作ったクッキーをProcess2で受け取るための仲介
        /// </summary>
        public CookieContainer cookieContainer
        {
            get
            {
                return cookie;
            }
            set
            {
                cookie = value;
            }
        }
        /// <summary>
        /// dist_httpreq and portNumber expose the two text boxes that xmlClass saves and restores;
        /// they touch controls, so they belong on the form's thread.
        /// </summary>
        public string dist_httpreq
        {
            get
            {
                return dist_HTTPREQ.Text;
            }
            set
            {
                dist_HTTPREQ.Text = value;
            }
        }
        public string portNumber
        {
            get
            {
                return port.Text;
            }
            set
            {
                port.Text = value;
            }
        }

        /// <summary>
        /// 実行ファイルパスを返す。
        /// </summary>
        public string executablePath
        {
            get
            {
                return Application.ExecutablePath;
            }
        }
        //picturebox1側の変数を参照可能
        public System.Drawing.Image screen
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }
        /// <summary>
        /// picturebox1側の変数を参照可能
        /// </summary>
        public int screenWidth
        {
            get
            {
                return pictureBox1.Width;
            }
        }
        /// <summary>
        /// picturebox1側の変数を参照可能
        /// </summary>
        public int screenHeight
        {
            get
            {
                return pictureBox1.Height;
            }
        }

        private void updateCamList()
        {
            // Cleared first, so a search that finds nothing leaves the list empty.
            cameraList.Items.Clear();

            camSearchClass cam = new camSearchClass();

            string[] camList = null;

            // A null result is logged as zero cameras; otherwise each returned string becomes one
            // list item.
            camList = cam.searchCamera(Properties.Settings.Default.SearchAddress, 7874, 50000, 4, 1000);


            if (camList == null)
            {
                Debug.WriteLine("見つかったカメラの台数: 0");
            }
            else
            {
                for (int i = 0; i < camList.Count(); i++)
                {
                    cameraList.Items.Add(camList[i]);
                }
                Debug.WriteLine("見つかったカメラの台数:" + camList.Count());
            }

        }



        private void cameraList_Click(object sender, EventArgs e)
        {

            // Acts only with exactly one item selected; the dialog defaults to its second button,
            // No, and only Yes copies the item's text into the address box.
            if (cameraList.SelectedItems.Count == 1)
            {
                DialogResult result = MessageBox.Show("接続先に登録しますか",
                                                        "確認",
                                                        MessageBoxButtons.YesNoCancel,
                                                        MessageBoxIcon.Exclamation,
                                                        MessageBoxDefaultButton.Button2);

                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    dist_HTTPREQ.Text = cameraList.Text;
                }
                else
                {
                    return;
                }
            }
        }

    }

    class formControlClass
    {
    }
      
}
