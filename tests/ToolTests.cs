/*
 * Checks the numeric helpers in MathTool and the HSV conversions in ColorTool against hand-worked
 * values, then samples the hue strip bitmap from ResourceTool.
 */
using System.Drawing;
using Peldenia.Tool;
using Xunit;

namespace Peldenia.Tests
{
    public class ToolTests
    {
        [Fact]
        public void MapIsLinearBothWaysAndConstrainHoldsTheRange()
        {
            // A source range may run downward: 180 lies halfway from 360 to 0, so it maps to
            // 127.5, and 0 maps to 255.
            Assert.Equal(127.5, MathTool.Map(180, 360, 0, 0, 255));
            Assert.Equal(255, MathTool.Map(0, 360, 0, 0, 255));
            // A target range may run downward too: 50 is halfway through 0 to 100, so it lands
            // halfway from 1 to 0.
            Assert.Equal(0.5, MathTool.Map(50, 0, 100, 1, 0));
            Assert.Equal(0, MathTool.Constrain(-3, 0, 10));
            Assert.Equal(10.0, MathTool.Constrain(12.5, 0, 10));
            Assert.Equal(4m, MathTool.Constrain(4m, 0, 10));
            // (100 - 20) / 2 = 40 and (40 - 10) / 2 = 15.
            Assert.Equal(new Rectangle(40, 15, 20, 10), MathTool.CenterRectangle(new Rectangle(0, 0, 100, 40), new Size(20, 10)));
        }

        [Fact]
        public void HsvConversionsRoundTripAndTheHueStripRunsFrom360To0()
        {
            double h, s, v;
            ColorTool.RGBtoHSV(Color.FromArgb(0, 128, 128), out h, out s, out v);
            Assert.Equal(180, h, 3);
            Assert.Equal(1, s, 3);
            Assert.Equal(128 / 255.0, v, 3);
            Assert.Equal(Color.FromArgb(0, 128, 128).ToArgb(), ColorTool.FromHSV(h, s, v).ToArgb());
            // Scaling value by 0.75 while keeping hue and saturation turns red 200 into 150.
            Assert.Equal(Color.FromArgb(150, 0, 0).ToArgb(), ColorTool.TransformHSV(Color.FromArgb(200, 0, 0), 1, 1, 0.75).ToArgb());

            Bitmap strip = ResourceTool.saturation;
            Assert.Equal(256, strip.Height);
            Assert.Equal(Color.Red.ToArgb(), strip.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), strip.GetPixel(0, 255).ToArgb());
            // Row 64 is hue 270, row 191 hue 90.
            Assert.Equal(269.6, strip.GetPixel(0, 64).GetHue(), 0);
            Assert.Equal(90.4, strip.GetPixel(0, 191).GetHue(), 0);
        }
    }
}
