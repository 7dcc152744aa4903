extern alias inst;
using System;
using System.IO;
using System.Windows.Forms;
using PRAXIS_Stick;
using Installation = inst::Installation;

/// <summary>
/// A stick folder with the test data, installed by the installer's own install step from a
/// fresh copy of the package; the main program's CheckData is then pointed at it as
/// Program.Main does. Must be made inside Ui.Run.
/// </summary>
public class Teststick : IDisposable
{
    public readonly string Ordner = Path.Combine(Path.GetTempPath(), "praxistest-" + Path.GetRandomFileName());
    public string Paket { get { return Path.Combine(Ordner, "paket") + "/"; } }
    public string Stick { get { return Path.Combine(Ordner, "stick") + "/"; } }
    public string Anwender { get { return Path.Combine(Ordner, "anwender") + "/"; } }

    public Teststick(string land = "AT", bool installieren = true)
    {
        string quelle = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        Directory.CreateDirectory(Stick);
        Kopieren(quelle, Paket, false);
        foreach (string d in new[] { "BEFUNDE", "BILDER", "UNTERSUCHUNGEN" }) Kopieren(quelle + d, Paket + d, true);
        Directory.CreateDirectory(Paket + "QR");
        if (!installieren) return;
        Installieren();
        CheckData.SetPath(Path.Combine(Ordner, "stick"));
        CheckData.ExistCID();
        foreach (string d in new[] { "", "BEFUNDE", "BILDER", "UNTERSUCHUNGEN" }) Directory.CreateDirectory(Anwender + d);
        CheckData.SetUserPath(Path.Combine(Ordner, "anwender"));
        CheckData.DateiDekodieren("Einstellungen.xml", "");
        typeof(PRAXISstick).Assembly.GetType("PRAXIS_Stick.Program").GetProperty("Land").SetValue(null, land);
    }

    static void Kopieren(string von, string nach, bool alles)
    {
        Directory.CreateDirectory(nach);
        foreach (string f in Directory.GetFiles(von))
        {
            string name = Path.GetFileName(f);
            if (alles || name.EndsWith(".xml") || name == "Index.txt" || name == "PRAXISstick.exe" || name == "patient.png")
                File.Copy(f, Path.Combine(nach, name));
        }
    }

    /// <summary>The installer's bInstall_Click with the stick folder as the chosen drive.</summary>
    public void Installieren()
    {
        string vorher = Environment.CurrentDirectory;
        Environment.CurrentDirectory = Paket;
        try
        {
            var f = new Installation.PRAXISstickInstall();
            Ui.Setze(f, "USB_LW", Stick);
            Ui.Rufe(f, "bInstall_Click");
        }
        finally { Environment.CurrentDirectory = vorher; }
    }

    /// <summary>The main window after PRAXISstick_Load, unlocked with the password if one is given.</summary>
    public PRAXISstick Hauptfenster(string passwort = "123")
    {
        var w = new PRAXISstick();
        Ui.Rufe(w, "PRAXISstick_Load");
        if (passwort != null) Entsperren(w, passwort);
        return w;
    }

    public static void Entsperren(Form w, string passwort)
    {
        Ui.Feld<TextBox>(w, "tbPasswort").Text = passwort;
        Ui.Rufe(w, "tbPasswort_Validated");
    }

    /// <summary>A file of the stick decoded afresh into a folder of its own.</summary>
    public string Lies(string datei)
    {
        string ziel = Path.Combine(Ordner, "lies-" + Path.GetRandomFileName()) + "/";
        string alt = CheckData.GetUserPath();
        CheckData.SetUserPath(ziel);
        CheckData.DateiDekodieren(datei, "");
        CheckData.SetUserPath(alt);
        return File.ReadAllText(ziel + datei);
    }

    public void Dispose()
    {
        try { Directory.Delete(Ordner, true); } catch { }
    }
}
