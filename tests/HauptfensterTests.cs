/*
 * Checks the main window at start and on closing. The first test covers what it shows before and
 * after the password; the second shows that edited address fields reach the stick once the window
 * closes.
 */
using System.IO;
using System.Windows.Forms;
using PRAXIS_Stick;
using Xunit;

public class HauptfensterTests
{
    [Fact]
    public void StartZeigtPatientUndNurDasPasswortEntsperrt()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                PRAXISstick.versuche = 0;
                // Passes null instead of a password, so only the name labels are filled. lbKasse
                // stays empty until 123 is entered.
                var w = s.Hauptfenster(null);
                Assert.Equal("Musterfrau", Ui.Feld<Label>(w, "lbName").Text);
                Assert.Equal("Maria", Ui.Feld<Label>(w, "lbVorname").Text);
                Assert.Equal("", Ui.Feld<Label>(w, "lbKasse").Text);
                Teststick.Entsperren(w, "falsch");
                Assert.False(Ui.Feld<GroupBox>(w, "gbArztDaten").Enabled);
                Assert.Equal("", Ui.Feld<Label>(w, "lbKasse").Text);
                // Messages from the wrong attempt are cleared, so the final Assert.Empty covers
                // only the successful unlock.
                Ui.Meldungen.Clear();
                Teststick.Entsperren(w, "123");
                Assert.True(Ui.Feld<GroupBox>(w, "gbArztDaten").Enabled);
                Assert.True(Ui.Feld<Button>(w, "bBackup").Enabled);
                Assert.Equal("Gebietskrankenkasse", Ui.Feld<Label>(w, "lbKasse").Text);
                // A successful unlock leaves versuche at 0.
                Assert.Equal(0, PRAXISstick.versuche);
                Assert.Equal(68, Ui.Feld<PictureBox>(w, "pbBild").Image.Height);
                Assert.Empty(Ui.Meldungen);
            }
        });
    }

    [Fact]
    public void GeaenderteAdresseStehtNachDemSchliessenAufDemStick()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                Ui.Feld<TextBox>(w, "tbStrasse").Text = "Neugasse 7";
                Ui.Rufe(w, "tbStrasse_Validated");
                Ui.Feld<TextBox>(w, "tbOrt").Text = "Graz";
                Ui.Rufe(w, "tbOrt_Validated");
                // The closing handler is invoked directly. Afterwards Patient.xml is gone from
                // s.Anwender, but s.Lies reads the new street and town from the stick.
                Ui.Rufe(w, "PRAXISstick_FormClosing", w, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.False(File.Exists(s.Anwender + "Patient.xml"));
                string patient = s.Lies("Patient.xml");
                Assert.Contains("<Strasse>Neugasse 7</Strasse>", patient);
                Assert.Contains("<Ort>Graz</Ort>", patient);
                // A second main window shows the saved street again.
                Assert.Equal("Neugasse 7", Ui.Feld<TextBox>(s.Hauptfenster(), "tbStrasse").Text);
            }
        });
    }
}
