// Stand-in for the network camera, a device that this machine lacks: a small HTTP + UDP program
// that answers what ../shared/CAMERA.md lists and nothing more. It keeps its own session,
// position, zoom, focus, recording and auto settings; commands change that state, the replies
// report it, and its JPEG frames are drawn from it. Its sound is a 440 Hz tone.
//
//   mono Camera.exe [ports] [user] [password]     e.g.  mono Camera.exe 8081,8082 root password
//
// Each port given is one camera with its own state. One UDP socket on 127.0.0.1:7874 answers a
// search datagram once for every camera of this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace CameraStub
{
    public class Camera : IDisposable
    {
        public const int SearchPort = 7874;
        public const int PanMin = -170, PanMax = 170, TiltMin = -30, TiltMax = 40, ZoomMin = 10, ZoomMax = 100;

        private static readonly List<Camera> running = new List<Camera>();
        private static readonly object drawing = new object();
        private static UdpClient search;

        private readonly string user, password;
        private readonly TcpListener listener;
        private readonly object state = new object();
        private readonly HashSet<string> sessions = new HashSet<string>();
        private double pan, tilt, zoom = ZoomMin, focus = 50;
        private double panSpeed, tiltSpeed, zoomSpeed, focusSpeed;
        private DateTime moved = DateTime.UtcNow;
        private long frames;
        private volatile bool stopped;

        public Camera(int port, string user = "root", string password = "password")
        {
            this.user = user;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            FocusAuto = true;
            Auto = new Dictionary<string, string>
            {
                { "DIS", "OFF" }, { "BrightnessLevel", "AUTO" }, { "ShutterSpeed", "AUTO" },
                { "WhiteBalance", "AUTO" }, { "VideoQuality", "FINE" }, { "DateRecPosition", "OFF" },
                { "IsDateRecSec", "OFF" }, { "Tally", "ON" }, { "Light", "AUTO" }, { "Focus", "AUTO" },
                { "FrameInRec", "OFF" }, { "GainUp", "AUTO" },
            };
            new Thread(Accept) { IsBackground = true }.Start();
            lock (running)
            {
                running.Add(this);
                if (search == null)
                {
                    search = new UdpClient(new IPEndPoint(IPAddress.Loopback, SearchPort));
                    new Thread(AnswerSearch) { IsBackground = true }.Start(search);
                }
            }
        }

        public int Port { get; }
        public bool FocusAuto { get; private set; }
        public bool Recording { get; private set; }
        public Dictionary<string, string> Auto { get; }
        public int Sessions { get { lock (state) return sessions.Count; } }
        public int Pan { get { lock (state) { Move(); return (int)Math.Round(pan); } } }
        public int Tilt { get { lock (state) { Move(); return (int)Math.Round(tilt); } } }
        public int DeciZoom { get { lock (state) { Move(); return (int)Math.Round(zoom); } } }
        public int Focus { get { lock (state) { Move(); return (int)Math.Round(focus); } } }

        public static void Main(string[] args)
        {
            string ports = args.Length > 0 ? args[0] : "80";
            var cameras = ports.Split(',').Select(p => new Camera(int.Parse(p), args.Length > 1 ? args[1] : "root", args.Length > 2 ? args[2] : "password")).ToList();
            Console.WriteLine("camera stand-in on port " + string.Join(", ", cameras.Select(c => c.Port)));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
            lock (running)
            {
                running.Remove(this);
                if (running.Count == 0 && search != null)
                {
                    search.Close();
                    search = null;
                }
            }
        }

        private static void AnswerSearch(object socket)
        {
            var udp = (UdpClient)socket;
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    udp.Receive(ref from);
                    Camera[] cameras;
                    lock (running) cameras = running.ToArray();
                    foreach (Camera c in cameras)
                    {
                        byte[] reply = Encoding.UTF8.GetBytes("{\"Requested\":\"Search\",\"Result\":\"Success\",\"Data\":{\"CameraName\":\"Camera stand-in " + c.Port +
                            "\",\"Scheme\":\"http\",\"Host\":\"" + IPAddress.Loopback + "\",\"Port\":" + c.Port + "}}");
                        udp.Send(reply, reply.Length, from);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Accept()
        {
            try
            {
                while (!stopped)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>One request a connection; the reply closes it.</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream net = client.GetStream())
            {
                try
                {
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        int b = net.ReadByte();
                        if (b < 0) return;
                        head.Append((char)b);
                    }
                    string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string path = lines[0].Split(' ')[1].Split('?')[0];
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string line in lines.Skip(1))
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        int n = net.Read(body, read, body.Length - read);
                        if (n <= 0) return;
                        read += n;
                    }
                    Answer(net, path, headers, body);
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        private void Answer(Stream net, string path, Dictionary<string, string> headers, byte[] body)
        {
            string session = SessionOf(headers);
            switch (path)
            {
                case "/php/session_start.php":
                    if (!Authorized(headers))
                    {
                        Reply(net, "401 Unauthorized", "text/plain", "WWW-Authenticate: Basic realm=\"camera\"\r\n", Encoding.ASCII.GetBytes("Unauthorized"));
                        return;
                    }
                    string id = Guid.NewGuid().ToString("N");
                    lock (state) sessions.Add(id);
                    Reply(net, "200 OK", "text/plain", "Set-Cookie: SessionID=" + id + "; path=/\r\n", Encoding.ASCII.GetBytes("OK"));
                    return;
                case "/php/session_continue.php":
                    Reply(net, session != null ? "200 OK" : "403 Forbidden", "text/plain", "", Encoding.ASCII.GetBytes(session != null ? "OK" : "Forbidden"));
                    return;
                case "/php/session_finish.php":
                    if (session != null) lock (state) sessions.Remove(session);
                    Reply(net, "200 OK", "text/plain", "", Encoding.ASCII.GetBytes("OK"));
                    return;
            }
            if (!path.StartsWith("/cgi-bin/") || session == null)
            {
                Reply(net, path.StartsWith("/cgi-bin/") ? "403 Forbidden" : "404 Not Found", "text/plain", "", Encoding.ASCII.GetBytes("refused"));
                return;
            }
            switch (path)
            {
                case "/cgi-bin/hello.cgi": Json(net, "GetCamFeature", Feature()); return;
                case "/cgi-bin/camera_status.cgi": Json(net, "GetCamStatus", Status()); return;
                case "/cgi-bin/auto_status.cgi": Json(net, "GetAutoStatus", AutoStatus()); return;
                case "/cgi-bin/ptz_position.cgi": Json(net, "GetPTZPosition", Position()); return;
                case "/cgi-bin/cmd.cgi": Command(net, body); return;
                case "/cgi-bin/get_jpg.cgi": Reply(net, "200 OK", "image/jpeg", "", Frame()); return;
                case "/cgi-bin/mjpeg.cgi": Stream(net, session, "image/jpeg", Frame); return;
                case "/cgi-bin/lpcm.cgi": Stream(net, session, "audio/L16", Tone); return;
            }
            Reply(net, "404 Not Found", "text/plain", "", Encoding.ASCII.GetBytes("not found"));
        }

        private bool Authorized(Dictionary<string, string> headers)
        {
            string auth;
            if (!headers.TryGetValue("Authorization", out auth) || !auth.StartsWith("Basic ")) return false;
            return Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) == user + ":" + password;
        }

        private string SessionOf(Dictionary<string, string> headers)
        {
            string cookie;
            if (!headers.TryGetValue("Cookie", out cookie)) return null;
            foreach (string part in cookie.Split(';'))
            {
                string[] pair = part.Trim().Split('=');
                if (pair.Length == 2 && pair[0] == "SessionID") lock (state) if (sessions.Contains(pair[1])) return pair[1];
            }
            return null;
        }

        /// <summary>Head and body go out in one write, so one Read on the other side gets them.</summary>
        private static void Reply(Stream net, string status, string type, string extra, byte[] body)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\n" + extra + "Connection: close\r\n\r\n");
            net.Write(head.Concat(body).ToArray(), 0, head.Length + body.Length);
        }

        private static void Json(Stream net, string requested, object data)
        {
            var reply = new Dictionary<string, object> { { "Requested", requested }, { "Result", "Success" }, { "Data", data } };
            Reply(net, "200 OK", "application/json", "", Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(reply)));
        }

        /// <summary>Endless parts, each "--endofsection" and three header lines, the body and a line break.</summary>
        private void Stream(Stream net, string session, string type, Func<byte[]> part)
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=endofsection\r\nConnection: close\r\n\r\n");
            net.Write(head, 0, head.Length);
            while (!stopped)
            {
                lock (state) if (!sessions.Contains(session)) return;
                byte[] body = part();
                byte[] header = Encoding.ASCII.GetBytes("--endofsection\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\n\r\n");
                byte[] all = header.Concat(body).Concat(new byte[] { 13, 10 }).ToArray();
                net.Write(all, 0, all.Length);
                Thread.Sleep(100);
            }
        }

        private object Feature()
        {
            return new Dictionary<string, object>
            {
                { "CamVer", 1 }, { "IsAdmin", "True" }, { "HasMechaPanTilt", true },
                { "MechaPanMax", PanMax }, { "MechaPanMin", PanMin }, { "MechaTiltMax", TiltMax }, { "MechaTiltMin", TiltMin },
                { "MechaSpeedMax", 8 }, { "MechaSpeedMin", 2 }, { "DeciZoomMax", ZoomMax }, { "DeciZoomMin", ZoomMin },
                { "HasDegitalPanTilt", false }, { "DegitalXMax", 0 }, { "DegitalXMin", 0 }, { "DegitalYMax", 0 }, { "DegitalYMin", 0 },
                { "DigitalDeciZoomMax", 0 }, { "DigitalDeciZoomMin", 0 }, { "DigitalPTZSpeedMax", 0 }, { "DigitalPTZSpeedMin", 0 },
                { "Mpeg2tsSize", "OFF" }, { "FrameRate", "10" }, { "VideoSignalType", "NTSC" },
            };
        }

        private object Status()
        {
            return new Dictionary<string, object>
            {
                { "BatteryLevel", 100 }, { "AcExist", true }, { "SdcardExist", "Exist" }, { "SdcardRemains", "120min" },
                { "CamMotion", Recording ? "Rec" : "Normal" }, { "IsFocusAuto", FocusAuto },
                { "HasMotionJpegRes", true }, { "HasLpcmRes", true }, { "HasMpeg2tsRes", false },
                { "CamMode", "Camera" }, { "CamIndexVideoFormat", "MJPEG" }, { "ZoomLevel", DeciZoom / 10 }, { "IsSleepImageSensor", false },
            };
        }

        private object AutoStatus()
        {
            lock (state) return new Dictionary<string, string>(Auto);
        }

        private object Position()
        {
            return new Dictionary<string, object> { { "PantiltValid", true }, { "PanPosition", Pan }, { "TiltPosition", Tilt }, { "DeciZoomPosition", DeciZoom } };
        }

        /// <summary>Applies a posted command to the camera's state.</summary>
        private void Command(Stream net, byte[] body)
        {
            var command = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(body));
            var param = (Dictionary<string, object>)command["Params"];
            string name = (string)command["Command"];
            bool done = true;
            lock (state)
            {
                Move();
                switch (name)
                {
                    case "SetPTCtrl":
                        int cmd = Convert.ToInt32(param["Cmd"]), size = Math.Abs(cmd);
                        if (cmd == 0)
                        {
                            pan = Clamp(Convert.ToInt32(param["Pan"]), PanMin, PanMax);
                            tilt = Clamp(Convert.ToInt32(param["Tilt"]), TiltMin, TiltMax);
                            panSpeed = tiltSpeed = 0;
                        }
                        else if (size >= 2 && size <= 8) panSpeed = Math.Sign(cmd) * (size - 1) * 10;
                        else if (size == 9) panSpeed = 0;
                        else if (size >= 11 && size <= 15) tiltSpeed = Math.Sign(cmd) * (size - 10) * 5;
                        else if (size == 19) tiltSpeed = 0;
                        else done = false;
                        break;
                    case "SetZoomPosition":
                        zoom = Clamp(Convert.ToInt32(param["DeciZoomPosition"]), ZoomMin, ZoomMax);
                        zoomSpeed = 0;
                        break;
                    case "SetCamAutoCtrl":
                        foreach (var setting in param)
                        {
                            Auto[setting.Key] = Convert.ToString(setting.Value);
                            if (setting.Key == "Focus") FocusAuto = Auto["Focus"] == "AUTO";
                        }
                        break;
                    case "SetCamCtrl":
                        done = Control((string)param["Ctrl"]);
                        break;
                    default:
                        done = false;
                        break;
                }
            }
            Reply(net, "200 OK", "application/json", "", Encoding.UTF8.GetBytes("{\"Requested\":\"" + name + "\",\"Result\":\"" + (done ? "Success" : "Error") + "\"}"));
        }

        private bool Control(string ctrl)
        {
            switch (ctrl)
            {
                case "RecStart": Recording = true; return true;
                case "RecStop": Recording = false; return true;
                case "FocusNear": if (!FocusAuto) focusSpeed = -10; return true;
                case "FocusFar": if (!FocusAuto) focusSpeed = 10; return true;
                case "FocusNearRelease": case "FocusFarRelease": focusSpeed = 0; return true;
                case "WideEnd": zoomSpeed = 0; return true;
            }
            if (ctrl.StartsWith("TeleBegin") || ctrl.StartsWith("WideBegin"))
            {
                zoomSpeed = (ctrl.StartsWith("Tele") ? 10 : -10) * int.Parse(ctrl.Substring(9));
                return true;
            }
            return false;
        }

        /// <summary>Moves position, zoom and focus by the speeds in force since the last look.</summary>
        private void Move()
        {
            DateTime now = DateTime.UtcNow;
            double seconds = (now - moved).TotalSeconds;
            moved = now;
            pan = Clamp(pan + panSpeed * seconds, PanMin, PanMax);
            tilt = Clamp(tilt + tiltSpeed * seconds, TiltMin, TiltMax);
            zoom = Clamp(zoom + zoomSpeed * seconds, ZoomMin, ZoomMax);
            focus = Clamp(focus + focusSpeed * seconds, 0, 100);
        }

        private static double Clamp(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        /// <summary>A 640x360 JPEG of the camera's state and a frame counter.</summary>
        private byte[] Frame()
        {
            string text;
            lock (state)
            {
                Move();
                text = "CAMERA :" + Port + "   FRAME " + (++frames) + "\n" +
                       "PAN " + Math.Round(pan) + "  TILT " + Math.Round(tilt) + "  ZOOM " + (Math.Round(zoom) / 10.0).ToString("0.0") + "\n" +
                       "FOCUS " + (FocusAuto ? "AUTO" : "MANUAL " + Math.Round(focus)) + (Recording ? "\n● REC" : "") + "\n" +
                       "↑ TOP";
            }
            // libgdiplus is not safe to draw text from several threads at once.
            lock (drawing)
            using (var bitmap = new Bitmap(640, 360))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 20))
            using (var memory = new MemoryStream())
            {
                g.Clear(Color.FromArgb(20, 60, 110));
                g.FillEllipse(Brushes.Orange, (float)(310 + pan), (float)(170 - tilt * 2), 20, 20);
                g.DrawString(text, font, Brushes.White, 20, 20);
                bitmap.Save(memory, ImageFormat.Jpeg);
                return memory.ToArray();
            }
        }

        /// <summary>A tenth of a second of a 440 Hz tone, 16 kHz mono 16-bit PCM.</summary>
        private byte[] Tone()
        {
            var pcm = new byte[3200];
            for (int i = 0; i < pcm.Length / 2; i++)
            {
                short sample = (short)(8000 * Math.Sin(2 * Math.PI * 440 * i / 16000.0));
                pcm[2 * i] = (byte)sample;
                pcm[2 * i + 1] = (byte)(sample >> 8);
            }
            return pcm;
        }
    }
}
