/*
 * Exercises TcpServerSocket and TcpClientSocket over loopback. Their callback events are turned
 * into BlockingCollections, so the test thread can wait for each event in order with Take. The
 * server test uses raw Sockets as clients and checks client bookkeeping, receiving, broadcast,
 * many short-lived clients, disconnects and shutdown. Both client tests run one shared round trip,
 * either without a form or with one; in the second, a pool thread drives the sockets while the
 * form's message loop runs.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Peldenia.Communication.TcpSocket;
using Xunit;

namespace Peldenia.Tests
{
    public class SocketTests
    {
        /// <summary>
        /// Binding port 0 lets the OS pick a free port, which is then released for the socket under
        /// test.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The next event; Mono here now and then stalls a whole process for half a minute or
        /// more, so the wait is long.
        /// </summary>
        static T Take<T>(BlockingCollection<T> q)
        {
            T v;
            // TryTake with a 120000 ms limit returns false instead of waiting forever, turning a
            // lost event into a failed assertion.
            Assert.True(q.TryTake(out v, 120000), "timed out");
            return v;
        }

        static byte[] ReadExactly(Socket s, int n)
        {
            var buf = new byte[n];
            // Receive may return fewer bytes than asked, so the loop reads until all n have
            // arrived. The 5-second timeout makes a stalled read throw.
            s.ReceiveTimeout = 5000;
            for (int got = 0; got < n;) got += s.Receive(buf, got, n - got, SocketFlags.None);
            return buf;
        }

        [Fact]
        public void ServerAcceptsReceivesBroadcastsAndCloses()
        {
            var server = new TcpServerSocket { PortNum = FreePort() };
            var connected = new BlockingCollection<bool>();
            var received = new BlockingCollection<byte[]>();
            var gone = new BlockingCollection<TcpConnectSocket>();
            int accepted = 0;
            // Each connect checks that the new client is in ClientList and is found both by
            // address alone and by address plus port.
            server.ClientConnected += se =>
            {
                connected.Add(server.ClientList.Contains(se.Client)
                    && server.GetSocket(se.Client.IPAddress).Contains(se.Client)
                    && server.GetSocket(se.Client.IPAddress, se.Client.Port) == se.Client);
                // A handler that throws does not stop the server accepting the next client.
                if (accepted++ == 0) throw new InvalidOperationException("handler fault");
            };
            server.DataRecieved += se => received.Add(se.Data);
            server.ClientDisConnected += se => gone.Add(se.Client);
            server.Open();

            var a = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            var b = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            a.Connect(IPAddress.Loopback, server.PortNum);
            // Each Connect waits for its own event before the next, so the two accepts cannot
            // interleave.
            Assert.True(Take(connected));
            b.Connect(IPAddress.Loopback, server.PortNum);
            Assert.True(Take(connected));
            Assert.Equal(2, server.ClientList.Count);

            var payload = new byte[] { 0, 1, 2, 250, 255 };
            a.Send(payload);
            Assert.Equal(payload, Take(received));

            // The string and the byte array go out in turn, so each raw client must read 'h', 'i',
            // 7, 8 in that order.
            server.BroadcastSend("hi");
            server.BroadcastSend(new byte[] { 7, 8 });
            foreach (var s in new[] { a, b })
                Assert.Equal(new byte[] { (byte)'h', (byte)'i', 7, 8 }, ReadExactly(s, 4));

            // Clients that send and leave at once, as the README's client sends on Connected,
            // are each heard and each dropped from the list.
            for (int i = 0; i < 200; i++)
            {
                var c = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                c.Connect(IPAddress.Loopback, server.PortNum);
                c.Send(new[] { (byte)i });
                c.Close();
            }
            // Each short client sent its index as one byte. Arrival order across connections is
            // not fixed, so the 200 payloads are sorted before comparing.
            Assert.Equal(Enumerable.Range(0, 200), Enumerable.Range(0, 200).Select(_ => (int)Take(received)[0]).OrderBy(v => v));
            // One disconnect is taken per short client, so the next Take(gone) yields a's.
            for (int i = 0; i < 200; i++) Take(gone);

            var aLocal = (IPEndPoint)a.LocalEndPoint;
            a.Shutdown(SocketShutdown.Both);
            a.Close();
            Assert.Equal(aLocal.Port, Take(gone).Port);
            Assert.Equal(((IPEndPoint)b.LocalEndPoint).Port, Assert.Single(server.ClientList).Port);

            server.Close();
            // Receive returning 0 means b's stream was closed by the server, and ClientList must
            // then be empty.
            Assert.Equal(0, b.Receive(new byte[1]));
            Assert.Empty(server.ClientList);
            Thread.Sleep(200);
            b.Close();
        }

        static TcpClientSocket NewClient(Form form, int port, BlockingCollection<string> events)
        {
            // Events get the "@off-thread" suffix only when a form exists and InvokeRequired is
            // true. The unsuffixed expected strings therefore assert that form events arrive on
            // the form's thread.
            var client = form == null ? new TcpClientSocket() : new TcpClientSocket(form);
            client.ReceiveBufferSize = 1024;
            client.RemoteIPAddress = "127.0.0.1";
            client.RemotePort = port;
            Func<string> where = () => form == null || !form.InvokeRequired ? "" : "@off-thread";
            client.Connected += (s, e) => events.Add("connected" + where());
            client.ConnectFaild += (s, e) => events.Add("failed" + where());
            client.Received += (s, e) => events.Add("received " + Encoding.ASCII.GetString(e.Data) + where());
            client.DisConnected += (s, e) => events.Add("disconnected" + where());
            return client;
        }

        static void ClientRoundTrip(Form form)
        {
            var server = new TcpServerSocket { PortNum = FreePort() };
            var got = new BlockingCollection<string>();
            server.DataRecieved += se => got.Add(Encoding.ASCII.GetString(se.Data));
            server.Open();
            try
            {
                var events = new BlockingCollection<string>();
                var client = NewClient(form, server.PortNum, events);
                client.Connect();
                // Connected must be the first event.
                Assert.Equal("connected", Take(events));

                client.SendString("abc");
                Assert.Equal("abc", Take(got));
                client.SendBytes(new byte[] { (byte)'x', (byte)'y' });
                Assert.Equal("xy", Take(got));

                server.BroadcastSend("pong");
                Assert.Equal("received pong", Take(events));

                // Closing the server must reach the client as a disconnect.
                server.Close();
                Assert.Equal("disconnected", Take(events));
                client.Close();

                // The port just released by FreePort is expected to have no listener, so Connect
                // must raise ConnectFaild.
                var lost = NewClient(form, FreePort(), events);
                lost.Connect();
                Assert.Equal("failed", Take(events));
                lost.Close();
            }
            finally { if (server.ClientList.Count > 0) server.Close(); }
        }

        [Fact]
        public void ClientConnectsSendsReceivesAndSeesTheServerGo()
        {
            ClientRoundTrip(null);
        }

        [Fact]
        public void ClientWithAFormRaisesItsEventsOnTheFormThread()
        {
            Exception error = null;
            Ui.Run(() =>
            {
                var form = new Form();
                // The round trip runs on a pool thread after Shown. Waiting on the form's thread
                // would stop it delivering the events marshalled to it.
                form.Shown += (s, e) => ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { ClientRoundTrip(form); }
                    catch (Exception ex) { error = ex; }
                    // The worker is not the form's thread, so Close goes through BeginInvoke;
                    // closing the form ends Application.Run.
                    form.BeginInvoke((Action)form.Close);
                });
                Application.Run(form);
            });
            // A failure on the worker is stored and rethrown here, on the test thread, once the
            // message loop has ended.
            if (error != null) throw error;
        }
    }
}
