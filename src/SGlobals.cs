using System.Collections.Generic;
using System.Drawing;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// Program-wide values: the device data, the marker and series colours and the selected
    /// language.
    /// </summary>
    static class SGlobals
    {
        public static PadInfos _padInfos;

        /// <summary>"DE" or "EN", set by Program.SetCurrentCulture.</summary>
        public static string ausgewaehlteSprache = "DE";

        public static List<Color> SumColor = new List<Color> { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown, Color.DeepPink, Color.Olive };

        public static List<Color> RefColor = new List<Color> { Color.LightBlue, Color.LightSalmon, Color.LightGreen, Color.Gold, Color.Plum, Color.BurlyWood, Color.LightPink, Color.YellowGreen };

        /// <summary>
        /// Turns the two characters "\t" of a resource text into a tab, which separates message and
        /// caption, and fills {0}, {1} ... from args when args are given.
        /// </summary>
        public static string getMBString(string text, params string[] args)
        {
            text = text.Replace("\\t", "\t");
            if (args != null && args.Length > 0)
            {
                text = string.Format(text, args);
            }
            return text;
        }
    }
}
