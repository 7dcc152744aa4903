/*
 * Tests the installer assembly, reached through the extern alias inst. The tests cover its window
 * when no removable drive is found, the emptiness check on a target folder, and a full install of
 * the encoded test data into a Teststick folder. Quelle reads the unencoded test files placed
 * beside the test assembly, and these are compared with what ends up on the stick.
 */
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
            // StickLeer is true for the fresh temp folder and false once it holds a single
            // subfolder or a single file. The finally block deletes the folder even when an
            // assertion fails.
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

public class InstallierenTests
{
    static string Quelle(string datei) { return File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, datei)); }

    [Fact]
    public void InstalliertKodierteTestdatenAufDenStick()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                // Constructing Teststick already runs the install, so its success message is
                // recorded before any step here.
                Assert.Contains("Installation mit Testdaten erfolgreich durchgeführt\n\nDas Passwort lautet:\n\n\t123", Ui.Meldungen);
                string cid = File.ReadAllText(s.Stick + "CID");
                Assert.Equal(255, cid.Length);
                Assert.EndsWith("AT", cid);
                Assert.True(File.Exists(s.Stick + "PRAXISstick.exe"));
                // The package's Index.txt and BEFUNDE folder are gone after a successful install.
                Assert.False(File.Exists(s.Paket + "Index.txt"));
                Assert.False(Directory.Exists(s.Paket + "BEFUNDE"));
                foreach (string f in Directory.GetFiles(System.AppDomain.CurrentDomain.BaseDirectory, "*.xml"))
                {
                    string name = Path.GetFileName(f);
                    // Every other XML file must be stored encoded, so it differs from its source,
                    // yet s.Lies must decode it back to that source. Befunde, RoeBilder,
                    // Untersuchungen and the test runner's own files are skipped.
                    if (name == "Befunde.xml" || name == "RoeBilder.xml" || name == "Untersuchungen.xml" || name.StartsWith("Tests") || name.StartsWith("xunit")) continue;
                    Assert.NotEqual(Quelle(name), File.ReadAllText(s.Stick + name));
                    Assert.Equal(Quelle(name), s.Lies(name));
                }
                // Byte und CRC in Befunde.xml stellen den Befund wieder her
                var befunde = new System.Xml.XmlDocument();
                befunde.LoadXml(s.Lies("Befunde.xml"));
                // Item(1) is the second Befund, the one matching Befund2.rtf.
                var befund = befunde.DocumentElement.SelectNodes("Befund").Item(1);
                ushort crc;
                Assert.True(PRAXIS_Stick.CheckData.DateiDekodierenEx("Befund2.rtf", "BEFUNDE\\", ushort.Parse(befund.SelectSingleNode("Byte").InnerText), out crc));
                Assert.Equal(befund.SelectSingleNode("CRC").InnerText, crc.ToString());
                // The decoded report in the user's BEFUNDE folder must equal the source file.
                Assert.Equal(Quelle("BEFUNDE/Befund2.rtf"), File.ReadAllText(s.Anwender + "BEFUNDE/Befund2.rtf"));
            }
        });
    }

    [Fact]
    public void NichtLeererStickWirdAbgelehnt()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick(installieren: false))
            {
                File.WriteAllText(s.Stick + "alt.txt", "x");
                // A folder that already holds alt.txt is refused. It keeps only that file, and the
                // package's Index.txt remains.
                s.Installieren();
                Assert.Contains("USB-Stick ist nicht leer\nBitte einen anderen leeren USB-Stick einlegen", Ui.Meldungen);
                Assert.Equal(new[] { s.Stick + "alt.txt" }, Directory.GetFileSystemEntries(s.Stick));
                Assert.True(File.Exists(s.Paket + "Index.txt"));
            }
        });
    }
}
