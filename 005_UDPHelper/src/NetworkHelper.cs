/*
 * Lists the IPv4 addresses of the network adapters that are up and of an Ethernet or Wi-Fi type,
 * as dotted strings. The result is an empty list when no adapter qualifies.
 */
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UDPHelper
{
    /// <summary>
    /// 网卡工具
    /// </summary>
    public class NetworkHelper
    {
        /// <summary>
        /// 获取本机已连接的物理网卡(以太网、无线)的IPv4地址
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPhysicsNetworkCardIP()
        {
            List<string> ips = new List<string>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Up)
                    continue;
                NetworkInterfaceType type = adapter.NetworkInterfaceType;
                // Adapters of any other type, such as loopback or tunnel adapters, are skipped
                // even when they are up.
                if (type != NetworkInterfaceType.Ethernet && type != NetworkInterfaceType.Wireless80211
                    && type != NetworkInterfaceType.GigabitEthernet && type != NetworkInterfaceType.FastEthernetT
                    && type != NetworkInterfaceType.FastEthernetFx && type != NetworkInterfaceType.Ethernet3Megabit)
                    continue;
                foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                {
                    // InterNetwork means IPv4, so IPv6 addresses are left out. An adapter with
                    // several IPv4 addresses adds each of them.
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        ips.Add(address.Address.ToString());
                }
            }
            return ips;
        }
    }
}
