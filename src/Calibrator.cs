using System;
using System.Collections.Generic;
using System.Linq;


namespace OmniDriverCSharpDemo
{
    /// <summary>
    /// Static helpers only; the private constructor blocks instances.
    /// </summary>
    class Calibrator
    {
        private Calibrator()
        {
        }

        private static double findMaxDelta(ref double[] values, int pos, int size)
        {
            // This function returns the maximum spread of values in a window. 
            // The window extends for size values on either side of the given 
            // position. 
            // Limit the window to values within the values array.
            int positionMinus = pos - size;
            // Clamping both ends keeps edge windows inside the array, so they hold fewer points
            // than the 2 * size + 1 of interior ones.
            if (positionMinus < 0) { positionMinus = 0; }
            int positionPlus = pos + size;
            if (positionPlus >= values.Length) { positionPlus = values.Length - 1; }

            double minimumSeen;
            double maximumSeen;

            minimumSeen = values[positionMinus];
            maximumSeen = values[positionMinus];
            // Find the maximum distance from one of the values in the window.

            for (int i = positionMinus + 1; i <= positionPlus; i++)
            {
                if (values[i] < minimumSeen) { minimumSeen = values[i]; }
                if (values[i] > maximumSeen) { maximumSeen = values[i]; }
            }
            // Finally return the delta for this window
            return maximumSeen - minimumSeen;
        }


        public static double getBaseline(ref double[] values)
        {
            // To compute the baseline, we're going to make a sorted list of all 
            // [Y] values, and drop the 10% top and bottom. 
            // The average of the remaining values is the baseline.

            // Make the list:
            List<double> l = new List<double>();
            for (int i = 0; i < values.Length; i++)
            {
                l.Add(values[i]);
            }
            // Now sort it as a helpfully iterable array:
            l.Sort();
            // Drop the low tail:
            int tenPercent = l.Count / 10;

            l.RemoveRange(0, tenPercent);
            // Drop the high tail:
            l.RemoveRange(l.Count - tenPercent, tenPercent);

            // Now, compute the average of the remaining values:
            double sum = 0;
            for (int i = 0; i < l.Count; i++)
            {
                sum += l[i];
            }
            // And return it:
            return sum / l.Count;
        }

        public static double getAverageNoise(ref double[] values)
        {
            // We can compute the noise for each point by looking at the 
            // spread of values in a window of, say, 5 points on either side.
            const int deltaSpreadRange = 5;
            // Next we just make a list of these deltas:
            List<double> deltas = new List<double>();

            for (int i = 0; i < values.Length; i++)
            {
                // Each window spans up to 11 readings, position i plus 5 on either side.
                double spread = findMaxDelta(ref values, i, deltaSpreadRange);
                deltas.Add(spread);
            }
            // We can get the average noise by sorting the list of deltas and 
            // reporting the center value.
            deltas.Sort();
            // Median of the window spreads; for an even count this picks the upper of the two
            // middle values. An empty input leaves no deltas, so indexing throws.
            return deltas[deltas.Count / 2];

        }
    }
}
