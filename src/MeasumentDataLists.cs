using System.Collections.Generic;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// The measurements of the pad, the loaded reference measurements and the ones marked in the
    /// table, shared by Form1 and MeasumentDisplay.
    /// </summary>
    public class MeasumentDataLists
    {
        public List<MeasumentData> mD_UvPad { get; set; } = new List<MeasumentData>();
        public List<MeasumentData> mD_RefMeas { get; set; } = new List<MeasumentData>();
        public MeasumentData[] mDHoldSelected = new MeasumentData[0];
    }
}
