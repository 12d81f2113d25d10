/*
 * A TabControl that, at run time, answers one window message with result 1 and keeps it from the
 * base handler. In the designer, every message passes through to the base control.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;

namespace TabControls
{
    public class TablessTabControl : TabControl
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Convert.ToInt32("1328", 16))
            {
                if (!this.DesignMode)
                {
                    m.Result = (IntPtr)1L;
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
