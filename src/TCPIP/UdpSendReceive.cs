/*
 * Sends one UTF-8 string as a UDP datagram and, on a background thread, collects replies on the
 * same socket for BloadCastWaitTime seconds. Each reply raises BloadCastData with the sender's
 * address, port and bytes. BloadCastEnd is raised once when the wait ends or a receive error
 * occurs. Each BloadCast call creates a new UdpClient in m_udp, which the receive thread then
 * reads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TCPIP
{
    /// <summary>
    /// Udp送受信クラス
    /// </summary>
    public class UdpSendReceive
    {
        #region 構造体
        /// <summary>
        /// Udp受信イベント引数
        /// </summary>
        public class UdpEventArgs : EventArgs
        {
            //ユーザー側で使用できる通信データ変数のインスタンス化
            public UdpData UdpData;
        }

        // Udp受信データ
        public struct UdpData
        {
            /// <summary>
            /// These fields are internal, so code outside this assembly cannot read them from event
            /// arguments.
            /// </summary>
            internal string IPaddr;
            internal int Port;
            internal byte[] Data;
        }
        #endregion
        #region メンバー変数
        //Udp送受信データ
        private System.Net.Sockets.UdpClient m_udp;
        #endregion

        /// <summary>
        /// Udp受信イベント
        /// </summary>
        public event BloadCastEventHandler BloadCastData;

        /// <summary>
        /// Udpが通信データを受信した際に起こるイベント用デリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BloadCastEventHandler(object sender, UdpEventArgs e);

        /// <summary>
        /// Udpが通信データを受信した際に発生する
        /// </summary>
        /// <param name="e">データ、送信先IP、ポート</param>
        protected virtual void OnBloadCastData(UdpEventArgs e)
        {
            if (BloadCastData != null)
            {
                BloadCastData(this, e);
            }
        }

        /// <summary>
        /// ブロードキャスト終了イベント
        /// </summary>
        public event BloadCastEndEventHandler BloadCastEnd;

        /// <summary>
        /// ブロードキャスト終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void BloadCastEndEventHandler(object sender, EventArgs e);

        /// <summary>
        /// ブロードキャスト終了
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnBloadCastEnd(EventArgs e)
        {
            if (BloadCastEnd != null)
            {
                BloadCastEnd(this, e);
            }
        }

        //Max受信時間(Second)
        private int m_bloadCastWaitTime = 5;
        /// <summary>
        /// ブロードキャスト受信時間(Second)
        /// </summary>
        public int BloadCastWaitTime
        {
            set { m_bloadCastWaitTime = value; }
            get { return m_bloadCastWaitTime; }
        }

      
        /// <summary>
        /// eguestへUdp送信を行う
        /// </summary>
        /// <param name="ipaddr">送信先IPアドレス</param>
        /// <param name="port">送信先ポート</param>
        /// <param name="message">送信文字列</param>
        public string BloadCast(string ipaddr, int port, string message)
        {
            byte[] EGBuf = System.Text.Encoding.UTF8.GetBytes(message);

            try
            {
                //Udp通信
                m_udp = new UdpClient();
                // a directed broadcast (x.x.x.255) is refused without SO_BROADCAST (EACCES on Linux)
                m_udp.EnableBroadcast = true;
                
                //引数でもらった配信文字列を送信
                m_udp.Send(EGBuf, EGBuf.Length, ipaddr, port);

                Thread BloadCastreceivingThread;

                BloadCastreceivingThread = new Thread(new ThreadStart(BoloadCastReceive));
                // As a background thread it does not keep the process alive if the application
                // exits during the wait.
                BloadCastreceivingThread.IsBackground = true;
                BloadCastreceivingThread.Start();
            }
            catch (Exception ex)
            {
                // An empty return means the datagram was sent; replies arrive afterwards through
                // the events.
                return ex.Message;
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Udp受信を行う
        /// </summary>
        private void BoloadCastReceive()
        {
            // The wait is given in seconds; the default 5 gives an end time 5000 ms after the
            // thread starts.
            DateTime endtime = DateTime.Now.AddMilliseconds(m_bloadCastWaitTime * 1000);

            while (true)
            {
                try
                {
                    if (m_udp.Available > 0)
                    {
                        //Udp受信
                        IPEndPoint SendPtD = new IPEndPoint (IPAddress.Any,60499);
                        // Receive replaces the endpoint with the sender's real address and port,
                        // so its initial values do not filter anything.
                        byte[] DeviceBuf = m_udp.Receive(ref SendPtD);

                        UdpEventArgs e = new UdpEventArgs();

                        e.UdpData.IPaddr = SendPtD.Address.ToString();
                        e.UdpData.Port = SendPtD.Port;
                        e.UdpData.Data = DeviceBuf;

                        OnBloadCastData(e);
                    }
                    
                    // 時間以上だったら抜ける
                    if (DateTime.Now > endtime)
                    { break; }
                }
                catch (Exception)
                { 
                    // Any socket error ends the loop, but BloadCastEnd is still raised below.
                    break; 
                }
                // A one-millisecond pause between polls keeps the loop from spinning at full CPU.
                Thread.Sleep(1);
            }

            EventArgs ee = new EventArgs();
            OnBloadCastEnd(ee);
        }

        
    }
}
