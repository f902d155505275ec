/*
 * Event data carrying a bool flag and a text, both set by the constructor and afterwards
 * replaceable through the isError and Report properties.
 */
using System;

namespace UVpadViewer2DEMO
{
    public class ReportEventArgs : EventArgs
    {
        public ReportEventArgs(bool b_isError, string s_Report)
        {
            iserror = b_isError;
            rep = s_Report;
        }

        private bool iserror;
        private string rep;

        public bool isError
        {
            get { return iserror; }
            set { iserror = value; }
        }

        public string Report
        {
            get { return rep; }
            set { rep = value; }
        }
    }
}
