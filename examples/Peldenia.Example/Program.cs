/*
 * Builds a demo window that shows the library's themed controls and dialogs, and keeps no state
 * beyond its local variables. Each item in the Dialogs menu opens one dialog and writes the result
 * to the console. The Theme item switches DvTheme.CurrentTheme between black and white and
 * repaints the whole form. The window holds three areas. A panel with two tabs shows a horizontal
 * bar graph and a scrolling list. A group box of input controls has a button that steps a bar. A
 * two-column splitter panel shows a vertical graph and a second list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Peldenia.UI.Containers;
using Peldenia.UI.Controls;
using Peldenia.UI.Dialogs;
using Peldenia.UI.Enumeration;
using Peldenia.UI.Menus;
using Peldenia.UI.Theme;

namespace Peldenia.Example
{
    /// <summary>
    /// A small list on DvScrollPane: its rows are drawn here, the scroll bar by the theme.
    /// </summary>
    class NumberList : DvScrollPane
    {
        /// <summary>
        /// The row count is fixed at 30, and OnPaint below draws exactly that many rows.
        /// </summary>
        public override int GetItemCount() { return 30; }
        /// <summary>
        /// The content width leaves out the scroll bar and one pixel at the right, and two pixels
        /// at the bottom. For example, Width 200 with ScrollBarWidth 15 gives a content width of
        /// 184.
        /// </summary>
        public override Rectangle GetContentRect() { return new Rectangle(0, 0, Width - 1 - ScrollBarWidth, Height - 2); }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(DvTheme.CurrentTheme.BackColor);
            // Every row is drawn, including rows outside the view, and each row is moved up by
            // ScrollPosition. For example, row index 3 with RowHeight 30 and ScrollPosition 50
            // starts at y = 40.
            for (int i = 0; i < GetItemCount(); i++)
            {
                var rt = new Rectangle(0, i * RowHeight - ScrollPosition, GetContentRect().Width, RowHeight);
                DvTheme.CurrentTheme.DrawText(e.Graphics, rt, Font, "Row " + (i + 1), DvTheme.CurrentTheme.TextColor, DvTheme.CurrentTheme.BackColor, DvContentAlignment.MiddleCenter);
            }
            // The base paint runs after the rows, so anything the base class draws lies over them.
            base.OnPaint(e);
        }
    }

    static class Program
    {
        /// <summary>
        /// Makes a 16x16 bitmap with a circle of colour c inset by one pixel. The graphics and
        /// brush are disposed, and the bitmap goes to the control that is given it.
        /// </summary>
        static Bitmap Icon(Color c)
        {
            var bm = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bm)) using (var b = new SolidBrush(c)) g.FillEllipse(b, 1, 1, 14, 14);
            return bm;
        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment for its message loop
        /// and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "Peldenia", ClientSize = new Size(820, 600), BackColor = DvTheme.CurrentTheme.BackColor };
            var menu = new DvMenuStrip();
            var dialogs = new ToolStripMenuItem("Dialogs");
            var theme = new ToolStripMenuItem("Theme");
            menu.Items.AddRange(new ToolStripItem[] { dialogs, theme });

            // A new dialog object is made on each click, and its return value is printed as text.
            dialogs.DropDownItems.Add("Message OK", null, (s, e) => Console.WriteLine("OK: " + new DvMessageBox().ShowMessageBoxOk("Notice", "Saved.")));
            dialogs.DropDownItems.Add("Message OK/Cancel", null, (s, e) => Console.WriteLine("OkCancel: " + new DvMessageBox().ShowMessageBoxOkCancel("Confirm", "Start the motor?")));
            dialogs.DropDownItems.Add("Message Yes/No", null, (s, e) => Console.WriteLine("YesNo: " + new DvMessageBox().ShowMessageBoxYesNo("Question", "Keep the changes?")));
            dialogs.DropDownItems.Add("Message Yes/No/Cancel", null, (s, e) => Console.WriteLine("YesNoCancel: " + new DvMessageBox().ShowMessageBoxYesNoCancel("Question", "Save before closing?")));
            // The keypad opens with 12.5 as its starting value.
            dialogs.DropDownItems.Add("Keypad", null, (s, e) => Console.WriteLine("Keypad: " + new DvKeypadEx().ShowKeypadEx(12.5m)));
            dialogs.DropDownItems.Add("Input box", null, (s, e) =>
            {
                // Five fields, one for each input kind, in the order they appear in the dialog.
                var r = new DvInputBoxEX().ShowInputBoxEx("Setup", new InputProperty("Count", DvInputTypeKinds.NUMBER), new InputProperty("Speed", DvInputTypeKinds.FLOATING),
                    new InputProperty("Address", DvInputTypeKinds.HEX), new InputProperty("Code", DvInputTypeKinds.ENG_NUM), new InputProperty("Name", DvInputTypeKinds.TEXT));
                // A null result prints "null". Otherwise the pairs are joined as key=value with
                // commas, for example "Count=3, Name=A".
                Console.WriteLine("Input box: " + (r == null ? "null" : string.Join(", ", new List<string>(System.Linq.Enumerable.Select(r, kv => kv.Key + "=" + kv.Value)))));
            });
            dialogs.DropDownItems.Add("Colour picker", null, (s, e) => Console.WriteLine("Colour: " + new DvColorPickerDialog().ShowColorPicker("Colour", Color.Teal)));
            theme.DropDownItems.Add("Black / White", null, (s, e) =>
            {
                // Toggles the theme: black becomes white and anything else becomes black. The cast
                // gives both branches of the conditional the common type IDvTheme.
                DvTheme.CurrentTheme = DvTheme.CurrentTheme is BlackTheme ? (Peldenia.UI.Theme.Interface.IDvTheme)new WhiteTheme() : new BlackTheme();
                // The form's back colour was set once at startup, so it has to be set again here.
                form.BackColor = DvTheme.CurrentTheme.BackColor;
                // The menu renderer holds a colour table, so a new renderer is built from the new
                // theme's table.
                menu.Renderer = new DvToolStripProfessionalRenderer(DvTheme.CurrentTheme.MenuColorTable);
                // Passing true also repaints every child control, so controls that read the
                // current theme while painting pick up the change.
                form.Invalidate(true);
            });

            // The top of 35 leaves room for the menu strip above.
            var panel = new DvPanel { TitleDraw = true, Title = "Line 1", TitleIcon = Icon(Color.Orange), DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(10, 35, 390, 250) };
            // Bounds are relative to the panel, and the top of 40 sits below the panel's drawn
            // title.
            var tabs = new DvTabControl { Bounds = new Rectangle(10, 40, 370, 200), DvDrawMode = DvDrawMode.THEME };
            tabs.TabPages.Add("Status");
            tabs.TabPages.Add("Alarms");
            tabs.TabIconList.Add(new DvTabIcon("Status", Icon(Color.LimeGreen)));
            // The red icon is set as DefaultTabIcon with an empty name. Only "Status" has its own
            // icon entry.
            tabs.DefaultTabIcon = new DvTabIcon("", Icon(Color.Red));
            panel.Controls.Add(tabs);

            var graphH = new DvBarGraphH { Dock = DockStyle.Fill, FormatString = "0" };
            // The third bar passes its own colour; the other two pass none.
            graphH.SetData(new List<BarGraphData> { new BarGraphData("Axis X", 72), new BarGraphData("Axis Y", 35), new BarGraphData("Axis Z", 90, Color.Orange) });
            tabs.TabPages[0].Controls.Add(graphH);
            var list = new NumberList { Dock = DockStyle.Fill };
            tabs.TabPages[1].Controls.Add(list);

            var group = new DvGroupBox { Title = "Controls", DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(410, 35, 400, 250) };
            var button = new DvButton { Text = "Start", Icon = Icon(Color.LimeGreen), DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(15, 35, 110, 30) };
            var label = new DvLabel { Text = "Ready", DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(135, 35, 110, 30) };
            var text = new DvTextBox { Text = "1500", Unit = "rpm", UnitDisplay = true, InputType = DvInputTypeKinds.NUMBER, DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(255, 35, 130, 30) };
            var input = new DvInput { Title = "Speed", TitleWidth = 80, InputType = DvInputTypeKinds.FLOATING, Text = "2.5", Bounds = new Rectangle(15, 80, 230, 30) };
            var bar = new DvBarH { Value = 64, Bounds = new Rectangle(15, 125, 370, 60) };
            // Each release adds 10 and wraps at 110, so the value always stays in 0..109. Starting
            // from 64 it runs 74, 84, 94, 104, then 114 % 110 = 4.
            button.MouseUp += (s, e) => bar.Value = (bar.Value + 10) % 110;
            group.Controls.AddRange(new Control[] { button, label, text, input, bar });

            // Dragging the splitter bar gives both columns absolute widths, which replaces the 50%
            // styles below.
            var split = new DvSplitterTableLayoutPanel { DrawMode = DvDrawMode.THEME, Bounds = new Rectangle(10, 295, 800, 295), ColumnCount = 2, RowCount = 1 };
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            var graphV = new DvBarGraphV { Dock = DockStyle.Fill, FormatString = "0" };
            graphV.SetData(new List<BarGraphData> { new BarGraphData("Mon", 40), new BarGraphData("Tue", 65), new BarGraphData("Wed", 55), new BarGraphData("Thu", 80) });
            // The graph goes into column 0, row 0, and the list goes into column 1.
            split.Controls.Add(graphV, 0, 0);
            split.Controls.Add(new NumberList { Dock = DockStyle.Fill }, 1, 0);

            // Every other control has fixed Bounds starting at y 35 or lower, which leaves the top
            // strip for the menu.
            form.Controls.AddRange(new Control[] { panel, group, split, menu });
            // MainMenuStrip ties the strip to the form for keyboard menu access.
            form.MainMenuStrip = menu;
            // Shows the form and blocks until it is closed.
            Application.Run(form);
        }
    }
}
