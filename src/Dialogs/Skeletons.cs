using System.Windows.Forms;

namespace DuplicateFinder
{
    public class LicenseDialog : Form { }
    public class InfoDialog : Form { }
    public class GroupReviewDialog : Form { internal BVonB6zLf2M0yGHeWb.ResultsGridControl Grid1 = new BVonB6zLf2M0yGHeWb.ResultsGridControl(); public string returnVal; }
    public class UpdateNoticeDialog : Form { internal Label lblMsg = new Label(); public string UpdateDate; }
    public class ResultsDialog : Form { internal Label lblCount = new Label(), lblMsg1 = new Label(), lblMsg2 = new Label(), lblTip = new Label(), lblFree = new Label(); internal Button btnBuyNow = new Button(); }
}
namespace PiyFqLUTYBCShhDAKl { public class ExpiryDialog : Form { public string ExpDate; } }
