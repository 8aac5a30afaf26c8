/*
 * A label that the user can drag to move, drag by its lower-right corner to resize, and nudge with
 * Ctrl or Alt plus an arrow key. The constructor gives it a black fill, a single border and no
 * text. OnMouseDown records the press point and the size at that moment and picks a mode. While
 * the button is held, OnMouseMove reads that shared state and applies new bounds through
 * SetBounds. OnMouseUp clears the moving flag, which ends the drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace evralia
{
    public class LabelExt : Label
    {
        /// <summary>
        /// Scratch copies of the bounds, refilled from the control on every mouse move, so the pair
        /// that the current mode does not change goes back to SetBounds unchanged.
        /// </summary>
        private int left = 0;
        private int top = 0;
        private int width = 0;
        /// <summary>
        /// Step in pixels for each keyboard nudge.
        /// </summary>
        private int unit = 1;
        private int height = 0;
        /// <summary>
        /// Set from a press until release; OnMouseMove changes the bounds only while it is set.
        /// </summary>
        bool moving = false;
        EnumAdjust adjust = EnumAdjust.Nothing;
        /// <summary>
        /// The size at press time and the press point in client coordinates, both set by
        /// OnMouseDown.
        /// </summary>
        Size size = new Size(0, 0);
        Point offset = new Point(0, 0);
        private System.ComponentModel.IContainer components = null;
        public LabelExt()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.Black;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Text="";
        }

        public LabelExt(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }
        
        
        Rectangle RecAdjustSize
        {
            // The 15 by 15 grip in the lower-right corner: on a 100 by 50 label it covers x 85 to
            // 99 and y 35 to 49.
            get { return new Rectangle(this.Width - 15, this.Height - 15, 15, 15); }
        }
        Rectangle RecAdjustPostion
        {
            // Covers the whole client area, so a press anywhere outside the grip counts as a move.
            get { return new Rectangle(0, 0, this.Width, this.Height); }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {

            this.moving = true;
            offset = new Point(e.X, e.Y);
            size.Width = this.Width;
            size.Height = this.Height;

            // The grip is tested first because it lies inside the move rectangle; Nothing remains
            // only for a point beyond the control's bounds.
            if (RecAdjustSize.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.SizeNWSE;
                adjust = EnumAdjust.Size;
            }
            else if (RecAdjustPostion.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.SizeAll;
                adjust = EnumAdjust.Postion;
            }
            else
                adjust = EnumAdjust.Nothing;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.Cursor = Cursors.Default;
            this.moving = false;
            base.OnMouseUp(mevent);

        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // During a drag this sets the Default cursor, replacing the one chosen in OnMouseDown.
            this.SetCursor(e.X, e.Y);
            this.left = this.Left;
            this.top = this.Top;
            this.width = this.Width;
            this.height = this.Height;

            if (this.moving)
            {
                switch (this.adjust)
                {
                    case EnumAdjust.Size:
                        // Resize is measured from the size at press time: pressing at (95,45) on a
                        // 100 by 50 label and moving to (105,50) gives 110 by 55.
                        this.width = size.Width + (e.X - offset.X);
                        this.height = size.Height + (e.Y - offset.Y);

                        break;
                    case EnumAdjust.Postion:
                        // Mouse coordinates are relative to the control, which moves with each
                        // step, so the delta is added to the current location. Pressing at (10,5)
                        // and moving to (13,5) shifts Left by 3, after which the cursor is at
                        // (10,5) again.
                        this.left = this.Location.X + (e.X - offset.X);
                        this.top = this.Location.Y + (e.Y - offset.Y);
                        break;
                }
                this.SetBounds(this.left, this.top, this.width, this.height);
            }

            base.OnMouseMove(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            // Alt is tested first, so Alt and Ctrl together resize rather than move; each press
            // changes one dimension or coordinate by unit pixels.
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Left:
                        this.Width -= unit;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        this.Width += unit;
                        break;
                    case System.Windows.Forms.Keys.Down:
                        this.Height += unit;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        this.Height -= unit;
                        break;
                }
            }
            else if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Left:
                        this.Left -= unit;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        this.Left += unit;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        this.Top -= unit;
                        break;
                    case System.Windows.Forms.Keys.Down:
                        this.Top += unit;
                        break;
                }
            }

        }
        void SetCursor(int x, int y)
        {
            if (this.moving == false && RecAdjustSize.Contains(x, y))
                this.Cursor = Cursors.SizeNWSE;
            else
                this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // InitializeComponent creates this container, so it is disposed here with the
                // control.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
