/*
 * Tests the main window's smaller dialogs: the code prompt before a backup, the info box, the
 * password change and the two editable documents. Each test sets up a Teststick, opens its main
 * window and answers the dialogs inside a lambda. It then checks PRAXISstick's static fields, the
 * recorded messages, and the files on the stick or in the user folder.
 */
using System.IO;
using System.Windows.Forms;
using PRAXIS_Stick;
using Xunit;

public class DialogTests
{
    [Fact]
    public void KennungNimmtNurVierBuchstabenOderZiffern()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                bool kennungOffen = false, backupOffen = false, umbenennen = true;
                string kennung = null;
                Ui.Dialog = f =>
                {
                    if (f is Kennung)
                    {
                        var tb = Ui.Feld<TextBox>(f, "tbKennung");
                        // Setting Text directly still yields "ab1", so the hyphen is filtered on
                        // any text change, not only on keystrokes.
                        tb.Text = "a-b1";
                        Assert.Equal("ab1", tb.Text);
                        // Three characters are too few: OK leaves the dialog visible and sKennung
                        // still empty.
                        Ui.Rufe(f, "bOK_Click");
                        kennungOffen = f.Visible;
                        Assert.Equal("", PRAXISstick.sKennung);
                        // The space is dropped, leaving the six characters Code42. OK accepts this
                        // value, and it then appears in the backup dialog and in Kennung.xml.
                        tb.Text = "Code 42";
                        Ui.Rufe(f, "bOK_Click");
                    }
                    else
                    {
                        backupOffen = f is Backup;
                        // the new, still empty backup folder shows its code, and leaving it unchanged is no duplicate
                        kennung = Ui.Feld<TextBox>(f, "tbKennung").Text;
                        // Password 123 is validated first; the code field is then entered and left
                        // unchanged, after which tbKennung is expected to be disabled.
                        Ui.Feld<TextBox>(f, "tbPasswort").Text = "123";
                        Ui.Rufe(f, "tbPasswort_Validated");
                        Ui.Rufe(f, "tbKennung_Enter");
                        Ui.Rufe(f, "tbKennung_Validated");
                        umbenennen = Ui.Feld<TextBox>(f, "tbKennung").Enabled;
                    }
                };
                Ui.Rufe(w, "bBackup_Click");
                Assert.True(kennungOffen);
                Assert.True(backupOffen);
                Assert.Equal("Code42", kennung);
                Assert.False(umbenennen);
                // The last message, not just any recorded one, must report that no backups exist.
                Assert.Equal("Keine Sicherungskopien vorhanden", Ui.Meldungen[Ui.Meldungen.Count - 1]);
                Assert.Equal("Code42", PRAXISstick.sKennung);
                // The accepted code is written to the user's -Backup folder as a Code element.
                Assert.Contains("<Code>Code42</Code>", File.ReadAllText(s.Ordner + "/anwender-Backup/Kennung.xml"));
            }
        });
    }

    [Fact]
    public void KennungAbbrechenLegtKeinBackupAn()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                bool backupOffen = false;
                Ui.Dialog = f =>
                {
                    // Cancelling the code prompt must open no second form, leave sKennung empty
                    // and write no Kennung.xml.
                    if (f is Kennung) Ui.Rufe(f, "bAbbrechen_Click");
                    else backupOffen = true;
                };
                Ui.Rufe(w, "bBackup_Click");
                Assert.False(backupOffen);
                Assert.Equal("", PRAXISstick.sKennung);
                Assert.False(File.Exists(s.Ordner + "/anwender-Backup/Kennung.xml"));
            }
        });
    }

    [Fact]
    public void InfoZeigtDieVersionDerDaten()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                string version = null, datum = null;
                Ui.Dialog = f =>
                {
                    version = Ui.Feld<Label>(f, "lVersion").Text;
                    datum = Ui.Feld<Label>(f, "lDatum").Text;
                };
                Ui.Rufe(w, "bInfo_Click");
                Assert.Equal("3.1", version);
                Assert.Equal("01.10.2023", datum);
            }
        });
    }

    [Fact]
    public void PasswortAendernNurMitZweiGleichenEingaben()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                Ui.Dialog = f =>
                {
                    Ui.Feld<TextBox>(f, "tbNeu").Text = "neu9";
                    Ui.Feld<TextBox>(f, "tbWiederholung").Text = "neu8";
                    // Mismatched entries keep the dialog open and leave PW.xml's code at 123; once
                    // both entries read neu9, OK closes it.
                    Ui.Rufe(f, "bOK_Click");
                    Assert.True(f.Visible);
                    Assert.Contains("<Code>123</Code>", File.ReadAllText(s.Anwender + "PW.xml"));
                    Ui.Feld<TextBox>(f, "tbWiederholung").Text = "neu9";
                    Ui.Rufe(f, "bOK_Click");
                    Assert.False(f.Visible);
                };
                Ui.Rufe(w, "bPasswort_Click");
                Assert.Contains("Die Passwörter stimmen nicht überein", Ui.Meldungen);
                // Inside the dialog the copy in s.Anwender is read directly; afterwards the
                // stick's file is read through s.Lies and must still keep its Anwender element.
                string pw = s.Lies("PW.xml");
                Assert.Contains("<Code>neu9</Code>", pw);
                Assert.Contains("<Anwender", pw);
                // A fresh main window opened with neu9 must unlock gbArztDaten, so the saved code
                // is the one checked at login.
                var neu = s.Hauptfenster("neu9");
                Assert.True(Ui.Feld<GroupBox>(neu, "gbArztDaten").Enabled);
            }
        });
    }

    [Theory]
    [InlineData("bNotfall_Click", "Notfall.xml", "Blutgruppe A Rh+; Penicillin-Allergie")]
    [InlineData("bPatientenverfuegung_Click", "Verfuegung.xml", "Keine lebensverlängernden Maßnahmen bei irreversiblem Koma")]
    public void DokumentErstNachDemPasswortEditierbar(string knopf, string datei, string text)
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                // versuche is static and shared with other tests, so it is reset before the wrong
                // attempt below.
                PRAXISstick.versuche = 0;
                Ui.Dialog = f =>
                {
                    var tb = Ui.Feld<TextBox>(f, "tbTestament");
                    Assert.Equal(text, tb.Text);
                    Assert.False(tb.Enabled);
                    // A wrong password leaves the text box locked; 123 unlocks it.
                    Teststick.Entsperren(f, "falsch");
                    Assert.False(tb.Enabled);
                    Teststick.Entsperren(f, "123");
                    Assert.True(tb.Enabled);
                    tb.Text = "geändert";
                    // tb is passed as sender, so the same handler serves the text box of both
                    // documents.
                    Ui.Rufe(f, "tbTexte_Validated", tb, System.EventArgs.Empty);
                };
                Ui.Rufe(w, knopf);
                // The edit is saved with today's date and datei is listed in htAendern. PW.xml no
                // longer lies in the user folder after the unlock.
                Assert.Contains(">geändert<", File.ReadAllText(s.Anwender + datei));
                Assert.Contains("<Datum>" + System.DateTime.Now.ToString("dd.MM.yyyy") + "</Datum>", File.ReadAllText(s.Anwender + datei));
                Assert.True(PRAXISstick.htAendern.ContainsKey(datei));
                Assert.False(File.Exists(s.Anwender + "PW.xml"));
            }
        });
    }
}
