using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
// ReSharper disable All

namespace LogViewer
{
    public class ColumnHeaderListView : ListView
    {
        Rectangle borderRectangle;

        ContextMenu _dummymenu;

        [DllImport("User32.Dll")]
        private static extern int EnumChildWindows(IntPtr hwnd, ChildWindowCallback lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out WindowRect lpRect);
        delegate bool ChildWindowCallback(IntPtr handle, IntPtr lParam);

        struct WindowRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public ColumnHeaderListView()
        {

            this.DoubleBuffered = true;    
            GetHeaderControlPos(); //<- unnecessary step, but you can use handle of header for other things to do later.
        }

        private void GetHeaderControlPos()
        {
            // Reading Handle forces the native window to exist, so this call also works from the
            // constructor.
            int ret = EnumChildWindows(this.Handle, new ChildWindowCallback(EnumHeaderCallback), IntPtr.Zero);
        }

        /// <summary>
        /// Gets Position of Header Control on Screen
        /// </summary>
        /// <param name="handle">Header Control Handle</param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        private bool EnumHeaderCallback(IntPtr handle, IntPtr lParam)
        {
            WindowRect rect;
            // GetWindowRect gives screen coordinates, the same space as MousePosition, which
            // HandleContextMenu tests against this rectangle.
            if (!GetWindowRect(handle, out rect))
            { //Didn't find header, so clear rectangle and return false
                // An empty rectangle contains no point, so a failed lookup leaves the message to
                // the base list view.
                borderRectangle = Rectangle.Empty;
                return false;
            }

            //Found the Header Control, store its rectangle.
            borderRectangle = new Rectangle(
                            rect.Left,
                            rect.Top,
                            rect.Right - rect.Left,
                            rect.Bottom - rect.Top);
            // Returning false stops EnumChildWindows after the first child, so the first child
            // window is taken to be the header.
            return false;
        }


        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x7B)
            {    //<- WM_CONTEXTMENU

                bool handled = HandleContextMenu(ref m);
                // Keyboard requests and clicks outside the header fall through to the default list
                // view handling.
                if (!handled)
                    base.WndProc(ref m);

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        // Determines if and how we are handling the WM_CONTEXTMENU
        private bool HandleContextMenu(ref Message m)
        {
            //Let's get an up-to-date header position, 
            //in case the columns have been resized, moved, etc.
            GetHeaderControlPos();

            if (DesignMode) return false; //Go away.
            bool HandledMessage = false;

            //Was the ContextMenu invoked by Keyboard?
            if ((int)m.LParam == -1) return false;  //Go away.

            //Get mouse position
            Point mousepos = MousePosition;
            if (borderRectangle.Contains(mousepos))
            { //Mouse right-click was in column header.

                // Widths are summed in display order until the sum passes the click offset; with
                // widths 100 and 80, an offset of 150 passes at 180 and picks the second column.
                int colHeaderPos = mousepos.X - borderRectangle.Left;

                int counter = 0;
                foreach (ColumnHeader ch in GetOrderedColumnHeaders())
                {
                    counter += ch.Width;
                    if (counter > colHeaderPos)
                    {
                        ProcessColumnHeaderMenu(ch);
                        HandledMessage = true;
                        break;
                    }
                }
            }
            return HandledMessage;
        }


        /// <summary>
        /// Returns the listview column headers in "display" order, not "index" order.
        /// </summary>
        /// <returns></returns>
        ColumnHeader[] GetOrderedColumnHeaders()
        {
            ColumnHeader[] colArr = new ColumnHeader[this.Columns.Count];

            foreach (ColumnHeader col in this.Columns)
                colArr[col.DisplayIndex] = col;

            return colArr;
        }


        void ProcessColumnHeaderMenu(ColumnHeader ch)
        {

        }


        public ContextMenu HeaderContextMenu
        {
            get { return _dummymenu; }
            set { _dummymenu = value; }
        }

    }
}
