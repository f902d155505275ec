using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// Shifts irradiance profiles along the time axis. Offsets are absolute: the series start at
    /// the given time, however often it is set.
    /// </summary>
    class OffsetFunktions
    {
        /// <summary>Moves every point of the series so that they start at time d.</summary>
        public void setOffset(double d, Series[] s)
        {
            foreach (Series serie in s)
            {
                if (serie.Points.Count == 0)
                    continue;
                double shift = d - serie.Points[0].XValue;
                foreach (DataPoint dp in serie.Points)
                    dp.XValue += shift;
            }
        }

        /// <summary>Moves the series back to start at 0.</summary>
        public void deleteOffset(Series[] s)
        {
            setOffset(0, s);
        }

        /// <summary>
        /// Shifts the series so that the maximum of s[0] lies at x, and returns the new start time.
        /// </summary>
        public double setOffsetMiddle(Series[] s, double x)
        {
            if (s[0].Points.Count == 0)
                return 0;
            double d = x - s[0].Points.FindMaxByValue().XValue + s[0].Points.First().XValue;
            setOffset(d, s);
            return d;
        }
    }
}
