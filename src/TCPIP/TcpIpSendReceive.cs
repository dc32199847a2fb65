/*
 * A TCP client wrapper that keeps one TcpClient in m_tcp, shared by every method and replaced on
 * each connect. TCPConect connects with a timeout, and TCPClientSend writes a byte array.
 * TCPClientReceive polls on its own thread and raises onTcpReceive for each burst of bytes until
 * StopReceive or 60 seconds pass. OpenSendReceiveClose connects and sends on a worker thread while
 * pumping UI messages, then starts the receive thread. SendandReceive reuses an open connection.
 * Errors are passed back as message strings, with an empty string meaning success.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections; 
using System.Windows.Forms;


namespace TCPIP
{
    /// <summary>
    /// Tcp/Ip送受信クラス
    /// </summary>
    public class TcpIpSendReceive
    {
        /// <summary>
        /// Tcp送受信イベント
        /// </summary>
        public event TcpIpSendReceiveEventHandler onTcpReceive;

        private string hostName;        //ホストIP
        private int portNo;             //ポート番号
        /// <summary>
        /// The timeout is in milliseconds, but TCPConect() rounds it up to whole seconds before
        /// use.
        /// </summary>
        private int m_timeOutmsec = 5000;//５秒

        //受信スレッド停止用フラグ
        private bool m_stop_flg;

        /// <summary>
        /// The worker thread and the waiting UI thread use this as a completion flag; it is true
        /// when no operation is pending.
        /// </summary>
        private bool m_isConnect = true;

        /// <summary>
        /// The worker thread records its last error message here for the caller to read after the
        /// wait loop.
        /// </summary>
        private string m_strerr = string.Empty;

        private TcpClient m_tcp = new TcpClient();

        /// <summary>
        /// When true, the receive thread leaves the connection open after it finishes, so
        /// SendandReceive can be called again.
        /// </summary>
        private bool m_isNotClose = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">ホストIP</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="timeOut">タイムアウト時間</param>
        public TcpIpSendReceive(string hostName, int portNo, int timeOut)
        {
            this.hostName = hostName;
            this.portNo = portNo;
            m_timeOutmsec = timeOut;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">ホストIP</param>
        /// <param name="portNo">ポート番号</param>
        public TcpIpSendReceive(string hostName, int portNo)
        {
            this.hostName = hostName;
            this.portNo = portNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TcpIpSendReceive()
        {
        }

        /// <summary>
        /// eguestへTCPでデータ送信する
        /// </summary>
        /// <param name="bytData">送信bite型配列</param>
        /// <returns></returns>
        public string OpenSendReceiveClose( byte[] bytData)
        {
            try
            {
                // The flag is cleared before the worker starts; the worker's finally sets it
                // again, which ends the wait loop below.
                m_isConnect = false;

                Thread Threadopensend = new Thread(new ParameterizedThreadStart(TCPClientOpenSend));
                Threadopensend.Start(bytData);

                while (!m_isConnect)
                {
                    // DoEvents keeps the form painting and responding while the connect and send
                    // run on the worker thread.
                    Application.DoEvents();
                    Thread.Sleep(0);
                }

                // An error from the worker returns here, before any receive thread starts.
                if (m_strerr != string.Empty)
                { return m_strerr; } //エラーがあったら

                if (m_tcp.Connected)
                {
                    // 100msec待ってから受信処理
                    Thread.Sleep(100);

                    //受信スレッドを起動
                    Thread receivingThread;

                    receivingThread = new Thread(new ParameterizedThreadStart(TCPClientReceive));

                    // The receive thread gets the current client, and the method returns at once;
                    // replies arrive later through onTcpReceive on that thread.
                    receivingThread.Start(m_tcp);
                }
            }
            catch (SocketException ex)
            {
                return ex.Message; ;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// eguestへTCPでデータ送信する
        /// </summary>
        /// <param name="data">送信bite型配列</param>
        /// <returns></returns>
        public void TCPClientOpenSend(Object data)
        {

            try
            {
                m_strerr = string.Empty;

                byte[] bytData = (byte[])data;

                m_tcp.Close();
                m_tcp = new TcpClient();
                m_tcp.Close();

                //TCP接続
                string strConnectErr = TCPConect();
                if (strConnectErr != string.Empty)
                {
                    m_strerr = strConnectErr;
                    return;
                }

                // Send failures do not throw; TCPClientSend stores them in m_strerr, which the
                // caller then sees.
                TCPClientSend(data);
                //ハードによっては必要かも
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                TCPClose();
                m_strerr = ex.Message;
            }
            finally
            {
                // Setting the flag in finally releases the caller's wait loop on success, on
                // connect failure and on exceptions.
                m_isConnect = true;
            }
        }

        /// <summary>
        /// eguestへTCPでデータ送信する
        /// </summary>
        /// <param name="bytData">送信bite型配列</param>
        public string SendandReceive(byte[] bytData,bool isnotClose)
        {

            try
            {
                // The caller chooses whether this receive cycle closes the connection when it
                // ends.
                m_isNotClose = isnotClose;
                // The stop flag is cleared so that an earlier StopReceive does not end the new
                // receive loop at once.
                m_stop_flg = false;
                m_strerr = string.Empty;

                //TCP接続している時
                if (m_tcp.Connected)
                {
                    TCPClientSend(bytData);
                    if (m_strerr != string.Empty)
                    {
                        TCPClose();
                        return m_strerr; 
                    } //エラーがあったら
                    // 100msec待ってから受信処理
                    Thread.Sleep(100);

                    //受信スレッドを起動
                    Thread receivingThread;

                    receivingThread = new Thread(new ParameterizedThreadStart(TCPClientReceive));

                    receivingThread.Start(m_tcp);
                }
                else
                { return "TCP未接続"; }
            }
            catch (SocketException ex)
            {
                return ex.Message; ;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return string.Empty;
        }

        /// <summary>
        /// TCP接続テスト
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string TCPConectTest()
        {
            string skStrerr = string.Empty;
            try
            {
                m_tcp.Close();
                m_tcp = new TcpClient();
                m_tcp.SendTimeout = 3000;
                m_tcp.ReceiveTimeout = 3000;
                // A successful test leaves the new connection open in m_tcp, ready for
                // SendandReceive.
                m_tcp.Connect(this.hostName, this.portNo);
              
            }
            catch (Exception ex)
            {
                skStrerr = ex.Message;
            }

            return skStrerr;
        }

        /// <summary>
        /// TCP接続
        /// </summary>
        /// <returns>エラーメッセージ=> 成功:""</returns>
        public string TCPConect()
        {
            // Milliseconds are rounded up to seconds: 5000 gives 5, and 1500 gives (1500+999)/1000
            // = 2.
            return TCPConect((m_timeOutmsec + 999) / 1000);
        }

        /// <summary>
        /// TCP接続
        /// </summary>
        /// <param name="timeout">タイムアウト時間(Sec)</param>
        /// <returns>エラーメッセージ=> 成功:""</returns>
        public string TCPConect(int timeout)
        {
            string strerr = string.Empty;
            try
            {
                m_stop_flg = false;
                m_tcp.Close();
                m_tcp = new TcpClient();
                m_tcp.SendTimeout = timeout * 1000;
                m_tcp.ReceiveTimeout = timeout * 1000;
                // The stored timeout is overwritten with the whole-second value, so 1500 ms
                // becomes 2000 ms from now on.
                m_timeOutmsec = timeout * 1000;

                // 非同期処理
                IAsyncResult ar = m_tcp.BeginConnect(
                    this.hostName, this.portNo, null, null);      // 接続開始

                //タイムアウト時は終了
                if (!ar.IsCompleted && !ar.AsyncWaitHandle.WaitOne(m_timeOutmsec, false)) { 
                                                            //クライアント吐き出し
                    try
                    {
                        TCPClose();
                    }
                    catch
                    { }

                    throw new TimeoutException("TCP接続要求タイムアウト");
                }
                // EndConnect raises any connection failure as an exception, and that is handled by
                // the catch blocks.
                m_tcp.EndConnect(ar);                           //接続終了
            }
            catch (SocketException Socketerr)
            {
                strerr = "ErrorCode：" + Socketerr.ErrorCode + "\r\n" + Socketerr.Message;
                //接続に失敗したのでコネクトインスタンスを生成し直す
                m_tcp.Close();
                // A fresh, unconnected client is left in m_tcp so that later calls find a usable
                // object.
                m_tcp = new TcpClient();
            }
            catch (Exception ex)
            {
                strerr = ex.Message;
                //接続に失敗したのでコネクトインスタンスを生成し直す
                m_tcp.Close();
                m_tcp = new TcpClient();
            }
            return strerr;
        }

        /// <summary>
        /// TCP切断
        /// </summary>
        public void TCPClose()
        {
            m_tcp.Close();
        }

        /// <summary>
        ///  TCPデータ送信処理
        /// </summary>
        /// <param name="data">送信データ</param>
        private void TCPClientSend(Object data)
        {
            try
            {
                byte[] bytData = (byte[])data;

                //NetworkStreamでデータの書き込みを行う
                NetworkStream ns = m_tcp.GetStream();

                ns.Write(bytData, 0, bytData.Length);

                ns.Flush();

               
            } 
            catch( Exception ex)
            {
                m_strerr = ex.Message;
            }
            finally
            {
                // The completion flag is set here as well, so a send that follows a connect also
                // marks the operation finished.
                m_isConnect = true;
            }
        }

        /// <summary>
        ///  TCP受信処理
        /// </summary>
        /// <param name="tcp">受信するTcpClient</param>
        public void TCPClientReceive(Object tcp)
        {
            TcpClient TCPIPClient = (TcpClient)tcp;

            try
            {
                NetworkStream ns = TCPIPClient.GetStream();
                ArrayList Buf = new ArrayList();

                long num=0;
                //　受信の終了 '60'秒のタイムアウト
                DateTime endtime = DateTime.Now.AddMilliseconds(60000);

                while (!m_stop_flg)
                {
                    int Reclen;

                    if (TCPIPClient.Available > 0)
                    {
                        // Each burst starts a new buffer, so each event carries only the bytes
                        // read in this pass.
                        Buf.Clear();
                        //Eguestからの受信
                        while (true)
                        {
                            //ストリームから1バイト読み込む
                            Reclen = ns.ReadByte();
                            if (Reclen == -1)
                            { break; }
                            else
                            {
                                Buf.Add((byte)Reclen);
                            }
                            num++;
                            // Reading stops once the stream reports no more data waiting, so one
                            // reply that arrives in pieces can raise several events.
                            if (!TCPIPClient.Connected || !ns.DataAvailable) { break; }
                        }
                        // 受信記録格納にコピー
                        byte[] buf = (byte[])Buf.ToArray(typeof(byte));

                        // イベント呼び出し
                        RaiseEvent(buf);
                    }
                    else
                    {
                        // With nothing waiting, the thread yields instead of blocking, so a stop
                        // request or the timeout is noticed without waiting on a read.
                        Thread.Sleep(0);
                    }

                    // 時間以上だったら抜ける
                    if (DateTime.Now > endtime)
                    { break; }
                }

                // Unless the caller asked to keep the connection, the client is closed when the
                // loop ends.
                if (!m_isNotClose)
                {
                    TCPIPClient.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // On an error the connection is closed regardless of m_isNotClose.
                TCPIPClient.Close();
            }
        }

        /// <summary>
        /// tcp受信終了
        /// </summary>
        public void StopReceive()
        { 
            // The receive loop checks this flag once per pass, so it stops after the current burst
            // has been handled.
            m_stop_flg = true; 
        }

        /// <summary>
        /// TCP受信イベントを呼ぶ
        /// </summary>
        /// <param name="buf">受信バイト</param>
        internal void RaiseEvent(byte[] buf)
        {
            OnReceiveEvent(buf);
        }

        /// <summary>
        /// TCP受信イベントを呼ぶ
        /// </summary>
        /// <param name="buf">受信バイト</param>
        protected virtual void OnReceiveEvent(byte[] buf)
        {
            if (onTcpReceive != null)
            {
                onTcpReceive(buf);
            }
        }

    }
}
