/*
 * Shows the camera's automatic settings in one form and sends each change back to the camera. On
 * Load it fetches the current status once through httpClass, then, with LoadAutomatic raised, the
 * read methods map each status string onto the radio buttons, combo boxes or check box. Once the
 * flag drops, every control event posts a node name and a value through
 * camControl.postAutoCtrlCommand. The string constants serve both directions: incoming status
 * values are matched against them, and they are the node/value pairs posted out. The flag must be
 * true while the read methods run, or their changes to the controls would post the values just
 * read back to the camera.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class autoSetting : Form
    {
        //Node
        public const string DIS = "DIS";
        /// <summary>
        /// Node names such as DIS are posted as the first argument and these values as the second;
        /// the button labelled 弱 travels as "SOFT", not as a word matching its constant name.
        /// </summary>
        public const string DIS_OFF = "OFF";
        public const string DIS_WEAK = "SOFT";
        public const string DIS_MEDIUM = "MEDIUM";
        public const string DIS_STRONG = "STRONG";
        
        /// <summary>
        /// Each node name equals the Cam_AutoStatus member that autoSetting_Load reads for it, e.g.
        /// BRIGHT and autoStatus.BrightnessLevel.
        /// </summary>
        public const string BRIGHT = "BrightnessLevel";
        /// <summary>
        /// AUTO is the only fixed brightness value; a manual level is posted as the combo text
        /// itself, such as "+3" or "-2".
        /// </summary>
        public const string BRIGHT_AUTO = "AUTO";
        
        public const string SHUTTER = "ShutterSpeed";
        /// <summary>
        /// As with brightness, a manual shutter value is the combo text, such as "1/250".
        /// </summary>
        public const string SHUTTER_AUTO = "AUTO";

        public const string WB = "WhiteBalance";
        /// <summary>
        /// These five map one-to-one to the five comboBox_WB items in readWB and
        /// radioButton_WB_Changed; the one-touch setting travels as "MWB".
        /// </summary>
        public const string WB_AUTO = "AUTO";
        public const string WB_FINE = "FINE";
        public const string WB_CLOUD = "CLOUD";
        public const string WB_HALOGEN = "HALOGEN";
        public const string WB_ONETOUCH = "MWB";


        public const string DATE = "DateRecPosition";
        public const string DATE_OFF = "OFF";
        public const string DATE_UL = "UPPER_LEFT";
        public const string DATE_UR = "UPPER_RIGHT";
        public const string DATE_LL = "LOWER_LEFT";
        public const string DATE_LR = "LOWER_RIGHT";

        /// <summary>
        /// The seconds flag is its own node, so toggling it posts nothing for DateRecPosition.
        /// </summary>
        public const string SECOND = "IsDateRecSec";
        public const string SECOND_OFF = "OFF";
        public const string SECOND_ON = "ON";

        public const string LIGHT = "Light";
        public const string LIGHT_AUTO = "AUTO";
        public const string LIGHT_OFF = "OFF";
        public const string LIGHT_ON = "ON";


        /// <summary>
        /// Handlers test it as !LoadAutomatic == true, which parses as (!LoadAutomatic) == true, so
        /// they post only while it is false.
        /// </summary>
        public bool LoadAutomatic = false; //read中にEventを発行しないためのswitch

        public autoSetting()
        {
            InitializeComponent();
        }
        private void autoSetting_Load(object sender, EventArgs e)
        {
            Cam_AutoStatus autoStatus = new Cam_AutoStatus();
            httpClass classHTTP = new httpClass();
            autoStatus = classHTTP.getCamAutoStatus();

            // Raised before the first read so the CheckedChanged and SelectedIndexChanged events
            // those reads trigger return without posting; lowered after the last read so later
            // user edits post again.
            LoadAutomatic = true;
            readDIS(autoStatus.DIS);
            readBRIGHT(autoStatus.BrightnessLevel);
            readSHUTTER(autoStatus.ShutterSpeed);
            readWB(autoStatus.WhiteBalance);
            readDATE(autoStatus.DateRecPosition);
            readSECOND(autoStatus.IsDateRecSec);
            readLIGHT(autoStatus.Light);
            LoadAutomatic = false;
        }

        private void readDIS(string DIS_Setting)
        {
            // A null or unknown status matches no case and leaves the buttons as they were; the
            // designer checks none of them, so on first load the group can stay empty.
            switch (DIS_Setting)
            {
                case DIS_OFF:
                    radioButton_DIS_OFF.Checked = true; break;
                case DIS_WEAK:
                    radioButton_DIS_WEAK.Checked = true; break;
                case DIS_MEDIUM:
                    radioButton_DIS_MEDIUM.Checked = true; break;
                case DIS_STRONG:
                    radioButton_DIS_STRONG.Checked = true; break;
            }
        }

        private void readBRIGHT(string BRIGHT_Setting)
        {
            // AUTO checks the auto button and shows "0" in the combo; any other string is taken as
            // a level like "+2", shown in the combo with manual checked.
            if (BRIGHT_Setting == BRIGHT_AUTO) 
            { 
                radioButton_BRIGHT_AUTO.Checked = true;
                comboBox_BRIGHT.Text = "0";
            }
            else
            {
                radioButton_BRIGHT_MANUAL.Checked = true;
                comboBox_BRIGHT.Text = BRIGHT_Setting;
            }
        }

        private void readSHUTTER(string SHUTTER_Setting)
        {
            // Same scheme as readBRIGHT, with "1/60" displayed while on auto.
            if (SHUTTER_Setting == SHUTTER_AUTO)
            {
                radioButton_SHUTTER_AUTO.Checked = true;
                comboBox_SHUTTER.Text = "1/60";
            }
            else
            {
                radioButton_SHUTTER_MANUAL.Checked = true;
                comboBox_SHUTTER.Text = SHUTTER_Setting;
            }
        }

        private void readWB(string WB_Setting)
        {
            // Translates the node value into the combo's display label; these labels must match
            // the designer items and the cases in radioButton_WB_Changed exactly, since both
            // selection by Text and the reverse switch go by string equality.
            switch (WB_Setting)
            {
                case WB_AUTO:
                    comboBox_WB.Text = "オート"; break;
                case WB_FINE:
                    comboBox_WB.Text = "はれ"; break;
                case WB_CLOUD:
                    comboBox_WB.Text = "くもり"; break;
                case WB_HALOGEN:
                    comboBox_WB.Text = "ハロゲン"; break;
                case WB_ONETOUCH:
                    comboBox_WB.Text = "ワンタッチ"; break;
            }
        }

        private void readDATE(string DATE_Setting)
        {
            switch (DATE_Setting)
            {
                case DATE_OFF:
                    radioButton_DATE_OFF.Checked = true; break;
                case DATE_UL:
                    radioButton_DATE_UL.Checked = true; break;
                case DATE_UR:
                    radioButton_DATE_UR.Checked = true; break;
                case DATE_LL:
                    radioButton_DATE_LL.Checked = true; break;
                case DATE_LR:
                    radioButton_DATE_LR.Checked = true; break;
            }
        }

        private void readSECOND(string SECOND_Setting)
        {
            // Only the exact string "ON" checks the box; "OFF", null or any other value clears it.
            if (SECOND_Setting == SECOND_ON) { checkBox_DATE_SECOND.Checked = true; }
            else { checkBox_DATE_SECOND.Checked = false; }
        }

        private void readLIGHT(string LIGHT_Setting)
        {
            // Values other than AUTO, OFF and ON leave the light buttons untouched.
            switch (LIGHT_Setting)
            {
                case LIGHT_AUTO:
                    radioButton_LIGHT_AUTO.Checked = true; break;
                case LIGHT_OFF:
                    radioButton_LIGHT_OFF.Checked = true; break;
                case LIGHT_ON:
                    radioButton_LIGHT_ON.Checked = true; break;
            }
        }
    

    /*******************************
     *    DIS
     ********************************/
        private void radioButton_DIS_OFF_CheckedChanged(object sender, EventArgs e)
        {
            // All four DIS handlers call the same method, which chooses what to send from the
            // buttons' current state rather than from the sender.
            if (!LoadAutomatic == true)
            {
                radioButton_DIS_Changed();
            }
        }
        private void radioButton_DIS_WEAK_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_DIS_Changed();
            }
        }
        private void radioButton_DIS_MEDIUM_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_DIS_Changed();
            }
        }
        private void radioButton_DIS_STRONG_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_DIS_Changed();
            }
        }

        private void radioButton_DIS_Changed()
        {
            // A new camControl is made per change; the four ifs are independent, but the buttons
            // share panel1 as a radio group, so at most one of them is checked and posts.
            camControl camCtrl = new camControl();
            if (radioButton_DIS_OFF.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DIS, DIS_OFF);
            }
            if (radioButton_DIS_WEAK.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DIS, DIS_WEAK);
            }
            if (radioButton_DIS_MEDIUM.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DIS, DIS_MEDIUM);
            }
            if (radioButton_DIS_STRONG.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DIS, DIS_STRONG);
            }
        }


        /*******************************
         *    明るさ
         ********************************/
        private void radioButton_BRIGHT_AUTO_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_BRIGHT_Changed();
            }
        }

        private void radioButton_BRIGHT_MANUAL_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_BRIGHT_Changed();
            }
        }

        private void radioButton_BRIGHT_Changed()
        {
            camControl camCtrl = new camControl();
            // Manual posts the combo's current text as the level, for example "-3", so the combo
            // must hold a value before manual is chosen.
            if (radioButton_BRIGHT_AUTO.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(BRIGHT, BRIGHT_AUTO);
            }
            if (radioButton_BRIGHT_MANUAL.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(BRIGHT, comboBox_BRIGHT.Text);
            }
        }

        private void comboBox_BRIGHT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                comboBox_BRIGHT_Changed();
            }
        }
        private void comboBox_BRIGHT_Changed()
        {
            camControl camCtrl = new camControl();
            // If auto was checked, this line raises the manual button's CheckedChanged, which
            // already posts the combo text through radioButton_BRIGHT_Changed; the post below also
            // covers the case where manual was already checked.
            radioButton_BRIGHT_MANUAL.Checked = true;
            camCtrl.postAutoCtrlCommand(BRIGHT, comboBox_BRIGHT.Text);
        }


        /*******************************
         *    シャッタースピード
         ********************************/
        private void radioButton_SHUTTER_AUTO_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_SHUTTER_Changed();
            }
        }
        private void radioButton_SHUTTER_MANUAL_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_SHUTTER_Changed();
            }
        }
        private void radioButton_SHUTTER_Changed()
        {
            camControl camCtrl = new camControl();
            if (radioButton_SHUTTER_AUTO.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(SHUTTER, SHUTTER_AUTO);
            }
            if (radioButton_SHUTTER_MANUAL.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(SHUTTER, comboBox_SHUTTER.Text);
            }
        }

        private void comboBox_SHUTTER_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                comboBox_SHUTTER_Changed();
            }
        }
        private void comboBox_SHUTTER_Changed()
        {
            camControl camCtrl = new camControl();
            // As with brightness, checking manual here can post once through
            // radioButton_SHUTTER_Changed before the explicit post below.
            radioButton_SHUTTER_MANUAL.Checked = true;
            camCtrl.postAutoCtrlCommand(SHUTTER, comboBox_SHUTTER.Text);
        }

        /*******************************
         *    ホワイトバランス
         ********************************/
        private void comboBox_WB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                radioButton_WB_Changed();
            }
        }
        private void radioButton_WB_Changed()
        {
            camControl camCtrl = new camControl();
            // Reverse of readWB, mapping the display label back to the node value; a label outside
            // these five posts nothing.
            switch (comboBox_WB.Text)
            {
                case "オート":
                    camCtrl.postAutoCtrlCommand(WB, WB_AUTO);
                    break;
                case "はれ":
                    camCtrl.postAutoCtrlCommand(WB, WB_FINE);
                    break;
                case "くもり":
                    camCtrl.postAutoCtrlCommand(WB, WB_CLOUD);
                    break;
                case "ハロゲン":
                    camCtrl.postAutoCtrlCommand(WB, WB_HALOGEN);
                    break;
                case "ワンタッチ":
                    camCtrl.postAutoCtrlCommand(WB, WB_ONETOUCH);
                    break;
            }
        }

        private void button_WB_IMPORT_Click(object sender, EventArgs e)
        {
            camControl camCtrl = new camControl();
            // Selecting the one-touch item raises SelectedIndexChanged, which posts WB_ONETOUCH.
            // If that item is already selected, the selection does not change, so it is posted
            // here.
            if (comboBox_WB.Text == "ワンタッチ")
            {
                camCtrl.postAutoCtrlCommand(WB, WB_ONETOUCH);
            }
            comboBox_WB.Text = "ワンタッチ";
        }

        /*******************************
         *    日時記録
         ********************************/
        private void radioButton_DATE_OFF_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                // CheckedChanged fires on both the button losing the check and the one gaining it;
                // this guard lets only the newly checked button forward the change, so a switch
                // posts one command.
                if (radioButton_DATE_OFF.Checked == true)
                {
                    radioButton_DATE_Changed();
                }
            }
        }

        private void radioButton_DATE_UL_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                if (radioButton_DATE_UL.Checked == true)
                {
                    radioButton_DATE_Changed();
                }
            }
        }
        private void radioButton_DATE_UR_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                if (radioButton_DATE_UR.Checked == true)
                {
                    radioButton_DATE_Changed();
                }
            }
        }
        private void radioButton_DATE_LL_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                if (radioButton_DATE_LL.Checked == true)
                {
                    radioButton_DATE_Changed();
                }
            }
        }
        private void radioButton_DATE_LR_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                if (radioButton_DATE_LR.Checked == true)
                {
                    radioButton_DATE_Changed();
                }
            }
        }
        private void radioButton_DATE_Changed()
        {
            camControl camCtrl = new camControl();
            // Reached only from a handler whose own button is checked, so exactly one of these
            // five branches posts.
            if (radioButton_DATE_OFF.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DATE, DATE_OFF);
            }
            if (radioButton_DATE_UL.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DATE, DATE_UL);
            }
            if (radioButton_DATE_UR.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DATE, DATE_UR);
            }
            if (radioButton_DATE_LL.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DATE, DATE_LL);
            }
            if (radioButton_DATE_LR.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(DATE, DATE_LR);
            }
        }

        private void checkBox_DATE_SECOND_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                checkBox_DATE_SECOND_Changed();
            }
        }

        private void checkBox_DATE_SECOND_Changed()
        {
            camControl camCtrl = new camControl();
            // The box's state after the toggle selects ON or OFF, so each click posts one value.
            if (checkBox_DATE_SECOND.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(SECOND, SECOND_ON);
            }
            else
            {
                camCtrl.postAutoCtrlCommand(SECOND, SECOND_OFF);
            }

        }
        /*******************************
         *    ライト
         ********************************/

        private void radioButton_LIGHT_OFF_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                // As in the date group, only the button that became checked forwards the change,
                // avoiding a second post from the button being unchecked.
                if (radioButton_LIGHT_OFF.Checked == true)
                {
                    radioButton_LIGHT_Changed();
                }
            }
        }
        private void radioButton_LIGHT_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (!LoadAutomatic == true)
            {
                if (radioButton_LIGHT_ON.Checked == true)
                {
                    radioButton_LIGHT_Changed();
                }
            }
        }
        private void radioButton_LIGHT_AUTO_CheckedChanged(object sender, EventArgs e)
        {

            if (!LoadAutomatic == true)
            {
                if (radioButton_LIGHT_AUTO.Checked == true)
                {
                    radioButton_LIGHT_Changed();
                }
            }
        }
        private void radioButton_LIGHT_Changed()
        {
            camControl camCtrl = new camControl();
            // The order of these checks does not matter, since panel6 groups the three buttons and
            // at most one can be checked.
            if (radioButton_LIGHT_OFF.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(LIGHT, LIGHT_OFF);
            }
            if (radioButton_LIGHT_ON.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(LIGHT, LIGHT_ON);
            }
            if (radioButton_LIGHT_AUTO.Checked == true)
            {
                camCtrl.postAutoCtrlCommand(LIGHT, LIGHT_AUTO);
            }
        }
    }
}
