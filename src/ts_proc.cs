using System;
using System.Diagnostics;

/// <summary>
/// системные процедуры помощи (Form1.Editing.cs imports it as po)
/// </summary>
static class ts_proc
{
    /// <summary>
    /// Открывает файл в программе, которую система назначила для него: на Unix через xdg-open
    /// (Mono не передает документ рабочему столу), иначе как прежде Process.Start(файл).
    /// </summary>
    public static void vOpenFile(string sFile)
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix)
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + sFile + "\"") { UseShellExecute = false });
        else
            Process.Start(sFile);
    }
}
