/*
 * Holds one venue layout record as plain auto-properties with no change notification; ImagePath is
 * a byte array, not a path string.
 */
namespace SQLHelper.DataClass.VenueLayout
{
    public class VenueLayout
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
}
