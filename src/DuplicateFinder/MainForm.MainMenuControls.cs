/*
 * Exposes the main form's panels, tabs, menu items, labels and file list control as properties
 * over private fields, and keeps event wiring in step with whatever control each property holds.
 * Plain properties only store the field. Wired properties take their handler as a delegate, remove
 * it from the control currently in the field, store the new control, then add the handler to it,
 * so only the control now held raises that handler. Several menu items share one handler: three
 * text-size items use ApplyGridFontSize, five size-unit items use SetSizeUnit, and two items use
 * ShowInfoDialog. Every setter carries MethodImplOptions.Synchronized, so it runs under a lock on
 * the form instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ListControls;
using Microsoft.VisualBasic;

namespace DuplicateFinder
{
	public partial class MainForm : Forms.FormBase
	{
        /// <summary>
        /// Plain wrapper over _Panel1 with no events attached, so assigning another panel only
        /// changes which object the form refers to.
        /// </summary>
        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            // Synchronized on an instance setter locks the form object for the call, so two
            // setters on the same form never run at the same time; the getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        /// <summary>
        /// Stores the tab control only; since the property is virtual, a derived form that
        /// overrides this setter replaces the assignment entirely.
        /// </summary>
        internal virtual TabControl TabControl1
        {
            get
            {
                return _TabControl1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabControl1 = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _TabPage1; nothing is subscribed, so replacing the page needs no
        /// cleanup here.
        /// </summary>
        internal virtual TabPage TabPage1
        {
            get
            {
                return _TabPage1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage1 = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _TabPage2, set up the same way as TabPage1.
        /// </summary>
        internal virtual TabPage TabPage2
        {
            get
            {
                return _TabPage2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage2 = value;
            }
        }


        /// <summary>
        /// The strip itself gets no handler; clicks are wired per item in the properties below, not
        /// on the menu strip.
        /// </summary>
        internal virtual MenuStrip tMenu
        {
            get
            {
                return _tMenu;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tMenu = value;
            }
        }


        /// <summary>
        /// The top-level File item has no Click handler of its own; only its child items such as
        /// save, load and close wire one.
        /// </summary>
        internal virtual ToolStripMenuItem mFile
        {
            get
            {
                return _mFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mFile = value;
            }
        }


        /// <summary>
        /// Assigning this property moves the SaveResults Click subscription from the item held
        /// before to the new item.
        /// </summary>
        internal virtual ToolStripMenuItem mnuSave
        {
            get
            {
                return _mnuSave;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate is built on each call, yet the removal below still matches the
                // earlier one, because delegates compare equal when target and method are the
                // same.
                EventHandler handler = SaveResults;
                // Inside this setter the local shadows the property name, so the reads and writes
                // here touch the local and the field, never the property, and nothing recurses.
                ToolStripMenuItem mnuSave = _mnuSave;
                // On the first assignment the field is still null, so there is nothing to detach
                // and this branch is skipped.
                if(mnuSave != null)
                {
                    // Without this removal the replaced item would keep calling SaveResults after
                    // it is no longer held by the form.
                    mnuSave.Click -= handler;
                }
                _mnuSave = value;
                // Reads the field back after storing it, so the handler is added to exactly what
                // was stored.
                mnuSave = _mnuSave;
                // Assigning null detaches the old item and stops here, leaving no item subscribed.
                if(mnuSave != null)
                {
                    // Assigning the same item twice still leaves one subscription, since the first
                    // half removed it and this line adds it back once.
                    mnuSave.Click += handler;
                }
            }
        }


        /// <summary>
        /// Wires OpenResultsClick to the load item's Click with the same remove, store, add order
        /// as mnuSave.
        /// </summary>
        internal virtual ToolStripMenuItem mnuLoad
        {
            get
            {
                return _mnuLoad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = OpenResultsClick;
                ToolStripMenuItem mnuLoad = _mnuLoad;
                if(mnuLoad != null)
                {
                    mnuLoad.Click -= handler;
                }
                _mnuLoad = value;
                mnuLoad = _mnuLoad;
                if(mnuLoad != null)
                {
                    mnuLoad.Click += handler;
                }
            }
        }

        /// <summary>
        /// The property name differs from its backing field fileMenuSeparator1, so a search for the
        /// property name alone will not find the field.
        /// </summary>
        internal virtual ToolStripSeparator FileMenuSeparator
        {
            get
            {
                return fileMenuSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                fileMenuSeparator1 = value;
            }
        }


        /// <summary>
        /// No Click handler is attached here, so clicks on the export item raise nothing set up by
        /// this property.
        /// </summary>
        internal virtual ToolStripMenuItem mnuExport
        {
            get
            {
                return _mnuExport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuExport = value;
            }
        }


        /// <summary>
        /// Backed by fileMenuSeparator2, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator ExportCloseSeparator
        {
            get
            {
                return fileMenuSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                fileMenuSeparator2 = value;
            }
        }


        /// <summary>
        /// Wires ExitClick to the close item's Click; the old item is detached before the new one
        /// is stored.
        /// </summary>
        internal virtual ToolStripMenuItem mnuClose
        {
            get
            {
                return _mnuClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ExitClick;
                ToolStripMenuItem mnuClose = _mnuClose;
                if(mnuClose != null)
                {
                    mnuClose.Click -= handler;
                }
                _mnuClose = value;
                mnuClose = _mnuClose;
                if(mnuClose != null)
                {
                    mnuClose.Click += handler;
                }
            }
        }


        /// <summary>
        /// Plain wrapper for the Action menu item; no events are subscribed here.
        /// </summary>
        internal virtual ToolStripMenuItem mAction
        {
            get
            {
                return _mAction;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mAction = value;
            }
        }


        /// <summary>
        /// Plain wrapper for the Settings menu item; no events are subscribed here.
        /// </summary>
        internal virtual ToolStripMenuItem mSettings
        {
            get
            {
                return _mSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mSettings = value;
            }
        }


        /// <summary>
        /// Clicking the language item calls OpenSettingsClick, the handler this setter moves onto
        /// the newly assigned item.
        /// </summary>
        internal virtual ToolStripMenuItem mLanguage
        {
            get
            {
                return _mLanguage;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = OpenSettingsClick;
                ToolStripMenuItem mLanguage = _mLanguage;
                if(mLanguage != null)
                {
                    mLanguage.Click -= handler;
                }
                _mLanguage = value;
                mLanguage = _mLanguage;
                if(mLanguage != null)
                {
                    mLanguage.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backed by the field settingsMenuSeparator, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator TextSizeSeparator
        {
            get
            {
                return settingsMenuSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                settingsMenuSeparator = value;
            }
        }


        /// <summary>
        /// Parent of the three text-size items; it has no handler, and only its children below wire
        /// ApplyGridFontSize.
        /// </summary>
        internal virtual ToolStripMenuItem mTextSize
        {
            get
            {
                return _mTextSize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mTextSize = value;
            }
        }

        /// <summary>
        /// mSmall, mMedium and mLarge all subscribe ApplyGridFontSize; Click passes the clicked
        /// item as sender, which is what can tell the three apart in that shared handler.
        /// </summary>
        internal virtual ToolStripMenuItem mSmall
        {
            get
            {
                return _mSmall;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ApplyGridFontSize;
                ToolStripMenuItem mSmall = _mSmall;
                if(mSmall != null)
                {
                    mSmall.Click -= handler;
                }
                _mSmall = value;
                mSmall = _mSmall;
                if(mSmall != null)
                {
                    mSmall.Click += handler;
                }
            }
        }


        /// <summary>
        /// Second of the three items sharing ApplyGridFontSize; detaching here removes the handler
        /// from this item only, not from the other two.
        /// </summary>
        internal virtual ToolStripMenuItem mMedium
        {
            get
            {
                return _mMedium;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ApplyGridFontSize;
                ToolStripMenuItem mMedium = _mMedium;
                if(mMedium != null)
                {
                    mMedium.Click -= handler;
                }
                _mMedium = value;
                mMedium = _mMedium;
                if(mMedium != null)
                {
                    mMedium.Click += handler;
                }
            }
        }
        /// <summary>
        /// Third item sharing ApplyGridFontSize; a handler method renamed in one of these three
        /// setters must be renamed in all of them to keep the sizes consistent.
        /// </summary>
        internal virtual ToolStripMenuItem mLarge
        {
            get
            {
                return _mLarge;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ApplyGridFontSize;
                ToolStripMenuItem mLarge = _mLarge;
                if(mLarge != null)
                {
                    mLarge.Click -= handler;
                }
                _mLarge = value;
                mLarge = _mLarge;
                if(mLarge != null)
                {
                    mLarge.Click += handler;
                }
            }
        }

        /// <summary>
        /// Parent of the size-unit items; no handler is attached to the parent itself.
        /// </summary>
        internal virtual ToolStripMenuItem mFileSizeFormat
        {
            get
            {
                return _mFileSizeFormat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mFileSizeFormat = value;
            }
        }


        /// <summary>
        /// mnuAuto and the gigabyte, megabyte, kilobyte and byte items all subscribe SetSizeUnit,
        /// so that one handler receives every unit choice with the clicked item as sender.
        /// </summary>
        internal virtual ToolStripMenuItem mnuAuto
        {
            get
            {
                return _mnuAuto;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetSizeUnit;
                ToolStripMenuItem mnuAuto = _mnuAuto;
                if(mnuAuto != null)
                {
                    mnuAuto.Click -= handler;
                }
                _mnuAuto = value;
                mnuAuto = _mnuAuto;
                if(mnuAuto != null)
                {
                    mnuAuto.Click += handler;
                }
            }
        }


        /// <summary>
        /// Backed by actionMenuSeparator, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator FileSizeSeparator
        {
            get
            {
                return actionMenuSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                actionMenuSeparator = value;
            }
        }


        /// <summary>
        /// Stores into _mnuGB; the local gigabytesMenuItem follows the property name, not the field
        /// name.
        /// </summary>
        internal virtual ToolStripMenuItem GigabytesMenuItem
        {
            get
            {
                return _mnuGB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetSizeUnit;
                ToolStripMenuItem gigabytesMenuItem = _mnuGB;
                if(gigabytesMenuItem != null)
                {
                    gigabytesMenuItem.Click -= handler;
                }
                _mnuGB = value;
                gigabytesMenuItem = _mnuGB;
                if(gigabytesMenuItem != null)
                {
                    gigabytesMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Stores into _mnuMB and moves the shared SetSizeUnit subscription, leaving the other unit
        /// items untouched.
        /// </summary>
        internal virtual ToolStripMenuItem MegabytesMenuItem
        {
            get
            {
                return _mnuMB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetSizeUnit;
                ToolStripMenuItem megabytesMenuItem = _mnuMB;
                if(megabytesMenuItem != null)
                {
                    megabytesMenuItem.Click -= handler;
                }
                _mnuMB = value;
                megabytesMenuItem = _mnuMB;
                if(megabytesMenuItem != null)
                {
                    megabytesMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Stores into _mnuKB with the same SetSizeUnit wiring as the other unit items.
        /// </summary>
        internal virtual ToolStripMenuItem KilobytesMenuItem
        {
            get
            {
                return _mnuKB;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetSizeUnit;
                ToolStripMenuItem kilobytesMenuItem = _mnuKB;
                if(kilobytesMenuItem != null)
                {
                    kilobytesMenuItem.Click -= handler;
                }
                _mnuKB = value;
                kilobytesMenuItem = _mnuKB;
                if(kilobytesMenuItem != null)
                {
                    kilobytesMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Last of the five items wired to SetSizeUnit; assigning null here removes only this
        /// item's subscription.
        /// </summary>
        internal virtual ToolStripMenuItem mnuBytes
        {
            get
            {
                return _mnuBytes;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SetSizeUnit;
                ToolStripMenuItem mnuBytes = _mnuBytes;
                if(mnuBytes != null)
                {
                    mnuBytes.Click -= handler;
                }
                _mnuBytes = value;
                mnuBytes = _mnuBytes;
                if(mnuBytes != null)
                {
                    mnuBytes.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backed by sizeMenuSeparator, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator PreviewSeparator
        {
            get
            {
                return sizeMenuSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                sizeMenuSeparator = value;
            }
        }


        /// <summary>
        /// Wires TogglePreview to the preview item's Click.
        /// </summary>
        internal virtual ToolStripMenuItem mPreview
        {
            get
            {
                return _mPreview;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TogglePreview;
                ToolStripMenuItem mPreview = _mPreview;
                if(mPreview != null)
                {
                    mPreview.Click -= handler;
                }
                _mPreview = value;
                mPreview = _mPreview;
                if(mPreview != null)
                {
                    mPreview.Click += handler;
                }
            }
        }

        /// <summary>
        /// Wires ToggleBeep to the beep item's Click, removing it from any item held before.
        /// </summary>
        internal virtual ToolStripMenuItem mBeep
        {
            get
            {
                return _mBeep;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ToggleBeep;
                ToolStripMenuItem mBeep = _mBeep;
                if(mBeep != null)
                {
                    mBeep.Click -= handler;
                }
                _mBeep = value;
                mBeep = _mBeep;
                if(mBeep != null)
                {
                    mBeep.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backed by previewMenuSeparator, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator AlwaysTopSeparator
        {
            get
            {
                return previewMenuSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                previewMenuSeparator = value;
            }
        }


        /// <summary>
        /// Wires ToggleAlwaysOnTop to this item's Click.
        /// </summary>
        internal virtual ToolStripMenuItem mAlwaysTop
        {
            get
            {
                return _mAlwaysTop;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ToggleAlwaysOnTop;
                ToolStripMenuItem mAlwaysTop = _mAlwaysTop;
                if(mAlwaysTop != null)
                {
                    mAlwaysTop.Click -= handler;
                }
                _mAlwaysTop = value;
                mAlwaysTop = _mAlwaysTop;
                if(mAlwaysTop != null)
                {
                    mAlwaysTop.Click += handler;
                }
            }
        }


        /// <summary>
        /// Top-level Help item with no handler; its children below carry the Click wiring.
        /// </summary>
        internal virtual ToolStripMenuItem mHelp
        {
            get
            {
                return _mHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mHelp = value;
            }
        }


        /// <summary>
        /// mActivate and btnRegister both subscribe ShowInfoDialog, so clicking either one runs the
        /// same handler.
        /// </summary>
        internal virtual ToolStripMenuItem mActivate
        {
            get
            {
                return _mActivate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ShowInfoDialog;
                ToolStripMenuItem mActivate = _mActivate;
                if(mActivate != null)
                {
                    mActivate.Click -= handler;
                }
                _mActivate = value;
                mActivate = _mActivate;
                if(mActivate != null)
                {
                    mActivate.Click += handler;
                }
            }
        }

        /// <summary>
        /// Clicking this item calls ConfirmAction, the handler this setter moves onto the newly
        /// assigned item.
        /// </summary>
        internal virtual ToolStripMenuItem mTransferLicense
        {
            get
            {
                return _mTransferLicense;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ConfirmAction;
                ToolStripMenuItem mTransferLicense = _mTransferLicense;
                if(mTransferLicense != null)
                {
                    mTransferLicense.Click -= handler;
                }
                _mTransferLicense = value;
                mTransferLicense = _mTransferLicense;
                if(mTransferLicense != null)
                {
                    mTransferLicense.Click += handler;
                }
            }
        }

        /// <summary>
        /// Wires ImportLicenseFile to this item's Click.
        /// </summary>
        internal virtual ToolStripMenuItem mLicenseFile
        {
            get
            {
                return _mLicenseFile;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ImportLicenseFile;
                ToolStripMenuItem mLicenseFile = _mLicenseFile;
                if(mLicenseFile != null)
                {
                    mLicenseFile.Click -= handler;
                }
                _mLicenseFile = value;
                mLicenseFile = _mLicenseFile;
                if(mLicenseFile != null)
                {
                    mLicenseFile.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain wrapper over _mSepActivate; a separator has nothing wired here.
        /// </summary>
        internal virtual ToolStripSeparator mSepActivate
        {
            get
            {
                return _mSepActivate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mSepActivate = value;
            }
        }


        /// <summary>
        /// Wires OnCheckUpdateClick to this item's Click with the same remove, store, add order.
        /// </summary>
        internal virtual ToolStripMenuItem mCheckUpdate
        {
            get
            {
                return _mCheckUpdate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = OnCheckUpdateClick;
                ToolStripMenuItem mCheckUpdate = _mCheckUpdate;
                if(mCheckUpdate != null)
                {
                    mCheckUpdate.Click -= handler;
                }
                _mCheckUpdate = value;
                mCheckUpdate = _mCheckUpdate;
                if(mCheckUpdate != null)
                {
                    mCheckUpdate.Click += handler;
                }
            }
        }

        /// <summary>
        /// Backed by helpMenuSeparator, not a field named after the property.
        /// </summary>
        internal virtual ToolStripSeparator AboutSeparator
        {
            get
            {
                return helpMenuSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                helpMenuSeparator = value;
            }
        }


        internal virtual ToolStripMenuItem mAbout
        {
            get
            {
                return _mAbout;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A click on the about item calls ShowAboutBox. Change this name only
                // together with that method.
                EventHandler handler = ShowAboutBox;
                ToolStripMenuItem mAbout = _mAbout;
                if(mAbout != null)
                {
                    mAbout.Click -= handler;
                }
                _mAbout = value;
                mAbout = _mAbout;
                if(mAbout != null)
                {
                    mAbout.Click += handler;
                }
            }
        }

        /// <summary>
        /// Despite its name this is a ToolStripMenuItem, and it shares ShowInfoDialog with
        /// mActivate.
        /// </summary>
        internal virtual ToolStripMenuItem btnRegister
        {
            get
            {
                return _btnRegister;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ShowInfoDialog;
                ToolStripMenuItem btnRegister = _btnRegister;
                if(btnRegister != null)
                {
                    btnRegister.Click -= handler;
                }
                _btnRegister = value;
                btnRegister = _btnRegister;
                if(btnRegister != null)
                {
                    btnRegister.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain wrapper over _SplitContainer1; no events are attached.
        /// </summary>
        internal virtual SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        /// <summary>
        /// Unlike the menu items, this wires the list control's FileListChanged event rather than
        /// Click, so StartAsyncOperation must match the FileListControl.FileListChangedHandler
        /// delegate type.
        /// </summary>
        internal virtual FileListControl CtlList1
        {
            get
            {
                return _CtlList1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FileListControl.FileListChangedHandler handler = StartAsyncOperation;
                // The local _CtlList differs from the field _CtlList1 by one character; the field
                // is what keeps the control between calls.
                FileListControl _CtlList = _CtlList1;
                if (_CtlList != null)
                {
                    // Removing StartAsyncOperation here stops a replaced list control from raising
                    // it after the form no longer holds that control.
                    _CtlList.FileListChanged -= handler;
                }
                _CtlList1 = value;
                _CtlList = _CtlList1;
                if (_CtlList != null)
                {
                    _CtlList.FileListChanged += handler;
                }
            }
        }

        /// <summary>
        /// Plain wrapper over _Label2; no events are attached.
        /// </summary>
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _Label1; no events are attached.
        /// </summary>
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }


        /// <summary>
        /// Backed by leftLayoutTable, not a field named after the property.
        /// </summary>
        internal virtual TableLayoutPanel FirstTableLayout
        {
            get
            {
                return leftLayoutTable;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                leftLayoutTable = value;
            }
        }


        /// <summary>
        /// Backed by rightLayoutTable, not a field named after the property.
        /// </summary>
        internal virtual TableLayoutPanel SecondTableLayout
        {
            get
            {
                return rightLayoutTable;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                rightLayoutTable = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _lblResult2; only the reference is stored.
        /// </summary>
        internal virtual Label lblResult2
        {
            get
            {
                return _lblResult2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResult2 = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _lblResult1; only the reference is stored.
        /// </summary>
        internal virtual Label lblResult1
        {
            get
            {
                return _lblResult1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblResult1 = value;
            }
        }


        /// <summary>
        /// Plain wrapper over _imgFind; no Click or other event is subscribed here.
        /// </summary>
        internal virtual PictureBox imgFind
        {
            get
            {
                return _imgFind;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _imgFind = value;
            }
        }


        /// <summary>
        /// The action tool strip is only stored; none of its buttons get a handler from this
        /// property.
        /// </summary>
        internal virtual ToolStrip tsAction
        {
            get
            {
                return _tsAction;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tsAction = value;
            }
        }
    }
}
