/*
 * Declares the theme contract for the Dv controls: a set of colors that can be read and replaced,
 * one read-only menu color table, and one paint method for each control, container or dialog type.
 * Each paint method receives the Graphics to draw into and the concrete object to paint. Two text
 * helpers take bounds, font, colors and alignment directly instead of a control.
 */
using System.Windows.Forms;
using System.Drawing;
using Peldenia.UI.Controls;
using Peldenia.UI.Dialogs;
using Peldenia.UI.Containers;
using System.Drawing.Drawing2D;

namespace Peldenia.UI.Theme.Interface
{
    public interface IDvTheme
    {
        /// <summary>
        /// Every color property here has both a getter and a setter, so anything holding an
        /// IDvTheme can replace a single color without swapping the whole theme.
        /// </summary>
        Color BackColor { get; set; }
        Color BorderColor { get; set; }
        Color TextColor { get; set; }
        Color FrameColor { get; set; }
        Color StateButtonColor { get; set; }
        Color TitleColor { get; set; }
        Color DescriptionColor { get; set; }
        Color ButtonColor { get; set; }
        Color LabelColor { get; set; }
        Color NameBackColor { get; set; }
        Color ValueBackColor { get; set; }
        Color SwitchColor { get; set; }
        Color DefaultTextColor { get; set; }        
        Color OnTextColor { get; set; }        
        Color OffTextColor { get; set; }
        Color EmptyColor { get; set; }
        Color FillColor { get; set; }
        Color CursorColor { get; set; }
        Color BoxColor { get; set; }        
        Color CheckColor { get; set; }
        Color BarColor { get; set; }
        Color GridLineColor { get; set; }
        Color RemarkColor { get; set; }
        Color SelectDaysBackColor { get; set; }
        Color DaysBackColor { get; set; }
        Color WeeklyBackColor { get; set; }
        Color MothlyBackColor { get; set; }
        Color SelectTextColor { get; set; }
        Color OnLampColor { get; set; }
        Color OffLampColor { get; set; }
        Color LampBackColor { get; set; }
        Color GraduationColor { get; set; }
        Color NeedleColor { get; set; }
        Color NeedlePointColor { get; set; }
        Color NeedleBorderColor { get; set; }
        Color OnColor { get; set; }
        Color OffColor { get; set; }
        Color PlusMinusButtonColor { get; set; }
        Color OnButtonColor { get; set; }
        Color OffButtonColor { get; set; }
        Color RowColor { get; set; }
        Color SelectRowColor { get; set; }
        Color ColumnColor { get; set; }
        Color SelectNodeColor { get; set; }
        Color RadioColor { get; set; }
        Color FillRadioColor { get; set; }
        Color VolumeColor { get; set; }
        Color ComboBoxColor { get; set; }
        Color ItemColor { get; set; }
        Color SelectItemColor { get; set; }
        Color ScrollBorderColor { get; set; }
        Color ScrollBarColor { get; set; }
        Color ScrollColor { get; set; }
        Color SelectScrollColor { get; set; }
        Color ScrollButtonColor { get; set; }
        Color SelectToolColor { get; set; }
        Color CategoryColor { get; set; }
        Color TitleBarColor { get; set; }
        Color TextBoxColor { get; set; }
        Color CheckedRadioButtonColor { get; set; }
        Color RadioButtonColor { get; set; }
        Color TabColor { get; set; }
        Color TabBorderColor { get; set; }
        Color TabTitleColor { get; set; }
        Color SelectedTabColor { get; set; }
        Color SelectedTabBorderColor { get; set; }
        Color SplitterColor { get; set; }
        /// <summary>
        /// Unlike the colors, MenuColorTable has only a getter. ProfessionalColorTable is the
        /// WinForms type that ToolStripProfessionalRenderer reads for menu and toolbar colors, so
        /// its table can't be replaced through this interface.
        /// </summary>
        ProfessionalColorTable MenuColorTable { get; }

        /// <summary>
        /// The three booleans named Min, Max and Exit are passed separately from the dialog, so
        /// their values come from the caller on each call.
        /// </summary>
        void DrawDialog(Graphics g, DvDialog c, bool Min, bool Max, bool Exit);
        /// <summary>
        /// Down is supplied by the caller rather than read from the button, so the pressed look
        /// depends on what the caller passes.
        /// </summary>
        void DrawButton(Graphics g, DvButton c, bool Down);
        void DrawLabel(Graphics g, DvLabel c);
        void DrawBarGraphV(Graphics g, DvBarGraphV c);
        void DrawBarGraphH(Graphics g, DvBarGraphH c);
        void DrawBarH(Graphics g, DvBarH c);
        void DrawTextBox(Graphics g, DvTextBox c);
        void DrawInput(Graphics g, DvInput c);

        void DrawScrollBar(Graphics g, DvScrollPane c);
        /// <summary>
        /// These two overloads are chosen at compile time from the argument's static type: a value
        /// typed as DvControl reaches the first, and one typed as Panel reaches the second.
        /// </summary>
        void DrawEnabled(Graphics g, DvControl c);
        void DrawEnabled(Graphics g, Panel c);

        /// <summary>
        /// DrawText and DrawTextUnderline share one signature and take a rectangle, font and both
        /// colors explicitly. Because no control is involved, any Draw method or outside painting
        /// code can use them.
        /// </summary>
        void DrawText(Graphics g, Rectangle Bounds, Font ft, string Text, Color TextColor, Color BGColor, Enumeration.DvContentAlignment Align);
        void DrawTextUnderline(Graphics g, Rectangle Bounds, Font ft, string Text, Color TextColor, Color BGColor, Enumeration.DvContentAlignment Align);        

        void DrawPanel(Graphics g, DvPanel c);
        void DrawGroupBox(Graphics g, DvGroupBox c);
        void DrawTabControl(Graphics g, DvTabControl c);
        void DrawSplitterTableLayoutPanel(Graphics g, DvSplitterTableLayoutPanel c);

        /// <summary>
        /// The color picker has its own method, separate from DrawDialog, and takes the
        /// DvColorPickerDialog type itself.
        /// </summary>
        void DrawColorPickerDialog(Graphics g, DvColorPickerDialog c);
    }
}
