/*
 * Bundles one hundred chart DataPoint objects as public fields, one for each combination of a mess
 * index from 1 to 10, one of the five suffixes Ges, VIS, UVA, UVB and UVC, and one of two groups,
 * Dosis and Staerke. The class has no methods and no constructor logic. Code elsewhere in the
 * assembly reads and assigns the fields directly, and each field starts as its own freshly created
 * DataPoint when a DataPoints instance is built.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly. Each instance
    /// allocates its own 100 DataPoint objects through the field initializers, so two instances
    /// share no points.
    /// </summary>
    class DataPoints
    {
        /// <summary>
        /// Dosis group for mess1. The five fields keep the fixed order Ges, VIS, UVA, UVB, UVC, and
        /// every later mess block repeats that order, so adding a suffix means adding a field to
        /// all ten Dosis blocks and to all ten Staerke blocks.
        /// </summary>
        public DataPoint mess1_Ges_Dosis = new DataPoint();
        public DataPoint mess1_VIS_Dosis = new DataPoint();
        public DataPoint mess1_UVA_Dosis = new DataPoint();
        public DataPoint mess1_UVB_Dosis = new DataPoint();
        public DataPoint mess1_UVC_Dosis = new DataPoint();

        /// <summary>
        /// The fields are plain public fields, not readonly and not properties, so any caller can
        /// replace a point outright, including with null, and every later reader of this instance
        /// sees the replacement.
        /// </summary>
        public DataPoint mess2_Ges_Dosis = new DataPoint();
        public DataPoint mess2_VIS_Dosis = new DataPoint();
        public DataPoint mess2_UVA_Dosis = new DataPoint();
        public DataPoint mess2_UVB_Dosis = new DataPoint();
        public DataPoint mess2_UVC_Dosis = new DataPoint();

        public DataPoint mess3_Ges_Dosis = new DataPoint();
        public DataPoint mess3_VIS_Dosis = new DataPoint();
        public DataPoint mess3_UVA_Dosis = new DataPoint();
        public DataPoint mess3_UVB_Dosis = new DataPoint();
        public DataPoint mess3_UVC_Dosis = new DataPoint();

        public DataPoint mess4_Ges_Dosis = new DataPoint();
        public DataPoint mess4_VIS_Dosis = new DataPoint();
        public DataPoint mess4_UVA_Dosis = new DataPoint();
        public DataPoint mess4_UVB_Dosis = new DataPoint();
        public DataPoint mess4_UVC_Dosis = new DataPoint();

        /// <summary>
        /// Field initializers run in declaration order during construction, so every field holds a
        /// non-null DataPoint once the object has been created.
        /// </summary>
        public DataPoint mess5_Ges_Dosis = new DataPoint();
        public DataPoint mess5_VIS_Dosis = new DataPoint();
        public DataPoint mess5_UVA_Dosis = new DataPoint();
        public DataPoint mess5_UVB_Dosis = new DataPoint();
        public DataPoint mess5_UVC_Dosis = new DataPoint();

        public DataPoint mess6_Ges_Dosis = new DataPoint();
        public DataPoint mess6_VIS_Dosis = new DataPoint();
        public DataPoint mess6_UVA_Dosis = new DataPoint();
        public DataPoint mess6_UVB_Dosis = new DataPoint();
        public DataPoint mess6_UVC_Dosis = new DataPoint();

        public DataPoint mess7_Ges_Dosis = new DataPoint();
        public DataPoint mess7_VIS_Dosis = new DataPoint();
        public DataPoint mess7_UVA_Dosis = new DataPoint();
        public DataPoint mess7_UVB_Dosis = new DataPoint();
        public DataPoint mess7_UVC_Dosis = new DataPoint();

        public DataPoint mess8_Ges_Dosis = new DataPoint();
        public DataPoint mess8_VIS_Dosis = new DataPoint();
        public DataPoint mess8_UVA_Dosis = new DataPoint();
        public DataPoint mess8_UVB_Dosis = new DataPoint();
        public DataPoint mess8_UVC_Dosis = new DataPoint();

        public DataPoint mess9_Ges_Dosis = new DataPoint();
        public DataPoint mess9_VIS_Dosis = new DataPoint();
        public DataPoint mess9_UVA_Dosis = new DataPoint();
        public DataPoint mess9_UVB_Dosis = new DataPoint();
        public DataPoint mess9_UVC_Dosis = new DataPoint();

        /// <summary>
        /// mess10 is the last index. Nothing in the class maps a number to a field, so code that
        /// picks a block by index has to name each field itself.
        /// </summary>
        public DataPoint mess10_Ges_Dosis = new DataPoint();
        public DataPoint mess10_VIS_Dosis = new DataPoint();
        public DataPoint mess10_UVA_Dosis = new DataPoint();
        public DataPoint mess10_UVB_Dosis = new DataPoint();
        public DataPoint mess10_UVC_Dosis = new DataPoint();

        /// <summary>
        /// The Staerke group mirrors the Dosis blocks name for name: mess1_Ges_Staerke pairs with
        /// mess1_Ges_Dosis, and so on through all 50 pairs.
        /// </summary>
        public DataPoint mess1_Ges_Staerke = new DataPoint();
        public DataPoint mess1_VIS_Staerke = new DataPoint();
        public DataPoint mess1_UVA_Staerke = new DataPoint();
        public DataPoint mess1_UVB_Staerke = new DataPoint();
        public DataPoint mess1_UVC_Staerke = new DataPoint();

        public DataPoint mess2_Ges_Staerke = new DataPoint();
        public DataPoint mess2_VIS_Staerke = new DataPoint();
        public DataPoint mess2_UVA_Staerke = new DataPoint();
        public DataPoint mess2_UVB_Staerke = new DataPoint();
        public DataPoint mess2_UVC_Staerke = new DataPoint();

        public DataPoint mess3_Ges_Staerke = new DataPoint();
        public DataPoint mess3_VIS_Staerke = new DataPoint();
        public DataPoint mess3_UVA_Staerke = new DataPoint();
        public DataPoint mess3_UVB_Staerke = new DataPoint();
        public DataPoint mess3_UVC_Staerke = new DataPoint();

        public DataPoint mess4_Ges_Staerke = new DataPoint();
        public DataPoint mess4_VIS_Staerke = new DataPoint();
        public DataPoint mess4_UVA_Staerke = new DataPoint();
        public DataPoint mess4_UVB_Staerke = new DataPoint();
        public DataPoint mess4_UVC_Staerke = new DataPoint();

        public DataPoint mess5_Ges_Staerke = new DataPoint();
        public DataPoint mess5_VIS_Staerke = new DataPoint();
        public DataPoint mess5_UVA_Staerke = new DataPoint();
        public DataPoint mess5_UVB_Staerke = new DataPoint();
        public DataPoint mess5_UVC_Staerke = new DataPoint();

        public DataPoint mess6_Ges_Staerke = new DataPoint();
        public DataPoint mess6_VIS_Staerke = new DataPoint();
        public DataPoint mess6_UVA_Staerke = new DataPoint();
        public DataPoint mess6_UVB_Staerke = new DataPoint();
        public DataPoint mess6_UVC_Staerke = new DataPoint();

        public DataPoint mess7_Ges_Staerke = new DataPoint();
        public DataPoint mess7_VIS_Staerke = new DataPoint();
        public DataPoint mess7_UVA_Staerke = new DataPoint();
        public DataPoint mess7_UVB_Staerke = new DataPoint();
        public DataPoint mess7_UVC_Staerke = new DataPoint();

        public DataPoint mess8_Ges_Staerke = new DataPoint();
        public DataPoint mess8_VIS_Staerke = new DataPoint();
        public DataPoint mess8_UVA_Staerke = new DataPoint();
        public DataPoint mess8_UVB_Staerke = new DataPoint();
        public DataPoint mess8_UVC_Staerke = new DataPoint();

        public DataPoint mess9_Ges_Staerke = new DataPoint();
        public DataPoint mess9_VIS_Staerke = new DataPoint();
        public DataPoint mess9_UVA_Staerke = new DataPoint();
        public DataPoint mess9_UVB_Staerke = new DataPoint();
        public DataPoint mess9_UVC_Staerke = new DataPoint();

        /// <summary>
        /// Final Staerke block, which completes 10 indices times 5 suffixes times 2 groups for the
        /// 100 fields of this class.
        /// </summary>
        public DataPoint mess10_Ges_Staerke = new DataPoint();
        public DataPoint mess10_VIS_Staerke = new DataPoint();
        public DataPoint mess10_UVA_Staerke = new DataPoint();
        public DataPoint mess10_UVB_Staerke = new DataPoint();
        public DataPoint mess10_UVC_Staerke = new DataPoint();
    }
}
