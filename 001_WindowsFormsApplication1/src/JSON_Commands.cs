/*
 * Converts camera commands to JSON byte arrays and parses JSON replies back into the application's
 * status objects. Outgoing commands are built by filling a small envelope class, where Command
 * holds the command name and Params holds a nested parameter object. DataContractJsonSerializer
 * then writes that envelope into a MemoryStream, and the stream's bytes are returned.
 * SetCAMAutoCtrl is the one exception: it concatenates its JSON text by hand. Each getResponse
 * method copies the received bytes into a stream, deserializes a Requested/Result/Data reply, and
 * copies the Data fields into a separate result object. The class keeps no fields, so calls share
 * no state and can be made in any order.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Holds no instance state. Every method creates its own serializer and stream, so one instance
    /// can be reused for any mix of command building and reply parsing.
    /// </summary>
    internal class JSON_Commands
    {
        // デバイス制御
        public byte[] SetCAMCtrl(String Ctrl)
        {
            byte[] result = new byte[0];
            SetCamCtrl Cmd = new SetCamCtrl();
            SetCamCtrl_Params Params_Param = new SetCamCtrl_Params();
            // The serializer is bound to the SetCamCtrl envelope type. WriteObject must be given
            // an object of that root type, or it fails. A new serializer is created on every call.
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(SetCamCtrl));
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();

            // This literal becomes the "Command" value in the output. The Params object must be
            // attached before WriteObject runs, or "Params" is written as null.
            Cmd.Command = "SetCamCtrl";
            Params_Param.Ctrl = Ctrl;
            Cmd.Params = Params_Param;

            // WriteObject writes UTF-8 JSON. DataMember Order 0 and 1 put Command before Params.
            // For Ctrl = "X" the bytes spell {"Command":"SetCamCtrl","Params":{"Ctrl":"X"}}.
            JSONParser.WriteObject(mstrm, Cmd);
            // ToArray returns only the bytes written, not the stream's spare buffer capacity, so
            // the array length equals the JSON length.
            result = mstrm.ToArray();
            Cmd = null;                         /* メモリ開放 */
            Params_Param = null;
            return result;
        }

        //自動制御
        public byte[] SetCAMAutoCtrl(String Ctrl, String parm)
        {
            // Both inputs go through EscapeJson, so a quote or backslash inside them cannot end
            // the JSON string early. A null input makes EscapeJson return null, and string
            // concatenation inserts nothing in its place.
            String send_Json = "{\"Command\":\"SetCamAutoCtrl\",\"Params\":{\"" + EscapeJson(Ctrl) + "\":\"" + EscapeJson(parm) + "\"}}";
            // Encoding.ASCII turns every character above 0x7F into '?', so non-ASCII text in Ctrl
            // or parm does not reach the output as written. For pure ASCII input these bytes match
            // what UTF-8 would produce.
            byte[] result = System.Text.Encoding.ASCII.GetBytes(send_Json);
            return result;
        }

        /// <summary>
        /// Escapes only backslash and double quote for placement inside a JSON string literal.
        /// Every other character is returned as is. A null input returns null instead of throwing.
        /// </summary>
        private static String EscapeJson(String value)
        {
            if (value == null)
            {
                return null;
            }
            // Backslashes must be doubled before quotes are escaped. Otherwise the backslash added
            // in front of each quote would itself be doubled. Example: the input a"b\c becomes
            // a\"b\\c, which is the JSON text for the original value.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Builds the SetPTCtrl command from three integers. Every parameter defaults to 0, so a
        /// call with no arguments yields
        /// {"Command":"SetPTCtrl","Params":{"Cmd":0,"Pan":0,"Tilt":0}}. No range checks are made,
        /// so any int reaches the output.
        /// </summary>
        public byte[] SetPTCtrl(int Cmd = 0, int Pan = 0, int Tilt = 0)
        {
            byte[] result = new byte[0];
            PTCtrlMain Cmd_main = new PTCtrlMain();
            PTCtrl_Params Params_main = new PTCtrl_Params();
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(PTCtrlMain));
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();

            // The name is set on the envelope, and the three parameters go on the nested object,
            // which is then attached as Params. Serializing the envelope without Params attached
            // would write "Params":null.
            Cmd_main.Command = "SetPTCtrl";
            Params_main.Cmd = Cmd;
            Params_main.Pan = Pan;
            Params_main.Tilt = Tilt;
            Cmd_main.Params = Params_main;

            // Member Order on PTCtrl_Params fixes the output key order as Cmd, Pan, Tilt, whatever
            // order the properties were assigned in.
            JSONParser.WriteObject(mstrm, Cmd_main);
            result = mstrm.ToArray();
            Cmd_main = null;                         /* メモリ開放 */
            Params_main = null;
            return result;
        }

        /// <summary>
        /// Builds SetZoomPosition with a target position and a speed. The defaults are 10 and 0,
        /// and the values are sent unchecked. The caller must keep the target inside the range the
        /// device reports, for example DeciZoomMin to DeciZoomMax from getResponseCamFeature.
        /// </summary>
        public byte[] SetZoomPosition(int DeciZoomPosition = 10, int Speed = 0)
        {
            byte[] result = new byte[0];
            ZoomPositionMain Cmd_main = new ZoomPositionMain();
            ZoomPosition_Params Params_main = new ZoomPosition_Params();
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(ZoomPositionMain));
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();

            Cmd_main.Command = "SetZoomPosition";
            Params_main.DeciZoomPosition = DeciZoomPosition;
            Params_main.Speed = Speed;
            // NeedEnd is always sent as true, and no parameter lets a caller change it. With the
            // defaults the output is
            // {"Command":"SetZoomPosition","Params":{"DeciZoomPosition":10,"Speed":0,"NeedEnd":true}}.
            Params_main.NeedEnd = true;
            Cmd_main.Params = Params_main;

            JSONParser.WriteObject(mstrm, Cmd_main);
            result = mstrm.ToArray();
            Cmd_main = null;                         /* メモリ開放 */
            Params_main = null;
            return result;
        }

        /// <summary>
        /// Builds SetZoomCtrl with one integer, Zoom, which defaults to 0. NeedEnd is always true,
        /// as in SetZoomPosition.
        /// </summary>
        public byte[] SetZoomCtrl(int Zoom = 0)
        {
            byte[] result = new byte[0];
            ZoomCtrlMain Cmd_main = new ZoomCtrlMain();
            ZoomCtrl_Params Params_main = new ZoomCtrl_Params();
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(ZoomCtrlMain));
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();

            Cmd_main.Command = "SetZoomCtrl";
            Params_main.Zoom = Zoom;
            // The serializer writes the bool as the bare JSON literal true, not as a string. For
            // Zoom = 3 the output is {"Command":"SetZoomCtrl","Params":{"Zoom":3,"NeedEnd":true}}.
            Params_main.NeedEnd = true;
            Cmd_main.Params = Params_main;

            JSONParser.WriteObject(mstrm, Cmd_main);
            result = mstrm.ToArray();
            Cmd_main = null;                         /* メモリ開放 */
            Params_main = null;
            return result;
        }

        //受信データ 解析
        public Cam_Status getResponseCamStatus(byte[] in_, int length)
        {
            Cam_Status result;
            result = new Cam_Status();
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
            // length must be between 0 and in_.Length. Otherwise MemoryStream.Write throws and the
            // exception reaches the caller.
            mstrm.Write(in_, 0, length);
            // Write leaves the position at the end of the copied bytes. Without rewinding,
            // ReadObject would start at the end, find no JSON, and throw.
            mstrm.Seek(0, System.IO.SeekOrigin.Begin);
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(CamStatus));
            // Text that is not valid JSON for this contract makes ReadObject throw a
            // SerializationException, which is not caught here. JSON keys with no matching
            // DataMember are ignored.
            CamStatus Root = JSONParser.ReadObject(mstrm) as CamStatus;

            // Data is null when the reply has no "Data" key or has "Data":null. Keys missing
            // inside Data leave their members at default values: 0, false or null.
            CamStatus_Data Data = Root.Data;
            // Each field is copied one by one. Adding a member to CamStatus_Data therefore needs a
            // matching line here before the caller can see it.
            if (Data != null)
            {
                result.BatteryLevel = Data.BatteryLevel;
                result.AcExist = Data.AcExist;
                result.SdcardExist = Data.SdcardExist;
                result.SdcardRemains = Data.SdcardRemains;
                result.CamMotion = Data.CamMotion;
                result.IsFocusAuto = Data.IsFocusAuto;
                result.HasMotionJpegRes = Data.HasMotionJpegRes;
                result.HasLpcmRes = Data.HasLpcmRes;
                result.HasMpeg2tsRes = Data.HasMpeg2tsRes;
                result.CamMode = Data.CamMode;
                result.CamIndexVideoFormat = Data.CamIndexVideoFormat;
                result.ZoomLevel = Data.ZoomLevel;
                result.IsSleepImageSensor = Data.IsSleepImageSensor;
            }
            return result;
        }

        /// <summary>
        /// Same steps as getResponseCamStatus, but the envelope type is CamAutoStatus. Every field
        /// of CamAutoStatus_Data is a string, so the reply must carry these values as JSON strings,
        /// and absent keys come through as null.
        /// </summary>
        public Cam_AutoStatus getResponseCamAutoStatus(byte[] in_, int length)
        {
            Cam_AutoStatus result;
            result = new Cam_AutoStatus();
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
            mstrm.Write(in_, 0, length);
            mstrm.Seek(0, System.IO.SeekOrigin.Begin);
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(CamAutoStatus));
            // The serializer's root type must be the envelope, not CamAutoStatus_Data. The reply
            // is expected to wrap its values in a "Data" object.
            CamAutoStatus Root = JSONParser.ReadObject(mstrm) as CamAutoStatus;

            CamAutoStatus_Data Data = Root.Data;
            // With no Data, the fields of Cam_AutoStatus keep whatever its constructor gives them,
            // and the caller has no separate flag for the failure.
            if (Data != null)
            {
                result.BrightnessLevel = Data.BrightnessLevel;
                result.DateRecPosition = Data.DateRecPosition;
                result.DIS = Data.DIS;
                result.Focus = Data.Focus;
                result.FrameInRec = Data.FrameInRec;
                result.GainUp = Data.GainUp;
                result.IsDateRecSec = Data.IsDateRecSec;
                result.Light = Data.Light;
                result.ShutterSpeed = Data.ShutterSpeed;
                result.Tally = Data.Tally;
                result.VideoQuality = Data.VideoQuality;
                result.WhiteBalance = Data.WhiteBalance;
            }
            return result;
        }

        /// <summary>
        /// Same steps as the other parsers, using the Cam_Feat envelope. The 23 Data members are
        /// copied into a Cam_Feature_Data. Its Min/Max pairs are the limits a caller can use to
        /// bound pan, tilt, speed and zoom values before building commands.
        /// </summary>
        public Cam_Feature_Data getResponseCamFeature(byte[] in_, int length)
        {
            Cam_Feature_Data result;
            result = new Cam_Feature_Data();
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
            mstrm.Write(in_, 0, length);
            mstrm.Seek(0, System.IO.SeekOrigin.Begin);
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(Cam_Feat));
            // A reply with unknown extra keys still parses, and keys missing inside Data give 0,
            // false or null for their fields.
            Cam_Feat Root = JSONParser.ReadObject(mstrm) as Cam_Feat;

            Cam_Feat_Data Data = Root.Data;
            // If Data is absent, the result is returned just as its constructor left it, with
            // nothing marking the failure.
            if (Data != null)
            {
                result.CamVer = Data.CamVer;
                result.DeciZoomMax = Data.DeciZoomMax;
                result.DeciZoomMin = Data.DeciZoomMin;
                result.DegitalXMax = Data.DegitalXMax;
                result.DegitalXMin = Data.DegitalXMin;
                result.DegitalYMax = Data.DegitalYMax;
                result.DegitalYMin = Data.DegitalYMin;
                result.DigitalDeciZoomMax = Data.DigitalDeciZoomMax;
                result.DigitalDeciZoomMin = Data.DigitalDeciZoomMin;
                result.DigitalPTZSpeedMax = Data.DigitalPTZSpeedMax;
                result.DigitalPTZSpeedMin = Data.DigitalPTZSpeedMin;
                result.FrameRate = Data.FrameRate;
                result.HasDegitalPanTilt = Data.HasDegitalPanTilt;
                result.HasMechaPanTilt = Data.HasMechaPanTilt;
                result.IsAdmin = Data.IsAdmin;
                result.MechaPanMax = Data.MechaPanMax;
                result.MechaPanMin = Data.MechaPanMin;
                result.MechaSpeedMax = Data.MechaSpeedMax;
                result.MechaSpeedMin = Data.MechaSpeedMin;
                result.MechaTiltMax = Data.MechaTiltMax;
                result.MechaTiltMin = Data.MechaTiltMin;
                result.Mpeg2tsSize = Data.Mpeg2tsSize;
                result.VideoSignalType = Data.VideoSignalType;
            }
            return result;
        }
        /// <summary>
        /// Parses a PTZ position reply into a PresetData_without_Name. Unlike the other parsers, it
        /// fills in explicit values when Data is absent, so a caller can tell that case apart.
        /// </summary>
        public PresetData_without_Name getResponsePTZ(byte[] in_, int length)
        {
            PresetData_without_Name result;
            result = new PresetData_without_Name();
            System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
            mstrm.Write(in_, 0, length);
            mstrm.Seek(0, System.IO.SeekOrigin.Begin);
            System.Runtime.Serialization.Json.DataContractJsonSerializer JSONParser =
                new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(PTZ_Position));
            // Rewinding before this read is as necessary here as in the other parsers. Malformed
            // JSON throws, and that exception is not turned into the error values below.
            PTZ_Position Root = JSONParser.ReadObject(mstrm) as PTZ_Position;
            PTZ_Position_Data Data = Root.Data;
            if (Data != null)
            {
                // The JSON key and contract property are spelled PantiltValid, while the result
                // property is PanTiltValid. The spellings differ only in case, and each side must
                // keep its own.
                result.PanTiltValid = Data.PantiltValid;
                result.PanPosition = Data.PanPosition;
                result.TiltPosition = Data.TiltPosition;
                result.DeciZoomPosition = Data.DeciZoomPosition;
            }
            else
            {
                /*エラー時*/
                result.PanTiltValid = false;
                // Error values for a reply with no Data: pan/tilt marked invalid and both
                // positions zeroed.
                result.PanPosition = 0;
                result.TiltPosition = 0;
                // The zoom position is set to -1 rather than 0 in this case. Callers can therefore
                // check DeciZoomPosition for -1 to detect a missing Data object.
                result.DeciZoomPosition = -1;
            }
            return (result);
        }


        /// <summary>
        /// Envelope serialized by SetPTCtrl. The Order values put "Command" before "Params" in the
        /// output JSON.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class PTCtrlMain
        {
            private String _Command;
            private PTCtrl_Params _Params;
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Command")]
            public String Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Params")]
            public PTCtrl_Params Params
            {
                get { return _Params; }
                set { _Params = value; }
            }
        }
        /// <summary>
        /// Parameters for SetPTCtrl. All three are ints, written as JSON numbers under the exact
        /// names Cmd, Pan and Tilt.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class PTCtrl_Params
        {
            private int _Cmd;
            private int _Pan;
            private int _Tilt;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Cmd")]
            public int Cmd
            {
                get { return _Cmd; }
                set { _Cmd = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Pan")]
            public int Pan
            {
                get { return _Pan; }
                set { _Pan = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "Tilt")]
            public int Tilt
            {
                get { return _Tilt; }
                set { _Tilt = value; }
            }
        }
        // Zoom
        [System.Runtime.Serialization.DataContract]
        public class ZoomCtrlMain
        {
            /// <summary>
            /// ZoomCtrlMain is the envelope serialized by SetZoomCtrl. Its Params member must hold
            /// a ZoomCtrl_Params, which is written as a nested JSON object.
            /// </summary>
            private String _Command;
            private ZoomCtrl_Params _Params;
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Command")]
            public String Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Params")]
            public ZoomCtrl_Params Params
            {
                get { return _Params; }
                set { _Params = value; }
            }
        }
        /// <summary>
        /// Parameters for SetZoomCtrl. Zoom is written first and NeedEnd second, as set by the
        /// Order values.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ZoomCtrl_Params
        {
            private int _Zoom;
            private bool _NeedEnd;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Zoom")]
            public int Zoom
            {
                get { return _Zoom; }
                set { _Zoom = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "NeedEnd")]
            public bool NeedEnd
            {
                get { return _NeedEnd; }
                set { _NeedEnd = value; }
            }
        }
        /// <summary>
        /// Envelope serialized by SetZoomPosition, with the same Command/Params layout as the other
        /// request envelopes.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ZoomPositionMain
        {
            private String _Command;
            private ZoomPosition_Params _Params;
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Command")]
            public String Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Params")]
            public ZoomPosition_Params Params
            {
                get { return _Params; }
                set { _Params = value; }
            }
        }
        /// <summary>
        /// Parameters for SetZoomPosition, written in the order DeciZoomPosition, Speed, NeedEnd.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class ZoomPosition_Params
        {
            private int _DeciZoomPosition;
            private int _Speed;
            private bool _NeedEnd;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "DeciZoomPosition")]
            public int DeciZoomPosition
            {
                get { return _DeciZoomPosition; }
                set { _DeciZoomPosition = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Speed")]
            public int Speed
            {
                get { return _Speed; }
                set { _Speed = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "NeedEnd")]
            public bool NeedEnd
            {
                get { return _NeedEnd; }
                set { _NeedEnd = value; }
            }
        }


        // Response_PTZ
        [System.Runtime.Serialization.DataContract]
        public class PTZ_Position
        {
            /// <summary>
            /// PTZ_Position is the reply envelope read by getResponsePTZ. Only Data is used by the
            /// parser, while Requested and Result are read but not examined.
            /// </summary>
            private String _Requested;
            private String _Result;
            private PTZ_Position_Data _Data;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Requested")]
            public String Requested
            {
                get { return _Requested; }
                set { _Requested = value; }
            }

            /// <summary>
            /// All three members share Order 0. Order only affects the sequence the serializer
            /// would write them in, where ties are broken by member name. This type is only read
            /// here.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Result")]
            public String Result
            {
                get { return _Result; }
                set { _Result = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Data")]
            public PTZ_Position_Data Data
            {
                get { return _Data; }
                set { _Data = value; }
            }

        }


        /// <summary>
        /// Position values inside a PTZ reply. DataMember names are matched case-sensitively, so a
        /// JSON key spelled PanTiltValid would not bind to this property and it would stay false.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class PTZ_Position_Data
        {
            private bool _PantiltValid;
            private int _PanPosition;
            private int _TiltPosition;
            private int _DeciZoomPosition;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "PantiltValid")]
            public bool PantiltValid
            {
                get { return _PantiltValid; }
                set { _PantiltValid = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "PanPosition")]
            public int PanPosition
            {
                get { return _PanPosition; }
                set { _PanPosition = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "TiltPosition")]
            public int TiltPosition
            {
                get { return _TiltPosition; }
                set { _TiltPosition = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 3, Name = "DeciZoomPosition")]
            public int DeciZoomPosition
            {
                get { return _DeciZoomPosition; }
                set { _DeciZoomPosition = value; }
            }
        }

        //Response_Feature

        [System.Runtime.Serialization.DataContract]
        public class Cam_Feat
        {
            /// <summary>
            /// Reply envelope read by getResponseCamFeature. Requested and Result are parsed, but
            /// only Data is copied out.
            /// </summary>
            private String _Requested;
            private String _Result;
            private Cam_Feat_Data _Data;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Requested")]
            public String Requested
            {
                get { return _Requested; }
                set { _Requested = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Result")]
            public String Result
            {
                get { return _Result; }
                set { _Result = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 2, Name = "Data")]
            public Cam_Feat_Data Data
            {
                get { return _Data; }
                set { _Data = value; }
            }

        }

        /// <summary>
        /// Camera capability values from the feature reply. Any key the reply leaves out keeps its
        /// default value: 0 for ints, false for bools, null for strings.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class Cam_Feat_Data
        {
            private int _CamVer;
            /// <summary>
            /// IsAdmin is a string, not a bool, so the parsed value is whatever text the reply
            /// holds for it and needs no conversion.
            /// </summary>
            private String _IsAdmin;
            private bool _HasMechaPanTilt;
            private int _MechaPanMax;
            private int _MechaPanMin;
            private int _MechaTiltMax;
            private int _MechaTiltMin;
            private int _MechaSpeedMax;
            private int _MechaSpeedMin;
            private int _DeciZoomMax;
            private int _DeciZoomMin;
            private bool _HasDegitalPanTilt;
            private int _DegitalXMax;
            private int _DegitalXMin;
            private int _DegitalYMax;
            private int _DegitalYMin;
            private int _DigitalDeciZoomMax;
            private int _DigitalDeciZoomMin;
            private int _DigitalPTZSpeedMax;
            private int _DigitalPTZSpeedMin;
            private String _Mpeg2tsSize;
            private String _FrameRate;
            private String _VideoSignalType;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "CamVer")]
            public int CamVer
            {
                get { return _CamVer; }
                set { _CamVer = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "IsAdmin")]
            public String IsAdmin
            {
                get { return _IsAdmin; }
                set { _IsAdmin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "HasMechaPanTilt")]
            public bool HasMechaPanTilt
            {
                get { return _HasMechaPanTilt; }
                set { _HasMechaPanTilt = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 3, Name = "MechaPanMax")]
            public int MechaPanMax
            {
                get { return _MechaPanMax; }
                set { _MechaPanMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 4, Name = "MechaPanMin")]
            public int MechaPanMin
            {
                get { return _MechaPanMin; }
                set { _MechaPanMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 5, Name = "MechaTiltMax")]
            public int MechaTiltMax
            {
                get { return _MechaTiltMax; }
                set { _MechaTiltMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 6, Name = "MechaTiltMin")]
            public int MechaTiltMin
            {
                get { return _MechaTiltMin; }
                set { _MechaTiltMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 7, Name = "MechaSpeedMax")]
            public int MechaSpeedMax
            {
                get { return _MechaSpeedMax; }
                set { _MechaSpeedMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 8, Name = "MechaSpeedMin")]
            public int MechaSpeedMin
            {
                get { return _MechaSpeedMin; }
                set { _MechaSpeedMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 9, Name = "DeciZoomMax")]
            public int DeciZoomMax
            {
                get { return _DeciZoomMax; }
                set { _DeciZoomMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 10, Name = "DeciZoomMin")]
            public int DeciZoomMin
            {
                get { return _DeciZoomMin; }
                set { _DeciZoomMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 11, Name = "HasDegitalPanTilt")]
            public bool HasDegitalPanTilt
            {
                get { return _HasDegitalPanTilt; }
                set { _HasDegitalPanTilt = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 12, Name = "DegitalXMax")]
            public int DegitalXMax
            {
                get { return _DegitalXMax; }
                set { _DegitalXMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 13, Name = "DegitalXMin")]
            public int DegitalXMin
            {
                get { return _DegitalXMin; }
                set { _DegitalXMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 14, Name = "DegitalYMax")]
            public int DegitalYMax
            {
                get { return _DegitalYMax; }
                set { _DegitalYMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 15, Name = "DegitalYMin")]
            public int DegitalYMin
            {
                get { return _DegitalYMin; }
                set { _DegitalYMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 16, Name = "DigitalDeciZoomMax")]
            public int DigitalDeciZoomMax
            {
                get { return _DigitalDeciZoomMax; }
                set { _DigitalDeciZoomMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 17, Name = "DigitalDeciZoomMin")]
            public int DigitalDeciZoomMin
            {
                get { return _DigitalDeciZoomMin; }
                set { _DigitalDeciZoomMin = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 18, Name = "DigitalPTZSpeedMax")]
            public int DigitalPTZSpeedMax
            {
                get { return _DigitalPTZSpeedMax; }
                set { _DigitalPTZSpeedMax = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 19, Name = "DigitalPTZSpeedMin")]
            public int DigitalPTZSpeedMin
            {
                get { return _DigitalPTZSpeedMin; }
                set { _DigitalPTZSpeedMin = value; }
            }

            /// <summary>
            /// Order values only rank members, so the gap after 19 changes nothing. Mpeg2tsSize,
            /// FrameRate and VideoSignalType are kept as strings, not parsed into numbers.
            /// </summary>
            [System.Runtime.Serialization.DataMember(Order = 21, Name = "Mpeg2tsSize")]
            public String Mpeg2tsSize
            {
                get { return _Mpeg2tsSize; }
                set { _Mpeg2tsSize = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 22, Name = "FrameRate")]
            public String FrameRate
            {
                get { return _FrameRate; }
                set { _FrameRate = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 23, Name = "VideoSignalType")]
            public String VideoSignalType
            {
                get { return _VideoSignalType; }
                set { _VideoSignalType = value; }
            }
        }

        // Response_CamStatus
        [System.Runtime.Serialization.DataContract]
        public class CamStatus
        {
            /// <summary>
            /// Reply envelope read by getResponseCamStatus, with the same Requested/Result/Data
            /// layout as the other replies.
            /// </summary>
            private String _Requested;
            private String _Result;
            private CamStatus_Data _Data;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Requested")]
            public String Requested
            {
                get { return _Requested; }
                set { _Requested = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Result")]
            public String Result
            {
                get { return _Result; }
                set { _Result = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 2, Name = "Data")]
            public CamStatus_Data Data
            {
                get { return _Data; }
                set { _Data = value; }
            }

        }

        /// <summary>
        /// Status values copied field by field into Cam_Status. The member types fix the JSON types
        /// the reply must use: BatteryLevel and ZoomLevel are ints, AcExist and the Has/Is members
        /// are bools, and the rest are strings.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class CamStatus_Data
        {
            private int _BatteryLevel;
            private bool _AcExist;
            private String _SdcardExist;
            private String _SdcardRemains;
            private String _CamMotion;
            private bool _IsFocusAuto;
            private bool _HasMotionJpegRes;
            private bool _HasLpcmRes;
            private bool _HasMpeg2tsRes;
            private String _CamMode;
            private String _CamIndexVideoFormat;
            private int _ZoomLevel;
            private bool _IsSleepImageSensor;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "BatteryLevel")]
            public int BatteryLevel
            {
                get { return _BatteryLevel; }
                set { _BatteryLevel = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "AcExist")]
            public bool AcExist
            {
                get { return _AcExist; }
                set { _AcExist = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "SdcardExist")]
            public String SdcardExist
            {
                get { return _SdcardExist; }
                set { _SdcardExist = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 3, Name = "SdcardRemains")]
            public String SdcardRemains
            {
                get { return _SdcardRemains; }
                set { _SdcardRemains = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 4, Name = "CamMotion")]
            public String CamMotion
            {
                get { return _CamMotion; }
                set { _CamMotion = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 5, Name = "IsFocusAuto")]
            public bool IsFocusAuto
            {
                get { return _IsFocusAuto; }
                set { _IsFocusAuto = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 6, Name = "HasMotionJpegRes")]
            public bool HasMotionJpegRes
            {
                get { return _HasMotionJpegRes; }
                set { _HasMotionJpegRes = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 7, Name = "HasLpcmRes")]
            public bool HasLpcmRes
            {
                get { return _HasLpcmRes; }
                set { _HasLpcmRes = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 8, Name = "HasMpeg2tsRes")]
            public bool HasMpeg2tsRes
            {
                get { return _HasMpeg2tsRes; }
                set { _HasMpeg2tsRes = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 9, Name = "CamMode")]
            public String CamMode
            {
                get { return _CamMode; }
                set { _CamMode = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 10, Name = "CamIndexVideoFormat")]
            public String CamIndexVideoFormat
            {
                get { return _CamIndexVideoFormat; }
                set { _CamIndexVideoFormat = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 11, Name = "ZoomLevel")]
            public int ZoomLevel
            {
                get { return _ZoomLevel; }
                set { _ZoomLevel = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 12, Name = "IsSleepImageSensor")]
            public bool IsSleepImageSensor
            {
                get { return _IsSleepImageSensor; }
                set { _IsSleepImageSensor = value; }
            }
        }


        // Response_CamAutoStatus
        [System.Runtime.Serialization.DataContract]
        public class CamAutoStatus
        {
            /// <summary>
            /// Reply envelope read by getResponseCamAutoStatus. Only its Data member is copied out.
            /// </summary>
            private String _Requested;
            private String _Result;
            private CamAutoStatus_Data _Data;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Requested")]
            public String Requested
            {
                get { return _Requested; }
                set { _Requested = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Result")]
            public String Result
            {
                get { return _Result; }
                set { _Result = value; }
            }

            [System.Runtime.Serialization.DataMember(Order = 2, Name = "Data")]
            public CamAutoStatus_Data Data
            {
                get { return _Data; }
                set { _Data = value; }
            }

        }

        /// <summary>
        /// Every member is a string, so values reach the caller as raw reply text. Turning them
        /// into numbers or flags is left to whoever reads Cam_AutoStatus.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class CamAutoStatus_Data
        {
            private String _DIS;
            private String _BrightnessLevel;
            private String _ShutterSpeed;
            private String _WhiteBalance;
            private String _VideoQuality;
            private String _DateRecPosition;
            private String _IsDateRecSec;
            private String _Tally;
            private String _Light;
            private String _Focus;
            private String _FrameInRec;
            private String _GainUp;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "DIS")]
            public String DIS
            {
                get { return _DIS; }
                set { _DIS = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "BrightnessLevel")]
            public String BrightnessLevel
            {
                get { return _BrightnessLevel; }
                set { _BrightnessLevel = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 2, Name = "ShutterSpeed")]
            public String ShutterSpeed
            {
                get { return _ShutterSpeed; }
                set { _ShutterSpeed = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 3, Name = "WhiteBalance")]
            public String WhiteBalance
            {
                get { return _WhiteBalance; }
                set { _WhiteBalance = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 4, Name = "VideoQuality")]
            public String VideoQuality
            {
                get { return _VideoQuality; }
                set { _VideoQuality = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 5, Name = "DateRecPosition")]
            public String DateRecPosition
            {
                get { return _DateRecPosition; }
                set { _DateRecPosition = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 6, Name = "IsDateRecSec")]
            public String IsDateRecSec
            {
                get { return _IsDateRecSec; }
                set { _IsDateRecSec = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 7, Name = "Tally")]
            public String Tally
            {
                get { return _Tally; }
                set { _Tally = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 8, Name = "Light")]
            public String Light
            {
                get { return _Light; }
                set { _Light = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 9, Name = "Focus")]
            public String Focus
            {
                get { return _Focus; }
                set { _Focus = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 10, Name = "FrameInRec")]
            public String FrameInRec
            {
                get { return _FrameInRec; }
                set { _FrameInRec = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 11, Name = "GainUp")]
            public String GainUp
            {
                get { return _GainUp; }
                set { _GainUp = value; }
            }
        }


        /// <summary>
        /// Envelope serialized by SetCAMCtrl. Params holds a SetCamCtrl_Params object, not a
        /// string.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class SetCamCtrl
        {
            private String _Command;
            private SetCamCtrl_Params _Params;
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Command")]
            public String Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Params")]
            public SetCamCtrl_Params Params
            {
                get { return _Params; }
                set { _Params = value; }
            }
        }
        /// <summary>
        /// Single-member parameter object, written as {"Ctrl":value}. A null Ctrl is written as
        /// "Ctrl":null, not dropped.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class SetCamCtrl_Params
        {
            private String _Ctrl;

            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Ctrl")]
            public String Ctrl
            {
                get { return _Ctrl; }
                set { _Ctrl = value; }
            }
        }

        [System.Runtime.Serialization.DataContract]
        public class SetCamAutoCtrl
        {
            private String _Command;
            private String _Params;
            [System.Runtime.Serialization.DataMember(Order = 0, Name = "Command")]
            public String Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
            [System.Runtime.Serialization.DataMember(Order = 1, Name = "Params")]
            public String Params
            {
                get { return _Params; }
                set { _Params = value; }
            }
        }
    }
}
