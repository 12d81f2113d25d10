using System.Windows.Forms;

namespace DuplicateFinder
{
    /// <summary>
    /// The action tool strip's renderer: the system look without the strip's border line.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
