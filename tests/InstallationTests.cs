extern alias inst;
using System.IO;
using Xunit;
using Installation = inst::Installation;
using Hauptmenu = inst::Hauptmenu;

public class InstallationTests
{
    [Fact]
    public void FensterOhneUsbStickMeldetDas()
    {
        Ui.Run(() =>
        {
            var f = new Installation.PRAXISstickInstall();
            Ui.Rufe(f, "PRAXISstickInstall_Load");
            Assert.Contains("Kein Laufwerk mit USB-Stick vorhanden", Ui.Meldungen);
        });
    }

    [Fact]
    public void StickLeerNurOhneDateienUndVerzeichnisse()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        try
        {
            Assert.True(Hauptmenu.Util.StickLeer(dir));
            Directory.CreateDirectory(Path.Combine(dir, "Ordner"));
            Assert.False(Hauptmenu.Util.StickLeer(dir));
            Directory.Delete(Path.Combine(dir, "Ordner"));
            File.WriteAllText(Path.Combine(dir, "Datei"), "x");
            Assert.False(Hauptmenu.Util.StickLeer(dir));
        }
        finally { Directory.Delete(dir, true); }
    }
}
