/*
 * Managed mirror of the Win32 open and save file dialog parameter block, laid out sequentially
 * with the platform character set so it can be marshalled to the native dialog calls.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Win32 OPENFILENAME layout. lpstrFile must hold nMaxFile characters, as the chosen path is
/// written back into it.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
public class OpenFileDlg
{
    /// <summary>
    /// Must be set to the marshalled size of this class, for example with Marshal.SizeOf, before
    /// the call, or Windows rejects the block.
    /// </summary>
    public int lStructSize = 0;
    public IntPtr hwndOwner = IntPtr.Zero;
    public IntPtr hInstance = IntPtr.Zero;
    public string lpstrFilter = null;
    public string lpstrCustomFilter = null;
    public int nMaxCustFilter = 0;
    /// <summary>
    /// One-based index into the filter pairs in lpstrFilter, where 0 selects the custom filter.
    /// </summary>
    public int nFilterIndex = 0;
    public string lpstrFile = null;
    public int nMaxFile = 0;
    public string lpstrFileTitle = null;
    public int nMaxFileTitle = 0;
    public string lpstrInitialDir = null;
    public string lpstrTitle = null;
    public int Flags = 0;
    public short nFileOffset = 0;
    public short nFileExtension = 0;
    public string lpstrDefExt = null;
    public IntPtr lCustData = IntPtr.Zero;
    public IntPtr lpfnHook = IntPtr.Zero;
    public string lpTemplateName = null;
    public IntPtr pvReserved = IntPtr.Zero;
    public int dwReserved = 0;
    public int FlagsEx = 0;
}

/// <summary>
/// Adds no fields, so it marshals exactly like OpenFileDlg and differs only in its type.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
public class SaveFileDlg : OpenFileDlg
{
}
