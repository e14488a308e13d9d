/*
 * Defines three serializable plain-data classes: a screen record shaped like VenueLayout with a
 * string ID, plus image items and text items that are each placed by float X, Y, Width and Height
 * and carry a ViceScreenID string. Text items also hold font family, size, foreground and
 * alignment as plain values. None of them raise change events, and [Serializable] lets the
 * runtime's serializers write out every auto-property's backing field.
 */
using System;

namespace SQLHelper.DataClass.ViceScreen
{
    [Serializable]
    public class ViceScreen
    {
        public string Bianhao { get; set; }
        public string Mingcheng { get; set; }
        public string Beizhu { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public byte[] ImagePath { get; set; }
        public string Background { get; set; }
        public string Username { get; set; }
        public string ID { get; set; }
    }

    [Serializable]
    public class ViceScreen_Image
    {
        public string Bianhao { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public byte[] Image { get; set; }
        public string ViceScreenID { get; set; }
    }

    [Serializable]
    public class ViceScreen_Text
    {
        public string Bianhao { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public string Text { get; set; }
        public string FontFamily { get; set; }
        public float Fontsize { get; set; }
        public string Foreground { get; set; }
        public string Alignment { get; set; }
        public string ViceScreenID { get; set; }
    }
}
