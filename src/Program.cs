/*
 * Reads whitespace-separated numbers from standard input, then prints the baseline followed by the
 * average noise, both computed by Calibrator over one array.
 */
using System;
using System.Globalization;
using System.Linq;


namespace OmniDriverCSharpDemo
{
    static class Program
    {
        static void Main()
        {
            // Read the intensities from standard input, separated by white space.
            double[] values = Console.In.ReadToEnd()
                .Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture))
                .ToArray();
            // Values goes by ref, so getAverageNoise receives the array as getBaseline left it.
            Console.WriteLine("Baseline: " + Calibrator.getBaseline(ref values));
            Console.WriteLine("Average noise: " + Calibrator.getAverageNoise(ref values));
        }
    }
}
