/*
 * Exposes the form's toolbar buttons, context-menu items, labels, panels and preview control
 * through properties whose setters carry event subscriptions along with the control. Each setter
 * that wires an event builds a delegate to a form method, detaches it from the control held in the
 * backing field, stores the new value, and attaches the delegate to that new control. The form's
 * handlers therefore follow whichever instance is assigned, including none. Several controls share
 * one handler, and that handler receives the raised item only as its sender argument. Setters lock
 * on the form instance; getters read the backing field without a lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {

        /// <summary>
        /// Drop-down button whose DropDownOpened event runs UpdateMarkMenu, so the handler runs
        /// each time the list is shown, before the user can pick an entry from it.
        /// </summary>
        internal virtual ToolStripDropDownButton mAutoMark
        {
            get
            {
                return _mAutoMark;
            }

            // MethodImplOptions.Synchronized on an instance accessor locks on the MainForm object
            // itself, so no two setters of this form run at the same time; the matching getter is
            // not covered by the lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on every call, yet the removal below still finds the
                // earlier one, because delegates compare equal when their target object and method
                // match; removing a delegate that was never added does nothing.
                EventHandler handler = new EventHandler(UpdateMarkMenu);
                ToolStripDropDownButton toolStripDropDownButton = _mAutoMark;
                // On the first assignment the backing field is still null, so there is nothing to
                // detach and this branch is skipped.
                if (toolStripDropDownButton is object)
                {
                    // Detaching first keeps the old button from calling back into this form after
                    // it is replaced, and keeps UpdateMarkMenu from being attached twice (and run
                    // twice per opening) if the same instance is assigned again.
                    toolStripDropDownButton.DropDownOpened -= handler;
                }

                // Example: assigning button A and then button B first skips the detach and
                // attaches to A, then detaches from A and attaches to B, so opening A afterwards
                // no longer reaches UpdateMarkMenu.
                _mAutoMark = value;
                toolStripDropDownButton = _mAutoMark;
                // Assigning null stores null and skips this branch, leaving the handler attached
                // to no control at all.
                if (toolStripDropDownButton is object)
                {
                    toolStripDropDownButton.DropDownOpened += handler;
                }
            }
        }

        /// <summary>
        /// Toolbar button whose Click runs ClearAllMarks; no other property here wires to that
        /// handler.
        /// </summary>
        internal virtual ToolStripButton mClearMark
        {
            get
            {
                return _mClearMark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach, store and attach order as mAutoMark, here on the Click event
                // instead of DropDownOpened.
                EventHandler handler = new EventHandler(ClearAllMarks);
                ToolStripButton toolStripButton = _mClearMark;
                if (toolStripButton is object)
                {
                    toolStripButton.Click -= handler;
                }

                // Example: assigning the same button twice first removes the Click subscription
                // and then adds it back, so one click still calls ClearAllMarks exactly once.
                _mClearMark = value;
                toolStripButton = _mClearMark;
                if (toolStripButton is object)
                {
                    toolStripButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separators raise nothing the form listens to, so this setter only stores the value,
        /// still under the instance lock.
        /// </summary>
        internal virtual ToolStripSeparator ToolStripSeparator3
        {
            get
            {
                return _ToolStripSeparator3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator3 = value;
            }
        }

        /// <summary>
        /// First of seven controls whose Click runs HandleActionClick: the three toolbar buttons
        /// mDelete, mMove and mCopy, and the menu items mCopyFiles, mMoveFiles, mRename and
        /// mDeleteFiles.
        /// </summary>
        internal virtual ToolStripButton mDelete
        {
            get
            {
                return _mDelete;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Because HandleActionClick is shared, the only thing that tells it which control
                // was clicked is the sender, which can be a ToolStripButton or a
                // ToolStripMenuItem; both derive from ToolStripItem.
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripButton toolStripButton = _mDelete;
                if (toolStripButton is object)
                {
                    // Detaching from the old button matters here because each of the seven
                    // controls holds its own subscription; leaving one behind would let a replaced
                    // control still start the same action.
                    toolStripButton.Click -= handler;
                }

                _mDelete = value;
                toolStripButton = _mDelete;
                if (toolStripButton is object)
                {
                    toolStripButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Toolbar button sharing HandleActionClick with mDelete and mCopy; its sender is the only
        /// difference seen by that handler.
        /// </summary>
        internal virtual ToolStripButton mMove
        {
            get
            {
                return _mMove;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same delegate construction as mDelete; the equality rule for delegates makes the
                // removal below match the earlier subscription.
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripButton toolStripButton = _mMove;
                if (toolStripButton is object)
                {
                    toolStripButton.Click -= handler;
                }

                _mMove = value;
                toolStripButton = _mMove;
                if (toolStripButton is object)
                {
                    toolStripButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Third toolbar button on HandleActionClick; the setter order matches mDelete and mMove.
        /// </summary>
        internal virtual ToolStripButton mCopy
        {
            get
            {
                return _mCopy;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detach, store, attach: swapping the order to attach before detaching would
                // remove the new subscription when old and new values are the same instance.
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripButton toolStripButton = _mCopy;
                if (toolStripButton is object)
                {
                    toolStripButton.Click -= handler;
                }

                _mCopy = value;
                toolStripButton = _mCopy;
                if (toolStripButton is object)
                {
                    toolStripButton.Click += handler;
                }
            }
        }

        /// <summary>
        /// Plain separator with no events; the setter only stores the value.
        /// </summary>
        internal virtual ToolStripSeparator ToolStripSeparator4
        {
            get
            {
                return _ToolStripSeparator4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator4 = value;
            }
        }

        /// <summary>
        /// Label with no subscribed events, so assignment only replaces the reference.
        /// </summary>
        internal virtual Label lblSel
        {
            get
            {
                return _lblSel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSel = value;
            }
        }

        /// <summary>
        /// Preview control whose PreviewChanged event uses its own delegate type,
        /// PreviewChangedHandler, rather than EventHandler, so TogglePreview has to match that
        /// delegate's parameter list.
        /// </summary>
        internal virtual global::PreviewControls.PreviewControl Preview1
        {
            get
            {
                return _Preview1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is built from the nested PreviewChangedHandler type; an EventHandler
                // could not be added to PreviewChanged.
                global::PreviewControls.PreviewControl.PreviewChangedHandler handler = new global::PreviewControls.PreviewControl.PreviewChangedHandler(TogglePreview);
                global::PreviewControls.PreviewControl previewControl = _Preview1;
                if (previewControl is object)
                {
                    // Removal relies on the same target-and-method equality as the EventHandler
                    // setters, so a replaced preview control stops calling TogglePreview.
                    previewControl.PreviewChanged -= handler;
                }

                _Preview1 = value;
                previewControl = _Preview1;
                if (previewControl is object)
                {
                    // From here on, changes in the preview control raise TogglePreview on this
                    // form until another value is assigned.
                    previewControl.PreviewChanged += handler;
                }
            }
        }

        /// <summary>
        /// Layout container with no events wired; the setter only stores the reference under the
        /// instance lock.
        /// </summary>
        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        /// <summary>
        /// Panel with no event subscription; assignment simply replaces the stored control.
        /// </summary>
        internal virtual Panel pnlStart
        {
            get
            {
                return _pnlStart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlStart = value;
            }
        }

        /// <summary>
        /// Status and time labels from here to btnStart are plain references with no event wiring.
        /// </summary>
        internal virtual Label lblTime
        {
            get
            {
                return _lblTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTime = value;
            }
        }

        internal virtual Label lblStatus2
        {
            get
            {
                return _lblStatus2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatus2 = value;
            }
        }

        internal virtual Label lblStatus1
        {
            get
            {
                return _lblStatus1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblStatus1 = value;
            }
        }

        /// <summary>
        /// Button whose Click runs ScanButton_Click; it is the only control in this group wired to
        /// that handler.
        /// </summary>
        internal virtual Button btnStart
        {
            get
            {
                return _btnStart;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach, store and attach order as the toolbar properties, applied to a
                // standard Button's Click event.
                EventHandler handler = new EventHandler(ScanButton_Click);
                Button button = _btnStart;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _btnStart = value;
                button = _btnStart;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        /// <summary>
        /// Button whose Click runs ConfirmCancel rather than acting directly, and the only control
        /// here wired to it.
        /// </summary>
        internal virtual Button btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from a replaced button keeps an old instance from still invoking
                // ConfirmCancel.
                EventHandler handler = new EventHandler(ConfirmCancel);
                Button button = _btnCancel;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _btnCancel = value;
                button = _btnCancel;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        /// <summary>
        /// Context menu whose Opened event runs UpdateContextMenuVisibility; Opened is raised once
        /// the menu is shown, not while it is opening.
        /// </summary>
        internal virtual ContextMenuStrip ctxAction
        {
            get
            {
                return _ctxAction;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This is the only property here that subscribes to Opened; the menu items further
                // down use Click or DropDownOpened.
                EventHandler handler = new EventHandler(UpdateContextMenuVisibility);
                ContextMenuStrip contextMenuStrip = _ctxAction;
                if (contextMenuStrip is object)
                {
                    contextMenuStrip.Opened -= handler;
                }

                _ctxAction = value;
                contextMenuStrip = _ctxAction;
                if (contextMenuStrip is object)
                {
                    contextMenuStrip.Opened += handler;
                }
            }
        }

        /// <summary>
        /// First of three parent menu items (mMark, mUnMark, mProtect) whose DropDownOpened runs
        /// PrepareMarkSelectionMenu, so that handler runs each time one of these submenus opens.
        /// </summary>
        internal virtual ToolStripMenuItem mMark
        {
            get
            {
                return _mMark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Because three parents share PrepareMarkSelectionMenu, the sender is what
                // distinguishes which submenu is being opened.
                EventHandler handler = new EventHandler(PrepareMarkSelectionMenu);
                ToolStripMenuItem toolStripMenuItem = _mMark;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened -= handler;
                }

                _mMark = value;
                toolStripMenuItem = _mMark;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened += handler;
                }
            }
        }

        /// <summary>
        /// First of three menu items, mMarkSel1 to mMarkSel3, whose Click runs ApplySelectionMarks;
        /// the sender identifies which of the three was chosen.
        /// </summary>
        internal virtual ToolStripMenuItem mMarkSel1
        {
            get
            {
                return _mMarkSel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same delegate pattern as the other Click setters; equality by target and method
                // lets the removal below succeed.
                EventHandler handler = new EventHandler(ApplySelectionMarks);
                ToolStripMenuItem toolStripMenuItem = _mMarkSel1;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mMarkSel1 = value;
                toolStripMenuItem = _mMarkSel1;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Second item sharing ApplySelectionMarks; wiring is identical to mMarkSel1.
        /// </summary>
        internal virtual ToolStripMenuItem mMarkSel2
        {
            get
            {
                return _mMarkSel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ApplySelectionMarks);
                ToolStripMenuItem toolStripMenuItem = _mMarkSel2;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mMarkSel2 = value;
                toolStripMenuItem = _mMarkSel2;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Third item sharing ApplySelectionMarks.
        /// </summary>
        internal virtual ToolStripMenuItem mMarkSel3
        {
            get
            {
                return _mMarkSel3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ApplySelectionMarks);
                ToolStripMenuItem toolStripMenuItem = _mMarkSel3;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mMarkSel3 = value;
                toolStripMenuItem = _mMarkSel3;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Parent item sharing PrepareMarkSelectionMenu with mMark and mProtect on DropDownOpened.
        /// </summary>
        internal virtual ToolStripMenuItem mUnMark
        {
            get
            {
                return _mUnMark;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching on DropDownOpened rather than Click matches the event used by mMark,
                // so reassigning this item never leaves two opening subscriptions.
                EventHandler handler = new EventHandler(PrepareMarkSelectionMenu);
                ToolStripMenuItem toolStripMenuItem = _mUnMark;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened -= handler;
                }

                _mUnMark = value;
                toolStripMenuItem = _mUnMark;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened += handler;
                }
            }
        }

        /// <summary>
        /// First of three menu items (mMarkSel, mUnMarkSel, mProtectSel) whose Click runs
        /// ApplyGridMarks; the sender tells that handler which one was clicked.
        /// </summary>
        internal virtual ToolStripMenuItem mMarkSel
        {
            get
            {
                return _mMarkSel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ApplyGridMarks is a different handler from ApplySelectionMarks, which serves the
                // mMarkSel1 to mMarkSel3 items.
                EventHandler handler = new EventHandler(ApplyGridMarks);
                ToolStripMenuItem toolStripMenuItem = _mMarkSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mMarkSel = value;
                toolStripMenuItem = _mMarkSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Second item on ApplyGridMarks, wired the same way as mMarkSel.
        /// </summary>
        internal virtual ToolStripMenuItem mUnMarkSel
        {
            get
            {
                return _mUnMarkSel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ApplyGridMarks);
                ToolStripMenuItem toolStripMenuItem = _mUnMarkSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mUnMarkSel = value;
                toolStripMenuItem = _mUnMarkSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// The property name mASep1 differs from its backing field markActionSeparator1; code that
        /// assigns the separator goes through this property.
        /// </summary>
        internal virtual ToolStripSeparator mASep1
        {
            get
            {
                return markActionSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                markActionSeparator1 = value;
            }
        }

        /// <summary>
        /// Menu item on HandleActionClick alongside the toolbar buttons, so a click here reaches
        /// the same handler as mCopy, with a different sender.
        /// </summary>
        internal virtual ToolStripMenuItem mCopyFiles
        {
            get
            {
                return _mCopyFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach, store and attach order as the toolbar buttons sharing this handler.
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripMenuItem toolStripMenuItem = _mCopyFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mCopyFiles = value;
                toolStripMenuItem = _mCopyFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Menu item on HandleActionClick; the sender again is what separates it from mMove.
        /// </summary>
        internal virtual ToolStripMenuItem mMoveFiles
        {
            get
            {
                return _mMoveFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripMenuItem toolStripMenuItem = _mMoveFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mMoveFiles = value;
                toolStripMenuItem = _mMoveFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Menu item on HandleActionClick; its sender distinguishes it from the copy, move and
        /// delete items.
        /// </summary>
        internal virtual ToolStripMenuItem mRename
        {
            get
            {
                return _mRename;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripMenuItem toolStripMenuItem = _mRename;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mRename = value;
                toolStripMenuItem = _mRename;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator exposed under mASep2 while stored in markActionSeparator2; no events are
        /// wired.
        /// </summary>
        internal virtual ToolStripSeparator mASep2
        {
            get
            {
                return markActionSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                markActionSeparator2 = value;
            }
        }

        /// <summary>
        /// Last of the seven controls on HandleActionClick, paired with the mDelete toolbar button.
        /// </summary>
        internal virtual ToolStripMenuItem mDeleteFiles
        {
            get
            {
                return _mDeleteFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(HandleActionClick);
                ToolStripMenuItem toolStripMenuItem = _mDeleteFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mDeleteFiles = value;
                toolStripMenuItem = _mDeleteFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Menu item whose Click runs RemoveDuplicates instead of HandleActionClick, so it does not
        /// share the handler used by mDeleteFiles.
        /// </summary>
        internal virtual ToolStripMenuItem mDeleteEntries
        {
            get
            {
                return _mDeleteEntries;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The only control here wired to RemoveDuplicates.
                EventHandler handler = new EventHandler(RemoveDuplicates);
                ToolStripMenuItem toolStripMenuItem = _mDeleteEntries;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mDeleteEntries = value;
                toolStripMenuItem = _mDeleteEntries;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator stored in markActionSeparator3; the setter only stores the value.
        /// </summary>
        internal virtual ToolStripSeparator mASep3
        {
            get
            {
                return markActionSeparator3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                markActionSeparator3 = value;
            }
        }

        /// <summary>
        /// First of five menu items (mOpenFile, mOpenFolder, mCopyFilePath, mCopyFolderPath,
        /// mFileProperties) whose Click runs ActOnSelectedRow; the sender identifies the action.
        /// </summary>
        internal virtual ToolStripMenuItem mOpenFile
        {
            get
            {
                return _mOpenFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach, store and attach pattern as the other Click setters; only the
                // handler method differs.
                EventHandler handler = new EventHandler(ActOnSelectedRow);
                ToolStripMenuItem toolStripMenuItem = _mOpenFile;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mOpenFile = value;
                toolStripMenuItem = _mOpenFile;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Second item on ActOnSelectedRow.
        /// </summary>
        internal virtual ToolStripMenuItem mOpenFolder
        {
            get
            {
                return _mOpenFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ActOnSelectedRow);
                ToolStripMenuItem toolStripMenuItem = _mOpenFolder;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mOpenFolder = value;
                toolStripMenuItem = _mOpenFolder;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator stored in markActionSeparator4; no events are wired.
        /// </summary>
        internal virtual ToolStripSeparator mASep4
        {
            get
            {
                return markActionSeparator4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                markActionSeparator4 = value;
            }
        }

        /// <summary>
        /// Third item on ActOnSelectedRow.
        /// </summary>
        internal virtual ToolStripMenuItem mCopyFilePath
        {
            get
            {
                return _mCopyFilePath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ActOnSelectedRow);
                ToolStripMenuItem toolStripMenuItem = _mCopyFilePath;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mCopyFilePath = value;
                toolStripMenuItem = _mCopyFilePath;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Fourth item on ActOnSelectedRow.
        /// </summary>
        internal virtual ToolStripMenuItem mCopyFolderPath
        {
            get
            {
                return _mCopyFolderPath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ActOnSelectedRow);
                ToolStripMenuItem toolStripMenuItem = _mCopyFolderPath;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mCopyFolderPath = value;
                toolStripMenuItem = _mCopyFolderPath;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator with no event wiring; the setter only replaces the stored reference.
        /// </summary>
        internal virtual ToolStripSeparator FilePropertiesSeparator
        {
            get
            {
                return _FilePropertiesSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FilePropertiesSeparator = value;
            }
        }

        /// <summary>
        /// Fifth item on ActOnSelectedRow, sharing the handler with the open and copy-path items.
        /// </summary>
        internal virtual ToolStripMenuItem mFileProperties
        {
            get
            {
                return _mFileProperties;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ActOnSelectedRow);
                ToolStripMenuItem toolStripMenuItem = _mFileProperties;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mFileProperties = value;
                toolStripMenuItem = _mFileProperties;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Third parent item on PrepareMarkSelectionMenu, subscribed through DropDownOpened like
        /// mMark and mUnMark.
        /// </summary>
        internal virtual ToolStripMenuItem mProtect
        {
            get
            {
                return _mProtect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(PrepareMarkSelectionMenu);
                ToolStripMenuItem toolStripMenuItem = _mProtect;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened -= handler;
                }

                _mProtect = value;
                toolStripMenuItem = _mProtect;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.DropDownOpened += handler;
                }
            }
        }

        /// <summary>
        /// Third item on ApplyGridMarks, after mMarkSel and mUnMarkSel.
        /// </summary>
        internal virtual ToolStripMenuItem mProtectSel
        {
            get
            {
                return _mProtectSel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ApplyGridMarks);
                ToolStripMenuItem toolStripMenuItem = _mProtectSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mProtectSel = value;
                toolStripMenuItem = _mProtectSel;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Menu item whose Click runs ToggleScanHidden; it has a handler of its own rather than a
        /// shared one.
        /// </summary>
        internal virtual ToolStripMenuItem mScanHidden
        {
            get
            {
                return _mScanHidden;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToggleScanHidden);
                ToolStripMenuItem toolStripMenuItem = _mScanHidden;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mScanHidden = value;
                toolStripMenuItem = _mScanHidden;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Menu item whose Click runs ToggleScanSystemFiles, separate from the handler for
        /// mScanHidden.
        /// </summary>
        internal virtual ToolStripMenuItem mScanSysFiles
        {
            get
            {
                return _mScanSysFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(ToggleScanSystemFiles);
                ToolStripMenuItem toolStripMenuItem = _mScanSysFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mScanSysFiles = value;
                toolStripMenuItem = _mScanSysFiles;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator with no events; the setter only stores the value.
        /// </summary>
        internal virtual ToolStripSeparator ScanOptionsSeparator
        {
            get
            {
                return _ScanOptionsSeparator;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ScanOptionsSeparator = value;
            }
        }

        /// <summary>
        /// Menu item whose Click runs OpenWebsite; the last control here with an event
        /// subscription.
        /// </summary>
        internal virtual ToolStripMenuItem mOnlineHelp
        {
            get
            {
                return _mOnlineHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(OpenWebsite);
                ToolStripMenuItem toolStripMenuItem = _mOnlineHelp;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click -= handler;
                }

                _mOnlineHelp = value;
                toolStripMenuItem = _mOnlineHelp;
                if (toolStripMenuItem is object)
                {
                    toolStripMenuItem.Click += handler;
                }
            }
        }
    }
}
