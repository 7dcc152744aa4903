// Stand-in for a USB stick. Mono on Linux reports no drive as removable, so the installer's
// window never finds a stick. This creates the installer's own form and runs its own install
// step (bInstall_Click) with the folder args[0] as the chosen drive (USB_LW); the current
// directory, a fresh copy of the install package, is the working folder. The installer's
// messages appear as usual.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Installation;

static class UsbStick
{
    [STAThread]
    static void Main(string[] args)
    {
        const BindingFlags privat = BindingFlags.NonPublic | BindingFlags.Instance;
        string laufwerk = Path.GetFullPath(args[0]).TrimEnd('/') + "/";
        var installation = new PRAXISstickInstall();
        typeof(PRAXISstickInstall).GetField("USB_LW", privat).SetValue(installation, laufwerk);
        typeof(PRAXISstickInstall).GetMethod("bInstall_Click", privat).Invoke(installation, new object[] { installation, EventArgs.Empty });
    }
}
