/*
 * Lets a control be dragged with the mouse and nudged or resized with the arrow keys. PrepareMove
 * hooks mouse and key handlers onto one control, and those handlers change TargetControl, which
 * may be that same control or another one. MouseDown starts a drag, MouseMove shifts the target
 * while the drag lasts, and MouseUp ends it.
 */
using System.Drawing;
using System.Windows.Forms;


namespace evralia
{
    public class WinHelper
    {
        public Control TargetControl { get; set; }
        /// <summary>
        /// Pixels added or removed per key press; the parameterless constructor sets it to 1.
        /// </summary>
        public int Unit { get; set; }


        private bool beginMove = false;  //是否处于移动模式
        private Point mouse_StartPoint = new Point();//开始移动时的鼠标位置

        public WinHelper()
        {
            Unit = 1;
        }

        public WinHelper(Control ctl)
            : this()
        {
            PrepareMove(ctl);
        }
        /// <summary>
        /// 预备移动，为控件增加鼠标事件
        /// </summary>
        /// <param name="ctl"></param>
        public void PrepareMove(Control ctl)
        {
            TargetControl = ctl;
            // Each call adds another set of handlers, so preparing the same control twice makes
            // every event act twice.
            ctl.MouseDown += new MouseEventHandler(ctl_MouseDown);
            ctl.MouseMove += new MouseEventHandler(ctl_MouseMove);
            ctl.MouseUp += new MouseEventHandler(ctl_MouseUp);
            ctl.PreviewKeyDown += new PreviewKeyDownEventHandler(ctl_PreviewKeyDown);
        }

        public void PrepareMove(Control ctl, Control targetCtl)
        {
            PrepareMove(ctl);
            // Set after the hooks so that events raised by ctl move or resize targetCtl instead of
            // ctl itself.
            TargetControl = targetCtl;
        }

        void ctl_MouseMove(object sender, MouseEventArgs e)
        {
            if (beginMove)   //如果是在移动模式  
            {
                //获取鼠标离开上次点击的值
                int tmpX = e.X - mouse_StartPoint.X;
                int tmpY = e.Y - mouse_StartPoint.Y;
                // e.X and e.Y are relative to the control that raised the event. When that control
                // is also the target, it moves with the cursor, so the grab point stays under the
                // mouse. Grabbed at (10,5) with the mouse now at (14,5), the target moves 4 pixels
                // right.
                this.TargetControl.Location = new Point(this.TargetControl.Location.X + tmpX, this.TargetControl.Location.Y + tmpY);//移动目标控件的位置   
            }
        }

        void ctl_MouseDown(object sender, MouseEventArgs e)
        {
            beginMove = true;      //设置为移动模式  
            mouse_StartPoint = new Point(e.X, e.Y);
        }

        void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            beginMove = false;     //取消移动模式  
        }

        void ctl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //Alt键
            if (e.Alt)
            {
                // Alt is tested before Ctrl, so Alt+Ctrl+arrow resizes. Left and Up shrink the
                // control by Unit, and Right and Down grow it.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        TargetControl.Width -= this.Unit;
                        break;
                    case Keys.Right:
                        TargetControl.Width += this.Unit;
                        break;
                    case Keys.Down:
                        TargetControl.Height += this.Unit;
                        break;
                    case Keys.Up:
                        TargetControl.Height -= this.Unit;
                        break;
                }
            }
            else if (e.Control)
            {
                // Ctrl+arrow shifts Left or Top by Unit; other keys, and arrows with neither
                // modifier, do nothing.
                switch (e.KeyCode)
                {
                    case Keys.Left:
                        TargetControl.Left -= this.Unit;
                        break;
                    case Keys.Right:
                        TargetControl.Left += this.Unit;
                        break;
                    case Keys.Up:
                        TargetControl.Top -= this.Unit;
                        break;
                    case Keys.Down:
                        TargetControl.Top += this.Unit;
                        break;
                }
            }

        }
    }

}
