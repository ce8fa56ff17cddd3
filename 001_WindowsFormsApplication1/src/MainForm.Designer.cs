namespace WindowsFormsApplication1
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(){
			this.button_Start = new System.Windows.Forms.Button();
			this.textBox_IP = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.port = new System.Windows.Forms.MaskedTextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.button_History = new System.Windows.Forms.Button();
			this.cameraList = new System.Windows.Forms.ListBox();
			this.button_CamSearch = new System.Windows.Forms.Button();
			this.button_UP = new System.Windows.Forms.Button();
			this.button_LEFT = new System.Windows.Forms.Button();
			this.button_RIGHT = new System.Windows.Forms.Button();
			this.button_DOWN = new System.Windows.Forms.Button();
			this.button_Center = new System.Windows.Forms.Button();
			this.checkBox_InversePicture = new System.Windows.Forms.CheckBox();
			this.button_Tzoom = new System.Windows.Forms.Button();
			this.button_Wzoom = new System.Windows.Forms.Button();
			this.zoomSpeed = new System.Windows.Forms.NumericUpDown();
			this.button_Preset_Delete = new System.Windows.Forms.Button();
			this.button_Preset_Save = new System.Windows.Forms.Button();
			this.listBox_Preset = new System.Windows.Forms.ListBox();
			this.textBox_USER = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_PASS = new System.Windows.Forms.TextBox();
			this.button_Preset_Edit = new System.Windows.Forms.Button();
			this.checkBox_useProxy = new System.Windows.Forms.CheckBox();
			this.pantiltSpeed = new System.Windows.Forms.NumericUpDown();
			this.textBox_overlayText = new System.Windows.Forms.TextBox();
			this.checkBox_overlayText = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button_REC_STOP = new System.Windows.Forms.Button();
			this.button_REC_START = new System.Windows.Forms.Button();
			this.button_FOCUS_AM = new System.Windows.Forms.Button();
			this.button_FOCUS_FAR = new System.Windows.Forms.Button();
			this.button_FOCUS_NEAR = new System.Windows.Forms.Button();
			this.pictureBox_State = new System.Windows.Forms.PictureBox();
			this.checkBox_playSound = new System.Windows.Forms.CheckBox();
			this.button_PadSetting = new System.Windows.Forms.Button();
			this.radioButton_cam4 = new System.Windows.Forms.RadioButton();
			this.radioButton_cam3 = new System.Windows.Forms.RadioButton();
			this.radioButton_cam2 = new System.Windows.Forms.RadioButton();
			this.radioButton_cam1 = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.button_Setting = new System.Windows.Forms.Button();
			this.pictureBox_cam4 = new System.Windows.Forms.PictureBox();
			this.pictureBox_cam3 = new System.Windows.Forms.PictureBox();
			this.pictureBox_cam2 = new System.Windows.Forms.PictureBox();
			this.pictureBox_cam1 = new System.Windows.Forms.PictureBox();
			this.button_AutoSetting = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pantiltSpeed)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_State)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Start
			// 
			this.button_Start.Location = new System.Drawing.Point(12, 14);
			this.button_Start.Name = "button_Start";
			this.button_Start.Size = new System.Drawing.Size(165, 39);
			this.button_Start.TabIndex = 2;
			this.button_Start.Text = "受信";
			this.button_Start.UseVisualStyleBackColor = true;
			this.button_Start.Click += new System.EventHandler(this.button_Start_Click);
			// 
			// textBox_IP
			// 
			this.textBox_IP.Location = new System.Drawing.Point(38, 91);
			this.textBox_IP.Name = "textBox_IP";
			this.textBox_IP.Size = new System.Drawing.Size(146, 19);
			this.textBox_IP.TabIndex = 10;
			this.textBox_IP.Text = "192.168.1.100";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(216, 227);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 12);
			this.label2.TabIndex = 11;
			// 
			// port
			// 
			this.port.Location = new System.Drawing.Point(187, 91);
			this.port.Mask = "99999";
			this.port.Name = "port";
			this.port.Size = new System.Drawing.Size(61, 19);
			this.port.TabIndex = 16;
			this.port.Text = "8910";
			this.port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.port.ValidatingType = typeof(int);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlText;
			this.pictureBox1.Location = new System.Drawing.Point(352, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(640, 360);
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(4, 95);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(27, 12);
			this.label8.TabIndex = 21;
			this.label8.Text = "URL";
			// 
			// button_History
			// 
			this.button_History.Location = new System.Drawing.Point(675, 434);
			this.button_History.Name = "button_History";
			this.button_History.Size = new System.Drawing.Size(82, 29);
			this.button_History.TabIndex = 22;
			this.button_History.Text = "履歴閲覧";
			this.button_History.UseVisualStyleBackColor = true;
			this.button_History.Click += new System.EventHandler(this.button_History_Click);
			// 
			// cameraList
			// 
			this.cameraList.FormattingEnabled = true;
			this.cameraList.ItemHeight = 12;
			this.cameraList.Location = new System.Drawing.Point(12, 123);
			this.cameraList.Name = "cameraList";
			this.cameraList.Size = new System.Drawing.Size(165, 76);
			this.cameraList.TabIndex = 23;
			this.cameraList.Click += new System.EventHandler(this.cameraList_Click);
			// 
			// button_CamSearch
			// 
			this.button_CamSearch.Location = new System.Drawing.Point(183, 123);
			this.button_CamSearch.Name = "button_CamSearch";
			this.button_CamSearch.Size = new System.Drawing.Size(103, 32);
			this.button_CamSearch.TabIndex = 24;
			this.button_CamSearch.Text = "カメラ検索";
			this.button_CamSearch.UseVisualStyleBackColor = true;
			this.button_CamSearch.Click += new System.EventHandler(this.button_CamSearch_Click);
			// 
			// button_UP
			// 
			this.button_UP.Location = new System.Drawing.Point(119, 400);
			this.button_UP.Name = "button_UP";
			this.button_UP.Size = new System.Drawing.Size(45, 33);
			this.button_UP.TabIndex = 25;
			this.button_UP.Text = "↑";
			this.button_UP.UseVisualStyleBackColor = true;
			this.button_UP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_UP_MouseDown);
			this.button_UP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_UP_MouseUp);
			// 
			// button_LEFT
			// 
			this.button_LEFT.Location = new System.Drawing.Point(75, 432);
			this.button_LEFT.Name = "button_LEFT";
			this.button_LEFT.Size = new System.Drawing.Size(45, 33);
			this.button_LEFT.TabIndex = 26;
			this.button_LEFT.Text = "←";
			this.button_LEFT.UseVisualStyleBackColor = true;
			this.button_LEFT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_LEFT_MouseDown);
			this.button_LEFT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_LEFT_MouseUp);
			// 
			// button_RIGHT
			// 
			this.button_RIGHT.Location = new System.Drawing.Point(163, 432);
			this.button_RIGHT.Name = "button_RIGHT";
			this.button_RIGHT.Size = new System.Drawing.Size(45, 33);
			this.button_RIGHT.TabIndex = 27;
			this.button_RIGHT.Text = "→";
			this.button_RIGHT.UseVisualStyleBackColor = true;
			this.button_RIGHT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_RIGHT_MouseDown);
			this.button_RIGHT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_RIGHT_MouseUp);
			// 
			// button_DOWN
			// 
			this.button_DOWN.Location = new System.Drawing.Point(119, 464);
			this.button_DOWN.Name = "button_DOWN";
			this.button_DOWN.Size = new System.Drawing.Size(46, 33);
			this.button_DOWN.TabIndex = 28;
			this.button_DOWN.Text = "↓";
			this.button_DOWN.UseVisualStyleBackColor = true;
			this.button_DOWN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_DOWN_MouseDown);
			this.button_DOWN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_DOWN_MouseUp);
			// 
			// button_Center
			// 
			this.button_Center.Location = new System.Drawing.Point(119, 432);
			this.button_Center.Name = "button_Center";
			this.button_Center.Size = new System.Drawing.Size(45, 33);
			this.button_Center.TabIndex = 29;
			this.button_Center.Text = "・";
			this.button_Center.UseVisualStyleBackColor = true;
			this.button_Center.Click += new System.EventHandler(this.button_Center_Click);
			// 
			// checkBox_InversePicture
			// 
			this.checkBox_InversePicture.AutoSize = true;
			this.checkBox_InversePicture.Location = new System.Drawing.Point(597, 400);
			this.checkBox_InversePicture.Name = "checkBox_InversePicture";
			this.checkBox_InversePicture.Size = new System.Drawing.Size(72, 16);
			this.checkBox_InversePicture.TabIndex = 30;
			this.checkBox_InversePicture.Text = "映像反転";
			this.checkBox_InversePicture.UseVisualStyleBackColor = true;
			this.checkBox_InversePicture.CheckedChanged += new System.EventHandler(this.checkBox_InversePicture_CheckedChanged);
			// 
			// button_Tzoom
			// 
			this.button_Tzoom.Location = new System.Drawing.Point(14, 397);
			this.button_Tzoom.Name = "button_Tzoom";
			this.button_Tzoom.Size = new System.Drawing.Size(56, 31);
			this.button_Tzoom.TabIndex = 31;
			this.button_Tzoom.Text = "T";
			this.button_Tzoom.UseVisualStyleBackColor = true;
			this.button_Tzoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Tzoom_MouseDown);
			this.button_Tzoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_Tzoom_MouseUp);
			// 
			// button_Wzoom
			// 
			this.button_Wzoom.Location = new System.Drawing.Point(14, 467);
			this.button_Wzoom.Name = "button_Wzoom";
			this.button_Wzoom.Size = new System.Drawing.Size(56, 31);
			this.button_Wzoom.TabIndex = 32;
			this.button_Wzoom.Text = "W";
			this.button_Wzoom.UseVisualStyleBackColor = true;
			this.button_Wzoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_Wzoom_MouseDown);
			this.button_Wzoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_Wzoom_MouseUp);
			// 
			// zoomSpeed
			// 
			this.zoomSpeed.Location = new System.Drawing.Point(22, 438);
			this.zoomSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.zoomSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.zoomSpeed.Name = "zoomSpeed";
			this.zoomSpeed.Size = new System.Drawing.Size(42, 19);
			this.zoomSpeed.TabIndex = 33;
			this.zoomSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.zoomSpeed.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// button_Preset_Delete
			// 
			this.button_Preset_Delete.Location = new System.Drawing.Point(415, 470);
			this.button_Preset_Delete.Name = "button_Preset_Delete";
			this.button_Preset_Delete.Size = new System.Drawing.Size(63, 30);
			this.button_Preset_Delete.TabIndex = 34;
			this.button_Preset_Delete.Text = "削除";
			this.button_Preset_Delete.UseVisualStyleBackColor = true;
			this.button_Preset_Delete.Click += new System.EventHandler(this.button_Preset_Delete_Click);
			// 
			// button_Preset_Save
			// 
			this.button_Preset_Save.Location = new System.Drawing.Point(415, 399);
			this.button_Preset_Save.Name = "button_Preset_Save";
			this.button_Preset_Save.Size = new System.Drawing.Size(63, 31);
			this.button_Preset_Save.TabIndex = 35;
			this.button_Preset_Save.Text = "保存";
			this.button_Preset_Save.UseVisualStyleBackColor = true;
			this.button_Preset_Save.Click += new System.EventHandler(this.button_Preset_Save_Click);
			// 
			// listBox_Preset
			// 
			this.listBox_Preset.FormattingEnabled = true;
			this.listBox_Preset.ItemHeight = 12;
			this.listBox_Preset.Items.AddRange(new object[] {
            "(新規保存)"});
			this.listBox_Preset.Location = new System.Drawing.Point(214, 400);
			this.listBox_Preset.Name = "listBox_Preset";
			this.listBox_Preset.Size = new System.Drawing.Size(200, 100);
			this.listBox_Preset.TabIndex = 36;
			this.listBox_Preset.DoubleClick += new System.EventHandler(this.listBox_Preset_DoubleClick);
			// 
			// textBox_USER
			// 
			this.textBox_USER.Location = new System.Drawing.Point(38, 62);
			this.textBox_USER.Name = "textBox_USER";
			this.textBox_USER.Size = new System.Drawing.Size(109, 19);
			this.textBox_USER.TabIndex = 37;
			this.textBox_USER.Text = "root";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 38;
			this.label1.Text = "User";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(181, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 12);
			this.label3.TabIndex = 39;
			this.label3.Text = "Pass";
			// 
			// textBox_PASS
			// 
			this.textBox_PASS.Location = new System.Drawing.Point(218, 62);
			this.textBox_PASS.Name = "textBox_PASS";
			this.textBox_PASS.PasswordChar = '*';
			this.textBox_PASS.Size = new System.Drawing.Size(109, 19);
			this.textBox_PASS.TabIndex = 40;
			this.textBox_PASS.Text = "password";
			// 
			// button_Preset_Edit
			// 
			this.button_Preset_Edit.Location = new System.Drawing.Point(415, 434);
			this.button_Preset_Edit.Name = "button_Preset_Edit";
			this.button_Preset_Edit.Size = new System.Drawing.Size(63, 31);
			this.button_Preset_Edit.TabIndex = 41;
			this.button_Preset_Edit.Text = "編集";
			this.button_Preset_Edit.UseVisualStyleBackColor = true;
			this.button_Preset_Edit.Click += new System.EventHandler(this.button_Preset_Edit_Click);
			// 
			// checkBox_useProxy
			// 
			this.checkBox_useProxy.AutoSize = true;
			this.checkBox_useProxy.Location = new System.Drawing.Point(253, 91);
			this.checkBox_useProxy.Name = "checkBox_useProxy";
			this.checkBox_useProxy.Size = new System.Drawing.Size(86, 16);
			this.checkBox_useProxy.TabIndex = 42;
			this.checkBox_useProxy.Text = "プロキシ使用";
			this.checkBox_useProxy.UseVisualStyleBackColor = true;
			// 
			// pantiltSpeed
			// 
			this.pantiltSpeed.Location = new System.Drawing.Point(170, 405);
			this.pantiltSpeed.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.pantiltSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.pantiltSpeed.Name = "pantiltSpeed";
			this.pantiltSpeed.Size = new System.Drawing.Size(36, 19);
			this.pantiltSpeed.TabIndex = 43;
			this.pantiltSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.pantiltSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// textBox_overlayText
			// 
			this.textBox_overlayText.Location = new System.Drawing.Point(763, 409);
			this.textBox_overlayText.Multiline = true;
			this.textBox_overlayText.Name = "textBox_overlayText";
			this.textBox_overlayText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_overlayText.Size = new System.Drawing.Size(229, 88);
			this.textBox_overlayText.TabIndex = 44;
			this.textBox_overlayText.TextChanged += new System.EventHandler(this.textBox_overlayText_TextChanged);
			// 
			// checkBox_overlayText
			// 
			this.checkBox_overlayText.AutoSize = true;
			this.checkBox_overlayText.Location = new System.Drawing.Point(763, 393);
			this.checkBox_overlayText.Name = "checkBox_overlayText";
			this.checkBox_overlayText.Size = new System.Drawing.Size(100, 16);
			this.checkBox_overlayText.TabIndex = 45;
			this.checkBox_overlayText.Text = "文字を重畳する";
			this.checkBox_overlayText.UseVisualStyleBackColor = true;
			this.checkBox_overlayText.CheckedChanged += new System.EventHandler(this.checkBox_overlayText_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_AutoSetting);
			this.groupBox1.Controls.Add(this.button_REC_STOP);
			this.groupBox1.Controls.Add(this.button_REC_START);
			this.groupBox1.Controls.Add(this.button_FOCUS_AM);
			this.groupBox1.Controls.Add(this.button_FOCUS_FAR);
			this.groupBox1.Controls.Add(this.button_FOCUS_NEAR);
			this.groupBox1.Controls.Add(this.pictureBox_State);
			this.groupBox1.Controls.Add(this.checkBox_playSound);
			this.groupBox1.Controls.Add(this.button_PadSetting);
			this.groupBox1.Controls.Add(this.radioButton_cam4);
			this.groupBox1.Controls.Add(this.radioButton_cam3);
			this.groupBox1.Controls.Add(this.radioButton_cam2);
			this.groupBox1.Controls.Add(this.radioButton_cam1);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.button_Setting);
			this.groupBox1.Controls.Add(this.pictureBox_cam4);
			this.groupBox1.Controls.Add(this.pictureBox_cam3);
			this.groupBox1.Controls.Add(this.pictureBox_cam2);
			this.groupBox1.Controls.Add(this.pictureBox_cam1);
			this.groupBox1.Controls.Add(this.textBox_USER);
			this.groupBox1.Controls.Add(this.checkBox_overlayText);
			this.groupBox1.Controls.Add(this.button_Start);
			this.groupBox1.Controls.Add(this.textBox_overlayText);
			this.groupBox1.Controls.Add(this.textBox_IP);
			this.groupBox1.Controls.Add(this.pantiltSpeed);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.checkBox_useProxy);
			this.groupBox1.Controls.Add(this.port);
			this.groupBox1.Controls.Add(this.button_Preset_Edit);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.textBox_PASS);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.button_History);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cameraList);
			this.groupBox1.Controls.Add(this.button_CamSearch);
			this.groupBox1.Controls.Add(this.listBox_Preset);
			this.groupBox1.Controls.Add(this.button_UP);
			this.groupBox1.Controls.Add(this.button_Preset_Save);
			this.groupBox1.Controls.Add(this.button_LEFT);
			this.groupBox1.Controls.Add(this.button_Preset_Delete);
			this.groupBox1.Controls.Add(this.button_RIGHT);
			this.groupBox1.Controls.Add(this.zoomSpeed);
			this.groupBox1.Controls.Add(this.button_DOWN);
			this.groupBox1.Controls.Add(this.button_Wzoom);
			this.groupBox1.Controls.Add(this.button_Center);
			this.groupBox1.Controls.Add(this.button_Tzoom);
			this.groupBox1.Controls.Add(this.checkBox_InversePicture);
			this.groupBox1.Location = new System.Drawing.Point(6, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1010, 514);
			this.groupBox1.TabIndex = 46;
			this.groupBox1.TabStop = false;
			// 
			// button_REC_STOP
			// 
			this.button_REC_STOP.Location = new System.Drawing.Point(537, 469);
			this.button_REC_STOP.Name = "button_REC_STOP";
			this.button_REC_STOP.Size = new System.Drawing.Size(56, 30);
			this.button_REC_STOP.TabIndex = 68;
			this.button_REC_STOP.Text = "■STOP";
			this.button_REC_STOP.UseVisualStyleBackColor = true;
			this.button_REC_STOP.Click += new System.EventHandler(this.button_REC_STOP_Click);
			// 
			// button_REC_START
			// 
			this.button_REC_START.Location = new System.Drawing.Point(484, 469);
			this.button_REC_START.Name = "button_REC_START";
			this.button_REC_START.Size = new System.Drawing.Size(56, 30);
			this.button_REC_START.TabIndex = 67;
			this.button_REC_START.Text = "●REC";
			this.button_REC_START.UseVisualStyleBackColor = true;
			this.button_REC_START.Click += new System.EventHandler(this.button_REC_START_Click);
			// 
			// button_FOCUS_AM
			// 
			this.button_FOCUS_AM.Location = new System.Drawing.Point(485, 399);
			this.button_FOCUS_AM.Name = "button_FOCUS_AM";
			this.button_FOCUS_AM.Size = new System.Drawing.Size(106, 30);
			this.button_FOCUS_AM.TabIndex = 66;
			this.button_FOCUS_AM.Text = "Focus A/M";
			this.button_FOCUS_AM.UseVisualStyleBackColor = true;
			this.button_FOCUS_AM.Click += new System.EventHandler(this.button_FOCUS_AM_Click);
			// 
			// button_FOCUS_FAR
			// 
			this.button_FOCUS_FAR.Location = new System.Drawing.Point(541, 433);
			this.button_FOCUS_FAR.Name = "button_FOCUS_FAR";
			this.button_FOCUS_FAR.Size = new System.Drawing.Size(50, 31);
			this.button_FOCUS_FAR.TabIndex = 65;
			this.button_FOCUS_FAR.Text = "遠";
			this.button_FOCUS_FAR.UseVisualStyleBackColor = true;
			this.button_FOCUS_FAR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_FOCUS_FAR_MouseDown);
			this.button_FOCUS_FAR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_FOCUS_FAR_MouseUp);
			// 
			// button_FOCUS_NEAR
			// 
			this.button_FOCUS_NEAR.Location = new System.Drawing.Point(485, 433);
			this.button_FOCUS_NEAR.Name = "button_FOCUS_NEAR";
			this.button_FOCUS_NEAR.Size = new System.Drawing.Size(51, 31);
			this.button_FOCUS_NEAR.TabIndex = 64;
			this.button_FOCUS_NEAR.Text = "近";
			this.button_FOCUS_NEAR.UseVisualStyleBackColor = true;
			this.button_FOCUS_NEAR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_FOCUS_NEAR_MouseDown);
			this.button_FOCUS_NEAR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_FOCUS_NEAR_MouseUp);
			// 
			// pictureBox_State
			// 
			this.pictureBox_State.BackColor = System.Drawing.Color.Black;
			this.pictureBox_State.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox_State.Location = new System.Drawing.Point(352, 7);
			this.pictureBox_State.Name = "pictureBox_State";
			this.pictureBox_State.Size = new System.Drawing.Size(640, 20);
			this.pictureBox_State.TabIndex = 62;
			this.pictureBox_State.TabStop = false;
			// 
			// checkBox_playSound
			// 
			this.checkBox_playSound.AutoSize = true;
			this.checkBox_playSound.Checked = true;
			this.checkBox_playSound.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_playSound.Location = new System.Drawing.Point(597, 425);
			this.checkBox_playSound.Name = "checkBox_playSound";
			this.checkBox_playSound.Size = new System.Drawing.Size(72, 16);
			this.checkBox_playSound.TabIndex = 61;
			this.checkBox_playSound.Text = "音声出力";
			this.checkBox_playSound.UseVisualStyleBackColor = true;
			this.checkBox_playSound.CheckedChanged += new System.EventHandler(this.checkBox_playSound_CheckedChanged);
			// 
			// button_PadSetting
			// 
			this.button_PadSetting.Location = new System.Drawing.Point(675, 467);
			this.button_PadSetting.Name = "button_PadSetting";
			this.button_PadSetting.Size = new System.Drawing.Size(82, 30);
			this.button_PadSetting.TabIndex = 60;
			this.button_PadSetting.Text = "PAD設定";
			this.button_PadSetting.UseVisualStyleBackColor = true;
			this.button_PadSetting.Click += new System.EventHandler(this.button_PadSetting_Click);
			// 
			// radioButton_cam4
			// 
			this.radioButton_cam4.AutoSize = true;
			this.radioButton_cam4.BackColor = System.Drawing.Color.Black;
			this.radioButton_cam4.ForeColor = System.Drawing.Color.White;
			this.radioButton_cam4.Location = new System.Drawing.Point(176, 300);
			this.radioButton_cam4.Name = "radioButton_cam4";
			this.radioButton_cam4.Size = new System.Drawing.Size(29, 16);
			this.radioButton_cam4.TabIndex = 50;
			this.radioButton_cam4.Text = "4";
			this.radioButton_cam4.UseVisualStyleBackColor = false;
			this.radioButton_cam4.CheckedChanged += new System.EventHandler(this.radioButton_cam4_CheckedChanged);
			// 
			// radioButton_cam3
			// 
			this.radioButton_cam3.AutoSize = true;
			this.radioButton_cam3.BackColor = System.Drawing.Color.Black;
			this.radioButton_cam3.ForeColor = System.Drawing.Color.White;
			this.radioButton_cam3.Location = new System.Drawing.Point(16, 300);
			this.radioButton_cam3.Name = "radioButton_cam3";
			this.radioButton_cam3.Size = new System.Drawing.Size(29, 16);
			this.radioButton_cam3.TabIndex = 49;
			this.radioButton_cam3.Text = "3";
			this.radioButton_cam3.UseVisualStyleBackColor = false;
			this.radioButton_cam3.CheckedChanged += new System.EventHandler(this.radioButton_cam3_CheckedChanged);
			// 
			// radioButton_cam2
			// 
			this.radioButton_cam2.AutoSize = true;
			this.radioButton_cam2.BackColor = System.Drawing.Color.Black;
			this.radioButton_cam2.ForeColor = System.Drawing.Color.White;
			this.radioButton_cam2.Location = new System.Drawing.Point(176, 211);
			this.radioButton_cam2.Name = "radioButton_cam2";
			this.radioButton_cam2.Size = new System.Drawing.Size(29, 16);
			this.radioButton_cam2.TabIndex = 48;
			this.radioButton_cam2.Text = "2";
			this.radioButton_cam2.UseVisualStyleBackColor = false;
			this.radioButton_cam2.CheckedChanged += new System.EventHandler(this.radioButton_cam2_CheckedChanged);
			// 
			// radioButton_cam1
			// 
			this.radioButton_cam1.AutoSize = true;
			this.radioButton_cam1.BackColor = System.Drawing.Color.Black;
			this.radioButton_cam1.Checked = true;
			this.radioButton_cam1.ForeColor = System.Drawing.Color.White;
			this.radioButton_cam1.Location = new System.Drawing.Point(17, 211);
			this.radioButton_cam1.Name = "radioButton_cam1";
			this.radioButton_cam1.Size = new System.Drawing.Size(29, 16);
			this.radioButton_cam1.TabIndex = 47;
			this.radioButton_cam1.TabStop = true;
			this.radioButton_cam1.Text = "1";
			this.radioButton_cam1.UseVisualStyleBackColor = false;
			this.radioButton_cam1.CheckedChanged += new System.EventHandler(this.radioButton_cam1_CheckedChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(675, 397);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(82, 33);
			this.button1.TabIndex = 59;
			this.button1.Text = "画面キャプチャ";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button_Setting
			// 
			this.button_Setting.Location = new System.Drawing.Point(183, 16);
			this.button_Setting.Name = "button_Setting";
			this.button_Setting.Size = new System.Drawing.Size(103, 35);
			this.button_Setting.TabIndex = 58;
			this.button_Setting.Text = "設定画面を開く";
			this.button_Setting.UseVisualStyleBackColor = true;
			this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
			// 
			// pictureBox_cam4
			// 
			this.pictureBox_cam4.Location = new System.Drawing.Point(173, 297);
			this.pictureBox_cam4.Name = "pictureBox_cam4";
			this.pictureBox_cam4.Size = new System.Drawing.Size(160, 90);
			this.pictureBox_cam4.TabIndex = 57;
			this.pictureBox_cam4.TabStop = false;
			// 
			// pictureBox_cam3
			// 
			this.pictureBox_cam3.Location = new System.Drawing.Point(13, 297);
			this.pictureBox_cam3.Name = "pictureBox_cam3";
			this.pictureBox_cam3.Size = new System.Drawing.Size(160, 90);
			this.pictureBox_cam3.TabIndex = 56;
			this.pictureBox_cam3.TabStop = false;
			// 
			// pictureBox_cam2
			// 
			this.pictureBox_cam2.Location = new System.Drawing.Point(173, 207);
			this.pictureBox_cam2.Name = "pictureBox_cam2";
			this.pictureBox_cam2.Size = new System.Drawing.Size(160, 90);
			this.pictureBox_cam2.TabIndex = 55;
			this.pictureBox_cam2.TabStop = false;
			// 
			// pictureBox_cam1
			// 
			this.pictureBox_cam1.Location = new System.Drawing.Point(13, 207);
			this.pictureBox_cam1.Name = "pictureBox_cam1";
			this.pictureBox_cam1.Size = new System.Drawing.Size(160, 90);
			this.pictureBox_cam1.TabIndex = 54;
			this.pictureBox_cam1.TabStop = false;
			// 
			// button_AutoSetting
			// 
			this.button_AutoSetting.Location = new System.Drawing.Point(599, 470);
			this.button_AutoSetting.Name = "button_AutoSetting";
			this.button_AutoSetting.Size = new System.Drawing.Size(70, 27);
			this.button_AutoSetting.TabIndex = 69;
			this.button_AutoSetting.Text = "カメラ設定";
			this.button_AutoSetting.UseVisualStyleBackColor = true;
			this.button_AutoSetting.Click += new System.EventHandler(this.button_AutoSetting_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1021, 520);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "GV-LS Viewer 1.0.1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zoomSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pantiltSpeed)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_State)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_cam1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox port;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button_History;
        private System.Windows.Forms.ListBox cameraList;
        private System.Windows.Forms.Button button_CamSearch;
        private System.Windows.Forms.Button button_UP;
        private System.Windows.Forms.Button button_LEFT;
        private System.Windows.Forms.Button button_RIGHT;
        private System.Windows.Forms.Button button_DOWN;
        private System.Windows.Forms.Button button_Center;
        private System.Windows.Forms.CheckBox checkBox_InversePicture;
        private System.Windows.Forms.Button button_Tzoom;
        private System.Windows.Forms.Button button_Wzoom;
        private System.Windows.Forms.NumericUpDown zoomSpeed;
        private System.Windows.Forms.Button button_Preset_Delete;
        private System.Windows.Forms.Button button_Preset_Save;
        private System.Windows.Forms.ListBox listBox_Preset;
        private System.Windows.Forms.TextBox textBox_USER;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_PASS;
        private System.Windows.Forms.Button button_Preset_Edit;
        private System.Windows.Forms.CheckBox checkBox_useProxy;
        private System.Windows.Forms.NumericUpDown pantiltSpeed;
        private System.Windows.Forms.TextBox textBox_overlayText;
        private System.Windows.Forms.CheckBox checkBox_overlayText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_cam1;
        private System.Windows.Forms.RadioButton radioButton_cam2;
        private System.Windows.Forms.RadioButton radioButton_cam3;
        private System.Windows.Forms.RadioButton radioButton_cam4;
        private System.Windows.Forms.PictureBox pictureBox_cam4;
        private System.Windows.Forms.PictureBox pictureBox_cam3;
        private System.Windows.Forms.PictureBox pictureBox_cam2;
        private System.Windows.Forms.PictureBox pictureBox_cam1;
        private System.Windows.Forms.Button button_Setting;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button_PadSetting;
        private System.Windows.Forms.CheckBox checkBox_playSound;
        private System.Windows.Forms.PictureBox pictureBox_State;
        private System.Windows.Forms.Button button_FOCUS_FAR;
        private System.Windows.Forms.Button button_FOCUS_NEAR;
        private System.Windows.Forms.Button button_FOCUS_AM;
        private System.Windows.Forms.Button button_REC_STOP;
        private System.Windows.Forms.Button button_REC_START;
        private System.Windows.Forms.Button button_AutoSetting;
    }
}
