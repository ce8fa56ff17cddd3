/*
 * Receives a camera's audio stream over HTTP and plays it through DirectSound. createWavFormat and
 * createBufferDescription describe 16 kHz mono 16-bit PCM in a one-second secondary buffer.
 * getLpcm reads the stream in pieces of up to 2048 bytes and appends them to a byte buffer.
 * getDatas_from_header then locates each chunk's marker, header and sample length; complete chunks
 * are cut out, gathered in groups and written for playback, and leftover bytes carry over. The
 * loop idles while the camera is unselected or muted and releases its objects once MainForm's
 * receive flag clears.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class wavClass
    {
        /// <summary>
        /// This many characters after the marker must be present before a header is parsed, and its
        /// four lines must fit within them.
        /// </summary>
        public const int HEADER_LENGTH_MAX = 80;
        public const int WAV_CHANNELS = 1;	//モノラル＝１，ステレオ＝２
        public const int WAV_SAMPLES_PER_SEC = 16000;	//標本化周波数16kHzの場合，16000
        public const int WAV_BITS_PER_SAMPLE = 16;	//１標本化あたりのビット数
        public const int WAV_PLAY_BUFFRING_COUNT = 1;  //lpcm取得時のデータ量調整間隔　大きくすると再生遅延
        public const int WAV_INIT_BUFFRING_COUNT = 1;   //lpcm取得開始時の読み込み回数
        public const int WAV_INIT_BUFFRING_INTERVAL = 0; //lpcm取得開始タイミング開始時に入れる待ち時間
        public const int WAV_BUFFRING_INTERVAL = 0;    //lpcm遅延調整　通常は０

        /// <summary>
        /// At 32000 bytes per second this gives a 32000-byte secondary buffer.
        /// </summary>
        public const int SECONDARY_BUFFER_SECONDS = 1;	//セカンダリバッファのサイズ(秒)
        //WAVEフォーマット情報の作成
        public WaveFormat createWavFormat(Int16 channels_, int samplesPerSecond_, Int16 bitsPerSample_)
        {
            WaveFormat wf = new WaveFormat();
            //16bit linearPCMフォーマット（無圧縮）は１を指定すれば良い．
            wf.FormatTag = WaveFormatTag.Pcm;
            //モノラル = 1 ステレオ = 2など
            wf.Channels = channels_;
            wf.SamplesPerSecond = samplesPerSecond_;
            wf.BitsPerSample = bitsPerSample_;
            //データの最小単位？
            //ステレオ16bitなら２バイトx２チャンネルで４バイト単位
            wf.BlockAlign = (Int16)(wf.Channels * (wf.BitsPerSample / 8)); //2 =(1 *(16 / 8))
            wf.AverageBytesPerSecond = wf.BlockAlign * wf.SamplesPerSecond; //32000 = 2 * 16000
            return wf;
        }
        //バッファ情報の作成
        public BufferDescription createBufferDescription(WaveFormat wf)
        {
            BufferDescription desc = new BufferDescription();
            //バッファサイズをdwBufferBytesに設定
            desc.BufferBytes = wf.AverageBytesPerSecond * SECONDARY_BUFFER_SECONDS;
            // ControlVolume is what allows getLpcm to set Volume. GlobalFocus keeps the sound
            // audible while another application has focus.
            desc.ControlVolume = true;
            desc.Format = wf;
            desc.GlobalFocus = true;
            return desc;
        }

        /// <summary>
        /// Offsets are byte indexes into the array given to getDatas_from_header. wavEnd is one
        /// past the last sample byte, and the fields are meaningful only when Valid is true.
        /// </summary>
        public struct headerDatas
        {
            public bool Valid;
            public int headerStart;
            public int headerSize;
            public int wavStart;
            public int wavSize;
            public int wavEnd;
        }
        public headerDatas getDatas_from_header(byte[] inBytes_)
        {
            headerDatas headerResult;
            headerResult = new headerDatas();
            //バイナリデータをstringに
            string buff = System.Text.Encoding.ASCII.GetString(inBytes_);

            //ヘッダの先頭情報を検索
            headerResult.headerStart = buff.IndexOf("--endof");
            //ヘッダが無かったら
            if (headerResult.headerStart < 0)
            {
                //ダミー１
                headerResult.Valid = false;
                return headerResult;
            }
            //ヘッダ情報が全部届いていなかったら
            if (buff.Length < headerResult.headerStart + HEADER_LENGTH_MAX)
            {
                headerResult.Valid = false;
                return headerResult;
            }

            //ヘッダ情報の切取
            buff = buff.Substring(headerResult.headerStart, HEADER_LENGTH_MAX); //80バイト切り出し

            //改行ごとに分割
            string[] buffSplit = buff.Replace("\r\n", "\n").Split('\n');
            //ヘッダの行数が足りなかったら
            if (buffSplit.Length < 4)
            {
                headerResult.Valid = false;
                return headerResult;
            }

            //ヘッダのサイズ計算（コードNo.を'\n'で数えるのはやめた方がいい）
            headerResult.headerSize = buffSplit[0].Length + buffSplit[1].Length + buffSplit[2].Length + buffSplit[3].Length + 8;
            //wavデータの先頭を計算
            headerResult.wavStart = headerResult.headerStart + headerResult.headerSize;
            //wavのサイズを計算(ヘッダから読み出し)

            int sizeStart = buffSplit[2].IndexOf(":") + 2;
            int wavSize;
            // Rejects a missing, non-numeric or negative size, and one so large that wavEnd + 2,
            // used by getLpcm, would overflow int.
            if (sizeStart > buffSplit[2].Length
                || !int.TryParse(buffSplit[2].Substring(sizeStart), out wavSize)
                || wavSize < 0
                || wavSize > int.MaxValue - headerResult.wavStart - 2)
            {
                headerResult.Valid = false;
                return headerResult;
            }
            headerResult.wavSize = wavSize;
            //wavデータの終端を計算
            headerResult.wavEnd = headerResult.wavStart + headerResult.wavSize;
            headerResult.Valid = true;
            return headerResult;
        }
        /// <summary>
        /// Reads the selection once, so the stream stays tied to this camera index even if the
        /// selection later changes.
        /// </summary>
        public void getLpcm()
        {
            int selectedCamera;
            selectedCamera = MainForm.Form1Instance.selectedCamera;
            string ipAddr = MainForm.Form1Instance.cameraSettings[selectedCamera].ipAddress;
            string portNum = MainForm.Form1Instance.cameraSettings[selectedCamera].portNumber;
            CookieContainer cookie = MainForm.Form1Instance.cookieContainers[selectedCamera];

            getLpcm(ipAddr, portNum, cookie, selectedCamera);
        }
        /// <summary>
        /// Blocks the calling thread until receiveFlags[cam] becomes false.
        /// </summary>
        public void getLpcm(string ipAddr, string portNum, CookieContainer cookie, int cam)
        {
            HttpWebRequest req;
            System.IO.Stream stream;
            MemoryStream memStream = new MemoryStream();
            MemoryStream memStream2 = new MemoryStream();
            MemoryStream memStreamJoin = new MemoryStream();
            Device soundPlayer; // 音声再生するデバイスーオブジェクト
            Microsoft.DirectX.DirectSound.Buffer secondaryBuffer; // セカンダリバッファオブジェクト
            BufferDescription desc; //バッファ詳細情報オブジェクト

            soundPlayer = new Device();
            //協調レベルの設定
            soundPlayer.SetCooperativeLevel(MainForm.Form1Instance.handler, CooperativeLevel.Priority);

            //WAVEフォーマットを取得
            desc = createBufferDescription(createWavFormat(WAV_CHANNELS, WAV_SAMPLES_PER_SEC, WAV_BITS_PER_SAMPLE));
            desc.GlobalFocus = true; //これはなくてもいいかも
            secondaryBuffer = new SecondaryBuffer(desc, soundPlayer);
            //音量調整
            secondaryBuffer.Volume = 0; //デシベルなので最大0，最小-10,000

            headerDatas wavHeaderResult_;
            int counter;
            byte[] bits = new byte[171];
            byte[] secBuff = new byte[8192 * 10];
            // An empty array, used to reset secBuff and wavBuffer to no bytes.
            byte[] addArea = new byte[0];
            byte[] readData = new byte[20480];
            byte[] readDataTemp = new byte[2048];
            byte[] readByte;
            Int32 funcResult;
            int readInterval = 0;
            byte[] wavBuffer = addArea;
            // While this is true, the pass uses the bytes from the start-up read instead of
            // reading again.
            bool startRead = true;

            //声を送ってくる場所にアクセス
            req = (HttpWebRequest)WebRequest.Create("http://" + ipAddr + ":" + portNum + "/cgi-bin/lpcm.cgi");
            req.CookieContainer = cookie;
            req.Method = "GET";
            req.UserAgent = "C2N Viewer Receiver";
            req.Timeout = 5000;
            req.KeepAlive = true;

            secBuff = addArea;

            funcResult = 0;
            //ストリーム開始待ち
            for (counter = 0; counter < WAV_INIT_BUFFRING_COUNT; counter++)
            {
                try
                {
                    stream = req.GetResponse().GetResponseStream();
                    // Read returns at most 2048 bytes and may return fewer. A result of 0, or a
                    // caught WebException, adds nothing.
                    funcResult = stream.Read(readDataTemp, 0, readDataTemp.Length);
                }
                catch (WebException we)
                {
                    System.Diagnostics.Debug.WriteLine(we);
                }
                if (funcResult > 0) memStream.Write(readDataTemp, 0, funcResult);
                Thread.Sleep(WAV_INIT_BUFFRING_INTERVAL); //初回読み込みの間隔
            }

            //おそらくループ対象はここから
            //実行中ループ
            while (MainForm.Form1Instance.receiveFlags[cam])
            {
                //自分がカメラを選んでいなかったら
                while (!(cam == MainForm.Form1Instance.selectedCamera) | !MainForm.Form1Instance.cameraSettings[cam].playSound)
                {
                    // Dropping secBuff discards any partial chunk, so after reselection the header
                    // search begins on fresh data.
                    secBuff = addArea;
                    secondaryBuffer.Stop(); //nvr2はこうしているのでこうしておく
                                            //253はこうしていないが大丈夫だった
                    if (!MainForm.Form1Instance.receiveFlags[cam])
                    {
                        req.Abort();
                        secondaryBuffer.Dispose();
                        soundPlayer.Dispose();
                        return;
                    }
                    Thread.Sleep(50);
                }

                //unsubscribed
                if (!startRead)
                {
                    funcResult = 0;
                    // Emptied before each read so that ToArray returns only the newly read bytes.
                    memStream.SetLength(0);
                    req.CookieContainer = cookie;
                    try
                    {
                        stream = req.GetResponse().GetResponseStream();
                        funcResult = stream.Read(readDataTemp, 0, readDataTemp.Length);
                    }
                    catch (WebException we) //Timeout
                    {
                        System.Diagnostics.Debug.WriteLine(we);
                        funcResult = 0;
                    }
                    //lpcmから読み込めたら
                    if (funcResult > 0) memStream.Write(readDataTemp, 0, funcResult);
                }
                //lpcm.cgiから読み込んだバイナリ配列を取得
                readData = memStream.ToArray();
                //lpcmからbyte配列が取れていたら
                if (readData.Length != 0)
                {
                    //取得したbyte配列をくっつける
                    secBuff = secBuff.Concat(readData).ToArray();
                    wavHeaderResult_ = getDatas_from_header(secBuff);
                    //ヘッダ情報が取れていたら
                    if (wavHeaderResult_.Valid)
                    {
                        // The samples and the two bytes after them, which the +2 below skips, must
                        // all be present; otherwise secBuff is kept for the next read. Example:
                        // wavStart 158 and wavSize 640 give wavEnd 798, so at least 800 bytes are
                        // needed.
                        if (secBuff.Length > wavHeaderResult_.wavEnd + 1)
                        {
                            bits = new byte[wavHeaderResult_.wavSize];
                            Array.Copy(secBuff, wavHeaderResult_.wavStart, bits, 0, wavHeaderResult_.wavSize);
                            // Carry the bytes after this chunk into a new secBuff, so the next
                            // header search starts at the next chunk, also past one with no samples.
                            memStream2.Write(secBuff, wavHeaderResult_.wavEnd + 2, secBuff.Length - (wavHeaderResult_.wavEnd + 2));
                            secBuff = memStream2.ToArray();
                            if (wavHeaderResult_.wavSize != 0)
                            {
                                // Chunks are gathered until readInterval exceeds
                                // WAV_PLAY_BUFFRING_COUNT. With 1 that means two chunks are
                                // appended and the third, appended too, triggers the write.
                                if (readInterval > WAV_PLAY_BUFFRING_COUNT)
                                {
                                    memStreamJoin.Write(bits, 0, wavHeaderResult_.wavSize);
                                    wavBuffer = memStreamJoin.ToArray();
                                    secondaryBuffer.Write(secondaryBuffer.WritePosition, wavBuffer, 0);
                                    wavBuffer = addArea;
                                    readInterval = 0;
                                    memStreamJoin.SetLength(0);
                                }
                                else
                                {
                                    memStreamJoin.Write(bits, 0, wavHeaderResult_.wavSize);
                                    readInterval++;
                                }
                                // Repeats the selection test after each chunk, stopping playback
                                // if the camera was switched; the next pass then waits in the idle
                                // loop.
                                if (!(cam == MainForm.Form1Instance.selectedCamera))
                                {
                                    secondaryBuffer.Stop();
                                }
                                else
                                {
                                    // Play starts at position 0 without looping whenever the
                                    // buffer has stopped.
                                    if (!secondaryBuffer.Status.Playing) secondaryBuffer.Play(0, BufferPlayFlags.Default);
                                }
                            }
                        }
                    }
                    else
                    {
                        //Invalid wav
                        Debug.WriteLine("");
                    }
                    memStream2.SetLength(0);
                    bits = null;
                    // Set only after a non-empty read, so every later pass reads fresh data.
                    startRead = false;
                    Thread.Sleep(WAV_BUFFRING_INTERVAL);  //音ができるだけ重ならないように少し待つ
                }//if(readData)
            }//while
            // Normal exit: stop playback, abort the HTTP request, then dispose the DirectSound
            // objects.
            secondaryBuffer.Stop();
            req.Abort(); // 接続中のhttp要求を終了させる
            secondaryBuffer.Dispose();
            soundPlayer.Dispose();
            return;
        } //function

    }
}
