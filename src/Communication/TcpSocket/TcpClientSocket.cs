using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace Peldenia.Communication.TcpSocket
{
    /// <summary>
    /// TCP/IP 클라이언트 
    /// </summary>
    public class TcpClientSocket
    {
        /// <summary>
        /// When set, every event is raised through Invoke on this form's thread, and the socket
        /// thread waits until the handler returns.
        /// </summary>
        private Form form;
        private string strIPAddress = "127.0.0.1";
        private int nPort = 7897;
        /// <summary>
        /// Receive buffer shared by every BeginReceive; it is refilled on each read, so its
        /// contents are only valid until the next receive is posted.
        /// </summary>
        private byte[] data;
        private Socket sock;
        /// <summary>
        ///  수신버퍼용량
        /// </summary>
        private int nReceiveBufferSize;
       
        /// <summary>
        /// 리모트 IP주소
        /// </summary>
        public string RemoteIPAddress
        {
            get { return strIPAddress; }
            set { strIPAddress = value; }
        }
       
        /// <summary>
        /// 리모트 포트번호
        /// </summary>
        public int RemotePort
        {
            get { return nPort; }
            set { nPort = value; }
        }
        /// <summary>
        /// 클라이언트 소켓
        /// </summary>
        public Socket Sock
        {
            get { return sock; }
        }
        /// <summary>
        /// 수신버퍼 사이즈
        /// </summary>
        public int ReceiveBufferSize
        {
            get { return nReceiveBufferSize; }
            set { nReceiveBufferSize = value; }
        }
        /// <summary>
        /// 서버 연결시 이벤트 핸들러
        /// </summary>
        public event EventHandler<SocketEventArgs> Connected;
        /// <summary>
        /// 서버 연결 실패시 이벤트 핸들러
        /// </summary>
        public event EventHandler<SocketEventArgs> ConnectFaild;
        /// <summary>
        /// 데이터 수신시 이벤트핸들러
        /// </summary>
        public event EventHandler<SocketEventArgs> Received;
        /// <summary>
        /// 서버 연결 끊김시 이벤트핸들러
        /// </summary>
        public event EventHandler<SocketEventArgs> DisConnected;

        /// <summary>
        /// 객체생성자 
        /// </summary>
        /// <param name="form">UI Polling을 위한 Form 객체</param>
        public TcpClientSocket(Form form) { this.form = form; }
        /// <summary>
        /// 객체생성자 
        /// </summary>
        public TcpClientSocket() { }

        /// <summary>
        /// 소켓 종료
        /// </summary>
        public void Close()
        {
            // Call only after Connect, since sock is dereferenced without a null check. Shutdown
            // is skipped when not connected, because Shutdown on an unconnected socket throws.
            if (sock.Connected)  sock.Shutdown(SocketShutdown.Both);
            // Short pause between Shutdown and Close, so the shutdown can take effect before the
            // handle is released.
            Thread.Sleep(10);
            sock.Close();
            sock = null;
        }
        /// <summary>
        /// 소켓 비동긱 접속
        /// </summary>
        public void Connect()
        {
            //클라이언트 소켓 초기화
            if (sock != null)
            {
                // A previous socket is shut down and released first, so a repeated Connect never
                // leaves two sockets open or two receive loops running.
                if (sock.Connected)
                {
                    sock.Shutdown(SocketShutdown.Both);
                    Thread.Sleep(10);
                }
                sock.Close();
                sock = null;
            }

            //클라이언트 소켓 초기화
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // IPAddress.Parse accepts only a literal address, not a host name. A malformed string
            // throws here, to the caller, before any connect is attempted.
            IPEndPoint remote_ep = new IPEndPoint(IPAddress.Parse(strIPAddress), nPort);

            //데이터 수신버퍼 초기화
            data = null;
            // ReceiveBufferSize must be set above zero before Connect, because every receive reads
            // at most data.Length bytes. For example, 1024 gives reads of up to 1024 bytes. The
            // buffer is made before BeginConnect, whose callback posts the first receive.
            data = new byte[nReceiveBufferSize];

            //비동기식 서버접속 이벤트 핸들러 등록
            AsyncCallback on_connect = new AsyncCallback(OnConnect);
            //비동기식 서버 접속 시작
            sock.BeginConnect(remote_ep, on_connect, sock);
        }
        /// <summary>
        /// 서버 데이타 전송
        /// </summary>
        /// <param name="data">  전송데이터 </param>
        public void SendString(string data)
        {
            //클라이언트 소켓에 string 형식의 데이터를 바이트배열로 변경하여 전송
            SetupSendCallback(sock, Encoding.Default.GetBytes(data));
        }
        /// <summary>
        /// 서버 데이터 전송
        /// </summary>
        /// <param name="data">  전송데이터 </param>
        public void SendBytes(byte[] data)
        {
            //클라이언트 소켓에 데이터를 전송
            SetupSendCallback(sock, data);
        }
        /// <summary>
        /// 소켓 비동기식 데이터 전송 
        /// </summary>
        /// <param name="sock">  클라이언트 소켓 </param>
        /// <param name="data">  전송데이터 </param>
        private void SetupSendCallback(Socket sock, byte[] data)
        {
            // Send failures raised here are discarded, so the caller gets no exception and no
            // event when BeginSend itself throws.
            try
            {
                // An empty send has nothing to deliver, and its zero-byte completion would read as
                // a lost connection in OnSend.
                if (data.Length == 0) return;
                //비동기 송신 완료 핸들러
                AsyncCallback on_send = new AsyncCallback(OnSend);
                //비동기 송신 시작
                sock.BeginSend(data, 0, data.Length, SocketFlags.None, on_send, sock);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 소켓 수신이벤트 핸들러 등록 
        /// </summary> 
        private void SetupRecieveCallback()
        {
            //수신 처리기를 설정한다.
            try
            {
                //비동기식 데이터 필요 이벤트 핸들러 등록
                AsyncCallback received_data = new AsyncCallback(OnRecievedData);
                //비동기식 데이터 필요 이벤트 시작 - 소켓으로 수신정보가 들어오면 등록된 핸들러로 이벤트 대리자 호출(non-Blocking)
                sock.BeginReceive(data, 0, data.Length, SocketFlags.None, received_data, sock);
            }
            catch (Exception)
            {
                //복구되지 않는 예상하지 못한 응용 프로그램 오류가 있음
                // The receive loop ends here, for example on a closed or reset socket, so this is
                // reported as DisConnected.
                //폴링
                if (form != null)
                {
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }else
                if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
        }

        /// <summary>
        /// 서버 연결 처리
        /// </summary>
        /// <param name="ar">  콜백함수로 전달한 사용자 정의 개체 상태 정보 </param>
        private void OnConnect(IAsyncResult ar)
        {
            // The socket passed to BeginConnect is used rather than the field, so the result is
            // checked against the socket this attempt started on.
            Socket local_sock = (Socket)ar.AsyncState;

            // Any exception while ending the connect, checking the connection or starting the
            // receive is reported as ConnectFaild, not rethrown.
            try
            {
                // EndConnect releases the attempt and throws when it failed.
                local_sock.EndConnect(ar);
                //서버와 연결되면
                if (local_sock.Connected)
                {
                    //비동기식 데이터 필요 이벤트 핸들러 등록
                    SetupRecieveCallback();
                    //폴링
                    if (form != null)
                    {
                        // Receiving is posted before Connected is raised, so data can begin
                        // arriving while the Connected handler is still running.
                        if (Connected!=null) form.Invoke(Connected, this, new SocketEventArgs(this, null));
                    }else
                    if (Connected !=null) Connected(this, new SocketEventArgs(this, null));
                }
                else
                {
                    if (form != null)
                    {
                        if (ConnectFaild != null) form.Invoke(ConnectFaild, this, new SocketEventArgs(this, null));
                    }else
                    if (ConnectFaild != null) ConnectFaild(this, new SocketEventArgs(this, null));
                }
            }
            //서버에 연결할 수 없음
            catch (Exception)
            {
                //폴링
                if (form != null)
                {
                    if (ConnectFaild != null) form.Invoke(ConnectFaild, this, new SocketEventArgs(this, null));
                }else
                if (ConnectFaild != null) ConnectFaild(this, new SocketEventArgs(this, null));
            }
        }

        /// <summary>
        /// 서버 데이터 송신 완료
        /// </summary>
        /// <param name="ar">  콜백함수로 전달한 사용자 정의 개체 상태 정보 </param>
        private void OnSend(IAsyncResult ar)
        {
            // The socket comes from the BeginSend state, so a completion is matched to the socket
            // that started that send.
            Socket local_sock = (Socket)ar.AsyncState;

            try
            {
                //서버와 연결되어 있으면
                if (local_sock.Connected)
                {
                    //송신된 데이터의 바이트수가 0이면 연결 끊김
                    if (local_sock.EndSend(ar) <= 0)
                    {
                        //폴링
                        if (form != null)
                        {
                            if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                        }else
                        if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
                    }
                }
            }
            //호출할 소켓이 null인 경우
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 서버 데이터 수신
        /// </summary>
        /// <param name="ar">  콜백함수로 전달한 사용자 정의 개체 상태 정보 </param>
        private void OnRecievedData(IAsyncResult ar)
        {
            // The read ends on the socket that started it, which stays at hand after Close has
            // cleared the sock field.
            Socket local_sock = (Socket)ar.AsyncState;

            try
            {
                //클라이언트 소켓에 데이터를 받아 온다.
                int nReadsize = local_sock.EndReceive(ar);
                
                // A zero-byte read means the remote side closed the connection, so it is reported
                // as DisConnected and no new receive is posted.
                if (nReadsize > 0)
                {
                    //배열 복사
                    byte[] arrData;
                    // The bytes are copied out because the shared buffer is overwritten by the
                    // next receive. For example, a 300-byte read into a 1024-byte buffer yields a
                    // 300-byte array.
                    arrData = new byte[nReadsize];
                    Array.Copy(data, arrData, nReadsize);
                   
                    //폴링
                    if (form != null)
                    {
                        // The next receive is posted only after the Received handler returns, so
                        // Received events for one client never overlap and arrive in stream order.
                        if (Received != null) form.Invoke(Received, this, new SocketEventArgs(this, arrData));
                    }else
                    if (Received != null) Received(this, new SocketEventArgs(this, arrData));

                    //다음 데이터 수신을 위해 초기화
                    SetupRecieveCallback();
                }
                else
                {
                    //폴링
                    if (form != null)
                    {
                        if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                    }else
                    if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
                }
            }
            catch (SocketException)
            {
                //폴링
                if (form != null)
                {
                    // A socket error during a read ends the receive loop and is reported the same
                    // way as a clean close.
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }else
                if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
            //개체 참조가 인스턴스를 참조하지 않음
            catch (ArgumentNullException)
            {
                //폴링
                if (form != null)
                {
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }
                else
                 if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
            //ASynCallBack에서 일치하지 않는 BeginReceive 사용
            catch (ArgumentException)
            {
                //폴링
                if (form != null)
                {
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }
                else
                if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
            //문맥 소켓 닫혀있음
            catch (ObjectDisposedException)
            {
                //폴링
                if (form != null)
                {
                    // Raised when the socket was closed while a read was pending, for example
                    // through Close or a repeated Connect.
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }else
                if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
            //현재 상태에서 이 작업을 수행할 수 없음
            catch (InvalidOperationException)
            {
                //폴링
                if (form != null)
                {
                    if (DisConnected != null) form.Invoke(DisConnected, this, new SocketEventArgs(this, null));
                }else
                if (DisConnected != null) DisConnected(this, new SocketEventArgs(this, null));
            }
        }

        /// <summary>
        /// 이벤트 인자
        /// </summary>
        public class SocketEventArgs : EventArgs
        {
            /// <summary>
            /// Tcp/IP 클라이언트
            /// </summary>
            public TcpClientSocket Client { get; private set; }
            /// <summary>
            /// 데이터
            /// </summary>
            public byte[] Data { get; private set; }
            /// <summary>
            /// 객체 생성자
            /// </summary>
            /// <param name="Client">  Tcp/IP 클라이언트 </param>
            /// <param name="Data">  데이터 </param>
            public SocketEventArgs(TcpClientSocket Client, byte[] Data)
            {
                // Client is the instance that raised the event.
                this.Client = Client;
                // Data is null for connect, failed-connect and disconnect events, and holds only
                // the received bytes for Received.
                this.Data = Data;
            }
        }
    }
}
