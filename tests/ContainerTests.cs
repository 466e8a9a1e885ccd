/*
 * Exercises the custom WinForms containers and menu strip by rendering each into a bitmap and
 * checking pixel colours and positions, and by feeding mouse and wheel input through the Ui
 * helpers. Each test runs its body inside Ui.Run and hosts the control with Ui.Host on a chosen
 * background colour in a using block, so the host is disposed afterwards. Colour searches compare
 * the rectangle that DrawingToolTests.FindColor gives for a colour. The cases cover panel and
 * group-box title bars, tab icons, splitter dragging, scroll pane limits and input, and the menu
 * renderer's colour table.
 */
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Containers;
using Peldenia.UI.Controls;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Menus;
using Peldenia.UI.Theme;
using Xunit;

namespace Peldenia.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void PanelDrawsItsTitleBarInThemeOrItsOwnColours()
        {
            Ui.Run(() =>
            {
                var panel = new DvPanel { Bounds = new Rectangle(5, 5, 200, 100), TitleDraw = true, Title = "T", TitleIcon = Ui.Icon(Color.Red), BackColor = Color.Navy };
                using (Ui.Host(panel, Color.Black))
                {
                    var bmp = Ui.Render(panel);
                    // While DrawMode keeps its initial value, the panel's own Navy fills the body
                    // point (100,60) below the title bar; the icon's Y of 5 is (27 − 16) / 2 = 5.5
                    // rounded down.
                    Assert.Equal(Color.Navy.ToArgb(), bmp.GetPixel(100, 60).ToArgb());
                    // The icon starts 7 px in, centred on the 27 px title bar.
                    Assert.Equal(new Rectangle(7, 5, 16, 16), DrawingToolTests.FindColor(bmp, Color.Red));
                    // With DrawMode set to THEME, the same point takes the current theme's
                    // BackColor in place of Navy.
                    panel.DrawMode = DvDrawMode.THEME;
                    Assert.Equal(DvTheme.CurrentTheme.BackColor.ToArgb(), Ui.Render(panel).GetPixel(100, 60).ToArgb());
                }
            });
        }

        [Fact]
        public void TabControlDrawsTabIconsByNameElseTheDefault()
        {
            Ui.Run(() =>
            {
                var tabs = new DvTabControl { Bounds = new Rectangle(5, 5, 300, 150) };
                tabs.TabPages.Add("Main");
                tabs.TabPages.Add("Other");
                tabs.TabIconList.Add(new DvTabIcon("Main", Ui.Icon(Color.Red)));
                tabs.DefaultTabIcon = new DvTabIcon("", Ui.Icon(Color.Lime));
                tabs.SelectedTabColor = Color.Navy;
                using (var form = Ui.Host(tabs, Color.Black))
                {
                    form.Show();
                    // Selecting the second tab leaves Main, the tab with the red icon, unselected.
                    tabs.SelectedIndex = 1;
                    var bmp = Ui.Render(tabs);
                    // The unselected tab is veiled in its (black) colour at EnableAlpha.
                    Rectangle red = DrawingToolTests.FindColor(bmp, Color.FromArgb(255 - DvThemeBase.EnableAlpha, 0, 0), 2);
                    // The veiled icon keeps the 16 px icon width and lies in tab 0, matched by the
                    // name Main; Other has no icon under its name, so the lime DefaultTabIcon is
                    // drawn in tab 1.
                    Assert.Equal(16, red.Width);
                    Assert.True(tabs.GetTabRect(0).Contains(red));
                    Assert.True(tabs.GetTabRect(1).Contains(DrawingToolTests.FindColor(bmp, Color.Lime)));
                    Rectangle page = tabs.SelectedTab.Bounds;
                    Assert.Equal(Color.Navy.ToArgb(), bmp.GetPixel(page.Left + 5, page.Top + 5).ToArgb());
                }
            });
        }

        [Fact]
        public void GroupBoxSetsItsTitleIntoTheTopBorder()
        {
            Ui.Run(() =>
            {
                var box = new DvGroupBox { Bounds = new Rectangle(5, 5, 200, 100), TitleIcon = Ui.Icon(Color.Red), Title = "", BackColor = Color.Navy, BorderColor = Color.Lime };
                using (Ui.Host(box, Color.Black))
                {
                    var bmp = Ui.Render(box);
                    Rectangle icon = DrawingToolTests.FindColor(bmp, Color.Red);
                    Rectangle frame = DrawingToolTests.FindColor(bmp, Color.Lime);
                    // The red icon begins at least 10 px in and straddles the top edge of the lime
                    // frame, so the title sits across the border.
                    Assert.True(icon.Left >= 10 && icon.Top < frame.Top && icon.Bottom > frame.Top, icon + " " + frame);
                    Assert.Equal(Color.Navy.ToArgb(), bmp.GetPixel(100, 60).ToArgb());
                }
                // With no parent the box's own colour stands in for the parent's.
                var loose = new DvGroupBox { Bounds = new Rectangle(0, 0, 200, 100), Title = "T", BackColor = Color.Navy };
                // Pixel (1,1) lies outside the frame, where the box's own Navy shows in place of a
                // parent's colour.
                Assert.Equal(Color.Navy.ToArgb(), Ui.Render(loose).GetPixel(1, 1).ToArgb());
            });
        }

        [Fact]
        public void SplitterBarsAreDrawnAndDraggingOneResizesItsCells()
        {
            Ui.Run(() =>
            {
                // Two 50 % columns and two 50 % rows divide 200 × 100 at x = 100 and y = 50.
                var split = new DvSplitterTableLayoutPanel { Bounds = new Rectangle(5, 5, 200, 100), ColumnCount = 2, RowCount = 2, SplitterColor = Color.Red };
                split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                split.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                split.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                using (Ui.Host(split, Color.Black))
                {
                    var bars = split.GetSplitter();
                    Assert.Equal(new[] { DvSplitterType.VERTICAL, DvSplitterType.HORIZON }, bars.ConvertAll(b => b.Type).ToArray());
                    // The vertical bar comes first; it is 4 px wide and centred on x = 100, so it
                    // starts at 98, spans the full 100 px height and paints SplitterColor at
                    // (100,20).
                    Assert.Equal(new Rectangle(98, 0, 4, 100), bars[0].Bounds);
                    Assert.Equal(Color.Red.ToArgb(), Ui.Render(split).GetPixel(100, 20).ToArgb());

                    // Dragging the vertical bar from x 100 to 130 moves the boundary by 30, giving
                    // columns of 130 and 200 − 130 = 70.
                    Ui.Down(split, 100, 20);
                    Ui.Move(split, 130, 22);
                    Ui.Up(split, 130, 22);
                    // PerformLayout applies the changed styles before the laid-out widths are
                    // read.
                    split.PerformLayout();
                    Assert.Equal(new[] { 130, 70 }, split.GetColumnWidths());
                    // Grabbing the horizontal bar at y 50 and dragging it to 40 gives rows of 40
                    // and 100 − 40 = 60.
                    Ui.Down(split, 20, 50);
                    Ui.Move(split, 20, 40);
                    Ui.Up(split, 20, 40);
                    split.PerformLayout();
                    Assert.Equal(new[] { 40, 60 }, split.GetRowHeights());
                }
            });
        }

        /// <summary>Thirty 20 px rows in a pane 102 px high: 500 px to scroll.</summary>
        class Rows : DvScrollPane
        {
            public override int GetItemCount() { return 30; }
            /// <summary>
            /// Content height is 102 − 2 = 100 px against 30 × 20 = 600 px of rows, so
            /// ScrollPosition tops out at 500.
            /// </summary>
            public override Rectangle GetContentRect() { return new Rectangle(0, 0, Width - 1 - ScrollBarWidth, Height - 2); }
        }

        [Fact]
        public void ScrollPaneScrollsByWheelButtonsThumbAndTouch()
        {
            Ui.Run(() =>
            {
                var pane = new Rows { Bounds = new Rectangle(5, 5, 150, 102), RowHeight = 20 };
                using (var form = Ui.Host(pane, Color.Black))
                {
                    // ScrollPosition is clamped to the range 0 to 500: −5 reads back as 0 and 9999
                    // as 500.
                    pane.ScrollPosition = -5;
                    Assert.Equal(0, pane.ScrollPosition);
                    pane.ScrollPosition = 9999;
                    Assert.Equal(500, pane.ScrollPosition);
                    pane.ScrollPosition = 100;

                    // A wheel delta of −120 scrolls down one 20 px row, from 100 to 120; +240 is
                    // two notches up, giving 120 − 40 = 80.
                    Ui.Wheel(pane, -120);
                    Assert.Equal(120, pane.ScrollPosition);
                    Ui.Wheel(pane, 240);
                    Assert.Equal(80, pane.ScrollPosition);

                    // This x lands 5 px into the scrollbar strip right of the content; a click at
                    // y 5 steps up one row, from 80 to 60, and a click at y 95 steps back down to
                    // 80.
                    int bar = pane.Width - 1 - DvScrollPane.ScrollBarWidth + 5;
                    Ui.Down(pane, bar, 5);
                    Ui.Up(pane, bar, 5);
                    Assert.Equal(60, pane.ScrollPosition);
                    Ui.Down(pane, bar, 95);
                    Ui.Up(pane, bar, 95);
                    Assert.Equal(80, pane.ScrollPosition);

                    // Held down, the button repeats after half a second.
                    form.Show();
                    var held = System.DateTime.Now;
                    Ui.Down(pane, bar, 95);
                    // Messages are pumped until the position moves, for at most 120 s; it must
                    // stay at 80 for at least 500 ms and have reached 120 or more by release.
                    while (pane.ScrollPosition == 80 && (System.DateTime.Now - held).TotalSeconds < 120) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.True((System.DateTime.Now - held).TotalMilliseconds >= 500);
                    Ui.Up(pane, bar, 95);
                    Assert.True(pane.ScrollPosition >= 120, pane.ScrollPosition.ToString());

                    // Dragging the thumb to the bottom of the track.
                    Rectangle thumb = pane.GetScrollCursorBounds().Value;
                    Ui.Down(pane, thumb.X + 2, thumb.Y + 2);
                    // Dragging the thumb below the pane's 102 px height stops at the 500 maximum.
                    Ui.Move(pane, thumb.X + 2, 200);
                    Ui.Up(pane, thumb.X + 2, 200);
                    Assert.Equal(500, pane.ScrollPosition);

                    // In TouchMode a 60 px drag downward, from y 20 to 80, scrolls back by the
                    // same amount: 500 − 60 = 440.
                    pane.TouchMode = true;
                    Ui.Down(pane, 50, 20);
                    Ui.Up(pane, 50, 80);
                    Assert.Equal(440, pane.ScrollPosition);

                    pane.ScrollPosition = 0;
                    // ScrollEnd jumps from 0 straight to the 500 maximum.
                    pane.ScrollEnd();
                    Assert.Equal(500, pane.ScrollPosition);
                }
            });
        }

        [Fact]
        public void MenuStripPaintsInTheThemesMenuColours()
        {
            Ui.Run(() =>
            {
                var menu = new DvMenuStrip { Bounds = new Rectangle(0, 0, 300, 24) };
                menu.Items.Add("File");
                // The renderer shares the theme's MenuColorTable instance, and the empty spot at x
                // 250, right of the File item, shows MenuStripGradientBegin.
                Assert.IsType<DvToolStripProfessionalRenderer>(menu.Renderer);
                Assert.Same(DvTheme.CurrentTheme.MenuColorTable, ((ToolStripProfessionalRenderer)menu.Renderer).ColorTable);
                using (Ui.Host(menu, Color.White))
                    Assert.Equal(DvTheme.CurrentTheme.MenuColorTable.MenuStripGradientBegin.ToArgb(), Ui.Render(menu).GetPixel(250, 12).ToArgb());
            });
        }
    }
}
