/*
 * Turns a type name into a new Information object; only "ReplyDL0D" is recognised, and any other
 * string, including null, yields null.
 */
using System;
using UDPHelper.ReceiveElement;

namespace UDPHelper.FClass
{
    public class InformationSimpleFactory
    {
        public static Information Create(String str)
        {
            Information info = null;
            switch (str)
            {
                case "ReplyDL0D":
                    info = new ReplyDL0D();
                    break;
            }
            return info;

        }
    }
}
