/*
 * Wraps System.Net calls for reachability and addressing: it pings a host, resolves a host name to
 * its first IPv4 address, finds this machine's first IPv4 address, looks up the subnet mask of a
 * local address among active adapters, and combines an address with a mask into a broadcast
 * address. The methods hold no shared state and can be called in any order. The mask text from
 * GetSubnet, once parsed, fits the subnet argument of GetBroadcastAddress.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

public class clsNetworkinfo
{

    static bool IsMulticast(IPAddress ip)
    {
        // Multicast か判定
        bool IsMulticast = true;

        // すべてのIPv6 マルチキャストアドレスは FF で始まる。FF = (255)
        if (ip.IsIPv6Multicast == false)
        {
            // IPv4 マルチキャストは先頭オクテットが 224～239。
            byte firstByte = ip.GetAddressBytes()[0]; // 左から1オクテット目のみ取得。
            if (firstByte < 224 || firstByte > 239) { IsMulticast = false; }
        }
        return IsMulticast;
    }

    /// <summary>
    /// Pingを実行する。
    /// </summary>
    /// <param name="val"></param>
    public bool PingCheck(string val)
    {
        // インスタンス生成
        System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
        // Only an IPStatus.Success reply reaches the final true, after its details are written to
        // the console. Any other status, and any exception thrown by Send, gives false. The Ping
        // is disposed in the finally block on every path.
        try
        {
            // Pingプロパティを設定し送信する
            System.Net.NetworkInformation.PingReply reply = p.Send(val);
            if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                Console.WriteLine("Reply from {0}:bytes={1} time={2}ms TTL={3}",
                    reply.Address,
                    reply.Buffer.Length,
                    reply.RoundtripTime,
                    reply.Options != null ? reply.Options.Ttl.ToString() : string.Empty);
            }
            else
            {
                // 応答なし
                Console.WriteLine("Ping送信に失敗。({0})", reply.Status);
                return false;
            }
        }
        catch (Exception)
        {
            return false;
        }
        finally
        {
            // Dispose
            p.Dispose();
        }

        return true;
    }

    /// <summary>
    /// DNSサーバから、エンドポイントのＩＰアドレスを取得する。
    /// </summary>
    /// <param name="hostname"></param>
    /// <returns></returns>
    public string GetDnsIPaddress(string hostname)
    {
        string strDnsIPaddress = string.Empty;
        try
        {
            IPAddress inIPaddress;
            if (!IPAddress.TryParse(hostname, out inIPaddress))
            {
                IPHostEntry host = Dns.GetHostEntry(hostname);
                // Returns the first IPv4 entry in the order DNS gives them and skips IPv6 entries.
                // No IPv4 entry, or any exception from the lookup, gives an empty string.
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }
            }
            else if (inIPaddress.AddressFamily == AddressFamily.InterNetwork)
            {
                return inIPaddress.ToString();
            }
        }
        catch(Exception)
        {
        }
        return string.Empty;
    }

    /// <summary>
    /// 自身のＩＰアドレスを取得する
    /// </summary>
    /// <returns></returns>
    public string GetMyIPAddress()
    {
        string myIPAddress = string.Empty;

        // ホストのIPアドレス取得
        IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
        // Takes the first IPv4 address listed for the local host name, or an empty string if there
        // is none. Unlike GetDnsIPaddress, exceptions from the lookup are not caught here.
        foreach (IPAddress ip in host.AddressList)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                myIPAddress = ip.ToString();
                break;
            }
        }

        return myIPAddress;
    }

    /// <summary>
    /// サブネットマスクを取得。
    /// </summary>
    /// <param name="stripaddr"></param>
    /// <returns></returns>
    public string GetSubnet(string stripaddr)
    {
        // ネットワークインターフェイス情報の取得
        NetworkInterface[] adapters =
            NetworkInterface.GetAllNetworkInterfaces();

        // 列挙
        int count = 0;
        string ipv4mask = string.Empty;
        // Only adapters that are Up are scanned, and every unicast address and mask is written to
        // the console during the search. Matching compares the text of each address with stripaddr
        // exactly, so the input must be in IPAddress.ToString form, and the first match returns
        // its mask, e.g. 255.255.255.0.
        foreach (NetworkInterface adapter in adapters)
        {
            if (adapter.OperationalStatus == OperationalStatus.Up)
            {
                // プロパティ セットを取得
                IPInterfaceProperties prop = adapter.GetIPProperties();

                if (prop != null)
                {
                    // ユニキャスト
                    UnicastIPAddressInformationCollection pColl
                        = prop.UnicastAddresses;

                    foreach (UnicastIPAddressInformation pAddr in pColl)
                    {
                        if (pAddr.Address != null)
                        {
                            // IPアドレス
                            Console.WriteLine("ユニキャストアドレス:{0}", pAddr.Address);
                            // Subnetmask
                            Console.WriteLine("IPv4マスク:{0}", pAddr.IPv4Mask);
                            // IP address of NIC(network interface card)
                            if ((null != stripaddr) && (stripaddr == pAddr.Address.ToString()))
                            {
                                // A matching address with a null mask does not return, and the
                                // search goes on to the next address.
                                if(pAddr.IPv4Mask != null)
                                {
                                    ipv4mask = pAddr.IPv4Mask.ToString();
                                    return ipv4mask;
                                }
                            }
                        }
                    }
                }

                // MACアドレス取得
                PhysicalAddress mac = adapter.GetPhysicalAddress();
                // Formats the MAC bytes as two-digit upper-case hex joined by hyphens, e.g.
                // 00-1A-2B-3C-4D-5E, for console output only. This runs for each Up adapter in
                // which no match was found.
                byte[] bytes = mac.GetAddressBytes();
                string macaddr = string.Empty;
                for (int i = 0; i < bytes.Length; i++)
                {
                    macaddr += bytes[i].ToString("X2");
                    if (i != bytes.Length - 1) macaddr += "-";
                }
                Console.WriteLine("MACアドレス:{0}", macaddr);

                count++;
            }
        }
        // Reached only when no match was found, and ipv4mask is still empty here.
        return ipv4mask;
    }

    /// <summary>
    /// ブロードキャストアドレス取得
    /// </summary>
    /// <param name="address"></param>
    /// <param name="subnet"></param>
    /// <returns></returns>
    public IPAddress GetBroadcastAddress(IPAddress address, IPAddress subnet)
    {
        uint ipAddress = BitConverter.ToUInt32(address.GetAddressBytes(), 0);
        uint ipMaskV4 = BitConverter.ToUInt32(subnet.GetAddressBytes(), 0);
        uint broadCastIpAddress = ipAddress | ~ipMaskV4;

        return new IPAddress(broadCastIpAddress);
    }
}
