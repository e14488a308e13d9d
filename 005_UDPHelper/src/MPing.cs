/*
 * Sends one ICMP echo to the given host or address, prints a status message to the console, and
 * returns true only when the reply status is Success.
 */
using System;
using System.Net.NetworkInformation;

namespace UDPHelper
{
    public class MPing
    {
        public static Boolean Online(string str)
        {
            Boolean online = false;
            Ping p = new Ping();
            PingReply pr = p.Send(str);
            if (pr.Status == IPStatus.Success)
            {
                online = true;
                Console.WriteLine("当前在线，已ping通！");
            }
            else
            {
                Console.WriteLine("不在线，ping不通！");
            }
            return online;
        }
    }
}
