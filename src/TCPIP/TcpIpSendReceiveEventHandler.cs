namespace TCPIP
{
    /// <summary>
    /// 送受信通知デリゲート
    /// </summary>
    /// <param name="buf">送受信データ</param>
    public delegate void TcpIpSendReceiveEventHandler(byte[] buf);
}
