/*
 * Pulls camera images over HTTP and publishes them as bitmaps on the shared MainForm instance: a
 * streaming loop for the live view, a polling loop for per-camera thumbnails, solid-colour
 * placeholder frames, and saving the current frame to disk. The streaming path appends chunks from
 * mjpeg.cgi to a byte buffer and finds each part's "--endof" header with getDatas_from_header. It
 * then cuts the JPEG out, decodes, flips and labels it, assigns it to screen, and keeps the
 * leftover bytes for the next frame. The thumbnail path fetches one get_jpg.cgi image per camera
 * whose receive flag is set, resizes it and stores it in thumbCam1 to thumbCam4. Every shared
 * value (selectedCamera, receiveFlags, cameraSettings, cookieContainers, screen, thumbnails) lives
 * on MainForm.Form1Instance, and both loops run until the flags they poll are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Net;
using System.Drawing;

namespace WindowsFormsApplication1
{
    class jpgClass
    {
        /// <summary>
        /// Result of parsing one multipart header; positions are indexes into the accumulated byte
        /// buffer passed to getDatas_from_header.
        /// </summary>
        public struct headerDatas
        {
            /// <summary>
            /// False when no complete header was found or the size field was rejected; the other
            /// fields are then not to be used.
            /// </summary>
            public bool     Valid;
            /// <summary>
            /// Index of the "--endof" marker, or -1 when the marker is absent.
            /// </summary>
            public int      headerStart;
            /// <summary>
            /// Length of the first four header lines plus two bytes for each line break.
            /// </summary>
            public int      headerSize;
            public int      jpgStart;
            public int      jpgSize;
            /// <summary>
            /// One past the last JPEG byte, so the next part starts after jpgEnd + 2.
            /// </summary>
            public int      jpgEnd;
        };

        /// <summary>
        /// Number of characters taken after the marker; a header is only parsed once at least this
        /// many have arrived.
        /// </summary>
        public const int    HEADER_LENGTH_MAX = 80;
        public const int    BLUE    = 1;
        public const int    BLACK   = 2;

        /// <summary>
        /// Captures the currently selected camera once and blocks in the streaming loop for it
        /// until its receive flag is cleared.
        /// </summary>
        public void getMjpeg()
        {
            int                 cam_        = MainForm.Form1Instance.selectedCamera;
            string              ipAddr_     = MainForm.Form1Instance.cameraSettings[cam_].ipAddress;
            string              portNum_    = MainForm.Form1Instance.cameraSettings[cam_].portNumber;
            CookieContainer     cookie_     = MainForm.Form1Instance.cookieContainers[cam_];

            getMjpeg(ipAddr_, portNum_, cookie_, cam_);
        }

        /// <summary>
        /// Blocks the caller; isAnyConnection is checked only between rounds, so stopping can take
        /// up to one interval plus each camera's request time.
        /// </summary>
        public void updateThumbnail(int interval_ = 10000)
        {
            while (MainForm.Form1Instance.isAnyConnection)
            {
                for (int i = 0; i < constClass.MAX_NUM_OF_CAMERA; i++)
                {
                    if (MainForm.Form1Instance.receiveFlags[i])
                    {
                        // Int32.Parse throws on a non-numeric port string, and nothing here
                        // catches that.
                        getJPG( MainForm.Form1Instance.cameraSettings[i].ipAddress,
                                Int32.Parse(MainForm.Form1Instance.cameraSettings[i].portNumber),
                                MainForm.Form1Instance.cookieContainers[i],
                                i);
                    }
                }

                Thread.Sleep(interval_);
            }

            return;
        }

        /// <summary>
        /// BLUE and BLACK choose those colours and any other value gives white; the bitmap size
        /// depends on whether the full screen or a thumbnail is being blanked.
        /// </summary>
        public void muteVideoScreen(int color, bool thumb_ = false, int cam_ = 0)
        {
            Brush   muteColor;
            switch (color)
            {
                case BLUE:
                    muteColor   = Brushes.Blue;
                    break;
                case BLACK:
                    muteColor   = Brushes.Black;
                    break;
                default:
                    muteColor   = Brushes.White;
                    break;
            }

            if (!thumb_)                                //通常再生時の青塗りブラシ
            {
                int     width_  = constClass.SCREEN_WIDTH;
                int     height_ = constClass.SCREEN_HEIGHT;

                Bitmap      canvas      = new System.Drawing.Bitmap(width_, height_);
                Graphics    graphics    = Graphics.FromImage(canvas);

                graphics.FillRectangle(muteColor, 0, 0, width_, height_);
                graphics.Dispose();

                MainForm.Form1Instance.screen = canvas;
            }
            else                                        //サムネイル用の青塗りブラシ
            {
                int     width_  = constClass.THUMB_WIDTH;
                int     height_ = constClass.THUMB_HEIGHT;

                Bitmap      canvas      = new System.Drawing.Bitmap(width_, height_);
                Graphics    graphics    = Graphics.FromImage(canvas);

                graphics.FillRectangle(muteColor, 0, 0, width_, height_);
                graphics.Dispose();

                switch (cam_)
                {
                    case 0:
                        MainForm.Form1Instance.thumbCam1   = canvas;
                        break;
                    case 1:
                        MainForm.Form1Instance.thumbCam2   = canvas;
                        break;
                    case 2:
                        MainForm.Form1Instance.thumbCam3   = canvas;
                        break;
                    case 3:
                        MainForm.Form1Instance.thumbCam4   = canvas;
                        break;
                    // Any index outside 0 to 3 blanks all four thumbnails with the same bitmap
                    // instance.
                    default:
                        MainForm.Form1Instance.thumbCam1   = canvas;
                        MainForm.Form1Instance.thumbCam2   = canvas;
                        MainForm.Form1Instance.thumbCam3   = canvas;
                        MainForm.Form1Instance.thumbCam4   = canvas;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the full path of the written file; applicationPath is concatenated directly, so
        /// it must already end with a directory separator.
        /// </summary>
        public string saveJPG()
        {
            string  path_       = MainForm.Form1Instance.pathes.applicationPath;
            System.DateTime now_ = System.DateTime.Now;
            // Fixed-width fields (4-digit year, then 2 digits each for month, day, hour, minute
            // and second) make text order match time order, which the oldest-first deletion relies
            // on.
            string  dateTimes_  =   string.Format("{0:0000}", now_.Year) +
                                    string.Format("{0:00}", now_.Month) +
                                    string.Format("{0:00}", now_.Day) +
                                    string.Format("{0:00}", now_.Hour) +
                                    string.Format("{0:00}", now_.Minute) +
                                    string.Format("{0:00}", now_.Second);
            string  fileName_   =  "Saved_" + dateTimes_ + ".jpg";

            IEnumerable<string> fileList_   = Directory.GetFiles(path_, "Saved_*");
            string[]            sortList_   = fileList_.OrderBy(f => f).ToArray();
            
            // When ten or more saved files exist, the oldest (first by name) is deleted before the
            // new one is written. This keeps the count around ten.
            if (fileList_.Count() >= 10)
            {
                File.Delete(sortList_[0]);
            }           

            Image   image_      = MainForm.Form1Instance.screen;
            // The screen image is copied so the save works on a bitmap of its own; only the copy
            // is disposed.
            Image   savedImage_ = new System.Drawing.Bitmap(image_);

            savedImage_.Save(path_ + fileName_, System.Drawing.Imaging.ImageFormat.Jpeg);
            savedImage_.Dispose();

            return  (path_ + fileName_);
        }

        /// <summary>
        /// Runs until the camera's receive flag is cleared, rebuilding the request whenever too
        /// many passes in a row read nothing.
        /// </summary>
        private void getMjpeg(string ipAddr, string portNum, CookieContainer cookie, int camera_)
        {
            byte[]  totalBytes_     = new byte[80 * 1024];
            byte[]  concatedBytes_  = new byte[0];
            byte[]  buffer_         = new byte[20 * 1024];
            byte[]  readBuffer_     = new byte[2 * 1024];

            int                         byteReaded_;
            headerDatas                 headerData_ = new headerDatas();
            byte[]                      jpgData_;
            int                         earlyLossCnt_   = 0;

            int                 earlyReadCnt_ = 8;
            MemoryStream        buffeStream_  = new MemoryStream();
            MemoryStream        jpgStream_    = new MemoryStream();

            HttpWebRequest      mjpegWeb;

            // The buffers start empty; the sizes allocated above are discarded.
            totalBytes_     = concatedBytes_.ToArray();
            buffer_         = concatedBytes_.ToArray();

            while (true)
            {
                mjpegWeb                = (HttpWebRequest)WebRequest.Create("http://" + ipAddr + ":" + portNum + "/cgi-bin/mjpeg.cgi");
                mjpegWeb.CookieContainer= cookie;
                mjpegWeb.Method         = "GET";
                mjpegWeb.UserAgent      = "UDP Sound Receiver";
                mjpegWeb.Timeout        = 5000;
                mjpegWeb.KeepAlive      = true;

                bool    reconnect_      = false;

                // Each pass reads a batch of chunks, appends it to totalBytes_ and extracts at
                // most one frame.
                while (MainForm.Form1Instance.receiveFlags[camera_])
                {
                    // While another camera is selected no data is read and the accumulated bytes
                    // are dropped, so parsing restarts on fresh data once this camera is selected
                    // again.
                    while ((camera_ != MainForm.Form1Instance.selectedCamera) && MainForm.Form1Instance.receiveFlags[camera_])
                    {
                        totalBytes_ = concatedBytes_.ToArray();

                        //再生中カメラ以外は受信を避ける
                        if (!MainForm.Form1Instance.receiveFlags[camera_])
                        {
                            mjpegWeb.Abort();
                            return;
                        }

                        Thread.Sleep(50);
                    }

                    byteReaded_     = 0;
                    buffer_         = concatedBytes_.ToArray();
                    buffeStream_.SetLength(0);

                    mjpegWeb.CookieContainer = cookie;

                    // Up to earlyReadCnt_ reads of at most 2048 bytes each, so a pass gathers at
                    // most 16 KB; only WebException is caught here, and it counts as an empty
                    // read.
                    for (int i = 0; i < earlyReadCnt_; i++)
                    {
                        try
                        {
                            Stream  httpStream_ = mjpegWeb.GetResponse().GetResponseStream();
                            byteReaded_         = httpStream_.Read(readBuffer_, 0, readBuffer_.Length);
                        }
                        catch (WebException exception)
                        {
                            Debug.WriteLine(exception);
                            byteReaded_ = 0;
                        }

                        if (byteReaded_ > 0)
                        {
                            buffeStream_.Write(readBuffer_, 0, byteReaded_);
                        }
                    }

                    buffer_ = buffeStream_.ToArray();

                    if (buffer_.Length > 0)
                    {
                        totalBytes_     = totalBytes_.Concat(buffer_).ToArray();
                        // Unparsed bytes left over from earlier passes stay at the front of
                        // totalBytes_, so a header split across passes is found once the rest
                        // arrives.
                        headerData_     = getDatas_from_header(totalBytes_);

                        if (headerData_.Valid)
                        {
                            // Waits until the whole JPEG plus the two bytes after it are buffered;
                            // example: jpgStart 166 and jpgSize 5000 give jpgEnd 5166, so at least
                            // 5168 bytes are needed.
                            if ((totalBytes_.Length >= (long)headerData_.jpgEnd + 2) && (headerData_.jpgSize > 0))
                            {

                                jpgData_        = new byte[headerData_.jpgSize];
                                Array.Copy(totalBytes_, headerData_.jpgStart, jpgData_, 0, headerData_.jpgSize);

                                // Checked again because the selection can change during the reads;
                                // the frame's bytes are consumed from the buffer either way.
                                if (camera_ == MainForm.Form1Instance.selectedCamera)
                                {
                                    try
                                    {
                                        // Font at twice the system menu font size, used for the
                                        // overlay text.
                                        System.Drawing.Font     font        = new System.Drawing.Font(System.Drawing.SystemFonts.MenuFont.Name,
                                                                                                        System.Drawing.SystemFonts.MenuFont.Size * 2,
                                                                                                        System.Drawing.SystemFonts.MenuFont.Style);


                                        // The frame is read from a stream of its own that starts
                                        // at the JPEG and stays with the bitmap; jpgStream_ only
                                        // carries the bytes after the frame, below.
                                        Image   frame_      = new System.Drawing.Bitmap(new MemoryStream(jpgData_));

                                        //上下反転処理
                                        if (MainForm.Form1Instance.cameraSettings[camera_].inversePicture)
                                        {
                                            frame_.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                                        }

                                        //テキスト重ね書き処理
                                        if (MainForm.Form1Instance.cameraSettings[camera_].overlayString)
                                        {
                                               Graphics     graphics_        = Graphics.FromImage(frame_);
                                               int          xPos             = 2, yPos = 2;
                                               
                                               // Four black copies offset by one pixel diagonally,
                                               // then white on top, give the text a dark outline
                                               // that reads on light and dark frames.
                                               graphics_.DrawString(MainForm.Form1Instance.cameraSettings[camera_].overlayStringData, font, Brushes.Black, xPos -1, yPos -1);
                                               graphics_.DrawString(MainForm.Form1Instance.cameraSettings[camera_].overlayStringData, font, Brushes.Black, xPos -1, yPos +1);
                                               graphics_.DrawString(MainForm.Form1Instance.cameraSettings[camera_].overlayStringData, font, Brushes.Black, xPos +1, yPos -1);
                                               graphics_.DrawString(MainForm.Form1Instance.cameraSettings[camera_].overlayStringData, font, Brushes.Black, xPos +1, yPos +1);
                                               graphics_.DrawString(MainForm.Form1Instance.cameraSettings[camera_].overlayStringData, font, Brushes.White, xPos, yPos);

                                               graphics_.Dispose();
                                        }

                                        MainForm.Form1Instance.screen = frame_;
                                        font.Dispose();
                                    }
                                    catch (Exception ex_)
                                    {
                                        Debug.WriteLine(ex_);
                                    }
                                }

                                // Everything after jpgEnd + 2 is kept as the start of the next
                                // part, and the frame and its trailing two bytes are dropped.
                                jpgStream_.SetLength(0);
                                jpgStream_.Write(totalBytes_, (headerData_.jpgEnd + 2), (totalBytes_.Length - (headerData_.jpgEnd + 2)));
                                totalBytes_ = jpgStream_.ToArray();

                            }

                            jpgStream_.SetLength(0);
                            jpgData_    = null;
                            // A valid header resets the empty-read count even when the frame is
                            // not yet complete.
                            earlyLossCnt_ = 0;

                            Thread.Sleep(10);
                        }
                    }
                    else
                    {
                        // Only passes that read nothing count; passes with data but no valid
                        // header change nothing.
                        earlyLossCnt_++;
                    }

                    // Past 100 empty passes since the last valid header, the request is aborted
                    // and the outer loop builds a new one.
                    if (earlyLossCnt_ > 100)   //受信失敗時に強制終了
                    {
                        mjpegWeb.Abort();
                        reconnect_ = true;
                        earlyLossCnt_ = 0;
                        break;
                    }
                }

                // Reaching here without reconnect_ means the receive flag was cleared, so the
                // request is aborted and the method returns.
                if (!reconnect_)
                {
                    mjpegWeb.Abort();
                    return;
                }
            }
        }

        /// <summary>
        /// Takes one snapshot; a 3000 ms timeout bounds how long one camera can hold up the
        /// thumbnail round.
        /// </summary>
        private void getJPG(string ipAddr_, int portNum_, CookieContainer cookie_, int camera_)
        {
            httpClass   httpClass_  = new httpClass();

            HttpWebRequest      webRequest_;
            string              url_    = "http://" + ipAddr_ + ":" + portNum_
                                            + "/cgi-bin/get_jpg.cgi";

            webRequest_             = (HttpWebRequest)WebRequest.Create(url_);
            webRequest_.Method      = "GET";
            webRequest_.UserAgent   = "UDP Sound Receiver";
            webRequest_.Timeout     = 3000;
            webRequest_.KeepAlive   = false;
            webRequest_.CookieContainer = cookie_;

            Stream      responceStream_ = null;

            try
            {
                // Any failure here is only logged, leaving the stream null and the thumbnail
                // unchanged.
                responceStream_         = webRequest_.GetResponse().GetResponseStream();
            }
            catch (Exception exception)
            {
                Debug.WriteLine("サムネイル更新エラー:" + exception);
            }

            if (responceStream_ != null)
            {
                Image   image_;
                try
                {
                    // The decoded source is disposed once createThumb has drawn it into a new
                    // bitmap; an undecodable response is logged and dropped, and the finally block
                    // closes the stream in both cases.
                    using (Image source_ = Image.FromStream(responceStream_))
                    {
                        image_  = createThumb(source_, constClass.THUMB_WIDTH, constClass.THUMB_HEIGHT);
                    }
                }
                catch (ArgumentException exception)
                {
                    Debug.WriteLine("サムネイル更新エラー:" + exception);
                    return;
                }
                finally
                {
                    responceStream_.Close();
                }

                if (MainForm.Form1Instance.cameraSettings[camera_].inversePicture)
                {
                    image_.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                }

                // Indexes outside 0 to 3 match no case, so the image is dropped.
                switch (camera_)
                {
                    case 0:
                        MainForm.Form1Instance.thumbCam1   = image_;
                        break;
                    case 1:
                        MainForm.Form1Instance.thumbCam2   = image_;
                        break;
                    case 2:
                        MainForm.Form1Instance.thumbCam3   = image_;
                        break;
                    case 3:
                        MainForm.Form1Instance.thumbCam4   = image_;
                        break;
                }
            }

            return;
        }

        /// <summary>
        /// Returns Valid only when a full HEADER_LENGTH_MAX window follows the marker, four lines
        /// can be split from it and the size field parses as a non-negative number.
        /// </summary>
        private headerDatas getDatas_from_header(byte[] inBytes_)
        {
            headerDatas  headerData_ = new headerDatas();

            // ASCII decoding yields one character per byte, so character indexes in totalString
            // equal byte indexes in inBytes_.
            string      totalString = System.Text.Encoding.ASCII.GetString(inBytes_);
            headerData_.headerStart = totalString.IndexOf("--endof");

            if ((headerData_.headerStart >= 0) && (totalString.Length - headerData_.headerStart >= HEADER_LENGTH_MAX))
            {
                totalString             = totalString.Substring(headerData_.headerStart, HEADER_LENGTH_MAX);

                // The window can run past the header into JPEG bytes; only the first four pieces
                // are used.
                string[]    csvString   = totalString.Replace("\r\n", "\n").Split('\n');

                if (csvString.Length < 4)
                {
                    headerData_.Valid   = false;
                    return headerData_;
                }

                // Assumes each of the four lines ended with a CR LF pair; example: lengths 14, 24,
                // 20 and 0 give 58 + 8 = 66, so a marker at 100 puts jpgStart at 166.
                headerData_.headerSize  =   csvString[0].Length +
                                            csvString[1].Length +
                                            csvString[2].Length +
                                            csvString[3].Length + 8;   //8:改行文字分

                headerData_.jpgStart    = headerData_.headerStart + headerData_.headerSize;

                // The number starts two characters after the colon; example: "Size: 5000" has its
                // colon at 4, so parsing starts at 6 and reads 5000.
                int         sizeStart_  = csvString[2].IndexOf(":") + 2;
                string      tmpString_  = (sizeStart_ <= csvString[2].Length) ? csvString[2].Substring(sizeStart_) : string.Empty;
                int         jpgSize_;

                // The bound is computed in long so that jpgEnd + 2, used later as an index and
                // count, cannot overflow int.
                if (!Int32.TryParse(tmpString_, out jpgSize_) || (jpgSize_ < 0) ||
                    ((long)headerData_.jpgStart + jpgSize_ + 2 > Int32.MaxValue))
                {
                    headerData_.Valid   = false;
                    return headerData_;
                }

                headerData_.jpgSize     = jpgSize_;
                headerData_.jpgEnd      = headerData_.jpgStart + headerData_.jpgSize;

                headerData_.Valid       = true;
            }
            else
            {
                headerData_.Valid       = false;
            }

            return headerData_;
        }

        /// <summary>
        /// Each scale factor multiplies and divides by the same dimension, so w equals wid and h
        /// equals hei: the source is stretched to the full thumbnail with zero offsets, and its
        /// aspect ratio is not kept.
        /// </summary>
        private Image createThumb(Image im, int wid, int hei)
        {
            Bitmap  bmp = new Bitmap(wid, hei);
            Graphics    g   = Graphics.FromImage(bmp);

            // White background under the drawn image.
            g.FillRectangle(new SolidBrush(Color.White), 0, 0, wid, hei); 

            float       w   = (float)im.Width  * wid / im.Width;
            float       h   = (float)im.Height * hei / im.Height;

            g.DrawImage(im, (wid - w) / 2, (hei - h) / 2, w, h);
            g.Dispose();

            return bmp;
        }
    }
}
