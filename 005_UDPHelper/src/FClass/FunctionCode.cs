/*
 * Gives the command code bytes symbolic names, each member named after its own hex value, such as
 * F7B = 0x7B.
 */
namespace UDPHelper.FClass
{
    public enum FunctionCode
    {
        F1B=0x1B,
        F44=0x44,
        F45=0x45,
        F46=0x46,
        F47=0x47,
        F50=0x50,
        F51=0x51,
        F52=0x52,
        F55=0x55,
        F6C=0x6C,
        F79 = 0x79,
        F7A = 0x7A,
        F7B = 0x7B,
        F7C = 0x7C,
        F84 = 0x84,
        FA0 = 0xA0,
        FA1 = 0xA1
    }
}
