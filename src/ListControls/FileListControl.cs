using System.Threading.Tasks;
using System.Windows.Forms;

namespace ListControls
{
    public class FileListControl : UserControl
    {
        public delegate Task FileListChangedHandler();
        public event FileListChangedHandler FileListChanged;

        internal RadioButton sFiles = new RadioButton(), sFolders = new RadioButton(), sMusic = new RadioButton(), sDropbox = new RadioButton(), sGoogle = new RadioButton();
        internal RadioButton opt1 = new RadioButton(), opt2 = new RadioButton(), opt3 = new RadioButton();
        internal CheckBox chk1 = new CheckBox(), chk2 = new CheckBox(), chk3 = new CheckBox(), chk4 = new CheckBox();
        internal Label lblSearchFor = new Label(), lblSearchMethod = new Label(), lblSearchFilter = new Label();
        internal GroupBox GroupBox2 = new GroupBox();
        internal ListView lstPaths = new ListView();
        internal Button btn_lAddPath = new Button(), btn_lRemove = new Button(), btn_ClearAll = new Button(), btn_lPaste = new Button();
        internal LinkLabel lnkLogin = new LinkLabel();
    }
}
