using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace UVpadViewer2DEMO
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung: Sprache aus den Einstellungen, dann Form1.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SetCurrentCulture(Properties.Settings.Default.b_isEnglish ? "en" : "de");
            Application.Run(new Form1());
        }

        /// <summary>
        /// Sets the UI culture (resources) and the culture (date and number formats) of the thread,
        /// and the language code "DE" or "EN" that the CSV export reads.
        /// </summary>
        public static void SetCurrentCulture(string s_Culture)
        {
            CultureInfo ci = CultureInfo.CreateSpecificCulture(s_Culture);
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            SGlobals.ausgewaehlteSprache = s_Culture.ToUpperInvariant();
        }
    }
}
