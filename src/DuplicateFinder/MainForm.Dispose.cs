/*
 * Frees the form's component container when disposing managed resources, then always passes
 * disposal on to the base form.
 */
namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {

        // UserForm overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The container is skipped when it is null or when disposing is false.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Sits in finally so the base disposal still runs if disposing the components
                // throws.
                base.Dispose(disposing);
            }
        }
    }

}
