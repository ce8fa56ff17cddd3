/*
 * A fixed dialog for choosing which game pad to use and the button numbers for five actions, all
 * kept in MainForm.Form1Instance.padKeys. On load it lists the pad indexes counted by
 * joyPadClass.getNumber() and copies the stored values into the controls. OK writes the controls
 * into a pads value and assigns it back to padKeys before closing, while Cancel closes without
 * writing anything. MainForm.Form1Instance must be set before the dialog is shown, or the handlers
 * throw.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // PAD設定ダイアログのクラス (使うパッドとボタン番号)
    public class padSetting : Form
    {
        // コントロールーズ
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ComboBox comboBox_gamePad;
        private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_Up;
        private System.Windows.Forms.NumericUpDown numericUpDown_PanTilt_Down;
        private System.Windows.Forms.NumericUpDown numericUpDown_T_Zoom;
        private System.Windows.Forms.NumericUpDown numericUpDown_W_Zoom;
        private System.Windows.Forms.NumericUpDown numericUpDown_Center_Reset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This only builds the controls, and padSetting_Load gives them their values when the form
        /// is first shown.
        /// </summary>
        public padSetting(){
            InitializeComponent();
            }

        // 接続されているパッドを列挙し、現在の設定を読み込む
        private void padSetting_Load(object sender, EventArgs e)
        {
            pads keys = MainForm.Form1Instance.padKeys;
            joyPadClass joyPad_Class = new joyPadClass();
            int num_of_pads = joyPad_Class.getNumber();
            // The items are the indexes themselves, 0 to num_of_pads - 1, so SelectedIndex equals
            // the pad number it shows; with no pads connected the list stays empty.
            for (int i = 0; i < num_of_pads; i++)
            {
                comboBox_gamePad.Items.Add(i);
            }
            // A stored pad that is not connected now leaves nothing selected, e.g. gamePad 2 when
            // only two pads (indexes 0 and 1) are counted.
            if (keys.gamePad < num_of_pads)
            {
                comboBox_gamePad.SelectedIndex = keys.gamePad;
            }
            // Each Value setter throws ArgumentOutOfRangeException if the stored number lies
            // outside the box's range of 0 to 127 set in InitializeComponent.
            numericUpDown_PanTilt_Up.Value = keys.PanTilt_Up;
            numericUpDown_PanTilt_Down.Value = keys.PanTilt_Down;
            numericUpDown_T_Zoom.Value = keys.T_Zoom;
            numericUpDown_W_Zoom.Value = keys.W_Zoom;
            numericUpDown_Center_Reset.Value = keys.Center_Reset;
        }

        // OKボタン: 設定をMainFormに書き戻す (パッド未選択なら今のパッドのまま)
        private void button_OK_Click(object sender, EventArgs e)
        {
            pads keys = MainForm.Form1Instance.padKeys;
            // SelectedIndex is -1 when nothing is selected, as in the out-of-range case above, so
            // the old pad number is kept rather than overwritten with -1.
            if (comboBox_gamePad.SelectedIndex >= 0)
            {
                keys.gamePad = comboBox_gamePad.SelectedIndex;
            }
            keys.PanTilt_Up = (int)numericUpDown_PanTilt_Up.Value;
            keys.PanTilt_Down = (int)numericUpDown_PanTilt_Down.Value;
            keys.T_Zoom = (int)numericUpDown_T_Zoom.Value;
            keys.W_Zoom = (int)numericUpDown_W_Zoom.Value;
            keys.Center_Reset = (int)numericUpDown_Center_Reset.Value;
            MainForm.Form1Instance.padKeys = keys;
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
            private void InitializeComponent()
            {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_gamePad = new System.Windows.Forms.ComboBox();
            this.numericUpDown_PanTilt_Up = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PanTilt_Down = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_T_Zoom = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_W_Zoom = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Center_Reset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_Up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_Down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_W_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Center_Reset)).BeginInit();
            this.SuspendLayout();
            // 
            // label1 .. label6
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "ゲームパッド";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Text = "速度アップ";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Text = "速度ダウン";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Text = "ズーム T";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Text = "ズーム W";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 140);
            this.label6.Name = "label6";
            this.label6.Text = "センター";
            // 
            // comboBox_gamePad
            // 
            this.comboBox_gamePad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gamePad.Location = new System.Drawing.Point(100, 12);
            this.comboBox_gamePad.Name = "comboBox_gamePad";
            this.comboBox_gamePad.Size = new System.Drawing.Size(79, 20);
            this.comboBox_gamePad.TabIndex = 0;
            // 
            // numericUpDown_PanTilt_Up .. numericUpDown_Center_Reset (ボタン番号 0..127)
            // 
            this.numericUpDown_PanTilt_Up.Location = new System.Drawing.Point(100, 38);
            this.numericUpDown_PanTilt_Up.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown_PanTilt_Up.Name = "numericUpDown_PanTilt_Up";
            this.numericUpDown_PanTilt_Up.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_PanTilt_Up.TabIndex = 1;
            this.numericUpDown_PanTilt_Down.Location = new System.Drawing.Point(100, 63);
            this.numericUpDown_PanTilt_Down.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown_PanTilt_Down.Name = "numericUpDown_PanTilt_Down";
            this.numericUpDown_PanTilt_Down.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_PanTilt_Down.TabIndex = 2;
            this.numericUpDown_T_Zoom.Location = new System.Drawing.Point(100, 88);
            this.numericUpDown_T_Zoom.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown_T_Zoom.Name = "numericUpDown_T_Zoom";
            this.numericUpDown_T_Zoom.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_T_Zoom.TabIndex = 3;
            this.numericUpDown_W_Zoom.Location = new System.Drawing.Point(100, 113);
            this.numericUpDown_W_Zoom.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown_W_Zoom.Name = "numericUpDown_W_Zoom";
            this.numericUpDown_W_Zoom.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_W_Zoom.TabIndex = 4;
            this.numericUpDown_Center_Reset.Location = new System.Drawing.Point(100, 138);
            this.numericUpDown_Center_Reset.Maximum = new decimal(new int[] {127, 0, 0, 0});
            this.numericUpDown_Center_Reset.Name = "numericUpDown_Center_Reset";
            this.numericUpDown_Center_Reset.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_Center_Reset.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(11, 172);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(82, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(99, 172);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(82, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // padSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 207);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_gamePad);
            this.Controls.Add(this.numericUpDown_PanTilt_Up);
            this.Controls.Add(this.numericUpDown_PanTilt_Down);
            this.Controls.Add(this.numericUpDown_T_Zoom);
            this.Controls.Add(this.numericUpDown_W_Zoom);
            this.Controls.Add(this.numericUpDown_Center_Reset);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "padSetting";
            this.Text = "PAD設定";
            this.Load += new System.EventHandler(this.padSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_Up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PanTilt_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_W_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Center_Reset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
          #endregion
        }
    }
