/*
 * Runs a viewer for up to four network cameras. Per-camera settings, receive flags, cookies,
 * features and statuses live in four-slot arrays indexed by selectedCamera, and public properties
 * expose those arrays and the form's controls; the instance itself is published in the static
 * Form1Instance when the form loads. On load the form builds the arrays, fills defaults, reads
 * settings and presets from XML files beside the executable, and copies the selected camera's slot
 * into the controls. The start button toggles receiving for the selected camera: it opens a
 * session and then starts worker threads for status, session upkeep, MJPEG video, thumbnails,
 * audio and, when a gamepad was found, pad control. Switching cameras saves the form's values into
 * the old slot before loading the new one, and closing ends open sessions and writes settings and
 * presets back.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net;

using Microsoft.DirectX.DirectInput;


namespace WindowsFormsApplication1
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Backs isControllerRunning; button_Start_Click checks it and sets it before starting the
		/// gamepad thread, so a later start does not launch a second one.
		/// </summary>
		private bool isContRun = false; 
		private int selected_GP = 0;
		/// <summary>
		/// Count reported by joyPadClass.getNumber when the joystick is first acquired; a value
		/// above zero is what allows the control thread to start.
		/// </summary>
		private int num_of_gamepad = 0;
        /// <summary>
        /// Debounce flag. Click handlers set it, and Application_Idle clears it once the message
        /// queue is empty, so a repeated click delivered in the same burst is ignored.
        /// </summary>
        private bool buttonProcessing;
        
        /// <summary>
        /// Each per-camera array below is sized cameraCount by initStruct, and slot i belongs to
        /// radio button i+1, as checkSelectedCamera maps them.
        /// </summary>
        private cameraSetting[] camSettings;
        private Cam_Feature_Data[] camFeat;
        private Cam_Status[] camState;
        private Cam_AutoStatus[] camAutoState;
        private pathS path_;

        /// <summary>
        /// Backs receiveFlags: true while that camera slot is receiving.
        /// </summary>
        private bool[] recFlags; 
        /// <summary>
        /// One cookie container per camera. loadDefaultSetting creates them, and button_Start_Click
        /// replaces the selected slot with the container that getSession returns.
        /// </summary>
        private CookieContainer[] cookies;
        
        /// <summary>
        /// Window handle captured in Form1_Load and handed to joyPadClass.getJoyPad through the
        /// handler property.
        /// </summary>
        private IntPtr hwnd;

        /// <summary>
        /// Backs selectedCamera, a slot index from 0 to 3.
        /// </summary>
        private int selCam;

		/// <summary>
		/// Hold the worker threads most recently started by button_Start_Click; each new start
		/// overwrites these references.
		/// </summary>
		private Thread thSession;
		private Thread thVideo;
		private Thread thAudio;
		private Thread thControl;
		private Thread thThumb;
		private Thread thStatus;

		/// <summary>
		/// Application.Idle drives the buttonProcessing reset. The connection limit is raised from
		/// the framework's small per-host default so that several threads per camera, across up to
		/// four cameras, do not queue behind one another for HTTP connections.
		/// </summary>
		public MainForm(){
			InitializeComponent();
			Application.Idle += new EventHandler(Application_Idle);
			ServicePointManager.DefaultConnectionLimit = 32;
		}

		/// <summary>
		/// The order matters here. initStruct allocates the arrays that loadDefaultSetting fills,
		/// the preset array must exist before readPreset stores into it, and the XML settings must
		/// be read before loadSettings copies a slot into the controls.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e) {

			// Published before any helper class is constructed further down.
			_form1Instance = this;

			hwnd = Handle;

            initStruct();
            loadDefaultSetting();

            // Hack code begin;

            num_of_preset = 0;
            // Presets live in a fixed array of 100 entries. num_of_preset counts the stored
            // presets, which sit at list and array indices 1 and up, as readPreset and
            // deletePreset count them; list index 0 holds the "(新規保存)" entry, and selecting it
            // means "save as new".
            preset_data = new PresetData_with_Name[constClass.PRESET_MAX];
            presetList.SelectedIndex = 0;

            // Hack code end;

            xmlClass xml_class = new xmlClass();
            // Values read here overwrite the defaults just written by loadDefaultSetting.
            xml_class.readSetting(pathes.settingFilePath);
            xml_class.readPreset(pathes.presetFilePath);
            xml_class = null;

            jpgClass jpg_class = new jpgClass();
            jpg_class.muteVideoScreen(2, false, 0);
            jpg_class.muteVideoScreen(2, true, -1);
            jpg_class = null;

            // A single PTZ helper is shared by every pan, tilt, zoom and preset handler below.
            ptz_Class = new ptzClass();

            updateCamList();

            // The designer checks radio button 1, so on a fresh start this yields slot 0.
            selectedCamera = checkSelectedCamera();
            loadSettings(selectedCamera);

            buttonStateChange(receiveFlags[selectedCamera]);

		}

		/// <summary>
		/// Toggles receiving for the selected camera. The first branch drops a click while
		/// buttonProcessing is still set. The second branch connects and starts the worker threads.
		/// The final branch stops receiving: it clears the flag, restores the buttons and ends the
		/// session.
		/// </summary>
		private void button_Start_Click(object sender, EventArgs e){

			httpClass htC = new httpClass();

            JSON_Commands post_json = new JSON_Commands();

			if(buttonProcessing == true){
				// do nothing
			}else if(receiveFlags[selectedCamera] == false){

				buttonProcessing = true;

				// The DirectInput device is acquired only once and then shared by all cameras;
				// later starts reuse it.
				if(joyStick == null){
					joyPadClass joyPad_Class = new joyPadClass();
					joyStick = joyPad_Class.getJoyPad(this.padKeys.gamePad, this.handler);
					num_of_gamepad = joyPad_Class.getNumber();
					
					if(joyStick != null){
						joyStick.Acquire();
					}
				}

                // The form's current values are stored into the selected slot before the session
                // is opened.
                saveSettings(selectedCamera);
                // The flag is raised before the session request. If that request fails,
                // dispSessionErrorMessage lowers the flag again, and the return skips all thread
                // creation.
                receiveFlags[selectedCamera] = true;

                try{
                    cookies[selectedCamera] = htC.getSession();
                }catch(WebException wex){
                    dispSessionErrorMessage(wex);
                    return;
                }

                // Features are fetched before buttonStateChange, because that method reads
                // Mpeg2tsSize from this slot to enable the REC buttons.
                camFeatures[selectedCamera] = htC.getCamFeature_Data();

                buttonStateChange(receiveFlags[selectedCamera]);

                // create threads.

                camAutoStatuses[selectedCamera] = htC.getCamAutoStatus();

                // Each thread runs a method on the helper instance created in this call; the
                // thumbnail thread shares jpg_Class with the video thread.
                thStatus = new Thread(new ThreadStart(delegate { htC.getCameraStatus(); }));
                thStatus.Start();

				thSession = new Thread(new ThreadStart(delegate { htC.updateSession(); }));
				thSession.Start();

				jpgClass jpg_Class = new jpgClass();
				thVideo = new Thread(new ThreadStart(jpg_Class.getMjpeg));
				thVideo.Start();

                thThumb = new Thread(new ThreadStart(delegate { jpg_Class.updateThumbnail(10000); }));
                thThumb.Start();

				wavClass wav_Class = new wavClass();
				thAudio = new Thread(new ThreadStart(wav_Class.getLpcm));
				thAudio.Start();


				// The control thread starts only when a pad was found and no control thread has
				// been started yet.
				if(num_of_gamepad > 0){
					joyPadClass joyPad_Class = new joyPadClass();

					if(isControllerRunning == false){
						isControllerRunning = true;
						thControl = new Thread(new ThreadStart(joyPad_Class.getControl));
						thControl.Start();
					}
				}

			}else{

				buttonProcessing = true;

				receiveFlags[selectedCamera] = false;
                buttonStateChange(receiveFlags[selectedCamera]);

                // This check runs after this camera's flag was cleared. The shared joystick is
                // disposed only when isAnyConnection finds no other camera still receiving.
                if (!this.isAnyConnection & joyStick != null) {
                    joyStick.Dispose();
                    joyStick = null;
                }

                try
                {
                    // Failures here are swallowed, so the UI stays in the stopped state even when
                    // the camera cannot be reached.
                    htC.endSession();
                }
                catch
                {
                }

			}

		}
		

		/// <summary>
		/// When any camera is receiving, the user must confirm before closing. On OK, every
		/// receiving slot's session is ended by index and its flag is cleared. In all cases the
		/// current form values and the presets are then written to XML.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e){

			if(isAnyConnection){
				DialogResult result = MessageBox.Show("受信中のカメラがあります。終了しますか？","確認",MessageBoxButtons.OKCancel);
				if(result == DialogResult.Cancel){
					e.Cancel = true;
					return;
				}else{
					e.Cancel = false;
					httpClass htC = new httpClass();
                    for (int i = 0; i < cameraCount; i++)
                    {
                        if (receiveFlags[i])
                        {
                            // As on stop, a camera that can no longer be reached does not keep
                            // the form from closing and saving.
                            try { htC.endSession(i); } catch (WebException) { }
                        }
                        receiveFlags[i] = false;
                    }
                    htC = null;
				}
			}

            // Other slots were already saved when the user switched away from them, so only the
            // visible camera's edits still need saving.
            saveSettings(selectedCamera);

            xmlClass xml_class = new xmlClass();
            xml_class.writeSetting(pathes.settingFilePath);
            xml_class.writePreset(pathes.presetFilePath);
            xml_class = null;

            Dispose();
		}

        /// <summary>
        /// Fires when the message queue empties, so buttonProcessing stays true only while the
        /// click that set it and any messages queued with it are handled.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            buttonProcessing = false;
        }

		/// <summary>
		/// This property and the ones below map controls one-to-one; loadSettings and saveSettings
		/// move values between a camera slot and the form through them.
		/// </summary>
		public string userName{
			get{
				return textBox_USER.Text;
			}
			set{
				textBox_USER.Text = value;
			}
		}

		public string passWord{
			get{
				return textBox_PASS.Text;
			}
			set{
				textBox_PASS.Text = value;
			}
		}

		public string ipAddr{
			get{
				return textBox_IP.Text;
			}
			set{
				textBox_IP.Text = value;
			}
		}

		public string portNumber{
			get{
				return port.Text;
			}
			set{
				port.Text = value;
			}
		}

		public bool useProxy{
			get{
				return checkBox_useProxy.Checked;
			}
			set{
				checkBox_useProxy.Checked = value;
			}
		}

		public bool inversePicture{
			get{
				return checkBox_InversePicture.Checked;
			}
			set{
				checkBox_InversePicture.Checked = value;
			}
		}

        public bool playSound{
            get{
                return checkBox_playSound.Checked;
            }
            set{
                checkBox_playSound.Checked = value;
            }
        }

        public bool overlayString{
            get {
                return checkBox_overlayText.Checked;
            }
            set {
                checkBox_overlayText.Checked = value;
            }
        }
        public string overlayStringData{
            get {
                return textBox_overlayText.Text;
            }
            set {
                textBox_overlayText.Text = value;
            }
        }

		/// <summary>
		/// The designer limits the control to the range 1..3, and assigning a value outside that
		/// range throws ArgumentOutOfRangeException.
		/// </summary>
		public int zoom_Speed{
			get{

				return (int)zoomSpeed.Value;
			}
			set{
				zoomSpeed.Value = value;
			}
		}

		public int pantilt_Speed{
			get{
				return (int)pantiltSpeed.Value;
			}
			set{
				pantiltSpeed.Value = value;
			}
		}

		public ListBox presetList{
			get{
				return listBox_Preset;
			}
		}

		/// <summary>
		/// Write-only property: each assignment appends one item to the preset list.
		/// </summary>
		public string presetList_Add{
			set{
				listBox_Preset.Items.Add(value);
			}
		}

		/// <summary>
		/// The setter replaces the item at SelectedIndex, so a selection must exist when it is
		/// called.
		/// </summary>
		public string selectedPresetText{
			get{
				return listBox_Preset.Text;
			}
			set{
				listBox_Preset.Items[listBox_Preset.SelectedIndex] = value;
			}
		}

		/// <summary>
		/// -1 means nothing is selected; 0 is the "(新規保存)" entry; 1 and up are stored presets.
		/// </summary>
		public int selectedPresetIndex{
			get{
				return listBox_Preset.SelectedIndex;
			}
		}


		/// <summary>
		/// This and the following array properties hand out the arrays themselves, so callers
		/// change the shared per-camera state directly.
		/// </summary>
		public CookieContainer[] cookieContainers{
			get{
				return cookies;
			}
			set{
				cookies = value;
			}
		}

        public bool[] receiveFlags
        {
            get
            {
                return recFlags;
            }
            set
            {
                recFlags = value;
            }
        }

        public cameraSetting[] cameraSettings
        {
            get
            {
                return camSettings;
            }
            set
            {
                camSettings = value;
            }
        }

        public Cam_Feature_Data[] camFeatures
        {
            get
            {
                return camFeat;
            }
            set
            {
                camFeat = value;
            }
        }

        public Cam_Status[] camStatuses
        {
            get
            {
                return camState;
            }
            set
            {
                camState = value;
            }
        }

        public Cam_AutoStatus[] camAutoStatuses
        {
            get
            {
                return camAutoState;
            }
            set
            {
                camAutoState = value;
            }
        }


        public pathS pathes
        {
            get
            {
                return path_;
            }
            set
            {
                path_ = value;
            }
        }

		/// <summary>
		/// Only valid once Form1_Load has captured the handle.
		/// </summary>
		public IntPtr handler{
			get{
				return hwnd;
			}
		}

		/// <summary>
		/// The main 640x360 view. The four thumbCam properties below feed the 160x90 tiles, and
		/// picturebox_cameraStatus feeds the 640x20 strip above the view.
		/// </summary>
		public Image screen{
			get{
				return pictureBox1.Image;
			}
			set{
				pictureBox1.Image = value;
			}
		}

        public Image thumbCam1
        {
            get
            {
                return pictureBox_cam1.Image;
            }
            set
            {
                pictureBox_cam1.Image = value;
            }
        }

        public Image thumbCam2
        {
            get
            {
                return pictureBox_cam2.Image;
            }
            set
            {
                pictureBox_cam2.Image = value;
            }
        }

        public Image thumbCam3
        {
            get
            {
                return pictureBox_cam3.Image;
            }
            set
            {
                pictureBox_cam3.Image = value;
            }
        }

        public Image thumbCam4
        {
            get
            {
                return pictureBox_cam4.Image;
            }
            set
            {
                pictureBox_cam4.Image = value;
            }
        }
        public Image picturebox_cameraStatus
        {
            get
            {
                return pictureBox_State.Image;

            }
            set
            {
                pictureBox_State.Image = value;
            }
        }


        public int selectedCamera
        {
            get
            {
               return selCam;
            }
            set
            {
                selCam = value;
            }
        }

        public PresetData_with_Name[] preset_data
        {
            get
            {
                return presets;
            }
            set
            {
                presets = value;
            }
        }

        public int num_of_preset_data
        {
            get
            {
                return num_of_preset;
            }
            set
            {
                num_of_preset = value;
            }
        }

        /// <summary>
        /// Recomputed on every read by scanning all four receive flags.
        /// </summary>
        public bool isAnyConnection
        {
            get
            {
                return isAnyConnectioned();
            }
        }

		public bool isControllerRunning{
			get{
				return isContRun;
			}
			set{
				isContRun = value;
			}
		}

		/// <summary>
		/// The DirectInput device shared by all cameras. button_Start_Click creates it and disposes
		/// it only after the last camera stops.
		/// </summary>
		public Device joyStick{
			get{
				return joystick;
			}
			set{
				joystick = value;
			}
		}

		public int selectedGamePad{
			get{
				return selected_GP;
			}
			set{
				selected_GP = value;
			}
		}

        public pads padKeys
        {
            get
            {
                return padKey;
            }
            set
            {
                padKey = value;
            }
        }

        /// <summary>
        /// Turns a session failure into a message. For ProtocolError, the response is an
        /// HttpWebResponse: 401 reports bad credentials, 503 and 404 report that the camera cannot
        /// be reached, and any other code goes only to debug output. A timeout gets the unreachable
        /// message, and anything else shows the exception text. Every branch clears the selected
        /// flag and restores the stopped button state.
        /// </summary>
        private void dispSessionErrorMessage(WebException wex)
        {
            
            if (wex.Status == WebExceptionStatus.ProtocolError)
            {
                HttpWebResponse wres = (HttpWebResponse)wex.Response;

                switch (wres.StatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        MessageBox.Show("認証に失敗しました。ユーザー名とパスワードを確認してください");
                        break;
                    case HttpStatusCode.ServiceUnavailable:
                        MessageBox.Show("接続できません。カメラの状態を確認してください");
                        break;
                    case HttpStatusCode.NotFound:
                        MessageBox.Show("接続できません。カメラの状態を確認してください");
                        break;
                    default:
                        Debug.WriteLine(wres.StatusCode);
                        break;
                }

                receiveFlags[selectedCamera] = false;
                buttonStateChange(receiveFlags[selectedCamera]);
                
            }
            else if (wex.Status == WebExceptionStatus.Timeout)
            {

                MessageBox.Show("接続できません。カメラの状態を確認してください");
                receiveFlags[selectedCamera] = false;
                buttonStateChange(receiveFlags[selectedCamera]);
            }else{
                MessageBox.Show("セッション取得でエラー: " + wex);
                receiveFlags[selectedCamera] = false;
                buttonStateChange(receiveFlags[selectedCamera]);
            }


        }


        private void button_Setting_Click(object sender, EventArgs e)
        {

            settingWindow sw = new settingWindow();
            sw.ShowDialog();
        }

        private void button_PadSetting_Click(object sender, EventArgs e)
        {
            padSetting ps = new padSetting();
            ps.ShowDialog();
        }

        /// <summary>
        /// Captures a still frame only while the selected camera is receiving and no click is
        /// already being processed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (buttonProcessing == true){
                // do nothing
                
            }
            else if (buttonProcessing == false && receiveFlags[selectedCamera] == true)
            {
                buttonProcessing = true;

                jpgClass jpgC = new jpgClass();
                jpgC.saveJPG();
                jpgC = null;
                
            }
        }

        private void button_History_Click(object sender, EventArgs e)
        {
            HistoryForm ps = new HistoryForm();
            ps.ShowDialog();
        }

        /// <summary>
        /// The search runs on the UI thread, so the button is disabled for its duration and
        /// re-enabled afterwards.
        /// </summary>
        private void button_CamSearch_Click(object sender, EventArgs e)
        {
            if (buttonProcessing == true){
                // do nothing
            }
            else
            {
                buttonProcessing = true;

                button_CamSearch.Enabled = false;
                updateCamList();

                button_CamSearch.Enabled = true;
            }
        }


        /// <summary>
        /// Rebuilds the list from scratch each time. A null result leaves it empty; otherwise each
        /// returned string becomes one item.
        /// </summary>
        private void updateCamList()
        {
            camSearchClass csClass = new camSearchClass();

            cameraList.Items.Clear();
            string[] retStr = csClass.searchCamera();
            if (retStr == null) { 
                // no data!; 
            }else{
                for (int i = 0; i < retStr.Count(); i++)
                {
                    cameraList.Items.Add(retStr[i]);
                }
            }
        }

        /// <summary>
        /// Items are split at their last colon. For example, "cam:8080" yields the address "cam"
        /// and the port "8080".
        /// </summary>
        private void cameraList_Click(object sender, EventArgs e)
        {
            if (cameraList.SelectedItems.Count == 1)
            {

                DialogResult result = MessageBox.Show("接続先に登録しますか", "確認", MessageBoxButtons.YesNoCancel,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    ipAddr = cameraList.Text.Substring(0, cameraList.Text.LastIndexOf(":"));
                    portNumber = cameraList.Text.Substring(cameraList.Text.LastIndexOf(":") + 1);
                }
            }

            
        }

        /// <summary>
        /// Sends an absolute move to pan 0 and tilt 0, but only for cameras that report mechanical
        /// pan/tilt, like every PTZ handler below.
        /// </summary>
        private void button_Center_Click(object sender, EventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_PAN_TILT_ABSOLUTE, 0, 0, false);
            }
        }


        /// <summary>
        /// The command value is -2*speed-1, so speeds 1..3 give -3, -5 and -7. RIGHT uses the
        /// mirrored +3, +5 and +7. Releasing either button sends the pan stop.
        /// </summary>
        private void button_LEFT_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(-2 * this.pantilt_Speed - 1, 0, 0, cameraSettings[selectedCamera].inversePicture);
            }
        }

        private void button_LEFT_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_PAN_STOP, 0, 0, false);
            }
        }

        private void button_RIGHT_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(2 * this.pantilt_Speed + 1, 0, 0, cameraSettings[selectedCamera].inversePicture);
            }
        }

        private void button_RIGHT_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_PAN_STOP, 0, 0, false);
            }
        }

        /// <summary>
        /// The tilt command is offset from CMD_TILT_UP_MIN by the speed, and DOWN subtracts the
        /// speed from CMD_TILT_DOWN_MIN. The inversion comes from the checkbox, which its handler
        /// keeps equal to the slot's setting.
        /// </summary>
        private void button_UP_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_TILT_UP_MIN + (int)pantiltSpeed.Value, 0, 0, inversePicture);
            }
        }

        private void button_UP_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_TILT_STOP, 0, 0, false);
            }
        }

        private void button_DOWN_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_TILT_DOWN_MIN - (int)pantiltSpeed.Value, 0, 0, inversePicture);
            }
        }

        private void button_DOWN_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postPTCommand(constClass.CMD_TILT_STOP2, 0, 0, false);
            }
        }

        /// <summary>
        /// Tele sends the speed (1..3) as a positive value and Wide sends it negated (-1..-3).
        /// Releasing either sends CMD_ZOOM_STOP.
        /// </summary>
        private void button_Tzoom_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postZoomCommand((int)zoomSpeed.Value);
            }
        }

        private void button_Tzoom_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postZoomCommand(constClass.CMD_ZOOM_STOP);
            }
        }

        private void button_Wzoom_MouseDown(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postZoomCommand((int)zoomSpeed.Value * (-1));
            }
        }

        private void button_Wzoom_MouseUp(object sender, MouseEventArgs e)
        {
            if (camFeatures[selectedCamera].HasMechaPanTilt)
            {
                ptz_Class.postZoomCommand(constClass.CMD_ZOOM_STOP);
            }
        }

        /// <summary>
        /// Manual focus moves are sent only while the camera status reports manual focus. This
        /// class never writes camStatuses itself, so it relies on whatever fills that array.
        /// </summary>
        private void button_FOCUS_NEAR_MouseDown(object sender, MouseEventArgs e)
        {
            if (!camStatuses[selectedCamera].IsFocusAuto)
            {

                camControl camC = new camControl();
                camC.postFOCUS_NEAR();

            }

        }

        private void button_FOCUS_NEAR_MouseUp(object sender, MouseEventArgs e)
        {
            if (!camStatuses[selectedCamera].IsFocusAuto)
            {
                camControl camC = new camControl();
                camC.postFOCUS_NEAR_STOP();

            }
        }

        private void button_FOCUS_FAR_MouseDown(object sender, MouseEventArgs e)
        {
            if (!camStatuses[selectedCamera].IsFocusAuto)
            {
                camControl camC = new camControl();
                camC.postFOCUS_FAR();

            }
        }

        private void button_FOCUS_FAR_MouseUp(object sender, MouseEventArgs e)
        {
            if (!camStatuses[selectedCamera].IsFocusAuto)
            {

                camControl camC = new camControl();
                camC.postFOCUS_FAR_STOP();

            }
        }


        /// <summary>
        /// Sends the opposite of the focus mode currently reported by the camera status.
        /// </summary>
        private void button_FOCUS_AM_Click(object sender, EventArgs e)
        {
            camControl camC = new camControl();

            if (camStatuses[selectedCamera].IsFocusAuto)
            {
                camC.postFOCUS_MANUAL();
            }
            else
            {
                camC.postFOCUS_AUTO();
            }
        }

        /// <summary>
        /// Recording commands are sent only when Mpeg2tsSize is "OFF", the same condition
        /// buttonStateChange uses to enable these buttons.
        /// </summary>
        private void button_REC_START_Click(object sender, EventArgs e)
        {
            if (this.camFeatures[selectedCamera].Mpeg2tsSize=="OFF")
            {
                camControl camC = new camControl();
                camC.postREC_START();
            }
            
        }

        private void button_REC_STOP_Click(object sender, EventArgs e)
        {
            if (this.camFeatures[selectedCamera].Mpeg2tsSize=="OFF")
            {
                camControl camC = new camControl();
                camC.postREC_STOP();
            }

        }

        /// <summary>
        /// Reads the camera's current position and names the preset after it. DeciZoomPosition is
        /// stored in tenths, so 125 is shown as "ZOOM: 12.5". With index 0 selected and the count
        /// below 99, the first save adds list item 1 and array slot 1, keeping both indices
        /// aligned. An existing preset selected here changes nothing.
        /// </summary>
        private void button_Preset_Save_Click(object sender, EventArgs e)
        {
            presetClass presetC = new presetClass();
            PresetData_without_Name presetData;
            presetData = new PresetData_without_Name();

            httpClass httpC = new httpClass();
            presetData = httpC.GetPTZ();
            
            double zoomPos = presetData.DeciZoomPosition / 10.0;
            
            string presetName = "PAN: " + presetData.PanPosition + ", TILT: " + presetData.TiltPosition + ", ZOOM: " + zoomPos;

            if (presetList.SelectedIndex == -1){
                // no selection;
            }
            else if (presetList.SelectedIndex == 0)
            {
                if (this.num_of_preset < 99)
                {

                    presetList.Items.Add(presetName);
                    num_of_preset++;
                    this.preset_data[num_of_preset] = presetC.returnPresetData_with_Name(presetData.PanTiltValid, presetData.PanPosition, 
                                                                                    presetData.TiltPosition, 
                                                                                    presetData.DeciZoomPosition, presetName);
                }else{
                    this.preset_data[presetList.SelectedIndex] = presetC.returnPresetData_with_Name(presetData.PanTiltValid, presetData.PanPosition, 
                                                                                    presetData.TiltPosition, 
                                                                                    presetData.DeciZoomPosition, presetName);
                }
            }
        }

        /// <summary>
        /// Index 0 is the new-entry item, so only stored presets, and only while receiving, move
        /// the camera. The array is indexed by list position.
        /// </summary>
        private void listBox_Preset_DoubleClick(object sender, EventArgs e)
        {
            if (presetList.SelectedIndex > 0 & receiveFlags[selectedCamera])
            {

                ptz_Class.postPTCommand(constClass.CMD_PAN_TILT_ABSOLUTE, presets[this.presetList.SelectedIndex].PanPosition,
                                                presets[this.presetList.SelectedIndex].TiltPosition, false);
                ptz_Class.postZoomPositionCommand(presets[this.presetList.SelectedIndex].DeciZoomPosition, 3);

            }
        }

        /// <summary>
        /// Passes the raw selection, possibly -1 or 0, to presetClass.deletePreset.
        /// </summary>
        private void button_Preset_Delete_Click(object sender, EventArgs e)
        {
            presetClass presetC = new presetClass();
            presetC.deletePreset(this.presetList.SelectedIndex);

        }

        private void button_Preset_Edit_Click(object sender, EventArgs e)
        {
            if (presetList.SelectedIndex > 0){

                presetEdit presetE = new presetEdit();
                presetE.ShowDialog();
            }

        }


        /// <summary>
        /// Matches the four radio buttons and thumbnail tiles, and sizes every per-camera array.
        /// </summary>
        private const int cameraCount = 4;
        private Device joystick;
        private pads padKey;
        private ptzClass ptz_Class;
        private PresetData_with_Name[] presets;
        private int num_of_preset;
        private static MainForm _form1Instance;


        
        

        public static MainForm Form1Instance
        {
            get { return _form1Instance; }
            set { _form1Instance = value; }
        }


        /// <summary>
        /// Maps the checked radio button to a slot index; if none is checked, slot 0 is used.
        /// </summary>
        private int checkSelectedCamera()
        {
            if (radioButton_cam1.Checked)
            {
                
                return 0;
            }
            else if (radioButton_cam2.Checked)
            {
                return 1;
            }
            else if (radioButton_cam3.Checked)
            {
                return 2;
            }
            else if (radioButton_cam4.Checked)
            {
                return 3;
            }
            else {
                return 0; 
            };
        }

        private bool isAnyConnectioned()
        {
            for (int i = 0; i < cameraCount; i++)
            {
                if (this.receiveFlags[i] == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// cookies is not allocated here; loadDefaultSetting creates it.
        /// </summary>
        private void initStruct()
        {
            receiveFlags = new bool[cameraCount];
            camSettings = new cameraSetting[cameraCount];
            camFeatures = new Cam_Feature_Data[cameraCount];
            camStatuses = new Cam_Status[cameraCount];
            camAutoStatuses = new Cam_AutoStatus[cameraCount];
            this.padKeys = new pads();
            this.pathes = new pathS();


        }

        /// <summary>
        /// Keeps the executable's directory including its trailing separator, so "dir\app.exe"
        /// becomes "dir\" and the settings file becomes "dir\setting_receive.xml".
        /// </summary>
        private pathS getPathes()
        {

            pathS p = new pathS();

            p.applicationPath = Application.ExecutablePath;
            p.applicationPath = p.applicationPath.Substring(0, p.applicationPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            p.settingFilePath = p.applicationPath + "setting_receive.xml";
            p.presetFilePath = p.applicationPath + "preset.xml";

            return p;

        }

        /// <summary>
        /// Gives all four slots the same defaults (port "80", no proxy, inversion, sound or
        /// overlay) and a fresh cookie container, and clears every receive flag.
        /// </summary>
        private void loadDefaultSetting()
        {

            cookies = new CookieContainer[cameraCount];

            

            this.selectedCamera = 0;

            this.pathes = getPathes();
            pads keys = new pads();
            keys.gamePad = joyPadClass.PAD_DEFAULT;
            keys.PanTilt_Up = joyPadClass.PAD_DEFAULT_PANTILT_SPEED_UP;
            keys.PanTilt_Down = joyPadClass.PAD_DEFAULT_PANTILT_SPEED_DOWN;
            keys.T_Zoom = joyPadClass.PAD_DEFAULT_T_ZOOM;
            keys.W_Zoom = joyPadClass.PAD_DEFAULT_W_ZOOM;
            keys.Center_Reset = joyPadClass.PAD_DEFAULT_CENTER_RESET;
            this.padKeys = keys;

            for (int i = 0; i < cameraCount; i++)
            {
                this.cameraSettings[i].userName = "root";
                this.cameraSettings[i].passWord = "password";
                this.cameraSettings[i].ipAddress = "";
                this.cameraSettings[i].portNumber = "80";
                this.cameraSettings[i].useProxy = false;
                this.cameraSettings[i].inversePicture = false;
                this.cameraSettings[i].playSound = false;
                this.cameraSettings[i].overlayString = false;
                this.cameraSettings[i].overlayStringData = "";

                this.receiveFlags[i] = false;
                cookies[i] = new CookieContainer();
            }

        }


        /// <summary>
        /// Setting the checkboxes and the overlay text fires their change handlers, which write
        /// back into cameraSettings[selectedCamera]. selectedCamera must therefore already be cam
        /// when this runs.
        /// </summary>
        private void loadSettings(int cam)
        {
           

            userName = this.cameraSettings[cam].userName;
            passWord = this.cameraSettings[cam].passWord;
            ipAddr = this.cameraSettings[cam].ipAddress;
            portNumber = this.cameraSettings[cam].portNumber;
            useProxy = this.cameraSettings[cam].useProxy;
            inversePicture = this.cameraSettings[cam].inversePicture;
            playSound = this.cameraSettings[cam].playSound;
            overlayString = this.cameraSettings[cam].overlayString;
            overlayStringData = this.cameraSettings[cam].overlayStringData;

        }
        private void saveSettings(int cam)
        {
            this.cameraSettings[cam].userName = userName;
            this.cameraSettings[cam].passWord = passWord;
            this.cameraSettings[cam].ipAddress = ipAddr;
            this.cameraSettings[cam].portNumber = portNumber;
            this.cameraSettings[cam].useProxy = useProxy;
            this.cameraSettings[cam].inversePicture = inversePicture;
            this.cameraSettings[cam].playSound = playSound;
            this.cameraSettings[cam].overlayString = overlayString;
            this.cameraSettings[cam].overlayStringData = overlayStringData;


        }

        /// <summary>
        /// Connection inputs can be edited only while the visible camera is stopped, and camera
        /// controls work only while it receives. REC also needs Mpeg2tsSize "OFF", and PAD settings
        /// need every camera stopped, because the joystick is shared.
        /// </summary>
        private void buttonStateChange(bool receiving)
        {

            button_Preset_Save.Enabled = receiving;
            
            textBox_IP.Enabled = !receiving;
            port.Enabled = !receiving;
            cameraList.Enabled = !receiving;
            button_CamSearch.Enabled = !receiving;
            textBox_USER.Enabled = !receiving;
            textBox_PASS.Enabled = !receiving;
            checkBox_useProxy.Enabled = !receiving;
            checkBox_playSound.Enabled = !receiving;


            button_Setting.Enabled = !receiving;

            button_UP.Enabled = receiving;
            button_DOWN.Enabled = receiving;
            button_LEFT.Enabled = receiving;
            button_RIGHT.Enabled = receiving;
            button_Tzoom.Enabled = receiving;
            button_Wzoom.Enabled = receiving;

            button_Center.Enabled = receiving;

            button_FOCUS_AM.Enabled = receiving;
            button_FOCUS_FAR.Enabled = receiving;
            button_FOCUS_NEAR.Enabled = receiving;
            
             

            button_REC_START.Enabled = receiving & camFeatures[selectedCamera].Mpeg2tsSize == "OFF";
            button_REC_STOP.Enabled = receiving & camFeatures[selectedCamera].Mpeg2tsSize == "OFF";

            button_PadSetting.Enabled = !this.isAnyConnection;
            button_AutoSetting.Enabled = receiving;

            if (receiving)
            {
                button_Start.Text = "受信停止";
            }
            else
            {
                button_Start.Text = "受信";
            }

        }

        /// <summary>
        /// CheckedChanged fires for both the button being unchecked and the one being checked. The
        /// guard lets only the newly checked button run radioButton_Changed, so it runs once per
        /// switch.
        /// </summary>
        private void radioButton_cam1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_cam1.Checked)
            {
                radioButton_Changed();
            }
        }

        private void radioButton_cam2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_cam2.Checked)
            {
                radioButton_Changed();
            }
        }
        private void radioButton_cam3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_cam3.Checked)
            {
                radioButton_Changed();
            }
        }

        private void radioButton_cam4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_cam4.Checked)
            {
                radioButton_Changed();

            }
        }

        private void radioButton_Changed(){

             // 設定項目はフォームから読み込み、更新されているためsaveすればよい.
            saveSettings(this.selectedCamera);

            // Saving first, while selectedCamera still points at the old slot, keeps the old
            // camera's values from being written into the new slot.
            this.selectedCamera = checkSelectedCamera();
            this.loadSettings(selectedCamera);
            this.buttonStateChange(receiveFlags[selectedCamera]);

            // 音声が消えるけど、OKとする。
            if (!receiveFlags[selectedCamera])
            {
                jpgClass jpg_Class = new jpgClass();
                jpg_Class.muteVideoScreen(2, false, 0);
            }
        }

        /// <summary>
        /// These handlers copy each change into the selected slot immediately, so the slot stays
        /// current without waiting for saveSettings.
        /// </summary>
        private void checkBox_InversePicture_CheckedChanged(object sender, EventArgs e)
        {
            cameraSettings[this.selectedCamera].inversePicture = checkBox_InversePicture.Checked;
        }

        private void checkBox_playSound_CheckedChanged(object sender, EventArgs e)
        {
            cameraSettings[selectedCamera].playSound = checkBox_playSound.Checked;
        }

        private void checkBox_overlayText_CheckedChanged(object sender, EventArgs e)
        {
            cameraSettings[selectedCamera].overlayString = checkBox_overlayText.Checked;
        }

        private void textBox_overlayText_TextChanged(object sender, EventArgs e)
        {
            cameraSettings[selectedCamera].overlayStringData = textBox_overlayText.Text;
        }

        /// <summary>
        /// Opens the camera settings dialog just to the right of the active form, aligned with its
        /// top edge.
        /// </summary>
        private void button_AutoSetting_Click(object sender, EventArgs e)
        {
            autoSetting ae = new autoSetting();
            ae.StartPosition = FormStartPosition.Manual;
            ae.Location = new Point(MainForm.ActiveForm.Left + MainForm.ActiveForm.Width, MainForm.ActiveForm.Top);
            ae.ShowDialog();
        }


    }
}
