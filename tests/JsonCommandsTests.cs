/*
 * Checks JSON_Commands against exact strings: the UTF-8 command bodies it builds for the camera,
 * and the objects it fills in from reply bytes. Each parse call takes a buffer and a length. The
 * tests pass both exact-size arrays and a larger zero-filled buffer, so only the first length
 * bytes should count.
 */
extern alias p001;
using System.Text;
using p001::WindowsFormsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>The protocol both programs rest on: command bodies and reply parsing in JSON_Commands.</summary>
    public class JsonCommandsTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own
        /// JSON_Commands.
        /// </summary>
        private readonly JSON_Commands json = new JSON_Commands();

        private static string Text(byte[] bytes) { return Encoding.UTF8.GetString(bytes); }

        private static byte[] Bytes(string s) { return Encoding.UTF8.GetBytes(s); }

        [Fact]
        public void CommandBodiesAreWhatTheCameraReads()
        {
            // Comparing whole strings pins the key order and the spacing, and shows that numbers
            // such as -5 are written unquoted.
            Assert.Equal("{\"Command\":\"SetCamCtrl\",\"Params\":{\"Ctrl\":\"RecStart\"}}", Text(json.SetCAMCtrl("RecStart")));
            Assert.Equal("{\"Command\":\"SetPTCtrl\",\"Params\":{\"Cmd\":-5,\"Pan\":10,\"Tilt\":-3}}", Text(json.SetPTCtrl(-5, 10, -3)));
            Assert.Equal("{\"Command\":\"SetZoomPosition\",\"Params\":{\"DeciZoomPosition\":35,\"Speed\":3,\"NeedEnd\":true}}", Text(json.SetZoomPosition(35, 3)));
        }

        [Fact]
        public void AutoControlKeyIsTheControlNameWithQuotesEscaped()
        {
            Assert.Equal("{\"Command\":\"SetCamAutoCtrl\",\"Params\":{\"Focus\":\"MANUAL\"}}", Text(json.SetCAMAutoCtrl("Focus", "MANUAL")));
            // The quote in the key must come out as backslash-quote and the backslash in the value
            // as two backslashes, so the body stays valid JSON.
            Assert.Equal("{\"Command\":\"SetCamAutoCtrl\",\"Params\":{\"a\\\"b\":\"c\\\\d\"}}", Text(json.SetCAMAutoCtrl("a\"b", "c\\d")));
        }

        [Fact]
        public void RepliesAreParsedFromTheGivenLengthOnly()
        {
            // The reply fills only the start of a 1024-byte buffer and zeros follow it, so passing
            // reply.Length shows that the trailing zeros are not parsed.
            byte[] buffer = new byte[1024];
            byte[] reply = Bytes("{\"Requested\":\"x\",\"Result\":\"Success\",\"Data\":{\"IsFocusAuto\":true,\"CamMotion\":\"Normal\",\"SdcardExist\":\"Exist\",\"ZoomLevel\":4}}");
            reply.CopyTo(buffer, 0);
            Cam_Status status = json.getResponseCamStatus(buffer, reply.Length);
            Assert.True(status.IsFocusAuto);
            Assert.Equal("Normal", status.CamMotion);
            Assert.Equal(4, status.ZoomLevel);

            // Requested and Result are absent from this reply, yet the feature parser must still
            // read the fields under Data.
            reply = Bytes("{\"Data\":{\"HasMechaPanTilt\":true,\"Mpeg2tsSize\":\"OFF\",\"DeciZoomMax\":100}}");
            Cam_Feature_Data feature = json.getResponseCamFeature(reply, reply.Length);
            Assert.True(feature.HasMechaPanTilt);
            Assert.Equal("OFF", feature.Mpeg2tsSize);
            Assert.Equal(100, feature.DeciZoomMax);

            reply = Bytes("{\"Data\":{\"DIS\":\"SOFT\",\"Light\":\"AUTO\"}}");
            Cam_AutoStatus auto = json.getResponseCamAutoStatus(reply, reply.Length);
            Assert.Equal("SOFT", auto.DIS);
            Assert.Equal("AUTO", auto.Light);
        }

        [Fact]
        public void PositionReplyWithoutDataGivesTheErrorValues()
        {
            byte[] reply = Bytes("{\"Data\":{\"PantiltValid\":true,\"PanPosition\":-20,\"TiltPosition\":7,\"DeciZoomPosition\":35}}");
            PresetData_without_Name position = json.getResponsePTZ(reply, reply.Length);
            Assert.True(position.PanTiltValid);
            Assert.Equal(-20, position.PanPosition);
            Assert.Equal(7, position.TiltPosition);
            Assert.Equal(35, position.DeciZoomPosition);

            // An error reply without Data must give PanTiltValid false, PanPosition 0 and
            // DeciZoomPosition -1 rather than an exception.
            reply = Bytes("{\"Requested\":\"x\",\"Result\":\"Error\"}");
            position = json.getResponsePTZ(reply, reply.Length);
            Assert.False(position.PanTiltValid);
            Assert.Equal(0, position.PanPosition);
            Assert.Equal(-1, position.DeciZoomPosition);
        }
    }
}
