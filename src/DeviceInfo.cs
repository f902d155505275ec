/*
 * Holds a device's descriptive values as get/set properties over private fields, with no checks of
 * their own.
 */
using System;

namespace UVpadViewer2DEMO
{
    public class DeviceInfo
    {
        public int AnzahlMessungen { get => anzmess; set => anzmess = value; }
        public string DiviseName { get => name; set => name = value; }
        public DateTime Kalibdate { get => kalibdate; set => kalibdate = value; }
        public string DeviseVersion { get => devicevers; set => devicevers = value; }
        public string SN { get => sn; set => sn = value; }
        public int AktuelleMessung { get => aktMess; set => aktMess = value; }
        public string[] WirkFunktion { get => wf; set => wf = value; }
        public string Software { get => sw; set => sw = value; }

        private int anzmess;
        private string name = "";
        /// <summary>
        /// Unassigned, Kalibdate reads as DateTime.MinValue.
        /// </summary>
        private DateTime kalibdate;
        /// <summary>
        /// Null until WirkFunktion is assigned.
        /// </summary>
        private string[] wf;
        private string devicevers = "";
        private string sn = "";
        /// <summary>
        /// AktuelleMessung starts at 1, not 0.
        /// </summary>
        private int aktMess = 1;
        /// <summary>
        /// Unlike the other strings, sw stays null until Software is set.
        /// </summary>
        string sw;

        public DeviceInfo()
        {
        }

    }
}
