using Dialogs;
using DuplicateFinder;

/// <summary>
/// The program's shared form instances. Each is made on first use, and made again once it has
/// been disposed.
/// </summary>
internal static class AppForms
{
    private static MainForm main;
    private static OptionsForm selectLanguage;
    private static DriveFolderPicker pickFolder;

    public static MainForm frmMain => main == null || main.IsDisposed ? main = new MainForm() : main;

    public static OptionsForm frmSelLang => selectLanguage == null || selectLanguage.IsDisposed ? selectLanguage = new OptionsForm() : selectLanguage;

    public static DriveFolderPicker frmPickFolder => pickFolder == null || pickFolder.IsDisposed ? pickFolder = new DriveFolderPicker() : pickFolder;

    public static UpdateNoticeDialog GetUpdateNoticeDialog() => new UpdateNoticeDialog();
}
