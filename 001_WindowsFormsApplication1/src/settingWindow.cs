/*
 * A fixed dialog for the connection and display settings held on MainForm.Form1Instance: user
 * name, password, IP address, port, proxy use, picture inversion, sound output and overlay text.
 * Load copies each value into its control. OK copies every control back, changed or not, and
 * closes, while Cancel closes without writing. MainForm.Form1Instance must be set before the
 * dialog is shown, or the handlers throw.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // 設定画面のクラス (選択中のカメラの接続設定・表示設定)
    public class settingWindow : Form
    {
        // コントロールーズ
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_USER;
        private System.Windows.Forms.TextBox textBox_PASS;
        private System.Windows.Forms.TextBox textBox_IP;
        private System.Windows.Forms.TextBox textBox_PORT;
        private System.Windows.Forms.CheckBox checkBox_useProxy;
        private System.Windows.Forms.CheckBox checkBox_InversePicture;
        private System.Windows.Forms.CheckBox checkBox_playSound;
        private System.Windows.Forms.CheckBox checkBox_overlayText;
        private System.Windows.Forms.TextBox textBox_overlayText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This only builds the controls, and settingWindow_Load fills them when the form is first
        /// shown.
        /// </summary>
        public settingWindow(){
            InitializeComponent();
            }

        // 選択中のカメラの設定をMainFormから読み込む
        private void settingWindow_Load(object sender, EventArgs e)
        {
            // A null string on MainForm shows as an empty box, because TextBox.Text turns null
            // into an empty string.
            textBox_USER.Text = MainForm.Form1Instance.userName;
            textBox_PASS.Text = MainForm.Form1Instance.passWord;
            textBox_IP.Text = MainForm.Form1Instance.ipAddr;
            // The port is held as text and copied both ways exactly as typed, with no parsing
            // here.
            textBox_PORT.Text = MainForm.Form1Instance.portNumber;
            checkBox_useProxy.Checked = MainForm.Form1Instance.useProxy;
            checkBox_InversePicture.Checked = MainForm.Form1Instance.inversePicture;
            checkBox_playSound.Checked = MainForm.Form1Instance.playSound;
            checkBox_overlayText.Checked = MainForm.Form1Instance.overlayString;
            textBox_overlayText.Text = MainForm.Form1Instance.overlayStringData;
        }

        // OKボタン: 入力内容をMainFormに書き戻す
        private void button_OK_Click(object sender, EventArgs e)
        {
            // TextBox.Text is never null, so a box left empty stores an empty string, not null.
            MainForm.Form1Instance.userName = textBox_USER.Text;
            MainForm.Form1Instance.passWord = textBox_PASS.Text;
            MainForm.Form1Instance.ipAddr = textBox_IP.Text;
            MainForm.Form1Instance.portNumber = textBox_PORT.Text;
            MainForm.Form1Instance.useProxy = checkBox_useProxy.Checked;
            MainForm.Form1Instance.inversePicture = checkBox_InversePicture.Checked;
            MainForm.Form1Instance.playSound = checkBox_playSound.Checked;
            // The tick and the text are stored separately, so unticking the box keeps the overlay
            // text for the next time it is ticked.
            MainForm.Form1Instance.overlayString = checkBox_overlayText.Checked;
            MainForm.Form1Instance.overlayStringData = textBox_overlayText.Text;
            this.Close();
        }

        // Cancelボタン: 何も変更しない
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

           // Dispose
          protected override void Dispose(bool disposing){
                if(disposing && (components != null)){
                    components.Dispose();
                    }
                base.Dispose(disposing);
                }

          #region フォーム コントロールーズ
            /// <summary>
            /// textBox_PASS only masks what is typed with '*'; its Text, and so passWord, still
            /// holds the plain characters.
            /// </summary>
            private void InitializeComponent()
            {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_USER = new System.Windows.Forms.TextBox();
            this.textBox_PASS = new System.Windows.Forms.TextBox();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.textBox_PORT = new System.Windows.Forms.TextBox();
            this.checkBox_useProxy = new System.Windows.Forms.CheckBox();
            this.checkBox_InversePicture = new System.Windows.Forms.CheckBox();
            this.checkBox_playSound = new System.Windows.Forms.CheckBox();
            this.checkBox_overlayText = new System.Windows.Forms.CheckBox();
            this.textBox_overlayText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1 .. label4
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "ユーザー名";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Text = "パスワード";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Text = "IPアドレス";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Text = "ポート";
            // 
            // textBox_USER, textBox_PASS, textBox_IP, textBox_PORT
            // 
            this.textBox_USER.Location = new System.Drawing.Point(100, 12);
            this.textBox_USER.Name = "textBox_USER";
            this.textBox_USER.Size = new System.Drawing.Size(150, 19);
            this.textBox_USER.TabIndex = 0;
            this.textBox_PASS.Location = new System.Drawing.Point(100, 37);
            this.textBox_PASS.Name = "textBox_PASS";
            this.textBox_PASS.PasswordChar = '*';
            this.textBox_PASS.Size = new System.Drawing.Size(150, 19);
            this.textBox_PASS.TabIndex = 1;
            this.textBox_IP.Location = new System.Drawing.Point(100, 62);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.Size = new System.Drawing.Size(150, 19);
            this.textBox_IP.TabIndex = 2;
            this.textBox_PORT.Location = new System.Drawing.Point(100, 87);
            this.textBox_PORT.Name = "textBox_PORT";
            this.textBox_PORT.Size = new System.Drawing.Size(150, 19);
            this.textBox_PORT.TabIndex = 3;
            // 
            // checkBox_useProxy, checkBox_InversePicture, checkBox_playSound, checkBox_overlayText
            // 
            this.checkBox_useProxy.AutoSize = true;
            this.checkBox_useProxy.Location = new System.Drawing.Point(14, 115);
            this.checkBox_useProxy.Name = "checkBox_useProxy";
            this.checkBox_useProxy.TabIndex = 4;
            this.checkBox_useProxy.Text = "プロキシを使う";
            this.checkBox_InversePicture.AutoSize = true;
            this.checkBox_InversePicture.Location = new System.Drawing.Point(14, 140);
            this.checkBox_InversePicture.Name = "checkBox_InversePicture";
            this.checkBox_InversePicture.TabIndex = 5;
            this.checkBox_InversePicture.Text = "映像反転";
            this.checkBox_playSound.AutoSize = true;
            this.checkBox_playSound.Location = new System.Drawing.Point(14, 165);
            this.checkBox_playSound.Name = "checkBox_playSound";
            this.checkBox_playSound.TabIndex = 6;
            this.checkBox_playSound.Text = "音声出力";
            this.checkBox_overlayText.AutoSize = true;
            this.checkBox_overlayText.Location = new System.Drawing.Point(14, 190);
            this.checkBox_overlayText.Name = "checkBox_overlayText";
            this.checkBox_overlayText.TabIndex = 7;
            this.checkBox_overlayText.Text = "文字を重畳する";
            // 
            // textBox_overlayText
            // 
            this.textBox_overlayText.Location = new System.Drawing.Point(14, 215);
            this.textBox_overlayText.Name = "textBox_overlayText";
            this.textBox_overlayText.Size = new System.Drawing.Size(236, 19);
            this.textBox_overlayText.TabIndex = 8;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(60, 247);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(92, 23);
            this.button_OK.TabIndex = 9;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(158, 247);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(92, 23);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // settingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 282);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_USER);
            this.Controls.Add(this.textBox_PASS);
            this.Controls.Add(this.textBox_IP);
            this.Controls.Add(this.textBox_PORT);
            this.Controls.Add(this.checkBox_useProxy);
            this.Controls.Add(this.checkBox_InversePicture);
            this.Controls.Add(this.checkBox_playSound);
            this.Controls.Add(this.checkBox_overlayText);
            this.Controls.Add(this.textBox_overlayText);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "settingWindow";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.settingWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            }
          #endregion
        }
    }
