using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Peldenia.Communication.TcpSocket
{

    public class TcpServerSocket
    {
        Form form=null;
        private System.Net.Sockets.Socket listener;
        /// <summary>
        /// SocketEventHandler 델리게이트.
        /// </summary>
        /// <param name="se">소켓 이벤트 Arg</param>
        public delegate void SocketEventHandler(SocketEventArgs se);
        /// <summary>
        /// 클라이언트 접속 시 발생.
        /// </summary>
        public event SocketEventHandler ClientConnected;
        /// <summary>
        /// 클라이언트 접속 끊김 시 발생.
        /// </summary>
        public event SocketEventHandler ClientDisConnected;
        /// <summary>
        /// 데이터 수신 시 발생.
        /// </summary>
        public event SocketEventHandler DataRecieved;

        /// <summary>
        /// SocketEventArgs 클래스.<br/>
        /// Received 함수에서 리턴하는 해당 클라이언트의 포인터와 전송된 데이터를 가지고 있다.
        /// </summary>
        public class SocketEventArgs
        {
            /// <summary>
            /// 해당 클라이언트의 포인터.
            /// </summary>
            public TcpConnectSocket Client { get; private set; }
            /// <summary>
            /// 데이터가 담겨 있는 버퍼 둥.
            /// </summary>
            public byte[] Data { get; private set; }
            /// <summary>
            /// SocketEventArgs(TcpConnectSocket Client, byte[] Data)
            /// </summary>
            /// <param name="Client">해당 클라이언트의 포인터</param>
            /// <param name="Data">데이터를 담는 버퍼</param>
            public SocketEventArgs(TcpConnectSocket Client, byte[] Data)
            {
                this.Client = Client;
                this.Data = Data;
            }
        }

        /// <summary>
        /// 현재 서버에 접속된 클라이언트들.
        /// </summary>
        public List<TcpConnectSocket> ClientList = new List<TcpConnectSocket>();

        int nPort = 9999;
        /// <summary>
        /// 서버 오픈할 포트 번호 (기본값 9999)
        /// </summary>
        public int PortNum { get { return nPort; } set { nPort = value; } }

        int nReceiveBufferSize = 8192;
        /// <summary>
        /// 클라이언트에서 받아들일 수 있는 버퍼 크기.
        /// </summary>
        public int ReceiveBufferSize { get { return nReceiveBufferSize; } set { nReceiveBufferSize = value; } }

        /// <summary>
        /// 서버 생성자.
        /// </summary>
        public TcpServerSocket() { }
        public TcpServerSocket(Form form)
        {
            this.form = form;
        }
        /// <summary>
        /// 서버를 오픈한다.
        /// </summary>
        public void Open()
        {
            // Only IPv4 is accepted, on every local interface, at the port set in PortNum before
            // Open is called.
            listener = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // 소켓을 지정된 IPEndPoint에 소켓을 바인드합니다.
            listener.Bind(new IPEndPoint(System.Net.IPAddress.Any, nPort));

            // 받아들이고자 하는 접속 요청 수를 지정합니다.
            listener.Listen(30);

            // 비동기 I/O로 클라이언트의 접속 요청을 접수합니다.
            listener.BeginAccept(OnConnectRequest, listener);

            // This runs after BeginAccept has already been issued on the listener, so it only
            // affects later synchronous calls on the listener.
            listener.Blocking = false;
        }
        /// <summary>
        /// 서버를 오픈한다.
        /// </summary>
        public void Open(int BackLog)
        {
            listener = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // 소켓을 지정된 IPEndPoint에 소켓을 바인드합니다.
            listener.Bind(new IPEndPoint(System.Net.IPAddress.Any, nPort));

            // 받아들이고자 하는 접속 요청 수를 지정합니다.
            listener.Listen(BackLog);

            // 비동기 I/O로 클라이언트의 접속 요청을 접수합니다.
            listener.BeginAccept(OnConnectRequest, listener);

            listener.Blocking = false;
        }

        /// <summary>
        /// 서버를 닫는다.
        /// </summary>
        public void Close()
        {
            // 현재 동기 또는 비동기 작업을 닫습니다.
            listener.Close();

            // The listener is released before clients are disconnected; calling Close again, or
            // before Open, throws on the null listener.
            listener = null;

            // 연결되어 있는 클라이언트 접속 끊기.
            lock (ClientList)
            {
                for (int i = 0; i < ClientList.Count; i++)
                {
                    if (ClientList[i] != null)
                    {
                        // Every client whose socket has not been closed already is closed, which
                        // releases its handle.
                        if (ClientList[i].Sock != null) { ClientList[i].Close(); }
                    }
                    // The slot is set to null inside the loop, so the list keeps its count until
                    // Clear and the index stays valid.
                    ClientList[i] = null;
                }
                ClientList.Clear();
            }

            GC.Collect(); GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// 문자를 서버에 접속한 클라로 모두 브로드 캐스트 시킴.
        /// </summary>
        /// <param name="str">전송할 문자</param>
        public void BroadcastSend(string str)
        {
            // The list is locked, so a client accepted or gone meanwhile on a socket thread
            // neither skips nor repeats an entry.
            lock (ClientList)
            {
                for (int i = 0; i < ClientList.Count; i++)
                {
                    ClientList[i].SendString(str);
                }
            }
        }
        /// <summary>
        /// 바이너리 데이터를 서버에 접속한 클라로 모두 브로드 캐스트 시킴.
        /// </summary>
        /// <param name="data">전송할 바이너리 데이터.</param>
        public void BroadcastSend(byte[] data)
        {
            lock (ClientList)
            {
                for (int i = 0; i < ClientList.Count; i++)
                {
                    ClientList[i].SendBytes(data);
                }
            }
        }
        /// <summary>
        /// IP 어드레스 조건과 매칭시켜 클라이언트 리스트를 리턴 시킨다.
        /// </summary>
        /// <param name="ip">IP Address</param>
        /// <returns></returns>
        public List<TcpConnectSocket> GetSocket(string ip)
        {
            List<TcpConnectSocket> sockets = new List<TcpConnectSocket>();
            // The IP is compared as a string, so it must match the text form held by each client
            // exactly.
            lock (ClientList)
            {
                var sp = from p in ClientList where p.IPAddress == ip select p;
                foreach(TcpConnectSocket p in sp)
                {
                    sockets.Add(p);
                }
            }
            return sockets;
        }
        /// <summary>
        /// IP Address와 Port의 조건과 매칭되는 세션을 리턴시킨다.<br/>
        /// 매칭되는 세션이 없다면 null을 리턴시킴.
        /// </summary>
        /// <param name="ip">IP Address</param>
        /// <param name="port">Port</param>
        /// <returns></returns>
        public TcpConnectSocket GetSocket(string ip, int port)
        {
            TcpConnectSocket socket = null;
            lock (ClientList)
            {
                var sp = from p in ClientList where p.IPAddress == ip && p.Port == port select p;
                // If several sessions match, the last one in list order is returned; if none
                // match, the result is null.
                foreach (TcpConnectSocket p in sp)
                {
                    socket = p;
                }
            }
            return socket;
        }

        /// <summary>
        /// 접속한 클라이언트의 소켓을 등록시킴.
        /// </summary>
        /// <param name="sockClient"></param>
        internal void NewConnection(Socket sockClient)
        {
            // Each client gets the buffer size in effect at accept time; changing
            // ReceiveBufferSize later only affects new connections.
            TcpConnectSocket client = new TcpConnectSocket(this, sockClient, nReceiveBufferSize);
            client.Received += client_Received;
            client.DisConnected += client_DisConnected;
            // The client is added to the list before ClientConnected is raised, so handlers
            // already find it through GetSocket and broadcasts.
            lock (ClientList) ClientList.Add(client);
            // Receiving starts only now that the handlers are attached and the client is listed,
            // so data or a close that comes at once is neither lost nor leaves a stale entry.
            //비동기식 데이터 필요 이벤트 핸들러 등록
            client.SetupRecieveCallback();
            if (form != null)
            {
                if (ClientConnected != null)
                {
                    // Invoke blocks this I/O thread until the handler finishes on the form's UI
                    // thread, so if the UI thread is busy or waiting on this thread, the accept
                    // loop stalls with it.
                    form.Invoke(ClientConnected, new SocketEventArgs(client, null));
                }
            }
            else
            {
                if (ClientConnected != null)
                {
                    ClientConnected(new SocketEventArgs(client, null));
                }
            }
        }
        /// <summary>
        /// 접속 요청이 왔을 시 실행되는 메서드.
        /// </summary>
        /// <param name="ar"></param>
        internal void OnConnectRequest(IAsyncResult ar)
        {
            try
            {
                // EndAccept returns the accepted socket, which is registered before BeginAccept is
                // called again, so a slow ClientConnected handler delays acceptance of the next
                // client.
                System.Net.Sockets.Socket listener = (System.Net.Sockets.Socket)ar.AsyncState; NewConnection(listener.EndAccept(ar));
                listener.BeginAccept(OnConnectRequest, listener);
            }
            catch (Exception)
            {
                GC.Collect();GC.WaitForPendingFinalizers();
                // A failed accept or a throwing ClientConnected handler does not end accepting.
                // Only a listener released by Close does, as BeginAccept on it throws.
                try { ((System.Net.Sockets.Socket)ar.AsyncState).BeginAccept(OnConnectRequest, ar.AsyncState); }
                catch (ObjectDisposedException) { }
            }
        }
        private void client_DisConnected(SocketEventArgs se)
        {
            // A client that has gone leaves the list and its socket is released before the
            // handlers are told, so lookups and broadcasts no longer reach it.
            lock (ClientList) ClientList.Remove(se.Client);
            Socket sock = se.Client.Sock;
            if (sock != null) sock.Close();
            if (form != null)
            {
                if (ClientDisConnected != null)
                {
                    // The event args are rebuilt with the same client and data, so handlers never
                    // receive the instance raised by the client socket.
                    form.Invoke(ClientDisConnected, new SocketEventArgs(se.Client, se.Data));
                }
            }
            else
            {
                if (ClientDisConnected != null)
                {
                    ClientDisConnected(new SocketEventArgs(se.Client, se.Data));
                }
            }
        }
        private void client_Received(SocketEventArgs se)
        {
            if (form != null)
            {
                if (DataRecieved != null)
                {
                    // The received buffer is handed to the handler on the UI thread while this
                    // thread waits, so the handler sees the data before the next receive can
                    // start.
                    form.Invoke(DataRecieved, new SocketEventArgs(se.Client, se.Data));
                }
            }
            else
            {
                if (DataRecieved != null)
                {
                    DataRecieved(new SocketEventArgs(se.Client, se.Data));
                }
            }
        }
    }
}
