using System.Collections.Generic;
using System.Windows.Forms;

namespace LogViewer
{
    public static class FocusHelper
    {
        /// <summary>
        /// Follows ActiveControl down from the given control to the innermost focused control,
        /// has each container on that path validate its active control (so a pending edit reaches
        /// its binding before the caller saves), then puts the focus back where it was.
        /// </summary>
        public static void RestoreDeepFocus(Control control)
        {
            List<ContainerControl> path = new List<ContainerControl>();
            Control focused = control;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
            {
                path.Add((ContainerControl)focused);
                focused = ((ContainerControl)focused).ActiveControl;
            }

            for (int i = path.Count - 1; i >= 0; i--)
            {
                path[i].Validate();
            }
            // Mono's Validate does nothing: the focused control's bindings (and its parents') are written here.
            for (Control c = focused; c != null && c != control; c = c.Parent)
                foreach (Binding binding in c.DataBindings)
                    binding.WriteValue();

            if (focused != control)
            {
                focused.Focus();
            }
        }
    }
}
