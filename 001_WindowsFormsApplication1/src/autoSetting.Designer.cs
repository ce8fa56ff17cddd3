namespace WindowsFormsApplication1
{
    partial class autoSetting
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

        private void InitializeComponent()
        {
            this.radioButton_DIS_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_DIS_WEAK = new System.Windows.Forms.RadioButton();
            this.radioButton_DIS_MEDIUM = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_DIS_STRONG = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBox_BRIGHT = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton_BRIGHT_MANUAL = new System.Windows.Forms.RadioButton();
            this.radioButton_BRIGHT_AUTO = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboBox_SHUTTER = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton_SHUTTER_MANUAL = new System.Windows.Forms.RadioButton();
            this.radioButton_SHUTTER_AUTO = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_WB_IMPORT = new System.Windows.Forms.Button();
            this.comboBox_WB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox_DATE_SECOND = new System.Windows.Forms.CheckBox();
            this.radioButton_DATE_LR = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_DATE_LL = new System.Windows.Forms.RadioButton();
            this.radioButton_DATE_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_DATE_UL = new System.Windows.Forms.RadioButton();
            this.radioButton_DATE_UR = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton_LIGHT_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_LIGHT_AUTO = new System.Windows.Forms.RadioButton();
            this.radioButton_LIGHT_ON = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_DIS_OFF
            // 
            this.radioButton_DIS_OFF.AutoSize = true;
            this.radioButton_DIS_OFF.Location = new System.Drawing.Point(11, 26);
            this.radioButton_DIS_OFF.Name = "radioButton_DIS_OFF";
            this.radioButton_DIS_OFF.Size = new System.Drawing.Size(35, 16);
            this.radioButton_DIS_OFF.TabIndex = 0;
            this.radioButton_DIS_OFF.TabStop = true;
            this.radioButton_DIS_OFF.Text = "切";
            this.radioButton_DIS_OFF.UseVisualStyleBackColor = true;
            this.radioButton_DIS_OFF.CheckedChanged += new System.EventHandler(this.radioButton_DIS_OFF_CheckedChanged);
            // 
            // radioButton_DIS_WEAK
            // 
            this.radioButton_DIS_WEAK.AutoSize = true;
            this.radioButton_DIS_WEAK.Location = new System.Drawing.Point(52, 26);
            this.radioButton_DIS_WEAK.Name = "radioButton_DIS_WEAK";
            this.radioButton_DIS_WEAK.Size = new System.Drawing.Size(35, 16);
            this.radioButton_DIS_WEAK.TabIndex = 1;
            this.radioButton_DIS_WEAK.TabStop = true;
            this.radioButton_DIS_WEAK.Text = "弱";
            this.radioButton_DIS_WEAK.UseVisualStyleBackColor = true;
            this.radioButton_DIS_WEAK.CheckedChanged += new System.EventHandler(this.radioButton_DIS_WEAK_CheckedChanged);
            // 
            // radioButton_DIS_MEDIUM
            // 
            this.radioButton_DIS_MEDIUM.AutoSize = true;
            this.radioButton_DIS_MEDIUM.Location = new System.Drawing.Point(93, 26);
            this.radioButton_DIS_MEDIUM.Name = "radioButton_DIS_MEDIUM";
            this.radioButton_DIS_MEDIUM.Size = new System.Drawing.Size(35, 16);
            this.radioButton_DIS_MEDIUM.TabIndex = 2;
            this.radioButton_DIS_MEDIUM.TabStop = true;
            this.radioButton_DIS_MEDIUM.Text = "中";
            this.radioButton_DIS_MEDIUM.UseVisualStyleBackColor = true;
            this.radioButton_DIS_MEDIUM.CheckedChanged += new System.EventHandler(this.radioButton_DIS_MEDIUM_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.radioButton_DIS_STRONG);
            this.panel1.Controls.Add(this.radioButton_DIS_OFF);
            this.panel1.Controls.Add(this.radioButton_DIS_MEDIUM);
            this.panel1.Controls.Add(this.radioButton_DIS_WEAK);
            this.panel1.Location = new System.Drawing.Point(10, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(197, 52);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "手ぶれ補正";
            // 
            // radioButton_DIS_STRONG
            // 
            this.radioButton_DIS_STRONG.AutoSize = true;
            this.radioButton_DIS_STRONG.Location = new System.Drawing.Point(134, 26);
            this.radioButton_DIS_STRONG.Name = "radioButton_DIS_STRONG";
            this.radioButton_DIS_STRONG.Size = new System.Drawing.Size(35, 16);
            this.radioButton_DIS_STRONG.TabIndex = 3;
            this.radioButton_DIS_STRONG.TabStop = true;
            this.radioButton_DIS_STRONG.Text = "強";
            this.radioButton_DIS_STRONG.UseVisualStyleBackColor = true;
            this.radioButton_DIS_STRONG.CheckedChanged += new System.EventHandler(this.radioButton_DIS_STRONG_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox_BRIGHT);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.radioButton_BRIGHT_MANUAL);
            this.panel2.Controls.Add(this.radioButton_BRIGHT_AUTO);
            this.panel2.Location = new System.Drawing.Point(10, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(197, 53);
            this.panel2.TabIndex = 4;
            // 
            // comboBox_BRIGHT
            // 
            this.comboBox_BRIGHT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BRIGHT.FormattingEnabled = true;
            this.comboBox_BRIGHT.Items.AddRange(new object[] {
            "+6",
            "+5",
            "+4",
            "+3",
            "+2",
            "+1",
            "0",
            "-1",
            "-2",
            "-3",
            "-4",
            "-5",
            "-6"});
            this.comboBox_BRIGHT.Location = new System.Drawing.Point(134, 22);
            this.comboBox_BRIGHT.Name = "comboBox_BRIGHT";
            this.comboBox_BRIGHT.Size = new System.Drawing.Size(60, 20);
            this.comboBox_BRIGHT.TabIndex = 5;
            this.comboBox_BRIGHT.SelectedIndexChanged += new System.EventHandler(this.comboBox_BRIGHT_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "明るさ補正";
            // 
            // radioButton_BRIGHT_MANUAL
            // 
            this.radioButton_BRIGHT_MANUAL.AutoSize = true;
            this.radioButton_BRIGHT_MANUAL.Location = new System.Drawing.Point(67, 24);
            this.radioButton_BRIGHT_MANUAL.Name = "radioButton_BRIGHT_MANUAL";
            this.radioButton_BRIGHT_MANUAL.Size = new System.Drawing.Size(68, 16);
            this.radioButton_BRIGHT_MANUAL.TabIndex = 3;
            this.radioButton_BRIGHT_MANUAL.TabStop = true;
            this.radioButton_BRIGHT_MANUAL.Text = "マニュアル";
            this.radioButton_BRIGHT_MANUAL.UseVisualStyleBackColor = true;
            this.radioButton_BRIGHT_MANUAL.CheckedChanged += new System.EventHandler(this.radioButton_BRIGHT_MANUAL_CheckedChanged);
            // 
            // radioButton_BRIGHT_AUTO
            // 
            this.radioButton_BRIGHT_AUTO.AutoSize = true;
            this.radioButton_BRIGHT_AUTO.Location = new System.Drawing.Point(11, 24);
            this.radioButton_BRIGHT_AUTO.Name = "radioButton_BRIGHT_AUTO";
            this.radioButton_BRIGHT_AUTO.Size = new System.Drawing.Size(50, 16);
            this.radioButton_BRIGHT_AUTO.TabIndex = 0;
            this.radioButton_BRIGHT_AUTO.TabStop = true;
            this.radioButton_BRIGHT_AUTO.Text = "オート";
            this.radioButton_BRIGHT_AUTO.UseVisualStyleBackColor = true;
            this.radioButton_BRIGHT_AUTO.CheckedChanged += new System.EventHandler(this.radioButton_BRIGHT_AUTO_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.comboBox_SHUTTER);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.radioButton_SHUTTER_MANUAL);
            this.panel3.Controls.Add(this.radioButton_SHUTTER_AUTO);
            this.panel3.Location = new System.Drawing.Point(10, 128);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(197, 55);
            this.panel3.TabIndex = 5;
            // 
            // comboBox_SHUTTER
            // 
            this.comboBox_SHUTTER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SHUTTER.FormattingEnabled = true;
            this.comboBox_SHUTTER.Items.AddRange(new object[] {
            "1/2",
            "1/4",
            "1/8",
            "1/15",
            "1/25",
            "1/30",
            "1/50",
            "1/60",
            "1/100",
            "1/120",
            "1/250",
            "1/500",
            "1/1000",
            "1/2000",
            "1/4000"});
            this.comboBox_SHUTTER.Location = new System.Drawing.Point(134, 23);
            this.comboBox_SHUTTER.Name = "comboBox_SHUTTER";
            this.comboBox_SHUTTER.Size = new System.Drawing.Size(60, 20);
            this.comboBox_SHUTTER.TabIndex = 5;
            this.comboBox_SHUTTER.SelectedIndexChanged += new System.EventHandler(this.comboBox_SHUTTER_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "シャッタースピード";
            // 
            // radioButton_SHUTTER_MANUAL
            // 
            this.radioButton_SHUTTER_MANUAL.AutoSize = true;
            this.radioButton_SHUTTER_MANUAL.Location = new System.Drawing.Point(67, 25);
            this.radioButton_SHUTTER_MANUAL.Name = "radioButton_SHUTTER_MANUAL";
            this.radioButton_SHUTTER_MANUAL.Size = new System.Drawing.Size(68, 16);
            this.radioButton_SHUTTER_MANUAL.TabIndex = 3;
            this.radioButton_SHUTTER_MANUAL.TabStop = true;
            this.radioButton_SHUTTER_MANUAL.Text = "マニュアル";
            this.radioButton_SHUTTER_MANUAL.UseVisualStyleBackColor = true;
            this.radioButton_SHUTTER_MANUAL.CheckedChanged += new System.EventHandler(this.radioButton_SHUTTER_MANUAL_CheckedChanged);
            // 
            // radioButton_SHUTTER_AUTO
            // 
            this.radioButton_SHUTTER_AUTO.AutoSize = true;
            this.radioButton_SHUTTER_AUTO.Location = new System.Drawing.Point(11, 25);
            this.radioButton_SHUTTER_AUTO.Name = "radioButton_SHUTTER_AUTO";
            this.radioButton_SHUTTER_AUTO.Size = new System.Drawing.Size(50, 16);
            this.radioButton_SHUTTER_AUTO.TabIndex = 0;
            this.radioButton_SHUTTER_AUTO.TabStop = true;
            this.radioButton_SHUTTER_AUTO.Text = "オート";
            this.radioButton_SHUTTER_AUTO.UseVisualStyleBackColor = true;
            this.radioButton_SHUTTER_AUTO.CheckedChanged += new System.EventHandler(this.radioButton_SHUTTER_AUTO_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_WB_IMPORT);
            this.panel4.Controls.Add(this.comboBox_WB);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(10, 190);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(197, 62);
            this.panel4.TabIndex = 6;
            // 
            // button_WB_IMPORT
            // 
            this.button_WB_IMPORT.Location = new System.Drawing.Point(134, 29);
            this.button_WB_IMPORT.Name = "button_WB_IMPORT";
            this.button_WB_IMPORT.Size = new System.Drawing.Size(60, 20);
            this.button_WB_IMPORT.TabIndex = 7;
            this.button_WB_IMPORT.Text = "取り込み";
            this.button_WB_IMPORT.UseVisualStyleBackColor = true;
            this.button_WB_IMPORT.Click += new System.EventHandler(this.button_WB_IMPORT_Click);
            // 
            // comboBox_WB
            // 
            this.comboBox_WB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WB.FormattingEnabled = true;
            this.comboBox_WB.Items.AddRange(new object[] {
            "オート",
            "はれ",
            "くもり",
            "ハロゲン",
            "ワンタッチ"});
            this.comboBox_WB.Location = new System.Drawing.Point(20, 29);
            this.comboBox_WB.Name = "comboBox_WB";
            this.comboBox_WB.Size = new System.Drawing.Size(108, 20);
            this.comboBox_WB.TabIndex = 5;
            this.comboBox_WB.SelectedIndexChanged += new System.EventHandler(this.comboBox_WB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "ホワイトバランス";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.checkBox_DATE_SECOND);
            this.panel5.Controls.Add(this.radioButton_DATE_LR);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.radioButton_DATE_LL);
            this.panel5.Controls.Add(this.radioButton_DATE_OFF);
            this.panel5.Controls.Add(this.radioButton_DATE_UL);
            this.panel5.Controls.Add(this.radioButton_DATE_UR);
            this.panel5.Location = new System.Drawing.Point(10, 258);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(197, 94);
            this.panel5.TabIndex = 7;
            // 
            // checkBox_DATE_SECOND
            // 
            this.checkBox_DATE_SECOND.AutoSize = true;
            this.checkBox_DATE_SECOND.Location = new System.Drawing.Point(93, 69);
            this.checkBox_DATE_SECOND.Name = "checkBox_DATE_SECOND";
            this.checkBox_DATE_SECOND.Size = new System.Drawing.Size(70, 16);
            this.checkBox_DATE_SECOND.TabIndex = 6;
            this.checkBox_DATE_SECOND.Text = "秒の表示";
            this.checkBox_DATE_SECOND.UseVisualStyleBackColor = true;
            this.checkBox_DATE_SECOND.CheckedChanged += new System.EventHandler(this.checkBox_DATE_SECOND_CheckedChanged);
            // 
            // radioButton_DATE_LR
            // 
            this.radioButton_DATE_LR.AutoSize = true;
            this.radioButton_DATE_LR.Location = new System.Drawing.Point(93, 47);
            this.radioButton_DATE_LR.Name = "radioButton_DATE_LR";
            this.radioButton_DATE_LR.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DATE_LR.TabIndex = 5;
            this.radioButton_DATE_LR.TabStop = true;
            this.radioButton_DATE_LR.Text = "右下";
            this.radioButton_DATE_LR.UseVisualStyleBackColor = true;
            this.radioButton_DATE_LR.CheckedChanged += new System.EventHandler(this.radioButton_DATE_LR_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "日時記録";
            // 
            // radioButton_DATE_LL
            // 
            this.radioButton_DATE_LL.AutoSize = true;
            this.radioButton_DATE_LL.Location = new System.Drawing.Point(11, 47);
            this.radioButton_DATE_LL.Name = "radioButton_DATE_LL";
            this.radioButton_DATE_LL.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DATE_LL.TabIndex = 3;
            this.radioButton_DATE_LL.TabStop = true;
            this.radioButton_DATE_LL.Text = "左下";
            this.radioButton_DATE_LL.UseVisualStyleBackColor = true;
            this.radioButton_DATE_LL.CheckedChanged += new System.EventHandler(this.radioButton_DATE_LL_CheckedChanged);
            // 
            // radioButton_DATE_OFF
            // 
            this.radioButton_DATE_OFF.AutoSize = true;
            this.radioButton_DATE_OFF.Location = new System.Drawing.Point(11, 69);
            this.radioButton_DATE_OFF.Name = "radioButton_DATE_OFF";
            this.radioButton_DATE_OFF.Size = new System.Drawing.Size(35, 16);
            this.radioButton_DATE_OFF.TabIndex = 0;
            this.radioButton_DATE_OFF.TabStop = true;
            this.radioButton_DATE_OFF.Text = "切";
            this.radioButton_DATE_OFF.UseVisualStyleBackColor = true;
            this.radioButton_DATE_OFF.CheckedChanged += new System.EventHandler(this.radioButton_DATE_OFF_CheckedChanged);
            // 
            // radioButton_DATE_UL
            // 
            this.radioButton_DATE_UL.AutoSize = true;
            this.radioButton_DATE_UL.Location = new System.Drawing.Point(11, 26);
            this.radioButton_DATE_UL.Name = "radioButton_DATE_UL";
            this.radioButton_DATE_UL.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DATE_UL.TabIndex = 2;
            this.radioButton_DATE_UL.TabStop = true;
            this.radioButton_DATE_UL.Text = "左上";
            this.radioButton_DATE_UL.UseVisualStyleBackColor = true;
            this.radioButton_DATE_UL.CheckedChanged += new System.EventHandler(this.radioButton_DATE_UL_CheckedChanged);
            // 
            // radioButton_DATE_UR
            // 
            this.radioButton_DATE_UR.AutoSize = true;
            this.radioButton_DATE_UR.Location = new System.Drawing.Point(93, 26);
            this.radioButton_DATE_UR.Name = "radioButton_DATE_UR";
            this.radioButton_DATE_UR.Size = new System.Drawing.Size(47, 16);
            this.radioButton_DATE_UR.TabIndex = 1;
            this.radioButton_DATE_UR.TabStop = true;
            this.radioButton_DATE_UR.Text = "右上";
            this.radioButton_DATE_UR.UseVisualStyleBackColor = true;
            this.radioButton_DATE_UR.CheckedChanged += new System.EventHandler(this.radioButton_DATE_UR_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.radioButton_LIGHT_OFF);
            this.panel6.Controls.Add(this.radioButton_LIGHT_AUTO);
            this.panel6.Controls.Add(this.radioButton_LIGHT_ON);
            this.panel6.Location = new System.Drawing.Point(10, 358);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(197, 52);
            this.panel6.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "ライト";
            // 
            // radioButton_LIGHT_OFF
            // 
            this.radioButton_LIGHT_OFF.AutoSize = true;
            this.radioButton_LIGHT_OFF.Location = new System.Drawing.Point(11, 27);
            this.radioButton_LIGHT_OFF.Name = "radioButton_LIGHT_OFF";
            this.radioButton_LIGHT_OFF.Size = new System.Drawing.Size(35, 16);
            this.radioButton_LIGHT_OFF.TabIndex = 0;
            this.radioButton_LIGHT_OFF.TabStop = true;
            this.radioButton_LIGHT_OFF.Text = "切";
            this.radioButton_LIGHT_OFF.UseVisualStyleBackColor = true;
            this.radioButton_LIGHT_OFF.CheckedChanged += new System.EventHandler(this.radioButton_LIGHT_OFF_CheckedChanged);
            // 
            // radioButton_LIGHT_AUTO
            // 
            this.radioButton_LIGHT_AUTO.AutoSize = true;
            this.radioButton_LIGHT_AUTO.Location = new System.Drawing.Point(93, 27);
            this.radioButton_LIGHT_AUTO.Name = "radioButton_LIGHT_AUTO";
            this.radioButton_LIGHT_AUTO.Size = new System.Drawing.Size(50, 16);
            this.radioButton_LIGHT_AUTO.TabIndex = 2;
            this.radioButton_LIGHT_AUTO.TabStop = true;
            this.radioButton_LIGHT_AUTO.Text = "オート";
            this.radioButton_LIGHT_AUTO.UseVisualStyleBackColor = true;
            this.radioButton_LIGHT_AUTO.CheckedChanged += new System.EventHandler(this.radioButton_LIGHT_AUTO_CheckedChanged);
            // 
            // radioButton_LIGHT_ON
            // 
            this.radioButton_LIGHT_ON.AutoSize = true;
            this.radioButton_LIGHT_ON.Location = new System.Drawing.Point(52, 27);
            this.radioButton_LIGHT_ON.Name = "radioButton_LIGHT_ON";
            this.radioButton_LIGHT_ON.Size = new System.Drawing.Size(35, 16);
            this.radioButton_LIGHT_ON.TabIndex = 1;
            this.radioButton_LIGHT_ON.TabStop = true;
            this.radioButton_LIGHT_ON.Text = "入";
            this.radioButton_LIGHT_ON.UseVisualStyleBackColor = true;
            this.radioButton_LIGHT_ON.CheckedChanged += new System.EventHandler(this.radioButton_LIGHT_ON_CheckedChanged);
            // 
            // autoSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 520);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "autoSetting";
            this.Text = "カメラ設定";
            this.Load += new System.EventHandler(this.autoSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton radioButton_DIS_OFF;
        private System.Windows.Forms.RadioButton radioButton_DIS_WEAK;
        private System.Windows.Forms.RadioButton radioButton_DIS_MEDIUM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_DIS_STRONG;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBox_BRIGHT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton_BRIGHT_MANUAL;
        private System.Windows.Forms.RadioButton radioButton_BRIGHT_AUTO;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox comboBox_SHUTTER;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton_SHUTTER_MANUAL;
        private System.Windows.Forms.RadioButton radioButton_SHUTTER_AUTO;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button_WB_IMPORT;
        private System.Windows.Forms.ComboBox comboBox_WB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBox_DATE_SECOND;
        private System.Windows.Forms.RadioButton radioButton_DATE_LR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton_DATE_LL;
        private System.Windows.Forms.RadioButton radioButton_DATE_OFF;
        private System.Windows.Forms.RadioButton radioButton_DATE_UL;
        private System.Windows.Forms.RadioButton radioButton_DATE_UR;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButton_LIGHT_OFF;
        private System.Windows.Forms.RadioButton radioButton_LIGHT_AUTO;
        private System.Windows.Forms.RadioButton radioButton_LIGHT_ON;
    }
}
