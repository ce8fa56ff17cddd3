/*
 * Finds devices on the local network over UDP by sending a JSON search command and collecting the
 * Host field from JSON replies. searchCamera first picks a free local port. It then opens one
 * UdpClient on that port for each IPv4 address of every interface that is up, and sends the
 * command from each one to the given address and port. One listener thread per client adds reply
 * hosts to a shared list under a lock. After the timeout the sockets are closed, which ends each
 * blocking Receive, the threads are joined, and the hosts are returned, or null when none came.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

namespace WindowsFormsApplication1
{
    class camSearchClass
    {
        /// <summary>
        /// Request format: serialized as a JSON object whose only member is Command.
        /// </summary>
        [DataContract]
        public class sendJsonData
        {
            string command_;
            [DataMember]
            public string Command
            {
                get { return command_; }
                set { command_ = value; }
            }
        }

        /// <summary>
        /// Reply format; the search reads only Data, and a reply without it is ignored.
        /// </summary>
        [DataContract]
        public class receiveJsonData
        {
            string requested_;
            string result_;
            Data data_;

            [DataMember]
            public string Requested
            {
                get { return requested_; }
                set { requested_ = value; }
            }

            [DataMember]
            public string Result
            {
                get { return result_; }
                set { result_ = value; }
            }

            [DataMember(Name="Data")]
            public Data Data
            {
                get { return data_; }
                set { data_ = value; }
            }
        }

        /// <summary>
        /// Device details carried in a reply; searchCamera collects Host and logs Host with Port.
        /// </summary>
        [DataContract]
        public class Data
        {
            string cameraName_;
            string scheme_;
            string host_;
            int port_;

            [DataMember]
            public string CameraName
            {
                get { return cameraName_; }
                set { cameraName_ = value; }
            }

            [DataMember]
            public string Scheme
            {
                get { return scheme_; }
                set { scheme_ = value; }
            }

            [DataMember]
            public string Host
            {
                get { return host_; }
                set { host_ = value; }
            }

            [DataMember]
            public int Port
            {
                get { return port_; }
                set { port_ = value; }
            }

        }

        /// <summary>
        /// Holds the last client opened, while the full set lives in searchCamera's local list.
        /// </summary>
        private UdpClient sendUdp;

        /// <summary>
        /// receivePort_ is only the first port tried, timeToLive_ is the hop limit, and timeOut_ is
        /// the listening time in milliseconds.
        /// </summary>
        public string[] searchCamera(
            string ipAddr_,
            int sendPort_,
            int receivePort_ = 50000,
            short  timeToLive_ = 4,
            int timeOut_ = 5000
            )
        {
            // サーチした結果を配列で返す
            string[] outputArray = new string[0];
            // Collected hosts; listener threads add to it under a lock on the list itself.
            ArrayList stringArray = new ArrayList(outputArray);

            // 送信先のIP送信先ポート番号
            IPAddress remoteIpAddr = IPAddress.Parse(ipAddr_);
            int sendPort = sendPort_;

            // 受信側ポート番号を確かめる。空いていればOK
            int receivePort = receivePort_;
            bool portInUse;

            // Steps upward from receivePort_ until no active UDP listener uses the port; if 50000
            // and 50001 are taken, 50002 is used. Reaching 65536 means no port was free, and the
            // search returns null.
            do
            {
                var udpListeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
                portInUse = (from p in udpListeners where p.Port == receivePort select p).Count() > 0;
                if (portInUse)
                {
                    receivePort++;
                }
                // ポート番号が無い時
                if(receivePort == 65536)
                {
                    Debug.WriteLine("ポートが空いてない");
                    return null;
                }
            } while (portInUse);
            Debug.WriteLine("使用ポート:" + receivePort);

            short timeToLive = timeToLive_;

            IPEndPoint remoteEP = new IPEndPoint(remoteIpAddr, sendPort);
            IPEndPoint replyEP = new IPEndPoint(IPAddress.Any, receivePort);


            // 送信するデータのインスタンスを作る
            sendJsonData sd = new sendJsonData();
            // 送信するデータの初期設定(サーチする数だけ送る............)
            DataContractJsonSerializer sendJS = new DataContractJsonSerializer(typeof(sendJsonData));
            MemoryStream ms = new MemoryStream();
            // WriteObject turns sd into the JSON bytes that are sent unchanged from every local
            // address.
            sd.Command = "Search_Everio2012Regular";

            sendJS.WriteObject(ms, sd);
            byte[] sendByte = ms.ToArray();

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            // Every client opened, one for each local address. Each has a listener of its own.
            var sendUdps = new System.Collections.Generic.List<UdpClient>();

            int adapterCount = adapters.Count();

            // 指定された場所を除く、全てのIPアドレスでサーチをかける
            for ( int i = 0; i < adapterCount; i++)
            {
                // Only interfaces that are up, and of their addresses only IPv4 ones other than
                // loopback, get a client.
                if (adapters[i].OperationalStatus == OperationalStatus.Up)
                {
                    System.Net.NetworkInformation.UnicastIPAddressInformationCollection uniCast = adapters[i].GetIPProperties().UnicastAddresses;
                    for (int j = 0; j < uniCast.Count; j++)
                    {
                        IPAddress myIpAddr = uniCast[j].Address;
                        if (myIpAddr.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (myIpAddr.ToString() != "127.0.0.1")
                            {
                                // Binding to this local address on the chosen port makes replies
                                // sent to it arrive on this client, and the same port can be
                                // reused because each endpoint's address differs.
                                IPEndPoint localEP = new IPEndPoint(myIpAddr, receivePort);
                                sendUdp = new System.Net.Sockets.UdpClient(localEP);
                                sendUdps.Add(sendUdp);
                                // TTL caps how many router hops the datagram may cross, 4 by
                                // default.
                                sendUdp.Ttl = timeToLive;
                                sendUdp.Send(sendByte, sendByte.Length, remoteEP);
                            }
                        }
                    }
                }
            }
            Debug.WriteLine(Encoding.UTF8.GetString(sendByte) + " を送信");

            int replyCount = 0;
            DataContractJsonSerializer dcJS = new DataContractJsonSerializer(typeof(receiveJsonData));
            //受信開始！！！ (クライアントごとに受信スレッド)
            var listenerThreads = new System.Collections.Generic.List<Thread>();
            foreach (UdpClient udp in sendUdps)
            {
            // Each thread captures its own udp and blocks in Receive; a SocketException or
            // ObjectDisposedException, raised once the caller closes the socket, ends the thread.
            Thread listenerThread = new Thread(() =>
            {
                byte[] receivedByte = new byte[0];
                // Each listener parses from a stream of its own, which the caller does not close.
                MemoryStream received = new MemoryStream();
                while (true)
                {
                    try { receivedByte = udp.Receive(ref replyEP); } catch (SocketException) { return; } catch (ObjectDisposedException) { return; }
                    received.Write(receivedByte, 0, receivedByte.Length);
                    // Rewinds so ReadObject parses the datagram just written from its start.
                    received.Seek(0, SeekOrigin.Begin);
                    receiveJsonData receiveD;
                    // A datagram that is not a reply, or one without Data, is skipped.
                    try { receiveD = dcJS.ReadObject(received) as receiveJsonData; } catch (SerializationException) { receiveD = null; }
                    Data receiveData = receiveD == null ? null : receiveD.Data;

                    // Empties the stream so the next datagram is parsed on its own rather than
                    // appended to this one.
                    received.SetLength(0);

                    if (receivedByte.Length > 0 && receiveData != null)
                    {
                        // The list and replyCount change together under one lock because several
                        // listener threads may add at once.
                        lock (stringArray)
                        {
                            stringArray.Add(receiveData.Host);
                            replyCount++;
                        }
                        Debug.WriteLine(receiveData.Host + ":" + receiveData.Port);
                    }
                    Thread.Sleep(5);
                }
            });
            listenerThread.Start();
            listenerThreads.Add(listenerThread);
            }
            // １回目 送信から特定時間 受信を続ける
            Thread.Sleep(timeOut_);
            // Closing the sockets ends the blocking Receive on each listener thread.
            ms.Close();    // メモリストリームを閉じる。
                               // 最後にクローズ
            sendUdps.ForEach(udp => udp.Close());
            // 2回目
            sendUdps.ForEach(udp => udp.Close());
            // Join waits until every listener has left its loop, so nothing else touches
            // stringArray or replyCount afterwards.
            listenerThreads.ForEach(listenerThread => listenerThread.Join());

            // インスタンス・スレッドクリア
            remoteEP = null;
            replyEP = null;
            ms = null;
            listenerThreads = null;
            sendUdp = null;
            dcJS = null;
            sd = null;
            sendJS = null;

            // A second wait of the same length follows the joins, so a search takes at least twice
            // timeOut_, 10000 ms by default.
            Thread.Sleep(timeOut_);
            // replyCount counts only non-empty datagrams, so zero means no host was collected.
            if (replyCount == 0)
            {
                return null;
            }
            else
            {
                // Copies the hosts into a typed array in the order they were recorded; a device
                // answering several local addresses appears once per reply.
                outputArray = (string[])stringArray.ToArray(typeof(string));
                return outputArray;
            }
        }
    }
}
