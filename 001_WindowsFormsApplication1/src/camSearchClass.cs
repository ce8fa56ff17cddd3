/*
 * Finds cameras by multicast UDP: a JSON search command is sent from each up, non-loopback IPv4
 * address, and the host:port in each reply is collected. searchCamera first finds a free UDP port,
 * binds one UdpClient to it on each such address, and sends through each. A listener thread per
 * client parses datagrams as receiveJsonData and appends Data.Host and Data.Port to a shared list
 * under a lock. After the timeout the clients are closed, which ends the listeners, the threads
 * are joined, and the strings are returned, or null when none came.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Net;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using System.Net.NetworkInformation;


namespace WindowsFormsApplication1
{
    internal class camSearchClass
    {
        public const string MULTICAST_ADDRESS = "239.255.255.247";
        public const int MULTICAST_PORT = 7874;
        /// <summary>
        /// First local port tried for receiving replies; searchCamera counts up from it to a free
        /// one.
        /// </summary>
        public const int MULTICAST_SOURCE_PORT = 50000;
        public const int MULTICAST_TIMETOLIVE = 4;
        /// <summary>
        /// Milliseconds. The parameterless search uses it for each of its two waits, so a default
        /// search takes about two seconds plus setup.
        /// </summary>
        public const int MULTICAST_TIMEOUT = 1000;

        UdpClient sendUdp;

        /// <summary>
        /// Sends to the address in the application settings rather than to MULTICAST_ADDRESS, and
        /// waits 1000 ms instead of the 5000 ms default of the other overload.
        /// </summary>
        public string[] searchCamera(){
            // デフォルトのマルチキャストアドレスで検索する
            return     searchCamera(Properties.Settings.Default.SearchAddress,MULTICAST_PORT , MULTICAST_SOURCE_PORT, MULTICAST_TIMETOLIVE, MULTICAST_TIMEOUT);
        }

        // searchCamera実行メソッド
        public string[] searchCamera(string ipAddr_, int sendPort_,int receivePort_ = 50000,short timeToLive_=4,int timeOut_=5000){
            
            // Shared by all listener threads; each access below is under lock(stringArray).
            ArrayList stringArray = new ArrayList(new string[] { });
            IPAddress addr = IPAddress.Parse(ipAddr_);
            int port = sendPort_;

            // 使用可能なポート定義
            int availableReceivePort = receivePort_;

            // IPEndPointとのポートが競合しないポートのチェック
            bool portInUse;
            // Example: with 50000 and 50001 both held by UDP listeners, the first pass moves to
            // 50001 and the second to 50002, and the loop ends when a check finds no listener on
            // the current port. Only UDP listeners on this machine are checked, and the list is
            // fetched anew on each pass.
            do{
                // ローカルIPエンドポイントの取得
                IPEndPoint[] ipEndpoints = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();

                // ポートが使用されているか判定
                portInUse = (ipEndpoints.Where(p => p.Port == availableReceivePort).Count() > 0);

                // 使用可能ならば使うポートは更新しない
                // 使用可能でいなければつかうポートーは１繰り上げる
                if (portInUse){
                    availableReceivePort++;
                    }
                // Reaching 65536 means every port from the start value up has a listener, so the
                // search returns null without sending anything.
                if (availableReceivePort == 65536){
                    Debug.WriteLine("ポートが空いてない");
                    return null;
                    }
            } while (portInUse);

            Debug.WriteLine("使用ポート:" + availableReceivePort);
            // カメラ検索の発進では，ひとつかそれ以上のローカルエンドポイントを設定してもしなくてもいい
            // ひとつのローカルエンドポイントを指定しない場合，サーバがベストと判断するものが選択される
            receivePort_ = availableReceivePort;

            short ttl = timeToLive_;
            IPEndPoint ipe = new IPEndPoint(addr, port);
            // Starts as any address; each Receive overwrites it with the sender of the datagram.
            IPEndPoint remoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, receivePort_);

            // Command送信用データの作成
            sendJsonData sd = new sendJsonData();
            DataContractJsonSerializer dcJS2 = new DataContractJsonSerializer(typeof(sendJsonData));
            MemoryStream ms = new System.IO.MemoryStream();
            sd.Command = "Search_Everio2012Regular";
            dcJS2.WriteObject(ms,sd);
            Byte[] sendBytes = ms.ToArray();
            
            // マルチキャストの送信(全てのネットワークインターフェースを列挙する)
            NetworkInterface[] targetInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            // Every client opened, one for each local address. Each has a listener of its own.
            var sendUdps = new System.Collections.Generic.List<UdpClient>();
            int counts = targetInterfaces.Count();

            // インターフェースの数だけ ループする
            for (int i = 0; i < counts; i++){
                
                if(targetInterfaces[i].OperationalStatus == OperationalStatus.Up){

                    // インターフェースに割り当てられたIPアドレスの数だけループする
                    var unicastAddresses = targetInterfaces[i].GetIPProperties().UnicastAddresses;

                    // インターフェースの設定を列挙（取りこぼしを減らすために最初に呼んでおく）
                    for (int k = 0; k < unicastAddresses.Count; k++)
                    {

                        // インターフェースからアドレスを取得
                        var ip = unicastAddresses[k].Address;

                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (ip.ToString() != "127.0.0.1" )             // 127.0.0.1 を除く
                            {
                                // ローカルIPエンドポイントの取得
                                IPEndPoint LIPe = new IPEndPoint(ip, receivePort_);

                     // UDPクラスのインスタンスの初期化
                                sendUdp = new UdpClient(LIPe);
                                sendUdps.Add(sendUdp);

                                // TTLの設定
                                sendUdp.Ttl = ttl;
                                sendUdp.Send(sendBytes, sendBytes.Length, ipe);

                            }
                        }
                    }
                }
            }

            // 受信に関連するメンバの初期化
            int replyCount = 0;
            DataContractJsonSerializer dcJS = new DataContractJsonSerializer(typeof(receiveJsonData));

            var pollings = new System.Collections.Generic.List<Thread>();
            // In C# 5 and later each foreach pass has its own udp variable, so each thread gets
            // the client from its own pass.
            foreach (UdpClient udp in sendUdps)
            {
            var polling = new Thread(delegate () {
                byte[] receivedByte = new byte[] { };
                // Each listener parses from a stream of its own, which the main thread does not
                // close.
                MemoryStream received = new MemoryStream();

                while (true)
                {
                    try{
                        // Receive blocks. Closing the client from the main thread raises the
                        // SocketException that ends this loop.
                        receivedByte = udp.Receive(ref remoteEP);
                        }
                    catch (SocketException e){
                        System.Diagnostics.Debug.WriteLine(e);
                        udp.Close();
                        return;
                        }
                    catch (ObjectDisposedException){
                        // Closed while this listener was between two receives.
                        return;
                        }

                    // The stream is rewound before parsing and emptied after it, so each datagram
                    // is parsed on its own.
                    received.Write(receivedByte, 0, receivedByte.Length);
                    received.Seek(0, SeekOrigin.Begin);
                    receiveJsonData rd;
                    try{
                        rd = dcJS.ReadObject(received) as receiveJsonData;
                        }
                    catch (SerializationException e){
                        // A datagram that is not a reply is skipped.
                        System.Diagnostics.Debug.WriteLine(e);
                        rd = null;
                        }
                    received.SetLength(0);

                    // 受信したデータ量がゼロ以上の時のみ実行する (Dataのない返信は除く)
                    if (receivedByte.Length > 0 && rd != null && rd.Data != null)
                    {
                        // Each reply adds one entry; for example, Host "cam1" and Port 80 give
                        // "cam1:80". Replies from one camera through two interfaces give two
                        // entries, as nothing removes duplicates.
                        Data returnResult = rd.Data;
                        lock (stringArray){
                            stringArray.Add(returnResult.Host + ":" + returnResult.Port);
                            replyCount++;
                            }

                        System.Diagnostics.Debug.WriteLine(returnResult.Host + ":" + returnResult.Port);
                    }

                    // CPU占有率が高いようならSleepを噛ます
                    Thread.Sleep(10);
                }
            });
            polling.Start();
            pollings.Add(polling);
            }

            // Replies are collected only during this wait, while the listeners keep running on
            // their own threads.
            Thread.Sleep(timeOut_);

            ms.Close();

            // Closing wakes each listener out of its blocking Receive, and it ends; the search waits
            // for that, as an Abort that meets a listener while it ends crashes Mono.
            foreach (UdpClient udp in sendUdps)
                udp.Close();

            // Each listener leaves its loop through the SocketException or ObjectDisposedException
            // handler, so these joins return once every listener has seen its client closed.
            foreach (Thread polling in pollings)
                polling.Join();

            ipe = null;
            remoteEP = null;
            ms = null;
            pollings = null;
            sendUdp = null;
            dcJS = null;
            dcJS2 = null;
            sd = null;

            // A second wait of the same length follows the joins, so a search lasts at least twice
            // timeOut_.
            Thread.Sleep(timeOut_);
            // 配列の存在検出
            if (replyCount == 0){
                // No replies give null rather than an empty array, the same result as when no port
                // was free.
                return null;
            }else{
                return (string[])stringArray.ToArray(typeof(string));
            }        
        }

        // 送信データのパース
        [DataContract]
            public class sendJsonData
        {
            private string _Command;
            [DataMember]
            public string Command
            {
                get { return _Command; }
                set { _Command = value; }
            }
        }

        // 受信データのパース
        [DataContract]
            public class receiveJsonData
        {
            private string _Requested;
            private string _Result;
            private Data _Data;
            [DataMember]
            public string Requested
            {
                get { return _Requested; }
                set { _Requested = value; }
            }
            [DataMember]
            public string Result
            {
                get { return _Result; }
                set { _Result = value; }
            }
            /// <summary>
            /// The JSON key Data maps to this property; searchCamera reads only Host and Port from
            /// it and ignores Requested and Result.
            /// </summary>
            [DataMember(Name="Data")]
            public Data Data
            {
                get { return _Data; }
                set { _Data = value; }
            }
        }

       [DataContract]
         public class Data
        {
            private string _CameraName;
            private string _Scheme;
            private string _Host;
            private int _Port;
            [DataMember]
            public string CameraName
            {
                get { return _CameraName; }
                set { _CameraName = value; }
            }
            [DataMember]
            public string Scheme
            {
                get { return _Scheme; }
                set { _Scheme = value; }
            }
            [DataMember]
            public string Host
            {
                get { return _Host; }
                set { _Host = value; }
            }
            [DataMember]
            public int Port
            {
                get { return _Port; }
                set { _Port = value; }
            }

        }
        }
}
