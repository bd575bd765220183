/*
 * Lets the user move a window by pressing on a form or any control inside it. SetDrag hooks a
 * control's MouseDown. The handler then releases mouse capture and sends the owning form a system
 * move command as if its caption had been grabbed, so Windows runs the drag itself.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LANTEBEX
{
    class DragUI
    {
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;


        /// <summary>
        /// The control being dragged: the one registered last, then the one pressed.
        /// </summary>
        private static Control m_DragUI;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        //控件拖动
        public static void SetDrag(Control control)
        {
            m_DragUI = control;
            m_DragUI.MouseDown += new MouseEventHandler(DragUI_MouseDown);
        }

        static void DragUI_MouseDown(object sender, MouseEventArgs e)
        {
            m_DragUI = (Control)sender;
            ReleaseCapture();
            if (m_DragUI is Form)
            {
                SendMessage(m_DragUI.Handle, WM_SYSCOMMAND, SC_MOVE | HTCAPTION, 0);
            }
            else
            {
                // A child control has no caption to drag, so the message goes to the form that
                // contains it; this needs the control to sit on a form.
                SendMessage(m_DragUI.FindForm().Handle, WM_SYSCOMMAND, SC_MOVE | HTCAPTION, 0);
            }
        }
    }

}
