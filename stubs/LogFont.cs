// Stand-in for the LogFont of Microsoft.WindowsCE.Forms, the device's forms library: only the
// members that TextPole sets. It holds the values; the font itself is built from FaceName and
// Height.
namespace Microsoft.WindowsCE.Forms
{
    public enum LogFontQuality
    {
        ClearType
    }

    public class LogFont
    {
        public string FaceName;
        public int Height;
        public LogFontQuality Quality;
    }
}
