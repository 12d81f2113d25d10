/*
 * Declares the backing fields of a Windows Forms window derived from Forms.FormBase. The fields
 * cover a menu bar, a toolbar, three context menus, tab pages, split and table layouts, labels and
 * buttons, custom list, grid, preview and filter controls, two timers, a web client, a background
 * worker and a scanner object. Every field except components, vTime and the last seven carries
 * AccessedThroughProperty, which names the property meant to wrap it, and
 * DebuggerBrowsable(Never), which hides the raw field from debugger windows. No field has an
 * initializer, so each starts as null, zero or false until something assigns it.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DuplicateFinder
{
    [DesignerGenerated]
    public partial class MainForm : Forms.FormBase
    {
        /// <summary>
        /// Designer container for non-visual components; it is null until assigned, so any disposal
        /// code that walks it has to test it for null before calling Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The property name in AccessedThroughProperty is a plain string the compiler never checks
        /// against real members, so renaming a property means editing this string by hand.
        /// DebuggerBrowsable(Never) keeps the field out of the Locals and Watch windows, so while
        /// debugging, read the value through the named property.
        /// </summary>
        [AccessedThroughProperty("Panel1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Panel _Panel1;

        /// <summary>
        /// A TabControl shows one TabPage at a time; the two page fields below are its candidates,
        /// and rTab at the end of the list can hold a reference to either.
        /// </summary>
        [AccessedThroughProperty("TabControl1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TabControl _TabControl1;

        [AccessedThroughProperty("TabPage1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TabPage _TabPage1;

        [AccessedThroughProperty("TabPage2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TabPage _TabPage2;

        /// <summary>
        /// The menu bar whose top-level items are the mFile, mAction, mSettings, mTools and mHelp
        /// style ToolStripMenuItem fields; each field only stores a reference, and nesting is set
        /// by adding items to DropDownItems.
        /// </summary>
        [AccessedThroughProperty("tMenu"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MenuStrip _tMenu;

        [AccessedThroughProperty("mFile"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mFile;

        [AccessedThroughProperty("mnuSave"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuSave;

        [AccessedThroughProperty("mnuLoad"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuLoad;

        /// <summary>
        /// The field is named fileMenuSeparator1 but the attribute names the property
        /// FileMenuSeparator, so a search for the field name will not find code that goes through
        /// the property.
        /// </summary>
        [AccessedThroughProperty("FileMenuSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator fileMenuSeparator1;

        [AccessedThroughProperty("mnuExport"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuExport;

        /// <summary>
        /// Here fileMenuSeparator2 is wrapped by a property called ExportCloseSeparator; field and
        /// property names have to be kept in step separately when renaming.
        /// </summary>
        [AccessedThroughProperty("ExportCloseSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator fileMenuSeparator2;

        [AccessedThroughProperty("mnuClose"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuClose;

        [AccessedThroughProperty("mAction"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mAction;

        [AccessedThroughProperty("mSettings"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSettings;

        [AccessedThroughProperty("mLanguage"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mLanguage;

        /// <summary>
        /// The attribute names this separator TextSizeSeparator while the field is
        /// settingsMenuSeparator.
        /// </summary>
        [AccessedThroughProperty("TextSizeSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator settingsMenuSeparator;

        [AccessedThroughProperty("mTextSize"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mTextSize;

        [AccessedThroughProperty("mSmall"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSmall;

        [AccessedThroughProperty("mMedium"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMedium;

        [AccessedThroughProperty("mLarge"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mLarge;

        [AccessedThroughProperty("mFileSizeFormat"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mFileSizeFormat;

        [AccessedThroughProperty("mnuAuto"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuAuto;

        /// <summary>
        /// The attribute names this separator FileSizeSeparator while the field is
        /// actionMenuSeparator.
        /// </summary>
        [AccessedThroughProperty("FileSizeSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator actionMenuSeparator;

        /// <summary>
        /// The attribute string GigabytesMenuItem, not the short field name _mnuGB, is the property
        /// name; the MB and KB items below follow the same pattern with MegabytesMenuItem and
        /// KilobytesMenuItem.
        /// </summary>
        [AccessedThroughProperty("GigabytesMenuItem"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuGB;

        [AccessedThroughProperty("MegabytesMenuItem"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuMB;

        [AccessedThroughProperty("KilobytesMenuItem"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuKB;

        [AccessedThroughProperty("mnuBytes"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mnuBytes;

        /// <summary>
        /// The attribute names this separator PreviewSeparator while the field is
        /// sizeMenuSeparator.
        /// </summary>
        [AccessedThroughProperty("PreviewSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator sizeMenuSeparator;

        [AccessedThroughProperty("mPreview"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mPreview;

        [AccessedThroughProperty("mBeep"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mBeep;

        /// <summary>
        /// The attribute names this separator AlwaysTopSeparator while the field is
        /// previewMenuSeparator.
        /// </summary>
        [AccessedThroughProperty("AlwaysTopSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator previewMenuSeparator;

        [AccessedThroughProperty("mAlwaysTop"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mAlwaysTop;

        [AccessedThroughProperty("mHelp"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mHelp;

        [AccessedThroughProperty("mActivate"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mActivate;

        [AccessedThroughProperty("mTransferLicense"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mTransferLicense;

        [AccessedThroughProperty("mLicenseFile"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mLicenseFile;

        [AccessedThroughProperty("mSepActivate"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _mSepActivate;

        [AccessedThroughProperty("mCheckUpdate"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mCheckUpdate;

        /// <summary>
        /// The attribute names this separator AboutSeparator while the field is helpMenuSeparator.
        /// </summary>
        [AccessedThroughProperty("AboutSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator helpMenuSeparator;

        [AccessedThroughProperty("mAbout"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mAbout;

        [AccessedThroughProperty("btnRegister"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _btnRegister;

        /// <summary>
        /// A SplitContainer always owns exactly two panels, Panel1 and Panel2, divided by a movable
        /// splitter; controls placed in it belong to one of those panels.
        /// </summary>
        [AccessedThroughProperty("SplitContainer1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SplitContainer _SplitContainer1;

        /// <summary>
        /// Typed as the concrete ListControls.FileListControl rather than Control, so members of
        /// that type can be used through this field without a cast.
        /// </summary>
        [AccessedThroughProperty("CtlList1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ListControls.FileListControl _CtlList1;

        [AccessedThroughProperty("Label2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _Label2;

        [AccessedThroughProperty("Label1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _Label1;

        /// <summary>
        /// The attribute names this layout FirstTableLayout while the field is leftLayoutTable; the
        /// field below pairs SecondTableLayout with rightLayoutTable the same way.
        /// </summary>
        [AccessedThroughProperty("FirstTableLayout"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel leftLayoutTable;

        [AccessedThroughProperty("SecondTableLayout"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel rightLayoutTable;

        [AccessedThroughProperty("lblResult2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblResult2;

        [AccessedThroughProperty("lblResult1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblResult1;

        [AccessedThroughProperty("imgFind"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _imgFind;

        /// <summary>
        /// A ToolStrip holding the toolbar buttons and separators declared next; unlike the menu
        /// items above, ToolStripButton fields act directly on click.
        /// </summary>
        [AccessedThroughProperty("tsAction"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStrip _tsAction;

        /// <summary>
        /// A ToolStripDropDownButton opens a list of items when pressed, unlike the plain
        /// ToolStripButton fields that follow it.
        /// </summary>
        [AccessedThroughProperty("mAutoMark"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripDropDownButton _mAutoMark;

        [AccessedThroughProperty("mClearMark"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripButton _mClearMark;

        [AccessedThroughProperty("ToolStripSeparator3"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _ToolStripSeparator3;

        [AccessedThroughProperty("mDelete"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripButton _mDelete;

        [AccessedThroughProperty("mMove"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripButton _mMove;

        [AccessedThroughProperty("mCopy"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripButton _mCopy;

        [AccessedThroughProperty("ToolStripSeparator4"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _ToolStripSeparator4;

        [AccessedThroughProperty("lblSel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblSel;

        /// <summary>
        /// Typed as the concrete PreviewControls.PreviewControl, so its own members are reachable
        /// through this field without a cast.
        /// </summary>
        [AccessedThroughProperty("Preview1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PreviewControls.PreviewControl _Preview1;

        [AccessedThroughProperty("TableLayoutPanel1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel1;

        [AccessedThroughProperty("pnlStart"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Panel _pnlStart;

        /// <summary>
        /// Labels are controls and must be changed on the thread that created them; a background
        /// thread has to go through Invoke, BeginInvoke or the worker's ReportProgress instead of
        /// writing Text directly.
        /// </summary>
        [AccessedThroughProperty("lblTime"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblTime;

        [AccessedThroughProperty("lblStatus2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblStatus2;

        [AccessedThroughProperty("lblStatus1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblStatus1;

        /// <summary>
        /// Start and cancel buttons; pressing a Button does nothing until a Click handler is
        /// attached, and a disabled button raises no Click.
        /// </summary>
        [AccessedThroughProperty("btnStart"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Button _btnStart;

        [AccessedThroughProperty("btnCancel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Button _btnCancel;

        /// <summary>
        /// A ContextMenuStrip appears only once it is assigned to a control's ContextMenuStrip
        /// property or shown with Show; ctxMark and ctxExport below work the same way.
        /// </summary>
        [AccessedThroughProperty("ctxAction"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContextMenuStrip _ctxAction;

        [AccessedThroughProperty("mMark"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMark;

        [AccessedThroughProperty("mMarkSel1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMarkSel1;

        [AccessedThroughProperty("mMarkSel2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMarkSel2;

        [AccessedThroughProperty("mMarkSel3"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMarkSel3;

        [AccessedThroughProperty("mUnMark"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mUnMark;

        [AccessedThroughProperty("mMarkSel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMarkSel;

        [AccessedThroughProperty("mUnMarkSel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mUnMarkSel;

        /// <summary>
        /// The attribute names this separator mASep1 while the field is markActionSeparator1; the
        /// separators for mASep2, mASep3 and mASep4 below are named the same way.
        /// </summary>
        [AccessedThroughProperty("mASep1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markActionSeparator1;

        [AccessedThroughProperty("mCopyFiles"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mCopyFiles;

        [AccessedThroughProperty("mMoveFiles"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMoveFiles;

        [AccessedThroughProperty("mRename"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mRename;

        [AccessedThroughProperty("mASep2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markActionSeparator2;

        [AccessedThroughProperty("mDeleteFiles"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mDeleteFiles;

        [AccessedThroughProperty("mDeleteEntries"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mDeleteEntries;

        [AccessedThroughProperty("mASep3"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markActionSeparator3;

        [AccessedThroughProperty("mOpenFile"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mOpenFile;

        [AccessedThroughProperty("mOpenFolder"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mOpenFolder;

        [AccessedThroughProperty("mASep4"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markActionSeparator4;

        [AccessedThroughProperty("mCopyFilePath"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mCopyFilePath;

        [AccessedThroughProperty("mCopyFolderPath"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mCopyFolderPath;

        [AccessedThroughProperty("FilePropertiesSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _FilePropertiesSeparator;

        [AccessedThroughProperty("mFileProperties"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mFileProperties;

        [AccessedThroughProperty("mProtect"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mProtect;

        [AccessedThroughProperty("mProtectSel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mProtectSel;

        [AccessedThroughProperty("mScanHidden"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mScanHidden;

        [AccessedThroughProperty("mScanSysFiles"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mScanSysFiles;

        [AccessedThroughProperty("ScanOptionsSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _ScanOptionsSeparator;

        [AccessedThroughProperty("mOnlineHelp"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mOnlineHelp;

        [AccessedThroughProperty("ctxMark"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContextMenuStrip _ctxMark;

        [AccessedThroughProperty("mNone"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mNone;

        [AccessedThroughProperty("mInvert"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mInvert;

        /// <summary>
        /// The attribute names this separator Separator1 while the field is markSeparator1;
        /// Separator2 and Separator3 map to markSeparator2 and markSeparator3 below.
        /// </summary>
        [AccessedThroughProperty("Separator1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markSeparator1;

        [AccessedThroughProperty("mMarkAllDupes"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMarkAllDupes;

        [AccessedThroughProperty("Separator2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markSeparator2;

        [AccessedThroughProperty("mSelByDate"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelByDate;

        [AccessedThroughProperty("mSelBySize"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelBySize;

        [AccessedThroughProperty("mSelByLocation"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelByLocation;

        [AccessedThroughProperty("mSelByMusic"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelByMusic;

        [AccessedThroughProperty("mMark1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMark1;

        [AccessedThroughProperty("mMark2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mMark2;

        [AccessedThroughProperty("Separator3"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator markSeparator3;

        [AccessedThroughProperty("ProtectSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _ProtectSeparator;

        [AccessedThroughProperty("mUnprotect"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mUnprotect;

        [AccessedThroughProperty("mUnprotectSel"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mUnprotectSel;

        [AccessedThroughProperty("ctxExport"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContextMenuStrip _ctxExport;

        [AccessedThroughProperty("mExportCSV"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mExportCSV;

        [AccessedThroughProperty("mExportHTML"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mExportHTML;

        [AccessedThroughProperty("mExportXML"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mExportXML;

        /// <summary>
        /// The export entry point on the toolbar is a ToolStripDropDownButton, so it opens a list
        /// when pressed rather than acting at once like the plain buttons.
        /// </summary>
        [AccessedThroughProperty("mExport"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripDropDownButton _mExport;

        /// <summary>
        /// Typed as the concrete ComboControls.FilterComboBox rather than ComboBox, so members of
        /// that type can be used through this field without a cast.
        /// </summary>
        [AccessedThroughProperty("cmbFilter"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ComboControls.FilterComboBox _cmbFilter;

        [AccessedThroughProperty("lblFilter"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblFilter;

        [AccessedThroughProperty("mEditLang"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mEditLang;

        [AccessedThroughProperty("TableLayoutPanel2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel2;

        /// <summary>
        /// Typed as the concrete GridControls.ResultsGridControl, so its own members are reachable
        /// without a cast.
        /// </summary>
        [AccessedThroughProperty("Grid1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridControls.ResultsGridControl _Grid1;

        /// <summary>
        /// Timer resolves to System.Windows.Forms.Timer because System.Windows.Forms is imported
        /// and neither System.Threading nor System.Timers is. Its Tick event runs on the UI thread,
        /// so a handler can touch controls directly, but a slow handler freezes the window;
        /// Interval is in milliseconds and Tick fires only while Enabled is true.
        /// </summary>
        [AccessedThroughProperty("chkUpdateTmr"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Timer _chkUpdateTmr;

        [AccessedThroughProperty("mSelLocation"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelLocation;

        [AccessedThroughProperty("mPathMark3"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mPathMark3;

        [AccessedThroughProperty("mPathMark4"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mPathMark4;

        [AccessedThroughProperty("LocationSeparator1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _LocationSeparator1;

        [AccessedThroughProperty("mPathMark1"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mPathMark1;

        [AccessedThroughProperty("mPathMark2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mPathMark2;

        [AccessedThroughProperty("LocationSeparator2"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _LocationSeparator2;

        [AccessedThroughProperty("mSelByFileName"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mSelByFileName;

        [AccessedThroughProperty("mTools"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mTools;

        [AccessedThroughProperty("mHash"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mHash;

        /// <summary>
        /// The attribute names this separator ToolsSeparator while the field is _mtSep.
        /// </summary>
        [AccessedThroughProperty("ToolsSeparator"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripSeparator _mtSep;

        [AccessedThroughProperty("mFindEmpty"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ToolStripMenuItem _mFindEmpty;

        [AccessedThroughProperty("lblDrag"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Label _lblDrag;

        /// <summary>
        /// Same System.Windows.Forms.Timer type as chkUpdateTmr, with Tick on the UI thread, so it
        /// can drive label updates without any cross-thread call.
        /// </summary>
        [AccessedThroughProperty("vTimer"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Timer _vTimer;

        /// <summary>
        /// Unlike the fields above, this Stopwatch has no property wrapper and stays visible in the
        /// debugger. It is null until one is created; Elapsed adds up over every Start and Stop
        /// pair until Reset or Restart is called, so reusing it across runs needs a Restart.
        /// </summary>
        private Stopwatch vTime;

        /// <summary>
        /// WebClient is disposable, and its async methods raise their completed events through the
        /// synchronization context captured when the call starts; started from the UI thread, those
        /// handlers can update controls directly. It handles one request at a time and throws
        /// NotSupportedException if another starts while one is pending.
        /// </summary>
        [AccessedThroughProperty("UpdateInfo"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WebClient _UpdateInfo;

        /// <summary>
        /// Scanner object of type FileSearch.FileScanner2, wrapped by a property named DScan; the
        /// field is hidden from the debugger like the control fields.
        /// </summary>
        [AccessedThroughProperty("DScan"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FileSearch.FileScanner2 _DScan;

        /// <summary>
        /// The attribute names the property ScanWorker while the field is _bkgwrk. DoWork runs on a
        /// thread-pool thread and must not touch controls; ProgressChanged and RunWorkerCompleted
        /// are raised through the context captured at RunWorkerAsync, which is the UI thread when
        /// started from it. CancelAsync only sets CancellationPending, and it throws unless
        /// WorkerSupportsCancellation is true, so the work must poll the flag itself.
        /// </summary>
        [AccessedThroughProperty("ScanWorker"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _bkgwrk;

        /// <summary>
        /// An int tops out at 2,147,483,647, and in unchecked code adding past that wraps to a
        /// negative number with no error.
        /// </summary>
        private int vDupesCnt;
        /// <summary>
        /// A long, with a maximum of 9,223,372,036,854,775,807, so totals well beyond the int range
        /// of the neighbouring counters fit here.
        /// </summary>
        private long vDupesSize;
        private int vTotFiles;
        /// <summary>
        /// Strings start as null; concatenation treats null as empty, but calling a method or
        /// property such as Length on them throws until a value is assigned.
        /// </summary>
        private string vStatus1;
        private string vStatus2;
        /// <summary>
        /// Starts false. It is a separate flag from the worker's CancellationPending, so setting
        /// one does not change the other, and any code that checks for cancellation has to know
        /// which one to read.
        /// </summary>
        private bool DoCancel;
        /// <summary>
        /// A TabPage reference that starts as null, so it has to be checked or assigned before its
        /// members are used.
        /// </summary>
        private TabPage rTab;
    }
}
