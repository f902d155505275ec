using System;
using System.Globalization;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// Data of the measuring pad: name, serial number, firmware, calibration, actinic functions,
    /// wavelength table and the band texts used in the CSV file.
    /// </summary>
    public class PadInfos
    {
        public bool aktConnect = false;
        public string geraeteName = string.Empty;
        public string uvpad_Serienummer = string.Empty;
        public string geraeteFWVersion = string.Empty;
        public DateTime KalibDate;
        public DateTime KalibTillDate;
        public string[] wirkfunktionALLE = new string[10];
        public int anzahlVorhandeneWirkfunktionen = 0;
        public double[] wellenlaenge = new double[512];

        #region Bänder
        public string UVbereich_E1_GUI_Text = "VIS 400-780 nm";
        public string UVbereich_E2_GUI_Text = "UVA 315-400 nm";
        public string UVbereich_E3_GUI_Text = "UVB 280-315 nm";
        public string UVbereich_E4_GUI_Text = "UVC 200-280 nm";
        #endregion

        #region Kalibrierdaten als Text
        public string uvpad_kali_am_de { get { return KalibDate.ToString("d", CultureInfo.GetCultureInfo("de-DE")); } }
        public string uvpad_kali_am_en { get { return KalibDate.ToString("d", CultureInfo.GetCultureInfo("en-US")); } }
        public string uvpad_kali_bis_de { get { return KalibTillDate.ToString("d", CultureInfo.GetCultureInfo("de-DE")); } }
        public string uvpad_kali_bis_en { get { return KalibTillDate.ToString("d", CultureInfo.GetCultureInfo("en-US")); } }
        #endregion

        /// <summary>
        /// True when the dotted version is at least the minimum, compared number by number, e.g.
        /// "1.10" is newer than "1.9". Missing or unreadable parts count as 0.
        /// </summary>
        public bool versionspruefung(string version, string minimum)
        {
            string[] v = version.Split('.');
            string[] m = minimum.Split('.');
            for (int i = 0; i < Math.Max(v.Length, m.Length); i++)
            {
                int a = 0, b = 0;
                if (i < v.Length) int.TryParse(v[i], out a);
                if (i < m.Length) int.TryParse(m[i], out b);
                if (a != b)
                {
                    return a > b;
                }
            }
            return true;
        }
    }
}
