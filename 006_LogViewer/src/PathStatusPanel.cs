#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MIPCommon.Domain;
using IPFastPath = MIPCommon.STUMessages.IPFast.IPFastMessage.Path;

#endregion

namespace LogViewer
{
    ///<summary>
    ///Provides custom control "PathStatusPanel"...
    ///</summary>
    public class PathStatusPanel : Control
    {
        private PathStateMap pathStates;
        private System.ComponentModel.IContainer components;

        ///<summary>
        ///Constructor for "PathStatusPanel" type object...
        ///</summary>
        public PathStatusPanel()
        {
            InitializeComponent();
            // Starts with all five paths marked Unavailable, so a paint before any assignment
            // still draws every path.
            pathStates = new PathStateMap()
            {
                {IPFastPath.SKY_TUNNEL,             new PathDynamicState(){Path = IPFastPath.SKY_TUNNEL,            PathState = EPathState.NotAvailible }},
                {IPFastPath.WIFI,           new PathDynamicState(){Path = IPFastPath.WIFI,          PathState = EPathState.NotAvailible }},
                {IPFastPath.GPRS_2,       new PathDynamicState(){Path = IPFastPath.GPRS_2,      PathState = EPathState.NotAvailible }},
                {IPFastPath.GPRS,        new PathDynamicState(){Path = IPFastPath.GPRS,       PathState = EPathState.NotAvailible }},
                {IPFastPath.TenBaseT,             new PathDynamicState(){Path = IPFastPath.TenBaseT,            PathState = EPathState.NotAvailible }}
            };
        }

        ///<summary>
        /// Sets the PathStates to draw...
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PathStateMap PathStates
        {
            // The designer does not serialize this map. The setter stores the given reference, so
            // later edits to that map are not redrawn until the property is set again or the
            // control is invalidated. Null is stored as is.
            set
            {
                this.pathStates = value;
                this.Invalidate();
            }
            get
            {
                return this.pathStates;
            }
        }

        ///<summary>
        ///Overridden method for painting the control in response to a paint event...
        ///</summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // base.OnPaint is not called, so handlers attached to the Paint event are not raised.
            PathStateRenderer.DrawPathStates(pe.Graphics, this.ClientRectangle, this.pathStates);
        }

        #region Component Designer generated code
        ///<summary> 
        ///Clean up any resources being used...
        ///</summary>
        ///<param name="disposing">True to dispose unmanaged resources, otherwise false...</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        ///<summary>
        ///Initialize the control's user interface...
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
