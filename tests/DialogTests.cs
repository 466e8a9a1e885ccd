/*
 * Drives each dialog class through its shown lifecycle. A test subscribes to Shown and does its
 * clicks and typing there, then checks the value the Show call returns once the dialog closes.
 * Checks that need the open dialog (layout, visible buttons, titles) run inside Shown, and every
 * handler ends by closing the dialog so the Show call can return. All walks the control tree
 * recursively, so controls nested in panels are found too. Values seen inside Shown are kept in
 * captured variables and asserted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Peldenia.UI.Controls;
using Peldenia.UI.Dialogs;
using Xunit;

namespace Peldenia.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Depth-first: each match is yielded before its descendants, and a match is still
        /// searched, so nested matches are returned too.
        /// </summary>
        static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var d in All<T>(c)) yield return d;
            }
        }

        [Fact]
        public void DialogMovesResizesUnlessFixedAndClosesFromItsBox()
        {
            Ui.Run(() =>
            {
                // A 300x200 box at (100, 100); the title-bar and corner points below are chosen
                // relative to this size.
                using (var dlg = new DvDialog { Title = "T", Bounds = new Rectangle(100, 100, 300, 200) })
                {
                    dlg.Show();
                    // The 32-pixel top padding reserves the title bar, with 5 on the other sides
                    // for the frame.
                    Assert.Equal(new Padding(5, 32, 5, 5), dlg.Padding);
                    Point at = dlg.Location;
                    // The dialog is expected to move by the (10, 20) offset between (50, 15) and
                    // (60, 35); the first point lies inside the 32-pixel title band.
                    Ui.Down(dlg, 50, 15);
                    Ui.Move(dlg, 60, 35);
                    Ui.Up(dlg, 60, 35);
                    Assert.Equal(new Point(at.X + 10, at.Y + 20), dlg.Location);

                    // (298, 198) is 2 pixels inside the 300x200 corner. The 20 by 10 offset to
                    // (318, 208) must grow the size to 320x210.
                    Ui.Down(dlg, 298, 198);
                    Ui.Move(dlg, 318, 208);
                    Ui.Up(dlg, 318, 208);
                    Assert.Equal(new Size(320, 210), dlg.Size);
                    // Once Fixed, the same gesture from 2 pixels inside the new 320x210 corner
                    // must leave the size as it is.
                    dlg.Fixed = true;
                    Ui.Down(dlg, 318, 208);
                    Ui.Move(dlg, 338, 218);
                    Ui.Up(dlg, 338, 218);
                    Assert.Equal(new Size(320, 210), dlg.Size);

                    // The exit box is taken from the dialog itself, so the check follows its
                    // layout. Hitting it must set Cancel and hide the dialog.
                    Rectangle exit = dlg.GetExitBoxRect();
                    Ui.Down(dlg, exit.X + 5, exit.Y + 5);
                    Ui.Up(dlg, exit.X + 5, exit.Y + 5);
                    Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
                    Assert.False(dlg.Visible);
                }
            });
        }

        /// <summary>
        /// Runs one message box. On Shown it records the visible button names into visible and
        /// checks title, text and width. It then passes the button named by press to Ui.Click,
        /// after which show's DialogResult is returned.
        /// </summary>
        static DialogResult Message(Func<DvMessageBox, DialogResult> show, string press, List<string> visible)
        {
            using (var box = new DvMessageBox())
            {
                box.Shown += (s, e) =>
                {
                    // Ordering by Left puts the names in on-screen order, matching strings such as
                    // "btnYes btnNo".
                    visible.AddRange(All<DvButton>(box).Where(b => b.Visible).OrderBy(b => b.Left).Select(b => b.Name));
                    Assert.Equal("Title", box.Title);
                    Assert.Equal("A message long enough to widen the box past its minimum size", All<DvLabel>(box).Single().Text);
                    // The message is long enough that the box must widen past 300 pixels.
                    Assert.True(box.Width > 300, box.Width.ToString());
                    Ui.Click(Ui.Find<DvButton>(box, press));
                };
                // The Shown handler runs during show, so the checks and the click are done by the
                // time this returns.
                return show(box);
            }
        }

        [Fact]
        public void MessageBoxModesShowTheirButtonsAndReturnWhatIsPressed()
        {
            Ui.Run(() =>
            {
                const string msg = "A message long enough to widen the box past its minimum size";
                // Each row pairs a Show method with the button used, the expected DialogResult and
                // the expected visible buttons. Ok shows btnYes alone; OkCancel maps btnYes and
                // btnNo to OK and Cancel; YesNoCancel adds btnCancel.
                var cases = new[]
                {
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxOk("Title", msg)), press = "btnYes", result = DialogResult.OK, buttons = "btnYes" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxOkCancel("Title", msg)), press = "btnYes", result = DialogResult.OK, buttons = "btnYes btnNo" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxOkCancel("Title", msg)), press = "btnNo", result = DialogResult.Cancel, buttons = "btnYes btnNo" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxYesNo("Title", msg)), press = "btnYes", result = DialogResult.Yes, buttons = "btnYes btnNo" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxYesNo("Title", msg)), press = "btnNo", result = DialogResult.No, buttons = "btnYes btnNo" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxYesNoCancel("Title", msg)), press = "btnNo", result = DialogResult.No, buttons = "btnYes btnNo btnCancel" },
                    new { show = (Func<DvMessageBox, DialogResult>)(b => b.ShowMessageBoxYesNoCancel("Title", msg)), press = "btnCancel", result = DialogResult.Cancel, buttons = "btnYes btnNo btnCancel" },
                };
                foreach (var c in cases)
                {
                    // A fresh list per case keeps one box's button names out of the next.
                    var visible = new List<string>();
                    Assert.Equal(c.result, Message(c.show, c.press, visible));
                    Assert.Equal(c.buttons, string.Join(" ", visible));
                }
            });
        }

        /// <summary>
        /// Opens a DvKeypadEx on value and, on Shown, handles each key name in turn: "exit" targets
        /// the dialog's exit box, and anything else names a button. Returns what ShowKeypadEx gives
        /// back.
        /// </summary>
        static decimal? Keypad(decimal? value, params string[] keys)
        {
            using (var pad = new DvKeypadEx())
            {
                pad.Shown += (s, e) =>
                {
                    foreach (string key in keys)
                    {
                        if (key == "exit")
                        {
                            Rectangle exit = pad.GetExitBoxRect();
                            Ui.Down(pad, exit.X + 5, exit.Y + 5);
                            Ui.Up(pad, exit.X + 5, exit.Y + 5);
                        }
                        else Ui.Click(Ui.Find<DvButton>(pad, key));
                    }
                };
                return pad.ShowKeypadEx(value);
            }
        }

        [Fact]
        public void KeypadReturnsWhatIsTypedTheOpeningValueOrNull()
        {
            Ui.Run(() =>
            {
                // Typing replaces the opening 3. The keys 1, 2, dot give "12."; the second dot is
                // ignored; 5 then backspace removes the 5; 7 gives 12.7; and the sign key makes it
                // -12.7.
                Assert.Equal(-12.7m, Keypad(3m, "btn1", "btn2", "btnDot", "btnDot", "btn5", "btnBack", "btn7", "btnSign", "btnEnt"));
                // With no opening value, a leading dot reads as 0.5, and two sign presses cancel
                // out.
                Assert.Equal(0.5m, Keypad(null, "btnDot", "btn5", "btnSign", "btnSign", "btnEnt"));
                // Enter with nothing typed returns the opening value unchanged.
                Assert.Equal(3.5m, Keypad(3.5m, "btnEnt"));
                // Leaving through the exit box discards the typed 9 and gives null.
                Assert.Null(Keypad(3.5m, "btn9", "exit"));
            });
        }

        [Fact]
        public void InputBoxReturnsEachFieldByNameOnceAllNumbersParse()
        {
            Ui.Run(() =>
            {
                using (var box = new DvInputBoxEX())
                {
                    bool stayedOpen = false;
                    box.Shown += (s, e) =>
                    {
                        // Sorting by Top lines the rows up with the order the properties are
                        // passed below.
                        var rows = All<DvInput>(box).OrderBy(i => i.Top).ToList();
                        Assert.Equal("Count Speed Addr Name", string.Join(" ", rows.Select(row => row.Title)));
                        rows[0].Text = "12";
                        // "fast" does not parse as FLOATING, so the first OK must leave
                        // DialogResult at None with the box still open.
                        rows[1].Text = "fast";
                        rows[2].Text = "ff";
                        rows[3].Text = "abc";
                        Ui.Click(Ui.Find<DvButton>(box, "btnOK"));
                        stayedOpen = box.DialogResult == DialogResult.None;
                        // Once Speed parses, the second OK is expected to close the box.
                        rows[1].Text = "2.5";
                        Ui.Click(Ui.Find<DvButton>(box, "btnOK"));
                    };
                    var ret = box.ShowInputBoxEx("Setup", new InputProperty("Count", DvInputTypeKinds.NUMBER), new InputProperty("Speed", DvInputTypeKinds.FLOATING),
                        new InputProperty("Addr", DvInputTypeKinds.HEX), new InputProperty("Name", DvInputTypeKinds.TEXT));
                    Assert.True(stayedOpen);
                    // The boxed values are compared with Equals, so Count must come back as the
                    // int 12 and Speed as the double 2.5. Addr is read as hex ("ff" is 255), and
                    // Name as the raw string.
                    Assert.Equal(12, ret["Count"]);
                    Assert.Equal(2.5, ret["Speed"]);
                    Assert.Equal(255, ret["Addr"]);
                    Assert.Equal("abc", ret["Name"]);
                }
                // Cancel returns null instead of a dictionary.
                using (var box = new DvInputBoxEX())
                {
                    box.Shown += (s, e) => Ui.Click(Ui.Find<DvButton>(box, "btnCancel"));
                    Assert.Null(box.ShowInputBoxEx("Setup", new InputProperty("Count", DvInputTypeKinds.NUMBER)));
                }
            });
        }

        [Fact]
        public void ColorPickerFollowsTheBoxesTheMapAndTheHueStrip()
        {
            Ui.Run(() =>
            {
                using (var dlg = new DvColorPickerDialog())
                {
                    dlg.Shown += (s, e) =>
                    {
                        var r = Ui.Find<DvTextBox>(dlg, "txtR");
                        var g = Ui.Find<DvTextBox>(dlg, "txtG");
                        var b = Ui.Find<DvTextBox>(dlg, "txtB");
                        Func<string> rgb = () => r.Text + " " + g.Text + " " + b.Text;
                        // The opening colour (0, 128, 128) appears as text in the R, G and B
                        // boxes.
                        Assert.Equal("0 128 128", rgb());
                        // Both rectangles come from the dialog, so the points below follow its
                        // layout.
                        Rectangle map = dlg.GetColorRect(), strip = dlg.GetSaturationRect();

                        // The top of the hue strip is red; the map's top right corner is its pure hue.
                        Ui.Down(dlg, map.Right - 1, map.Top);
                        Ui.Up(dlg, map.Right - 1, map.Top);
                        // The map point is chosen before the hue, and the boxes must then show the
                        // new hue at that point.
                        Ui.Down(dlg, strip.X + 5, strip.Top);
                        Ui.Up(dlg, strip.X + 5, strip.Top);
                        Assert.Equal("255 0 0", rgb());
                        // The marks: the triangle left of the strip, the ring round the point.
                        var bmp = Ui.Render(dlg);
                        // Each channel above 220 counts as white, which leaves room for blended
                        // edge pixels of the marks.
                        Func<Color, bool> white = px => px.R > 220 && px.G > 220 && px.B > 220;
                        // Five pixels left of the strip, on its top row, is where the hue triangle
                        // must be.
                        Assert.True(white(bmp.GetPixel(strip.Left - 5, strip.Top)));
                        // Three pixels below the chosen point lies on the ring drawn around it.
                        Assert.True(white(bmp.GetPixel(map.Right - 1, map.Top + 3)));

                        // Dragged to the bottom left, the colour goes to black.
                        Ui.Down(dlg, map.Right - 1, map.Top);
                        // The release falls 20 pixels outside the map's bottom-left corner, and
                        // the choice is expected to be held at that corner.
                        Ui.Move(dlg, map.Left + 100, map.Top + 100);
                        Ui.Up(dlg, map.Left - 20, map.Bottom + 20);
                        Assert.Equal("0 0 0", rgb());

                        // Editing R alone leaves G and B at 0, and lblColor's LabelColor must
                        // follow the new colour.
                        r.OriginalTextBox.Focus();
                        r.Text = "200";
                        Assert.Equal("200 0 0", rgb());
                        Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), Ui.Find<DvLabel>(dlg, "lblColor").LabelColor.ToArgb());
                        Ui.Click(Ui.Find<DvButton>(dlg, "btnOk"));
                    };
                    // OK returns the colour last shown, (200, 0, 0), rather than the opening one.
                    Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), dlg.ShowColorPicker("Colour", Color.FromArgb(0, 128, 128)).Value.ToArgb());
                }
                using (var dlg = new DvColorPickerDialog())
                {
                    dlg.Shown += (s, e) => Ui.Click(Ui.Find<DvButton>(dlg, "btnCancel"));
                    // Cancel gives null.
                    Assert.Null(dlg.ShowColorPicker("Colour", Color.Red));
                }
            });
        }
    }
}
