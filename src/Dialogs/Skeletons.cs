using System.Windows.Forms;

namespace DuplicateFinder
{
    public class SettingsDialog : Form { }
    public class OptionsDialog : Form { }
    public class DriveFolderPicker : Form { internal TreeView TreeView1 = new TreeView(); }
}
namespace Dialogs { public class OptionsForm : Form { } }
namespace tVwhOMoE40GR9rp6GA { public class SettingsDialog : Form { } }
namespace rfiLTZ2ItTywrUA35I { public class AboutBox : Form { } }
