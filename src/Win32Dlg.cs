/*
 * Declares P/Invoke entry points to the Windows common-dialog functions in Comdlg32.dll that show
 * the open-file and save-file dialogs.
 */
using System.Runtime.InteropServices;

public class OpenFileDialog
{
    /// <summary>
    /// The struct is marshalled in and out so the chosen path is written back; after a false
    /// result, SetLastError lets Marshal.GetLastWin32Error be read.
    /// </summary>
    [DllImport("Comdlg32.dll", SetLastError = true, ThrowOnUnmappableChar = true, CharSet = CharSet.Auto)]
    public static extern bool GetOpenFileName([In, Out] OpenFileDlg ofd);
}

public class SaveFileDialog
{
    [DllImport("Comdlg32.dll", SetLastError = true, ThrowOnUnmappableChar = true, CharSet = CharSet.Auto)]
    public static extern bool GetSaveFileName([In, Out] SaveFileDlg ofd);
}
