/*
 * Starts local network peers that the programs meet in tests: a UDP responder on the search port,
 * UDP sockets that occupy one port on every up IPv4 address, and a small HTTP server that streams
 * generated parts. Each method returns an IDisposable. Disposing it closes the sockets, and the
 * background threads end through the exceptions that the closing raises in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>Other parties on this machine that the programs meet: search answerers, held ports, HTTP peers.</summary>
    internal static class Peers
    {
        /// <summary>
        /// Answers each search datagram on 127.0.0.1:7874 with the given datagrams, in order, as
        /// other devices on a network may; the camera stand-in must not be running.
        /// </summary>
        public static IDisposable SearchAnswer(params string[] datagrams)
        {
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 7874));
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        // Receive blocks until a datagram arrives. The content is ignored; only
                        // the sender's endpoint is kept, and every given datagram is sent back to
                        // it.
                        udp.Receive(ref from);
                        foreach (string datagram in datagrams)
                        {
                            byte[] bytes = Encoding.UTF8.GetBytes(datagram);
                            udp.Send(bytes, bytes.Length, from);
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            // The UdpClient itself is the disposable. Closing it makes the blocked Receive throw,
            // and the catch clauses end the thread quietly.
            return udp;
        }

        /// <summary>Holds a UDP port on 127.0.0.1 and on every address the search sends from.</summary>
        public static IDisposable HoldUdpPort(int port)
        {
            var held = new List<UdpClient> { new UdpClient(new IPEndPoint(IPAddress.Loopback, port)) };
            // Only adapters that are up, and on them only non-loopback IPv4 addresses, are bound,
            // because loopback is already held above.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces().Where(a => a.OperationalStatus == OperationalStatus.Up))
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                        held.Add(new UdpClient(new IPEndPoint(address.Address, port)));
            // Disposing closes every client bound above, loopback included.
            return new Closing(() => held.ForEach(u => u.Close()));
        }

        /// <summary>
        /// One HTTP peer on loopback: each connection gets the head, then the parts one by one
        /// every 50 ms until the peer is disposed.
        /// </summary>
        public static IDisposable Http(out int port, string head, Func<int, byte[]> part = null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the caller.
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // A one-element array, so that the close action and every connection thread share the
            // same flag through the captured array.
            bool[] stopped = { false };
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() =>
                        {
                            try
                            {
                                using (client)
                                using (NetworkStream net = client.GetStream())
                                {
                                    var request = new StringBuilder();
                                    while (!request.ToString().EndsWith("\r\n\r\n")) request.Append((char)net.ReadByte());
                                    byte[] bytes = Encoding.ASCII.GetBytes(head);
                                    net.Write(bytes, 0, bytes.Length);
                                    // Part numbers restart at 0 for each connection. With no part
                                    // function, only the head is sent and the connection closes.
                                    for (int i = 0; part != null && !stopped[0]; i++)
                                    {
                                        bytes = part(i);
                                        net.Write(bytes, 0, bytes.Length);
                                        Thread.Sleep(50);
                                    }
                                }
                            }
                            catch (System.IO.IOException) { }
                        }) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            // Stopping the listener makes AcceptTcpClient throw SocketException, which ends the
            // accept loop. Open connections stop once they next check stopped, after writing their
            // current part.
            return new Closing(() => { stopped[0] = true; listener.Stop(); });
        }

        /// <summary>
        /// Wraps an action so that a lambda can be handed back as the IDisposable.
        /// </summary>
        private sealed class Closing : IDisposable
        {
            private readonly Action close;

            public Closing(Action close) { this.close = close; }

            public void Dispose() { close(); }
        }
    }
}
