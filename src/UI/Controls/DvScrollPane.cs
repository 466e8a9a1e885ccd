/*
 * An abstract Windows Forms control that scrolls a vertical pixel offset over rows of equal
 * height, with a scroll bar column on its right edge. Subclasses supply the item count and the
 * content rectangle, and the maximum offset comes from these two values and RowHeight. A mouse
 * press records what was hit (the thumb, the up or down button, or a touch anchor in the content
 * area). Mouse moves drag the thumb or the touch anchor, and the release applies a final step or
 * position. A 50 ms timer repeats button steps while a button is held. Painting is left to the
 * current theme, and every mouse handler except the wheel does nothing when no theme is set.
 */
using System;
using System.Drawing;

using Peldenia.Tool;
using Peldenia.UI.Theme;
using Peldenia.UI.Theme.Interface;
using System.Windows.Forms;

namespace Peldenia.UI.Controls
{
    public abstract class DvScrollPane : DvControl
    {
        /// <summary>
        /// Used both as the width of the bar column and as the side of the square up and down
        /// buttons, so the track between the buttons is two of these shorter than the bar.
        /// </summary>
        public const int ScrollBarWidth = 18;

        #region Fields
        private Color cScrollBorderColor = Color.Black;
        private Color cScrollBarColor = Color.FromArgb(15, 15, 15);
        private Color cScrollColor = Color.FromArgb(40,40,40);
        private Color cSelectScrollColor = Color.Teal;
        private Color cScrollButtonColor = Color.White;

        /// <summary>
        /// Pixel offset of the content. It can go stale when the item count or size changes, so the
        /// ScrollPosition getter re-clamps it on every read.
        /// </summary>
        private int nScrollPosition = 0;

        /// <summary>
        /// One step for a button click, a held button tick or a wheel notch, and also the per-item
        /// height used to compute the scroll range.
        /// </summary>
        private int nRowHeight = 27;
        #endregion
        #region Properties
        public Color ScrollBorderColor
        {
            get{
                return this.cScrollBorderColor;
            }
            set{
                if (this.cScrollBorderColor != value) {
                    this.cScrollBorderColor = value;
                    this.Invalidate();
                }
            }
        }
        public Color ScrollBarColor
        {
            get{
                return this.cScrollBarColor;
            }
            set{
                if (this.cScrollBarColor != value) {
                    this.cScrollBarColor = value;
                    this.Invalidate();
                }
            }
        }
        public Color ScrollColor
        {
            get{
                return this.cScrollColor;
            }
            set{
                if (this.cScrollColor != value) {
                    this.cScrollColor = value;
                    this.Invalidate();
                }
            }
        }
        public Color SelectScrollColor
        {
            get{
                return this.cSelectScrollColor;
            }
            set{
                if (this.cSelectScrollColor != value) {
                    this.cSelectScrollColor = value;
                    this.Invalidate();
                }
            }
        }
        public Color ScrollButtonColor
        {
            get{
                return this.cScrollButtonColor;
            }
            set{
                if (this.cScrollButtonColor != value) {
                    this.cScrollButtonColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The getter writes the clamped value back. For example, a stored 120 with a new max of 50
        /// returns and keeps 50. Whenever max is zero or negative, meaning the content fits, the
        /// position is forced to 0. The setter clamps the same way and always repaints.
        /// </summary>
        public int ScrollPosition
        {
            get {
                int max = GetScrollMax();
                if (max > 0) {
                    this.nScrollPosition = MathTool.Constrain(this.nScrollPosition, 0, max);
                }else this.nScrollPosition = 0;
                return this.nScrollPosition;
            }
            set {
                int max = GetScrollMax();
                if (max > 0){
                    this.nScrollPosition = MathTool.Constrain(value, 0, max);
                }else this.nScrollPosition = 0;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Set by OnMouseDown when the press lands on the thumb, and read by OnMouseMove and
        /// OnMouseUp to drag it.
        /// </summary>
        internal bool ScrollCursorState { get; set; }
        /// <summary>
        /// The two button flags are read by the timer for auto-repeat and cleared in OnMouseUp
        /// after one final step.
        /// </summary>
        internal bool UpButtonState { get; set; }
        internal bool DownButtonState { get; set; }

        public virtual int RowHeight
        {
            get { return this.nRowHeight; }
            set { 
                if(this.nRowHeight != value)
                {
                    this.nRowHeight = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// When true, a press-and-drag inside the content area scrolls the view directly.
        /// </summary>
        public bool TouchMode { get; set; }

        #endregion

        #region Member Variables
        private System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();

        /// <summary>
        /// Time of the latest up or down button press. The timer waits 500 ms from it before
        /// repeating.
        /// </summary>
        private DateTime downTime = DateTime.Now;

        /// <summary>
        /// Touch anchor, and the position at the moment of the press. A drag gives the start
        /// position plus (anchor Y minus current Y). For example, a press at Y=100 with position
        /// 40, dragged to Y=70, gives 70.
        /// </summary>
        private Point? ptTouchDown = null;
        private int nTouchDownScroll = 0;
        #endregion

        #region Constructors
        public DvScrollPane()
            : base()
        {

            // Marks the control as able to receive focus.
            this.SetStyle(ControlStyles.Selectable, true);
            this.UpdateStyles();

            this.Size = new Size(250, 135);

            // Theme colours are copied into the fields once, here. Without a theme the field
            // defaults above stay in place.
            if (DvTheme.CurrentTheme != null) {
                this.cScrollBorderColor = DvTheme.CurrentTheme.ScrollBorderColor;
                this.cScrollBarColor = DvTheme.CurrentTheme.ScrollBarColor;
                this.cScrollColor = DvTheme.CurrentTheme.ScrollColor;
                this.cSelectScrollColor = DvTheme.CurrentTheme.SelectScrollColor;
                this.cScrollButtonColor = DvTheme.CurrentTheme.ScrollButtonColor;
            }

            // The timer runs from construction onward. After a button has been held 500 ms, each
            // 50 ms tick moves one row, which is about 20 rows per second.
            this.tmr.Interval = 50;
            this.tmr.Tick += (o, s) => {
                if (this.UpButtonState && (DateTime.Now - this.downTime).TotalMilliseconds >= 500){
                    this.ScrollPosition = MathTool.Constrain(this.ScrollPosition - this.RowHeight, 0, this.GetScrollMax());
                    this.Invalidate();
                }
                if (this.DownButtonState && (DateTime.Now - this.downTime).TotalMilliseconds >= 500){
                    this.ScrollPosition = MathTool.Constrain(this.ScrollPosition + this.RowHeight, 0, this.GetScrollMax());
                    this.Invalidate();
                }


            };
            this.tmr.Enabled = true;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// The theme draws the scroll bar before the base paint runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null)
            {
                theme.DrawScrollBar(e.Graphics, this);
            }

            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) {

                // Same geometry as GetScrollBarRect. The working area is 1 px narrower and 2 px
                // shorter than the control, and the content area rc is what remains left of the
                // bar column sb.
                Rectangle rcb = new Rectangle(0, 0, this.Width - 1, this.Height - 2); // button rect area

                Rectangle rc = new Rectangle(rcb.X, rcb.Y, rcb.Width - ScrollBarWidth, rcb.Height); //control content area
                Rectangle sb = new Rectangle(rc.Right, rcb.Y, ScrollBarWidth, rcb.Height); // ScrollBar area
                Rectangle sp = new Rectangle(rc.Right, rcb.Y + ScrollBarWidth, ScrollBarWidth, rcb.Height - ScrollBarWidth * 2); // ScrollPanel area

                // The value is null when there is nothing to scroll, so a press on the bar then
                // never starts a thumb drag.
                Rectangle? ssc = GetScrollCursorBounds();
                if(ssc.HasValue){
                    if(CollisionTool.Check(ssc.Value, e.X, e.Y)){
                        this.ScrollCursorState = true;
                    }
                }

                // The touch anchor is taken only inside rc, so presses on the scroll bar never
                // start a touch drag.
                if(TouchMode){
                    if(CollisionTool.Check(rc, e.Location)){
                        ptTouchDown = e.Location;
                        nTouchDownScroll = ScrollPosition;
                    }
                }

                // The up button is the top square of the bar column and the down button is the
                // bottom square. Each press resets downTime, so the hold delay restarts.
                Rectangle up = new Rectangle(sb.X, sb.Y, ScrollBarWidth, ScrollBarWidth); // UP ScrollBar
                Rectangle down = new Rectangle(sb.X, sb.Bottom - ScrollBarWidth, ScrollBarWidth, ScrollBarWidth); // DOWN ScrollBar

                if (CollisionTool.Check(up, e.X,e.Y)) {
                    this.UpButtonState = true;
                    downTime = DateTime.Now;
                }
                if (CollisionTool.Check(down, e.X, e.Y)) {
                    this.DownButtonState = true;
                    downTime = DateTime.Now;
                }


                this.Invalidate();
            }

            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null)
            {

                // On release a button press always gives one more step, whether or not the timer
                // has already repeated it.
                int max = GetScrollMax();
                Rectangle sb = GetScrollBarRect();
                if (ScrollCursorState) {
                    Rectangle? ssc = GetScrollCursorBounds();
                    if (max > 0 && ssc.HasValue) {
                        // Maps the pointer Y so that the thumb's centre follows the pointer. With
                        // the track at 18..117 and a 30 px thumb, Y=33 maps to 0 and Y=102 maps to
                        // max. Constrain pins pointers beyond either end.
                        double n = MathTool.Map(e.Y, sb.Top + ssc.Value.Height / 2, sb.Bottom - ssc.Value.Height + ssc.Value.Height / 2, 0, max);
                        this.ScrollPosition = (int)(MathTool.Constrain(n, 0, max));
                        this.ScrollCursorState = false;
                    }
                }
                if (UpButtonState) {
                    this.UpButtonState = false;
                    this.ScrollPosition = MathTool.Constrain(this.ScrollPosition - this.RowHeight, 0, max);
                }
                if (DownButtonState) {
                    this.DownButtonState = false;
                    this.ScrollPosition = MathTool.Constrain(this.ScrollPosition + this.RowHeight, 0, max);
                }

                // The final touch position uses the total drag from the anchor, and the
                // ScrollPosition setter clamps it.
                if(TouchMode && ptTouchDown.HasValue){
                    this.ScrollPosition = nTouchDownScroll + (ptTouchDown.Value.Y - e.Y);
                }
                // The anchor is cleared on every release, which ends any touch drag.
                ptTouchDown = null;

                this.Invalidate();
            }
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null)
            {
                if (ScrollCursorState) {
                    Rectangle sb = GetScrollBarRect();
                    Rectangle? ssc = GetScrollCursorBounds();
                    int max = GetScrollMax();
                    if (max > 0 && ssc.HasValue) {
                        double n = MathTool.Map(e.Y, sb.Top + ssc.Value.Height / 2, sb.Bottom - ssc.Value.Height + ssc.Value.Height / 2, 0, max);
                        this.ScrollPosition = (int)(MathTool.Constrain(n, 0, max));
                        this.Invalidate();
                    }
                }

                if(TouchMode && ptTouchDown.HasValue){
                    this.ScrollPosition = nTouchDownScroll + (ptTouchDown.Value.Y - e.Y);
                    this.Invalidate();
                }
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Both the control's bounds, which are relative to its parent, and the event point are
            // converted to screen coordinates, so the wheel scrolls only while the pointer is over
            // this control.
            Rectangle rect = this.Parent.RectangleToScreen(this.Bounds);
            Point loc = this.PointToScreen(e.Location);
            if (CollisionTool.Check(rect, loc.X, loc.Y)) {
                int max = GetScrollMax();
                // Integer division by 120 counts whole notches. One notch up (Delta=120) gives
                // n=-1, which moves one row toward the top. A Delta smaller than 120 gives 0.
                decimal n = -(e.Delta / 120);
                this.ScrollPosition = (int)MathTool.Constrain(this.ScrollPosition + this.RowHeight * n, 0, max);
                this.Invalidate();
            }
            base.OnMouseWheel(e);
        }
        #endregion

        #region External Methods
        /// <summary>
        /// Maps the position range 0..max onto a thumb top range of sb.Top..(sb.Bottom - thumb
        /// height), then insets the thumb 2 px on each side. With track 18..117, a 30 px thumb, max
        /// 200 and position 100, the top is 52. The method returns null when no theme is set or the
        /// content fits.
        /// </summary>
        public Rectangle? GetScrollCursorBounds(){
            Rectangle? rt = null;

            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) {

                int max = GetScrollMax();
                if (max > 0) {
                    int sh = GetScrollHeight();

                    Rectangle sb = GetScrollBarRect();
                    int top = (int)MathTool.Map(ScrollPosition, 0, max, sb.Top, sb.Bottom - sh);
                    Rectangle r = new Rectangle(sb.X, top, sb.Width, sh);
                    r.Inflate(-2, -2);

                    rt = r;
                }

            }

            return rt;
        }
        /// <summary>
        /// The result is negative when the content fits, and callers treat any value of zero or
        /// less as no scrolling. For example, 10 items at 27 px in a 133 px content area give 137.
        /// </summary>
        protected virtual int GetScrollMax()
        {
            return this.GetItemCount() * this.RowHeight - this.GetContentRect().Height;
        }
        protected int GetScrollHeight(){
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) {

                Rectangle crect = GetContentRect();
                // The thumb height is the visible fraction times the visible height. With a 133 px
                // content area and 270 px of rows, 133/270*133 is about 65.5, which rounds to 66
                // and lies inside the clamp range of 30..87.3.
                int sh = Convert.ToInt32((double)crect.Height / (this.GetItemCount() * RowHeight) * crect.Height);
                // Clamped to at least 30 px and at most 90% of the track, the height less the two
                // buttons.
                sh = Convert.ToInt32(MathTool.Constrain(sh, 30, (crect.Height - ScrollBarWidth * 2) * 0.9));
                return sh;
            }
            return 0;
        }
        /// <summary>
        /// Returns only the track between the two buttons, which the thumb geometry and drag
        /// mapping use. Without a theme it returns a 1x1 placeholder.
        /// </summary>
        protected Rectangle GetScrollBarRect(){
            IDvTheme theme = DvTheme.CurrentTheme;
            if (theme != null) {
                Rectangle rcb = new Rectangle(0, 0, this.Width - 1, this.Height - 2); // button rect area
                Rectangle rc = new Rectangle(rcb.X, rcb.Y, rcb.Width - DvScrollPane.ScrollBarWidth, rcb.Height); //control content area
                Rectangle sb = new Rectangle(rc.Right, rcb.Y, DvScrollPane.ScrollBarWidth, rcb.Height); // ScrollBar area

                Rectangle sp = new Rectangle(rc.Right, rcb.Y + DvScrollPane.ScrollBarWidth, DvScrollPane.ScrollBarWidth, rcb.Height - DvScrollPane.ScrollBarWidth * 2); // ScrollPanel area

                return sp; // ScrollBar Rect
            }
            return new Rectangle(0,0,1,1);
        }

        /// <summary>
        /// Jumps to the last row. The ScrollPosition setter turns this into 0 when the content
        /// fits.
        /// </summary>
        public void ScrollEnd(){
            ScrollPosition = GetScrollMax();
        }
        #endregion

        #region GFX
        /// <summary>
        /// These two members drive GetScrollMax, the thumb size and therefore all scrolling.
        /// </summary>
        public abstract int GetItemCount();
        public abstract Rectangle GetContentRect();
        #endregion
    }
}
