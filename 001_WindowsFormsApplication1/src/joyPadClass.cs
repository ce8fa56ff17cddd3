/*
 * Finds DirectInput game controllers and turns one pad's stick and buttons into camera pan, tilt
 * and zoom commands. getFirstJoyPad and getJoyPad open a device by its position in the
 * attached-controller list, and getNumber counts that list. getControl loops while MainForm
 * reports a connection. On each pass it polls MainForm.Form1Instance.joyStick, reads buttons
 * through a copy of MainForm's padKeys, and passes only changed values to ptzClass. When the loop
 * ends it clears MainForm's isControllerRunning flag.
 */
using System;
using System.Linq;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace WindowsFormsApplication1
{
    class joyPadClass
    {

        //ジョイスティックコントロール用定数
        //最大値（真右）
        public const int PAD_DIRECTION_CENTER = 32768;   //振り切らない，パンチルトブレーキ
        public const int PAD_DIRECTION_DEADZONE = 16384;   //ここからこの値の範囲がデッドゾーン
        public const int PAD_DIRECTION_MAX = 65535;   //振り切らない，パンチルトブレーキ
        /// <summary>
        /// Axis values run from 0 to 65535. getControl treats readings above ACT_PLUS or below
        /// ACT_MINUS as deflected, and everything between them, inclusive, as centred.
        /// </summary>
        public const int PAD_DIRECTION_ACT_PLUS = 49152;   //ここから最大値まで出力範囲
        public const int PAD_DIRECTION_ACT_MINUS = 16384;    //反対方向もあり
        public const int PAD_DIRECTION_MIN = 0; //左から上にしない
        public const int PAD_BUTTON_RELEASE = 0;   //離されている
        public const int PAD_BUTTON_PUSHED = 128;   //押されている
        public const int PAD_SCAN_INTERVAL = 75;    //感度

        public const int PAD_DEFAULT = 0;
        public const int PAD_DEFAULT_PANTILT_SPEED_UP = 0;
        public const int PAD_DEFAULT_PANTILT_SPEED_DOWN = 1;
        public const int PAD_DEFAULT_T_ZOOM = 2;
        public const int PAD_DEFAULT_W_ZOOM = 3;
        public const int PAD_DEFAULT_CENTER_RESET = 4;
        /// <summary>
        /// Returns null when no game controller is attached; otherwise it opens only the first
        /// listed one on MainForm's handler, so Form1Instance must already exist.
        /// </summary>
        public Device getFirstJoyPad()
        {
            DeviceList joyPadList;
            Device joyPad = null;
            joyPadList = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);
            foreach (DeviceInstance joyPadInstance in joyPadList)
            {
                joyPad = new Device(joyPadInstance.InstanceGuid);
                joyPad.SetCooperativeLevel(MainForm.Form1Instance.handler, CooperativeLevelFlags.NonExclusive | CooperativeLevelFlags.Background);//joy stick
                break;
            }
            return joyPad;
        }
        /// <summary>
        /// joyPadNumber is zero-based. A number equal to Count passes the early check but never
        /// matches in the loop, so it yields null like a larger or negative number.
        /// </summary>
        public Device getJoyPad(int joyPadNumber, IntPtr wHandler)
        {
            DeviceList joyPadList;
            Device joyPad = null;
            int padCount = 0;
            joyPadList = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);

            if (joyPadList.Count < joyPadNumber)
            {
                //指定した番号のパッドが無い
                return joyPad;
            }
            foreach (DeviceInstance joyPadInstance in joyPadList)
            {
                if (padCount == joyPadNumber)
                {
                    joyPad = new Device(joyPadInstance.InstanceGuid);
                    joyPad.SetCooperativeLevel(wHandler, CooperativeLevelFlags.NonExclusive | CooperativeLevelFlags.Background);//joy stick
                    break;
                }
                padCount++;
            }
            return joyPad;
        }
        public int getNumber()
        {
            DeviceList joyPadList;
            joyPadList = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);
            return joyPadList.Count;
        }

        /// <summary>
        /// Index 0 holds the stop value sent while the stick is centred; indexes 1 to 5 are speeds
        /// whose sign gives direction. getControl uses index = step (0 to 2) + speedLevel (-1 to 1)
        /// + 1, so only indexes 0 to 4 are reached.
        /// </summary>
        private int[] PAN_SPEEDS_RIGHT = new int[] { 9, 2, 3, 4, 6, 8 };
        private int[] PAN_SPEEDS_LEFT = new int[] { 9, -2, -3, -4, -6, -8 };
        private int[] TILT_SPEEDS_UP = new int[] { 19, 11, 12, 13, 14, 15 };
        private int[] TILT_SPEEDS_DOWN = new int[] { 19, -11, -12, -13, -14, -15 };
        public void getControl()
        {
            //ボタンフォーム用変数
            pads padButtons;
            padButtons = new pads();
            // pads is a struct, so this is a copy: button remaps made in MainForm after the loop
            // starts are not seen.
            padButtons = MainForm.Form1Instance.padKeys;

            httpClass http = new httpClass();
            ptzClass ptz = new ptzClass();
            int selectedCamera;
            bool inverse;

            Device joyPad = MainForm.Form1Instance.joyStick;
            int availableButtons = (null == joyPad) ? 0 : joyPad.Caps.NumberButtons;

            if (null == joyPad)
            {
                return;
            }


            // No table holds 0, so the first completed pass posts whatever pan and tilt values it
            // reads, e.g. 9 and 19 for a centred stick.
            int panSpeed = 0;
            int tiltSpeed = 0;
            int speedLevel = 0;
            int prevPanSpeed = 0;
            int prevTiltSpeed = 0;
            int zoomSpeedLevel = 0;
            int prevzoomSpeedLevel = 0;
            while (MainForm.Form1Instance.isAnyConnection)
            {
                selectedCamera = MainForm.Form1Instance.selectedCamera;
                inverse = MainForm.Form1Instance.cameraSettings[selectedCamera].inversePicture;
                try
                {
                    joyPad.Poll();

                    JoystickState state = joyPad.CurrentJoystickState;

                    //スピードレベル読み込み
                    if (!(availableButtons <= padButtons.PanTilt_Up) & !(availableButtons <= padButtons.PanTilt_Down))
                    {
                        // Buttons read 0 or 128, so this is 1 with only PanTilt_Up held, -1 with
                        // only PanTilt_Down, and 0 for both or neither.
                        speedLevel = (state.GetButtons()[padButtons.PanTilt_Up] - state.GetButtons()[padButtons.PanTilt_Down]) / PAD_BUTTON_PUSHED;
                    }

                    if (!(availableButtons <= padButtons.T_Zoom) & !(availableButtons <= padButtons.W_Zoom))
                    {
                        // Division comes before the multiply: with zoom_Speed 2, holding T_Zoom
                        // gives (128 - 0) / 128 * 2 = 2, which is TeleBegin2, and releasing both
                        // buttons gives 0, which is WideEnd.
                        zoomSpeedLevel = (state.GetButtons()[padButtons.T_Zoom] - state.GetButtons()[padButtons.W_Zoom]) / PAD_BUTTON_PUSHED * MainForm.Form1Instance.zoom_Speed;
                    }
                    else
                    {
                        zoomSpeedLevel = 0;
                    }

                    //ズームボタン
                    if (zoomSpeedLevel != prevzoomSpeedLevel)
                    {
                        prevzoomSpeedLevel = zoomSpeedLevel;
                        //カメラ制御送信タスク
                        ptz.postZoomCommand(zoomSpeedLevel);
                        Thread.Sleep(PAD_SCAN_INTERVAL); //感度調整
                    }


                    //パンチルトリセットボタン
                    if (!(availableButtons <= padButtons.Center_Reset))
                    {
                        // There is no change check here: while the button is held, the absolute
                        // command is reposted every pass, always without inversion.
                        if (state.GetButtons()[padButtons.Center_Reset] == PAD_BUTTON_PUSHED)
                        {
                            ptz.postPTCommand(constClass.CMD_PAN_TILT_ABSOLUTE, 0, 0, false);
                            Thread.Sleep(PAD_SCAN_INTERVAL); //感度調整
                        }
                    }

                    //パンチルト
                    int panDeadZoneRange = 8191;
                    int tiltDeadZoneRange = 8191;
                    if ((state.X > PAD_DIRECTION_ACT_PLUS))
                    {
                        // Example: X = 65535 gives (65535 - 49152) / 8191 = 2, so index 3 sends 4
                        // at speedLevel 0. X = 53000 gives step 0 and sends 2, or the stop value 9
                        // when speedLevel is -1.
                        panSpeed = (state.X - PAD_DIRECTION_ACT_PLUS) / panDeadZoneRange; //真右
                        panSpeed = PAN_SPEEDS_RIGHT[panSpeed + speedLevel + 1];
                    }
                    if ((state.X < PAD_DIRECTION_ACT_MINUS))
                    {
                        panSpeed = (PAD_DIRECTION_ACT_MINUS - state.X) / panDeadZoneRange; //真左
                        panSpeed = PAN_SPEEDS_LEFT[panSpeed + speedLevel + 1];
                    }
                    // The three tests together cover every X, so panSpeed is set on each pass.
                    if ((PAD_DIRECTION_ACT_PLUS >= state.X) & (state.X >= PAD_DIRECTION_ACT_MINUS))
                    {
                        panSpeed = PAN_SPEEDS_LEFT[0]; //ブレーキ
                    }

                    if ((state.Y > PAD_DIRECTION_ACT_PLUS))
                    {
                        tiltSpeed = (state.Y - PAD_DIRECTION_ACT_PLUS) / tiltDeadZoneRange; //真下
                        tiltSpeed = TILT_SPEEDS_DOWN[tiltSpeed + speedLevel + 1];
                    }

                    if ((state.Y < PAD_DIRECTION_ACT_MINUS))
                    {
                        tiltSpeed = (PAD_DIRECTION_ACT_MINUS - state.Y) / tiltDeadZoneRange; //真上
                        tiltSpeed = TILT_SPEEDS_UP[tiltSpeed + speedLevel + 1];
                    }
                    if ((PAD_DIRECTION_ACT_PLUS >= state.Y) & (state.Y >= PAD_DIRECTION_ACT_MINUS))
                    {
                        tiltSpeed = TILT_SPEEDS_DOWN[0]; //ブレーキ
                    }

                    //パンチルト値が変化したら
                    if (panSpeed != prevPanSpeed)
                    {
                        // Pan and tilt go out as separate commands. Each carries its value as the
                        // command code with zero pan and tilt arguments.
                        prevPanSpeed = panSpeed;
                        //カメラ制御送信タスク
                        ptz.postPTCommand(panSpeed, 0, 0, inverse);

                    }
                    //カメラ制御感度調整
                    Thread.Sleep(PAD_SCAN_INTERVAL); //感度調整

                    if (tiltSpeed != prevTiltSpeed)
                    {
                        prevTiltSpeed = tiltSpeed;
                        //カメラ制御送信タスク
                        ptz.postPTCommand(tiltSpeed, 0, 0, inverse);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e);
                }
                System.Threading.Thread.Sleep(PAD_SCAN_INTERVAL);
            }
            // This is reached only after isAnyConnection turns false.
            MainForm.Form1Instance.isControllerRunning = false;
            return;
        }
    }
}
