namespace Zalmevio.Win32
{
    /// <summary>
    /// Implements IWin32Window to allow win32 window handles to use 
    /// modal Windows Forms dialogs, such as OpenFileDialog.
    /// </summary>
    /// <example>
    /// var filedlg = new System.Windows.Forms.OpenFileDialog();
    /// var win32Window = new Win32Window(windowHandle);
    /// filedlg.ShowDialog(win32Window);
    /// </example>
    public class Win32Window : System.Windows.Forms.IWin32Window
    {
        public nint Handle {get;private set;}
        public Win32Window(nint handle)
        {
            this.Handle = handle;
        }
    }
}
