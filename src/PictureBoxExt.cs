/*
 * A picture box that the user can move by dragging, resize by dragging its lower-right corner, and
 * nudge with Ctrl or Alt plus an arrow key. Both constructors turn on the Selectable style, and a
 * press takes the focus, so the key handler can act after a click. OnMouseDown fixes the press
 * point, the starting size and the mode. OnMouseMove uses them to build new bounds while the
 * moving flag is set, and OnMouseUp clears the flag and restores the default cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace evralia
{
    public class PictureBoxExt : PictureBox
    {
        /// <summary>
        /// Refilled from the current bounds on every move, so the pair that the current mode leaves
        /// alone goes back to SetBounds as it was.
        /// </summary>
        private int left = 0;
        private int top = 0;
        private int width = 0;
        /// <summary>
        /// Step in pixels for each keyboard nudge.
        /// </summary>
        private int unit =1;
        private int height = 0;
        bool moving = false;
        /// <summary>
        /// Mode chosen at press time and kept until the next press.
        /// </summary>
        EnumAdjust adjust = EnumAdjust.Nothing;
        Size size = new Size(0, 0);
        Point offset = new Point(0, 0);
        /// <summary>
        /// InitializeComponent here never assigns this field, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public PictureBoxExt()
        {
            InitializeComponent();
            // PictureBox does not set the Selectable style itself; turning it on lets the box be
            // selected and take keyboard focus.
            SetStyle(ControlStyles.Selectable, true);
        }
        
        public PictureBoxExt(System.ComponentModel.IContainer container)
        {
            // The base constructor has already run; a container that is disposed also disposes the
            // components added to it.
            container.Add(this);
            InitializeComponent();
            SetStyle(ControlStyles.Selectable, true);
        }
        Rectangle RecAdjustSize
        {
            // The 15 by 15 grip in the lower-right corner: on a 100 by 50 box it covers x 85 to 99
            // and y 35 to 49.
            get { return new Rectangle(this.Width - 15, this.Height - 15, 15, 15); }
        }
        Rectangle RecAdjustPostion
        {
            // Covers the whole client area, so a press anywhere outside the grip counts as a move.
            get { return new Rectangle(0, 0, this.Width, this.Height); }
        }
        /// <summary>
        /// Records the press point and the current size; every later move is measured against these
        /// until the mouse is released. The press gives the box the focus, so that the keyboard
        /// nudges reach it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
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
                        // 100 by 50 box and moving to (105,50) gives 110 by 55.
                        this.width = size.Width + (e.X - offset.X);
                        this.height = size.Height + (e.Y - offset.Y);

                        break;
                    case EnumAdjust.Postion:
                        // Mouse coordinates are relative to the box, which moves with each step,
                        // so the delta is added to the current location. Pressing at (10,5) and
                        // moving to (13,5) shifts Left by 3, and the cursor is back at (10,5).
                        this.left = this.Location.X + (e.X - offset.X);
                        this.top = this.Location.Y + (e.Y - offset.Y);
                        break;
                }
                // All four values are passed although each mode changes only two; in Nothing mode
                // the bounds are set to what they already are.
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
                        this.Width -=unit;
                        break;
                    case System.Windows.Forms.Keys.Right:
                        this.Width += unit;
                        break;
                    case System.Windows.Forms.Keys.Down:
                        this.Height +=unit ;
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
        /// <summary>
        /// The resize cursor shows only on hover, not during a drag; during a drag the cursor that
        /// OnMouseDown set is kept.
        /// </summary>
        void SetCursor(int x, int y)
        {
            if (this.moving == false && RecAdjustSize.Contains(x, y))
                this.Cursor = Cursors.SizeNWSE;
            else if (this.moving == false)
                this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.SuspendLayout();
            // 
            // PictureBoxExt
            // 
            this.Name = "PictureBoxExt";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
