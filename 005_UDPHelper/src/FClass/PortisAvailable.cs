/*
 * Finds a local UDP port that can be bound, either by searching netstat output or by trying ports
 * one after another. The AvailablePort overloads try port, port + 1 and so on, binding a UdpClient
 * and closing it at once, and return the first port that bound. NewUdpClient does the same but
 * hands back the bound client still open. The search stops below 65535: if no port binds,
 * AvailablePort returns 65535 and NewUdpClient returns null.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;

namespace UDPHelper.FClass
{
    /// <summary>
    /// Udp端口可用性及可用端口的寻找
    /// </summary>
    public class PortisAvailable
    {
        /// <summary>  
        /// 端口是否被占用  
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static Boolean IsQiyong(String str)
        {
            // Runs netstat -a, waits for its whole output and lowercases it. The port counts as
            // used when that text contains the lower-case machine name, a colon and str.
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo("netstat", "-a");
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();
            String dd = p.StandardOutput.ReadToEnd().ToLower();

            //根据端口值判断端口是否使用  
            if (dd.IndexOf(Environment.MachineName.ToLower() + ":" + str) >= 0)//boolean  
            {
                return true;
            }
            return false;
        }

        /// <summary>  
        /// 获取可用端口  
        /// </summary>  
        /// <param name="ipAddress">IP地址</param>  
        /// <param name="port">默认端口e.g 8091</param>  
        /// <returns></returns>  
        public static int AvailablePort(IPAddress ipAddress, int port)
        {

            while (port < 65535)
            {
                try
                {
                    IPEndPoint ipe = new IPEndPoint(ipAddress, port);
                    UdpClient uClient = new UdpClient(ipe);
                    uClient.Close();
                }

                catch
                {
                    // Any exception counts as an occupied port and moves on to the next, so
                    // starting at 8091 with 8091 and 8092 taken, the loop returns 8093.
                    port++;
                    continue;
                }
                break;
            }
            return port;
        }

        /// <summary>  
        /// 获取可用端口  
        /// </summary>  
        /// <param name="port">默认端口e.g 8091</param>  
        /// <returns></returns>  
        public static int AvailablePort(int port)
        {
            while (port < 65535)
            {
                try
                {
                    // The host's first resolved address is looked up again on every attempt.
                    IPAddress ipAddress = Dns.Resolve(Dns.GetHostName()).AddressList[0];
                    IPEndPoint ipe = new IPEndPoint(ipAddress, port);
                    UdpClient uClient = new UdpClient(ipe);
                    uClient.Close();
                }
                catch
                {
                    port++;
                    continue;
                }
                break;
            }
            return port;
        }

        /// <summary>  
        /// 获取可用端口  
        /// </summary>  
        /// <param name="ip">IP地址</param>  
        /// <param name="port">默认端口e.g 8091</param>  
        /// <returns></returns>  
        public static int AvailablePort(string ip, int port)
        {
            while (port < 65535)
            {
                try
                {
                    // A malformed ip throws FormatException, which this catch does not take, so it
                    // reaches the caller instead of advancing the port.
                    IPAddress ipAddress = IPAddress.Parse(ip);
                    IPEndPoint ipe = new IPEndPoint(ipAddress, port);
                    UdpClient uClient = new UdpClient(ipe);
                    uClient.Close();
                }
                catch (SocketException e)
                {
                    //网段错误抛出异常
                    if (e.ErrorCode == 10049)
                        throw e;
                    // Every socket error other than the one rethrown above is treated as the port
                    // being taken.
                    port++;
                    continue;
                }
                break;
            }
            return port;
        }

        public static UdpClient NewUdpClient(string ip, int port)
        {
            UdpClient uClient = null;
            while (port < 65535)
            {
                try
                {
                    IPAddress ipAddress = IPAddress.Parse(ip);
                    IPEndPoint ipe = new IPEndPoint(ipAddress, port);
                    uClient = new UdpClient(ipe);
                    // The client is returned still bound; the caller owns it and must close it.
                    return uClient;
                }
                catch (SocketException e)
                {
                    //网段错误抛出异常
                    if (e.ErrorCode == 10049)
                        throw e;
                    port++;
                    continue;
                }
            }
                return uClient;
        }
    }

}
