/*
 * Exercises the custom WinForms controls by building each one, passing it through the Ui helpers,
 * and checking either pixels of the returned bitmap or the control's text. Properties are set
 * before hosting, so the first render already reflects them. Pixels are compared with ToArgb.
 * Shapes are located with DrawingToolTests.FindColor, which gives the bounding box of matching
 * pixels. The theme test changes the static DvTheme.CurrentTheme, so it puts a BlackTheme back in
 * a finally block for the tests that follow.
 */
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Controls;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Theme;
using Xunit;

namespace Peldenia.Tests
{
    public class ControlTests
    {
        [Fact]
        public void ButtonDrawsPressedOnlyWhileHeldWhenClickable()
        {
            Ui.Run(() =>
            {
                // Text is empty so no glyph lands on the sampled pixel (50, 20), which then shows
                // only the face. With a pure blue face, the pressed check reduces to comparing the
                // B channel.
                var btn = new DvButton { Bounds = new Rectangle(5, 5, 100, 30), ButtonColor = Color.FromArgb(0, 0, 200), Text = "" };
                using (var form = Ui.Host(btn, Color.Black))
                {
                    form.Show();
                    // The form is shown first because a WinForms control accepts focus only once
                    // it is visible.
                    Assert.True(btn.Focus());
                    Color up = Ui.Render(btn).GetPixel(50, 20);
                    Ui.Down(btn, 50, 15);
                    Color held = Ui.Render(btn).GetPixel(50, 20);
                    // Holding must darken the face: the held pixel's blue is lower than the
                    // released one. The message carries both colours.
                    Assert.True(held.B < up.B, "held " + held + " up " + up);
                    Ui.Up(btn, 50, 15);
                    // After release the pixel must match the original exactly, so the pressed look
                    // lasts only while held.
                    Assert.Equal(up, Ui.Render(btn).GetPixel(50, 20));

                    // With Clickable off, the same sequence must leave the face unchanged.
                    btn.Clickable = false;
                    Ui.Down(btn, 50, 15);
                    Assert.Equal(up, Ui.Render(btn).GetPixel(50, 20));
                }
            });
        }

        [Fact]
        public void LabelDrawsItsFaceOnlyWithBackgroundDraw()
        {
            Ui.Run(() =>
            {
                // Navy face on an Olive host makes the sampled pixel show whether the face or the
                // parent is drawn. The icon is solid red so FindColor can isolate it.
                var lbl = new DvLabel { Bounds = new Rectangle(5, 5, 100, 30), LabelColor = Color.Navy, Icon = Ui.Icon(Color.Red), Text = "" };
                using (Ui.Host(lbl, Color.Olive))
                {
                    // (10, 20) lies left of the centred icon (x 41 to 56), so it samples the face.
                    Assert.Equal(Color.Navy.ToArgb(), Ui.Render(lbl).GetPixel(10, 20).ToArgb());
                    // The icon alone is centred.
                    Assert.Equal(new Rectangle(41, 6, 16, 16), DrawingToolTests.FindColor(Ui.Render(lbl), Color.Red));
                    // With BackgroundDraw off, the host's Olive must show at the same pixel.
                    lbl.BackgroundDraw = false;
                    Assert.Equal(Color.Olive.ToArgb(), Ui.Render(lbl).GetPixel(10, 20).ToArgb());
                }
            });
        }

        [Fact]
        public void TextBoxTakesOnlyWhatItsInputTypeAllows()
        {
            Ui.Run(() =>
            {
                var txt = new DvTextBox();
                TextBox box = txt.OriginalTextBox;
                // Resets input type, minus flag and text, then feeds the keys one by one to the
                // inner TextBox and returns the wrapper's Text, so every case starts from an empty
                // field.
                string Typed(DvInputTypeKinds kind, bool minus, string keys)
                {
                    txt.InputType = kind;
                    txt.MinusInput = minus;
                    txt.Text = "";
                    foreach (char ch in keys) Ui.Type(box, ch);
                    return txt.Text;
                }
                // NUMBER without MinusInput keeps digits only: '-', 'a' and '.' are dropped from
                // "-1a2.3", leaving "123".
                Assert.Equal("123", Typed(DvInputTypeKinds.NUMBER, false, "-1a2.3"));
                // With MinusInput on, only the leading minus survives; the later '-' and the '.'
                // are dropped, giving "-123".
                Assert.Equal("-123", Typed(DvInputTypeKinds.NUMBER, true, "-1-2.3"));
                // FLOATING keeps a single decimal point: the second '.' and the 'x' go, so
                // "-1.2.3x" becomes "-1.23".
                Assert.Equal("-1.23", Typed(DvInputTypeKinds.FLOATING, true, "-1.2.3x"));
                // HEX keeps 0-9 with lower and upper letters a-f, but drops 'g' and, even with
                // MinusInput on, the minus.
                Assert.Equal("1f0A", Typed(DvInputTypeKinds.HEX, true, "1fg-0A"));
                // ENG_NUM keeps letters and digits, dropping '-', the space and '.'.
                Assert.Equal("ab12", Typed(DvInputTypeKinds.ENG_NUM, false, "a-b 1.2"));
                Assert.Equal("a-b 1.2", Typed(DvInputTypeKinds.TEXT, false, "a-b 1.2"));
                // The wrapper's Text must still mirror the inner TextBox after the last case.
                Assert.Equal(box.Text, txt.Text);
            });
        }

        [Fact]
        public void InputPutsItsEntryAfterTheTitle()
        {
            Ui.Run(() =>
            {
                // TitleWidth 70 of a 200-wide control leaves 200 - 70 = 130 for the entry, at the
                // full 27 height. NUMBER makes the filtering check below meaningful.
                var input = new DvInput { Bounds = new Rectangle(5, 5, 200, 27), Title = "Speed", TitleWidth = 70, InputType = DvInputTypeKinds.NUMBER };
                using (Ui.Host(input, Color.Black))
                {
                    // The cast assumes the entry is the DvInput's first child control.
                    var entry = (DvTextBox)input.Controls[0];
                    Assert.Equal(new Rectangle(70, 0, 130, 27), entry.Bounds);
                    Ui.Type(entry.OriginalTextBox, '4');
                    Ui.Type(entry.OriginalTextBox, 'x');
                    // Keys typed into the entry are filtered as NUMBER ('x' dropped) and surface
                    // through the DvInput's Text.
                    Assert.Equal("4", input.Text);
                    // Setting the DvInput's Text flows the other way, into the entry.
                    input.Text = "12";
                    Assert.Equal("12", entry.Text);
                }
            });
        }

        [Fact]
        public void BarHFillsTheValuesShareAndDrawsItsGraduations()
        {
            Ui.Run(() =>
            {
                // Value 25 is a quarter of the scale, and GraduationCount 4 gives four steps,
                // which means five marks counting both ends. Red and lime keep bar and marks apart
                // for FindColor.
                var bar = new DvBarH { Bounds = new Rectangle(5, 5, 221, 60), Value = 25, BarColor = Color.Red, GridLineColor = Color.Lime, GraduationCount = 4, TextColor = Color.Black };
                using (Ui.Host(bar, Color.Black))
                {
                    var bmp = Ui.Render(bar);
                    // The track is 201 wide, its fill 197 wide at most: a quarter is 49.
                    Assert.InRange(DrawingToolTests.FindColor(bmp, Color.Red).Width, 48, 50);
                    // Every lime pixel on the top row of the lime box counts as one mark, so five
                    // counts means five one-pixel-wide marks on that row.
                    var ticks = DrawingToolTests.FindColor(bmp, Color.Lime);
                    int count = 0;
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, ticks.Top).ToArgb() == Color.Lime.ToArgb()) count++;
                    Assert.Equal(5, count);
                }
            });
        }

        [Fact]
        public void BarGraphsDrawEachValueInItsOwnColourElseTheGraphs()
        {
            Ui.Run(() =>
            {
                // A keeps its own red while B and C take BarColor blue. The blue box therefore
                // spans B and C, and its long side is a full-length bar; red at 50 of 100 is half
                // of it.
                var data = new System.Collections.Generic.List<BarGraphData> { new BarGraphData("A", 50, Color.Red), new BarGraphData("B", 100), new BarGraphData("C", 150) };
                var h = new DvBarGraphH { Bounds = new Rectangle(5, 5, 300, 150), BarColor = Color.Blue, GridLineColor = Color.Lime, XAxisGridCount = 4 };
                var v = new DvBarGraphV { Bounds = new Rectangle(5, 5, 300, 150), BarColor = Color.Blue };
                h.SetData(data);
                v.SetData(data);
                using (Ui.Host(h, Color.Black))
                using (Ui.Host(v, Color.Black))
                {
                    var bh = Ui.Render(h);
                    Rectangle redH = DrawingToolTests.FindColor(bh, Color.Red), blueH = DrawingToolTests.FindColor(bh, Color.Blue);
                    // B reaches Maximum, and C is held there.
                    Assert.InRange(redH.Width * 2 - blueH.Width, -2, 2);
                    // In the horizontal graph bars follow list order top to bottom, so A's red bar
                    // lies wholly above the blue ones.
                    Assert.True(redH.Bottom < blueH.Top);
                    // Four grid steps: five lines across the plot, the first under the bars.
                    int lines = 0;
                    for (int x = 0; x < bh.Width; x++)
                        if (bh.GetPixel(x, 8).ToArgb() == Color.Lime.ToArgb()) lines++;
                    Assert.Equal(5, lines);
                    var bv = Ui.Render(v);
                    Rectangle redV = DrawingToolTests.FindColor(bv, Color.Red), blueV = DrawingToolTests.FindColor(bv, Color.Blue);
                    // Vertical bars share a baseline: A is half the blue height, the bottoms
                    // coincide, and A sits left of B and C.
                    Assert.InRange(redV.Height * 2 - blueV.Height, -2, 2);
                    Assert.Equal(redV.Bottom, blueV.Bottom);
                    Assert.True(redV.Right < blueV.Left);
                }
            });
        }

        [Fact]
        public void CurrentThemeSwitchesToWhiteAndBack()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Set before the button is created. The cast below reads back the same
                    // instance, so its ButtonColor can be changed in place.
                    DvTheme.CurrentTheme = new WhiteTheme();
                    // With DrawMode THEME the face is expected to follow DvTheme.CurrentTheme,
                    // which both colour checks depend on.
                    var btn = new DvButton { Bounds = new Rectangle(5, 5, 100, 30), DrawMode = DvDrawMode.THEME, Text = "" };
                    var white = (WhiteTheme)DvTheme.CurrentTheme;
                    white.ButtonColor = Color.FromArgb(0, 200, 0);
                    using (Ui.Host(btn, Color.Black))
                    {
                        // Green above 150 shows the white theme's ButtonColor is drawn.
                        Assert.True(Ui.Render(btn).GetPixel(50, 20).G > 150);
                        // Swapping CurrentTheme while the button is hosted must change its next
                        // render without touching the button.
                        DvTheme.CurrentTheme = new BlackTheme();
                        Color black = Ui.Render(btn).GetPixel(50, 20);
                        // The black theme's face is expected as a dark grey: red equal to green,
                        // green below 100.
                        Assert.True(black.G < 100 && black.R == black.G, black.ToString());
                    }
                }
                finally { DvTheme.CurrentTheme = new BlackTheme(); }
            });
        }
    }
}
