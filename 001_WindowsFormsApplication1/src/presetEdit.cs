/*
 * Dialog that edits one preset. On Load it copies the name, pan, tilt and zoom of the preset at
 * MainForm's selectedPresetIndex into its controls. Save writes the edited values back to that
 * same slot of preset_data and closes; Cancel closes without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // プリセット修正ダイアログのクラス
    public class presetEdit : Form
    {
        
        // フィールド
        private int selectedIndex;
        private string selectedText;
        private PresetData_with_Name pre_data;

        // コントロールーズ
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_PresetName;
        private System.Windows.Forms.NumericUpDown numericUpDown_Pan;
        private System.Windows.Forms.NumericUpDown numericUpDown_Tilt;
        private System.Windows.Forms.NumericUpDown numericUpDown_Zoom;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components = null;
        
        public presetEdit(){
            InitializeComponent();
            }

        private void presetEdit_Load(object sender, EventArgs e)
        {
            // フィールドを設定
        selectedIndex = MainForm.Form1Instance.selectedPresetIndex;
        // The name shown comes from selectedPresetText, not from pre_data.Name.
        selectedText = MainForm.Form1Instance.selectedPresetText;

        // 名前・パン・チルト・ズームをテキストボックスにロードする
        pre_data = MainForm.Form1Instance.preset_data[selectedIndex];

            textBox_PresetName.Text = selectedText;
            // Setting Value outside a control's range throws ArgumentOutOfRangeException. The
            // designer sets pan to -180..180, tilt to -30..40 and zoom to 0..16 in steps of 0.1.
            numericUpDown_Pan.Value = (decimal)pre_data.PanPosition;
            numericUpDown_Tilt.Value = (decimal)pre_data.TiltPosition;
            // Zoom is stored in tenths, so a DeciZoomPosition of 125 shows as 12.5.
            numericUpDown_Zoom.Value = (decimal)((double)pre_data.DeciZoomPosition / 10.0d);
        }

        // Savaボタンをクリックしたときの操作
        // ・テキストボックスに入力されている内容をプリセットに登録する
        private void button_Save_Click(object sender, EventArgs e)
        {
            pre_data.Name = textBox_PresetName.Text;
            pre_data.PanPosition = (int)numericUpDown_Pan.Value;
            pre_data.TiltPosition = (int)numericUpDown_Tilt.Value;
            // Converts back to tenths, so 12.5 becomes 125; the control's single decimal place
            // keeps the product a whole number.
            pre_data.DeciZoomPosition = (int)(numericUpDown_Zoom.Value * 10);
            // Keeps MainForm's selected text in step with the new name; the list box itself is not
            // touched here.
            MainForm.Form1Instance.selectedPresetText = textBox_PresetName.Text;
            // Writes by the index cached at Load, so the save goes to that slot even if the
            // selection changed while the dialog was open.
            MainForm.Form1Instance.preset_data[selectedIndex] = pre_data;

            // Close ends the dialog. Cancel does the same without touching preset_data.
            this.Close();
        }

        // Cancelボタンをクリックしたときの操作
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
            // フォームデザイナで生成されたコード
            private void InitializeComponent()
            {
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_PresetName = new System.Windows.Forms.TextBox();
            this.numericUpDown_Pan = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Tilt = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Zoom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Pan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tilt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(11, 133);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(92, 23);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "変更";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(109, 133);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(92, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // textBox_PresetName
            // 
            this.textBox_PresetName.Location = new System.Drawing.Point(56, 21);
            this.textBox_PresetName.Name = "textBox_PresetName";
            this.textBox_PresetName.Size = new System.Drawing.Size(145, 19);
            this.textBox_PresetName.TabIndex = 2;
            // 
            // numericUpDown_Pan
            // 
            this.numericUpDown_Pan.Location = new System.Drawing.Point(56, 49);
            this.numericUpDown_Pan.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.numericUpDown_Pan.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.numericUpDown_Pan.Name = "numericUpDown_Pan";
            this.numericUpDown_Pan.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_Pan.TabIndex = 3;
            // 
            // numericUpDown_Tilt
            // 
            this.numericUpDown_Tilt.Location = new System.Drawing.Point(56, 74);
            this.numericUpDown_Tilt.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numericUpDown_Tilt.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
            this.numericUpDown_Tilt.Name = "numericUpDown_Tilt";
            this.numericUpDown_Tilt.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_Tilt.TabIndex = 4;
            // 
            // numericUpDown_Zoom
            // 
            this.numericUpDown_Zoom.DecimalPlaces = 1;
            this.numericUpDown_Zoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Zoom.Location = new System.Drawing.Point(56, 99);
            this.numericUpDown_Zoom.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_Zoom.Name = "numericUpDown_Zoom";
            this.numericUpDown_Zoom.Size = new System.Drawing.Size(79, 19);
            this.numericUpDown_Zoom.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "名前";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Pan";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Tilt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "Zoom";
            // 
            // presetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 177);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown_Zoom);
            this.Controls.Add(this.numericUpDown_Tilt);
            this.Controls.Add(this.numericUpDown_Pan);
            this.Controls.Add(this.textBox_PresetName);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "presetEdit";
            this.Text = "プリセット修正";
            this.Load += new System.EventHandler(this.presetEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Pan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Tilt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Zoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }
          #endregion
        }
    }
