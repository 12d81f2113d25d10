using System.Windows.Forms;

namespace DuplicateFinder
{
    public class LicenseDialog : Form { }
    public class InfoDialog : Form { }
    public class GroupReviewDialog : Form { internal BVonB6zLf2M0yGHeWb.ResultsGridControl Grid1 = new BVonB6zLf2M0yGHeWb.ResultsGridControl(); public string returnVal; }
    public class SettingsDialog : Form { }
    public class OptionsDialog : Form { }
    public class UpdateNoticeDialog : Form { internal Label lblMsg = new Label(); public string UpdateDate; }
    public class ResultsDialog : Form { internal Label lblCount = new Label(), lblMsg1 = new Label(), lblMsg2 = new Label(), lblTip = new Label(), lblFree = new Label(); internal Button btnBuyNow = new Button(); }
    public class DriveFolderPicker : Form { internal TreeView TreeView1 = new TreeView(); }
}
namespace Dialogs { public class OptionsForm : Form { } }
namespace tVwhOMoE40GR9rp6GA { public class SettingsDialog : Form { } }
namespace rfiLTZ2ItTywrUA35I { public class AboutBox : Form { } }
namespace PiyFqLUTYBCShhDAKl { public class ExpiryDialog : Form { public string ExpDate; } }
