/*
 * Defines plain value-type records for an application's file paths, one camera's connection and
 * display settings, what the camera reports it can do, its current and automatic status, and saved
 * pan/tilt/zoom presets. Every member is a private field behind a get/set property with no checks,
 * so whatever a caller assigns is stored as is and read back unchanged. Because every type here is
 * a struct, assigning one to another variable, passing it to a method or reading it from a
 * collection yields an independent copy, and changes to that copy do not reach the original. No
 * type here calls another or needs an order of calls. A new instance starts with null strings,
 * false flags and zero numbers.
 */
using System.Runtime.Serialization.Json;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Groups three path strings. In a default instance all three are null, so code that reads them
    /// must handle null before combining or opening paths.
    /// </summary>
    public struct pathS
    {
        //application path     [0] 
        private string _applicationPath;
        public string applicationPath
        {
            get { return _applicationPath; }
            set { _applicationPath = value; }
        }
        //setting file path    [1]
        private string _settingFilePath;
        public string settingFilePath
        {
            get { return _settingFilePath; }
            set { _settingFilePath = value; }
        }
        //preset file path     [2]
        private string _presetFilePath;
        public string presetFilePath
        {
            get { return _presetFilePath; }
            set { _presetFilePath = value; }
        }
    };

    /// <summary>
    /// Keeps the address, port, credentials and display options for one camera. The port is held as
    /// a string, not a number, so nothing here checks that it is numeric or within 0 to 65535. Any
    /// parsing happens wherever it is read.
    /// </summary>
    public struct cameraSetting
    {
        //IP Address     [0]
        private string _ipAddress;
        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        //port number    [1]
        private string _portNumber;
        public string portNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        //user name      [2]
        private string _userName;
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        //pass word      [3]
        private string _passWord;
        /// <summary>
        /// The getter returns the password text exactly as it was assigned.
        /// </summary>
        public string passWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        //use proxy      [4]
        private bool _useProxy;
        public bool useProxy
        {
            get { return _useProxy; }
            set { _useProxy = value; }
        }

        //play sound
        private bool _playSound;
        public bool playSound
        {
            get { return _playSound; }
            set { _playSound = value; }
        }

        //inverse picture
        private bool _inversePicture;
        public bool inversePicture
        {
            get { return _inversePicture; }
            set { _inversePicture = value; }
        }

        //overlay string
        private bool _overlayString;
        /// <summary>
        /// This flag and the text in overlayStringData are separate fields set independently, so
        /// the flag can be true while the text is still null, or the reverse.
        /// </summary>
        public bool overlayString
        {
            get { return _overlayString; }
            set { _overlayString = value; }
        }

        //overlay string data
        private string _overlayStringData;
        public string overlayStringData
        {
            get { return _overlayStringData; }
            set { _overlayStringData = value; }
        }
    };

    /// <summary>
    /// Holds the limits and capabilities a camera reports. Each range is a separate Max and Min
    /// pair with no check linking them, so nothing keeps Min at or below Max. A default instance
    /// has both at 0, so a test such as value &gt;= Min &amp;&amp; value &lt;= Max admits only 0
    /// until the pair is filled in.
    /// </summary>
    public struct Cam_Feature_Data
    {
        private int _CamVer;
        public int CamVer
        {
            get { return _CamVer; }
            set { _CamVer = value; }
        }

        /// <summary>
        /// Although named like a yes/no flag, IsAdmin is a string, unlike the bool Has members, so
        /// callers compare its text rather than testing it as a condition.
        /// </summary>
        private string _IsAdmin;
        public string IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }

        /// <summary>
        /// HasMechaPanTilt is stored apart from the MechaPan and MechaTilt ranges below. Setting it
        /// to false does not clear those numbers, so they may still hold earlier values.
        /// </summary>
        private bool _HasMechaPanTilt;
        public bool HasMechaPanTilt
        {
            get { return _HasMechaPanTilt; }
            set { _HasMechaPanTilt = value; }
        }

        private int _MechaPanMax;
        public int MechaPanMax
        {
            get { return _MechaPanMax; }
            set { _MechaPanMax = value; }
        }

        private int _MechaPanMin;
        public int MechaPanMin
        {
            get { return _MechaPanMin; }
            set { _MechaPanMin = value; }
        }

        private int _MechaTiltMax;
        public int MechaTiltMax
        {
            get { return _MechaTiltMax; }
            set { _MechaTiltMax = value; }
        }

        private int _MechaTiltMin;
        public int MechaTiltMin
        {
            get { return _MechaTiltMin; }
            set { _MechaTiltMin = value; }
        }

        private int _MechaSpeedMax;
        public int MechaSpeedMax
        {
            get { return _MechaSpeedMax; }
            set { _MechaSpeedMax = value; }
        }

        private int _MechaSpeedMin;
        public int MechaSpeedMin
        {
            get { return _MechaSpeedMin; }
            set { _MechaSpeedMin = value; }
        }

        private int _DeciZoomMax;
        public int DeciZoomMax
        {
            get { return _DeciZoomMax; }
            set { _DeciZoomMax = value; }
        }

        private int _DeciZoomMin;
        public int DeciZoomMin
        {
            get { return _DeciZoomMin; }
            set { _DeciZoomMin = value; }
        }

        /// <summary>
        /// The second set of position, zoom and speed limits follows the same pattern, with the
        /// spelling Degital kept as it stands in the member names. Renaming any of these properties
        /// changes every reference to it.
        /// </summary>
        private bool _HasDegitalPanTilt;
        public bool HasDegitalPanTilt
        {
            get { return _HasDegitalPanTilt; }
            set { _HasDegitalPanTilt = value; }
        }

        private int _DegitalXMax;
        public int DegitalXMax
        {
            get { return _DegitalXMax; }
            set { _DegitalXMax = value; }
        }

        private int _DegitalXMin;
        public int DegitalXMin
        {
            get { return _DegitalXMin; }
            set { _DegitalXMin = value; }
        }

        private int _DegitalYMax;
        public int DegitalYMax
        {
            get { return _DegitalYMax; }
            set { _DegitalYMax = value; }
        }

        private int _DegitalYMin;
        public int DegitalYMin
        {
            get { return _DegitalYMin; }
            set { _DegitalYMin = value; }
        }

        private int _DigitalDeciZoomMax;
        public int DigitalDeciZoomMax
        {
            get { return _DigitalDeciZoomMax; }
            set { _DigitalDeciZoomMax = value; }
        }

        private int _DigitalDeciZoomMin;
        public int DigitalDeciZoomMin
        {
            get { return _DigitalDeciZoomMin; }
            set { _DigitalDeciZoomMin = value; }
        }

        private int _DigitalPTZSpeedMax;
        public int DigitalPTZSpeedMax
        {
            get { return _DigitalPTZSpeedMax; }
            set { _DigitalPTZSpeedMax = value; }
        }

        private int _DigitalPTZSpeedMin;
        public int DigitalPTZSpeedMin
        {
            get { return _DigitalPTZSpeedMin; }
            set { _DigitalPTZSpeedMin = value; }
        }

        /// <summary>
        /// Size, frame rate and signal type are kept as text exactly as assigned, and this struct
        /// converts none of them to numbers.
        /// </summary>
        private string _Mpeg2tsSize;
        public string Mpeg2tsSize
        {
            get { return _Mpeg2tsSize; }
            set { _Mpeg2tsSize = value; }
        }

        private string _FrameRate;
        public string FrameRate
        {
            get { return _FrameRate; }
            set { _FrameRate = value; }
        }

        private string _VideoSignalType;
        public string VideoSignalType
        {
            get { return _VideoSignalType; }
            set { _VideoSignalType = value; }
        }
    };

    /// <summary>
    /// Holds a snapshot of the camera's current state. Because it is a struct, a status read into a
    /// local variable does not change when a newer status is stored elsewhere, so the caller must
    /// read it again.
    /// </summary>
    public struct Cam_Status
    {
        /// <summary>
        /// BatteryLevel is an int with no range enforced. A default instance reports 0, which
        /// cannot be told apart from a real reading of 0.
        /// </summary>
        private int _BatteryLevel;
        public int BatteryLevel
        {
            get { return _BatteryLevel; }
            set { _BatteryLevel = value; }
        }

        private bool _AcExist;
        public bool AcExist
        {
            get { return _AcExist; }
            set { _AcExist = value; }
        }

        /// <summary>
        /// SdcardExist and SdcardRemains are strings while AcExist is a bool, so card presence is
        /// read as text, not as a true/false value.
        /// </summary>
        private string _SdcardExist;
        public string SdcardExist
        {
            get { return _SdcardExist; }
            set { _SdcardExist = value; }
        }

        private string _SdcardRemains;
        public string SdcardRemains
        {
            get { return _SdcardRemains; }
            set { _SdcardRemains = value; }
        }

        private string _CamMotion;
        public string CamMotion
        {
            get { return _CamMotion; }
            set { _CamMotion = value; }
        }

        private bool _IsFocusAuto;
        public bool IsFocusAuto
        {
            get { return _IsFocusAuto; }
            set { _IsFocusAuto = value; }
        }

        private bool _HasMotionJpegRes;
        public bool HasMotionJpegRes
        {
            get { return _HasMotionJpegRes; }
            set { _HasMotionJpegRes = value; }
        }

        private bool _HasLpcmRes;
        public bool HasLpcmRes
        {
            get { return _HasLpcmRes; }
            set { _HasLpcmRes = value; }
        }

        private bool _HasMpeg2tsRes;
        public bool HasMpeg2tsRes
        {
            get { return _HasMpeg2tsRes; }
            set { _HasMpeg2tsRes = value; }
        }

        private string _CamMode;
        public string CamMode
        {
            get { return _CamMode; }
            set { _CamMode = value; }
        }

        private string _CamIndexVideoFormat;
        public string CamIndexVideoFormat
        {
            get { return _CamIndexVideoFormat; }
            set { _CamIndexVideoFormat = value; }
        }

        /// <summary>
        /// ZoomLevel is an int held independently of the zoom limits in Cam_Feature_Data, and
        /// nothing here clamps it to those limits.
        /// </summary>
        private int _ZoomLevel;
        public int ZoomLevel
        {
            get { return _ZoomLevel; }
            set { _ZoomLevel = value; }
        }

        private bool _IsSleepImageSensor;
        public bool IsSleepImageSensor
        {
            get { return _IsSleepImageSensor; }
            set { _IsSleepImageSensor = value; }
        }
    };

    /// <summary>
    /// Every member of this struct is a string, including IsDateRecSec, so any numeric or on/off
    /// meaning must be parsed by whoever reads it. A default instance has all of them null.
    /// </summary>
    public struct Cam_AutoStatus
    {
        private string _DIS;
        public string DIS
        {
            get { return _DIS; }
            set { _DIS = value; }
        }

        private string _BrightnessLevel;
        public string BrightnessLevel
        {
            get { return _BrightnessLevel; }
            set { _BrightnessLevel = value; }
        }

        private string _ShutterSpeed;
        public string ShutterSpeed
        {
            get { return _ShutterSpeed; }
            set { _ShutterSpeed = value; }
        }

        private string _WhiteBalance;
        public string WhiteBalance
        {
            get { return _WhiteBalance; }
            set { _WhiteBalance = value; }
        }

        private string _VideoQuality;
        public string VideoQuality
        {
            get { return _VideoQuality; }
            set { _VideoQuality = value; }
        }

        private string _DateRecPosition;
        public string DateRecPosition
        {
            get { return _DateRecPosition; }
            set { _DateRecPosition = value; }
        }

        private string _IsDateRecSec;
        public string IsDateRecSec
        {
            get { return _IsDateRecSec; }
            set { _IsDateRecSec = value; }
        }

        private string _Tally;
        public string Tally
        {
            get { return _Tally; }
            set { _Tally = value; }
        }

        private string _Light;
        public string Light
        {
            get { return _Light; }
            set { _Light = value; }
        }

        private string _Focus;
        public string Focus
        {
            get { return _Focus; }
            set { _Focus = value; }
        }

        private string _FrameInRec;
        public string FrameInRec
        {
            get { return _FrameInRec; }
            set { _FrameInRec = value; }
        }

        private string _GainUp;
        public string GainUp
        {
            get { return _GainUp; }
            set { _GainUp = value; }
        }
    };

    /// <summary>
    /// A preset with a name. Its first four members match PresetData_without_Name member for
    /// member, but the two are distinct types with no conversion between them. Moving one into the
    /// other means assigning PanTiltValid, PanPosition, TiltPosition and DeciZoomPosition one at a
    /// time, and Name is lost when going to the unnamed form.
    /// </summary>
    public struct PresetData_with_Name
    {
        /// <summary>
        /// PanTiltValid sits beside the positions rather than replacing them. When it is false the
        /// position fields still hold whatever was last assigned, which is 0 in a default instance.
        /// </summary>
        private bool _PanTiltValid;
        public bool PanTiltValid
        {
            get { return _PanTiltValid; }
            set { _PanTiltValid = value; }
        }

        private int _PanPosition;
        public int PanPosition
        {
            get { return _PanPosition; }
            set { _PanPosition = value; }
        }

        private int _TiltPosition;
        public int TiltPosition
        {
            get { return _TiltPosition; }
            set { _TiltPosition = value; }
        }

        private int _DeciZoomPosition;
        public int DeciZoomPosition
        {
            get { return _DeciZoomPosition; }
            set { _DeciZoomPosition = value; }
        }

        /// <summary>
        /// In a preset that was never given a name, Name is null rather than an empty text.
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    };

    /// <summary>
    /// Has the same four members as PresetData_with_Name, without the name. Because it is a struct,
    /// changing a property of an element read through the indexer of a
    /// List&lt;PresetData_without_Name&gt; is a compile error. The element must be copied out,
    /// changed and assigned back.
    /// </summary>
    public struct PresetData_without_Name
    {
        private bool _PanTiltValid;
        public bool PanTiltValid
        {
            get { return _PanTiltValid; }
            set { _PanTiltValid = value; }
        }

        private int _PanPosition;
        public int PanPosition
        {
            get { return _PanPosition; }
            set { _PanPosition = value; }
        }

        private int _TiltPosition;
        public int TiltPosition
        {
            get { return _TiltPosition; }
            set { _TiltPosition = value; }
        }

        private int _DeciZoomPosition;
        public int DeciZoomPosition
        {
            get { return _DeciZoomPosition; }
            set { _DeciZoomPosition = value; }
        }
    };

}
