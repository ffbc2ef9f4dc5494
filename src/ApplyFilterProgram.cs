/*
 * Launches rundll32 to run an entry point in libusb0.dll for a fixed list of device IDs, then
 * returns without waiting for it to finish. Any exception thrown while starting the process is
 * swallowed, so the program exits quietly either way.
 */
using System;
using System.Diagnostics;

/// <summary>
/// Installs the libusb0 filter driver for the listed USB devices via rundll32.
/// </summary>
class ApplyFilterProgram
{
    public static void Main()
    {
        Process installerProcess = null;
        ProcessStartInfo installerStartInfo = new ProcessStartInfo();
        installerStartInfo.FileName = Environment.GetEnvironmentVariable("windir") + "\\system32\\rundll32.exe";
        // Vista requires elevation.
        if (Environment.OSVersion.Version.Major >= 6)
        {
            // The "runas" verb only has an effect through shell execute, which is why
            // UseShellExecute is set to true below.
            installerStartInfo.Verb = "runas";
        }
        installerStartInfo.Arguments = "libusb0.dll,usb_install_np_rundll i -d=vid_05ac&pid_1290 -d=vid_05ac&pid_1291 -d=vid_05ac&pid_1292 -d=vid_05ac&pid_1293 -d=vid_05ac&pid_1294 -d=vid_05ac&pid_1295 -d=vid_05ac&pid_1296 -d=vid_05ac&pid_1297 -d=vid_05ac&pid_1298 -d=vid_05ac&pid_1299 -d=vid_05ac&pid_129A";
        installerStartInfo.UseShellExecute = true;

        try
        {
            installerProcess = Process.Start(installerStartInfo);
        }
        catch
        {
        }
        finally
        {
            if (installerProcess != null)
            {
                // Disposing releases only this program's handle to the process, and the installer
                // keeps running on its own.
                installerProcess.Dispose();
            }
        }
    }
}
