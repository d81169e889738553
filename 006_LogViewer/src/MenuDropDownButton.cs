/*
 * Places a DevExpress drop-down button's menu just below the button, with its right edge lined up
 * with the button's right edge when the drop-down is a Control.
 */
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;

namespace LogViewer
{
   
public class MenuDropDownButton : DevExpress.XtraEditors.DropDownButton
    {

        public MenuDropDownButton()
        {
        }

        protected override Point CalcMenuLocation()
        {


            Control dropDownControl

               = DropDownControl as Control;
            Point point;
            if (dropDownControl != null)
            {
                // For a 100×25 button and a 150-wide drop-down, this gives (-50, 25).
                point = new Point(Bounds.Width - dropDownControl.Width, Bounds.Height);
            }
            else
            {
                // Without a control width to work from, the menu falls back to the button's
                // bottom-left corner.
                point = new Point(0, Bounds.Height);
            }

            point = PointToScreen(point);
            return PointToClient(point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();

        }
        IContainer components;
    }
}
