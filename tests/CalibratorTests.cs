/*
 * xUnit checks of Calibrator's baseline and noise results on small fixed arrays, plus the
 * exception expected for empty input.
 */
using System;
using System.Linq;
using Xunit;


namespace OmniDriverCSharpDemo
{
    public class CalibratorTests
    {
        [Fact]
        public void BaselineDropsLowestAndHighestTenth()
        {
            double[] values = { 5, 1000, 2, 8, -1000, 1, 7, 3, 6, 4 };
            // Once -1000 and 1000 are set aside, 1 through 8 remain, and their mean is the
            // expected 4.5.
            Assert.Equal(4.5, Calibrator.getBaseline(ref values));
        }

        [Fact]
        public void AverageNoiseIsMedianOfWindowSpreads()
        {
            // Spreads on a ramp of 12: 5..9 at each end, 10 for the two full 11-reading windows.
            double[] values = Enumerable.Range(0, 12).Select(i => (double)i).ToArray();
            // Sorted, those twelve spreads put 8 at index 6.
            Assert.Equal(8, Calibrator.getAverageNoise(ref values));
        }

        [Fact]
        public void AverageNoiseOfEmptyInputThrows()
        {
            double[] values = new double[0];
            Assert.Throws<ArgumentOutOfRangeException>(() => Calibrator.getAverageNoise(ref values));
        }
    }
}
