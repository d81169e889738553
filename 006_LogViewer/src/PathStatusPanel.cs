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
                {IPFastPath.Sat,             new PathDynamicState(){Path = IPFastPath.Sat,            PathState = EPathState.Unavailable }},
                {IPFastPath.Wimax,           new PathDynamicState(){Path = IPFastPath.Wimax,          PathState = EPathState.Unavailable }},
                {IPFastPath.Microwave,       new PathDynamicState(){Path = IPFastPath.Microwave,      PathState = EPathState.Unavailable }},
                {IPFastPath.Cellular,        new PathDynamicState(){Path = IPFastPath.Cellular,       PathState = EPathState.Unavailable }},
                {IPFastPath.Ehf,             new PathDynamicState(){Path = IPFastPath.Ehf,            PathState = EPathState.Unavailable }}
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
