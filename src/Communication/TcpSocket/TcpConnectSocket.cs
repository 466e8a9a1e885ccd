using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Peldenia.Communication.TcpSocket
{
    /// <summary>
    /// TCP/IP 서버에 접속된 클라이언트 소켓
    /// </summary>
    public class TcpConnectSocket
    {
        #region 클래스 변수
        /// <summary>
        /// Socket accepted by the server; this object owns its receive loop.
        /// </summary>
        private Socket sock;
        private TcpServerSocket server;
        private string strIPAndPort;
        private string strIPAddress;
        private int nPort;
        /// <summary>
        /// Receive buffer reused for every read on this connection.
        /// </summary>
        private byte[] data;
        #endregion

        #region 사용자 정의 이벤트
        /// <summary>
        /// 데이터 수신시 이벤트 핸들러
        /// </summary>
        internal event TcpServerSocket.SocketEventHandler Received;
        /// <summary>
        /// 연결 끊김시 이벤트 핸들러
        /// </summary>
        internal event TcpServerSocket.SocketEventHandler DisConnected;
        #endregion
        #region 읽기 전용 변수
        /// <summary>
        /// IP:Port 문자열
        /// </summary>
        public string IPAndPort { get { return strIPAndPort; } }
        /// <summary>
        /// IP 문자열
        /// </summary>
        public string IPAddress { get { return strIPAddress; } }
        /// <summary>
        /// Port 번호
        /// </summary>
        public int Port { get { return nPort; } }

        /// <summary>
        /// 연결된 클라이언트 소켓
        /// </summary>
        public Socket Sock { get { return sock; } }
        #endregion
     
        /// <summary>
        /// 객체 생성자
        /// </summary>
        /// <param name="server">  TCP 서버소켓 객체 </param>
        /// <param name="sock">  연결되어진 클라이언트 소켓 객체 </param>
        /// <param name="ReceiveBufferSize">  수신 버퍼 사이즈 </param>
        public TcpConnectSocket(TcpServerSocket server, Socket sock,int ReceiveBufferSize)
        {
            // The owning server is held here.
            this.server = server;
            this.sock = sock;

            // The size must be above zero, because each read fills at most this many bytes.
            data = new byte[ReceiveBufferSize];

            // RemoteEndPoint is read here, so sock must already be connected. An unconnected
            // socket has no remote end point to cast.
            strIPAndPort = ((IPEndPoint)(this.sock.RemoteEndPoint)).ToString();
            strIPAddress = ((IPEndPoint)(this.sock.RemoteEndPoint)).Address.ToString();
            // Address and port are cached, so they stay readable after sock is dropped in Close.
            nPort        = ((IPEndPoint)(this.sock.RemoteEndPoint)).Port;
        }

      
      
        

        /// <summary>
        /// 소켓 종료
        /// </summary>
        public void Close()
        {
            // The socket is shut down, then its handle is released. Dropping the reference means
            // any later send or close through this object has no socket to use.
            if (sock.Connected) sock.Shutdown(SocketShutdown.Both);
            Thread.Sleep(10);
            sock.Close();
            sock = null;
        }


        
        
        /// <summary>
        /// 클라이언트 데이터 전송
        /// </summary>
        /// <param name="data">  전송데이터 </param>
        public void SendString(string data)
        {
            //클라이언트 소켓에 string 형식의 데이터를 바이트배열로 변경하여 전송
            SetupSendCallback(sock, Encoding.Default.GetBytes(data));
        }
        /// <summary>
        /// 클라이언트 데이터 전송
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
            // Exceptions from BeginSend are discarded, so a failed send raises no event.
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
        internal void SetupRecieveCallback()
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
                // The receive loop ends here, for example on a closed or reset socket, so the
                // owner is told and can release the connection.
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
        }


        /// <summary>
        /// 클라이언트 데이터 송신 완료
        /// </summary>
        /// <param name="ar">  콜백함수로 전달한 사용자 정의 개체 상태 정보 </param>
        private void OnSend(IAsyncResult ar)
        {
            // The socket from the BeginSend state is used, matching this completion to the socket
            // that started it.
            Socket local_sock = (Socket)ar.AsyncState;

            try
            {
                //클라이언트와 연결되어 있으면
                if (local_sock.Connected)
                {
                    // A zero-byte completion on a connected socket is treated as a lost
                    // connection.
                    if (local_sock.EndSend(ar) <= 0)
                    {
                        // Events here are raised on the socket I/O thread, with no UI marshalling.
                        if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
                    }
                }
            }
            //호출할 소켓이 null인 경우
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 소켓 데이터 수신
        /// </summary>
        /// <param name="ar">  콜백함수로 전달한 사용자 정의 개체 상태 정보 </param>
        private void OnRecievedData(IAsyncResult ar)
        {
            // The read ends on the socket that started it, which stays at hand after Close has
            // cleared the sock field.
            Socket local_sock = (Socket)ar.AsyncState;

            try
            {
                // A read cut short by Close throws or reads nothing, and both are reported below as
                // DisConnected.
                int nReadsize = local_sock.EndReceive(ar);

                if (nReadsize > 0)
                {
                    //배열 복사
                    byte[] newBytes = new byte[nReadsize];
                    // The bytes are copied before the next receive, because the shared buffer is
                    // reused. For example, 50 bytes read gives a 50-byte array.
                    Array.Copy(data, newBytes, nReadsize);

                    //폴링  
                    if (Received != null) Received(new TcpServerSocket.SocketEventArgs(this, newBytes));
                    //다음 데이터 수신을 위해 초기화
                    SetupRecieveCallback();
                }
                else
                {
                    //버퍼가 비어있으면.., 클라이언트와 연결 종료
                    local_sock.Shutdown(SocketShutdown.Both);
                    // The peer sent zero bytes, which marks a graceful close. This side shuts down
                    // both directions before notifying the owner.
                    if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
                }
            }
            catch (SocketException)
            {
                // Every read failure below ends the receive loop for this connection and is
                // reported as DisConnected.
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
            //개체 참조가 인스턴스를 참조하지 않음
            catch (ArgumentNullException)
            {
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
            //ASynCallBack에서 일치하지 않는 BeginReceive 사용
            catch (ArgumentException)
            {
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
            //문맥 소켓 닫혀있음
            catch (ObjectDisposedException)
            {
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
            //현재 상태에서 이 작업을 수행할 수 없음
            catch (InvalidOperationException)
            {
                if (DisConnected != null) DisConnected(new TcpServerSocket.SocketEventArgs(this, null));
            }
        }
    }
}
