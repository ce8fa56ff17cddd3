/*
 * Wraps HTTP GET requests to a device web interface whose paths are kept as constants.
 * getResponseStream returns the body stream of a GET, optionally sending cookies from a container.
 * After a WebException it logs to the console through dispError and returns null. getSession sends
 * a GET with user name and password credentials into a cookie container, so cookies set by the
 * response can be passed on to later requests.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Dynamic;
using System.Diagnostics;

namespace WindowsFormsApplication1
{
    class httpClass
    {
        /// <summary>
        /// This path has no leading slash, unlike the paths below.
        /// </summary>
        public const string get_jpg = "cgi-bin/get_jpg.cgi";
        public const string mjpeg = "/cgi-bin/mjpeg.cgi";
        public const string m2ts = "/cgi-bin/movie_sp.cgi";
        public const string session_start = "/php/session_start.php";
        public const string session_start_user = "/php/session_start_user.php";
        public const string continue_session = "/php/session_continue.php";
        public const string finish_session = "/php/session_finish.php";

        /// <summary>
        /// HTTPリクエストでレスポンスストリームを取得する
        /// URLが返してくるデータは、バイト配列
        /// Imageを呼び出す時は、 Image.FromStream(return)で使用する
        /// </summary>
        public System.IO.Stream getResponseStream(
            string url,
            int timeout = 5000,
            CookieContainer cookie = null)
        {
            // timeout is in milliseconds and applies both to getting the response and to reads
            // from its stream.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            if (cookie != null)
            {
                req.CookieContainer = cookie;
            }
            req.Method = "GET";
            req.UserAgent = "UDP Sound Receiver";
            req.ReadWriteTimeout = timeout;
            req.Timeout = timeout;
            req.KeepAlive = true;
            Stream resStream;
            try
            {
                // The caller owns the returned stream, and closing it releases the response; a
                // WebException, including a timeout or an error status, leads to null instead.
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                resStream = res.GetResponseStream();
            }
            catch (WebException ex)
            {
                dispError("getResponseStream", url, ex);
                resStream = null;
            }
            return resStream;
        }

        /// <summary>
        /// 指定したURLからcookieを取得
        /// </summary>
        public CookieContainer getSession(
            string url,
            CookieContainer cook_org = null,
            string user_ = "root",
            string pass_ = "password")
        {
            CookieContainer ck;
            // With no container passed, a new one is made; with one passed, that same instance is
            // filled and returned, so its earlier cookies are kept.
            if (cook_org == null)
            {
                ck = new CookieContainer();
            }
            else
            {
                ck = cook_org;
            }
            HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(url);
            webreq.Credentials = new NetworkCredential(user_, pass_);
            webreq.Timeout = 5000;
            webreq.Method = "GET";
            webreq.CookieContainer = ck;
            try
            {
                HttpWebResponse response = (HttpWebResponse)webreq.GetResponse();

                // The body is read only for the debug log, because the cookies reach ck from the
                // response headers.
                Stream resS = response.GetResponseStream();
                StreamReader sr = new StreamReader(resS, Encoding.UTF8);
                Debug.WriteLine(sr.ReadToEnd());
                Debug.WriteLine("cookie更新完了");
                webreq.Abort();
            }
            catch
            {
                // Any failure, such as a WebException from a refused login, reaches the caller
                // unchanged instead of a container being returned.
                throw;
            }
            return ck;
        }

        /// <summary>
        /// Writes the method name, the URL and the exception to the console without rethrowing.
        /// </summary>
        public void dispError(string methodName, string url, Exception ex)
        {
            Console.WriteLine(methodName + "でエラー発生");
            Console.WriteLine("URL = " + url);
            Console.WriteLine("エラー = " + ex);
        }
    }
}
