/*
 * Five of the six tests run inside Ui.Run on a Teststick's unlocked main window: they set
 * Ui.Dialog to act on the modal dialogs a button opens, call the button's handler by name with
 * Ui.Rufe, and then check what the handler recorded in local variables, Ui.Meldungen or the
 * stick's files. Values in a dialog are read inside the handler, while the dialog is still open. A
 * dialog opened by a Rufe inside the handler comes back to the same Ui.Dialog, which tells the two
 * apart by form type.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PRAXIS_Stick;
using Xunit;

/// <summary>Mended slips, each through the job that showed it.</summary>
public class SlipTests
{
    [Fact]
    public void ZahnstatusFiltertNachArzt()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                // Stays null if the dialog never opens, so the Assert.Equal below then fails.
                int[] zeilen = null;
                Ui.Dialog = f =>
                {
                    var dgv = Ui.Feld<DataGridView>(f, "dgvStatus");
                    ((System.Data.DataView)dgv.DataSource).Table.Rows[1]["Arzt"] = "Dr. Huber Franz";
                    dgv.CurrentCell = dgv.Rows[1].Cells[1];
                    Ui.Feld<RadioButton>(f, "rbArzt").Checked = true;
                    int arzt = dgv.Rows.Count;
                    Ui.Feld<RadioButton>(f, "rbAlle").Checked = true;
                    zeilen = new[] { arzt, dgv.Rows.Count };
                };
                Ui.Rufe(w, "bZahnstatus_Click");
                Assert.Equal(new[] { 1, 2 }, zeilen);
            }
        });
    }

    [Fact]
    public void MesswerteF1ErreichtDieHilfe()
    {
        var f = new Messwerte("", "");
        var hilfe = typeof(Form).GetEvent("KeyUp");
        // The key that Control uses to store KeyUp handlers is a private static field. GetField
        // returns null when a name is absent, so the ?? tries the second name.
        var feld = typeof(Control).GetField("KeyUpEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                   ?? typeof(Control).GetField("EventKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        // Component.Events is protected, so the handler list is read by reflection. Indexing it
        // with the key gives the combined KeyUp delegate.
        var liste = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
        var handler = liste[feld.GetValue(null)];
        Assert.NotNull(hilfe);
        Assert.Contains(handler.GetInvocationList(), d => d.Method.Name == "Messwerte_KeyUp");
    }

    [Fact]
    public void BenutzerrechtSchreibenNurMitLesen()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                bool[] kaesten = null;
                Ui.Dialog = f =>
                {
                    // Two dialogs come here in turn: first the user list, then the one that
                    // bRechte_Click opens from inside it, which a later timer tick hands over
                    // while this handler is still waiting on it.
                    if (f is Benutzer)
                    {
                        var dgv = Ui.Feld<DataGridView>(f, "dgvBenutzer");
                        // First throws if no Arzt cell contains Huber. Ui.Run rethrows that
                        // exception as the test's failure.
                        dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Arzt"].Value.ToString().Contains("Huber")).Cells["Arzt"];
                        Ui.Rufe(f, "bRechte_Click");
                    }
                    else
                    {
                        var r = Ui.Feld<CheckBox>(f, "cbRBenutzer");
                        var wr = Ui.Feld<CheckBox>(f, "cbWBenutzer");
                        Assert.True(r.Checked && wr.Checked);
                        r.Checked = false;
                        // Unchecking read is expected to clear write too, and checking write again
                        // without read is expected to leave it unchecked, so both recorded values
                        // are false.
                        bool ohneLesen = wr.Checked;
                        wr.Checked = true;
                        kaesten = new[] { ohneLesen, wr.Checked };
                    }
                };
                Ui.Rufe(w, "bBenutzerrechte_Click");
                Assert.Equal(new[] { false, false }, kaesten);
                Assert.Single(Ui.Meldungen);
                var doc = new System.Xml.XmlDocument();
                doc.Load(s.Anwender + "Aerzte.xml");
                Assert.Equal("", doc.SelectSingleNode("//Arzt[ArztCode='A1']/Benutzer").InnerText);
                // The changed file must also be listed under its file name in the static htAendern
                // table.
                Assert.True(PRAXISstick.htAendern.ContainsKey("Aerzte.xml"));
            }
        });
    }

    [Fact]
    public void BefundOhneArztZeigtKeinenArzt()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                // The file is first decoded into the user folder, so its plain text can be edited
                // there before the buttons below are pressed.
                CheckData.DateiDekodieren("Befunde.xml", "");
                // Every A2 code becomes X9. The second record is then expected to show empty
                // doctor and specialty labels, while the first still shows Huber Franz.
                File.WriteAllText(s.Anwender + "Befunde.xml", File.ReadAllText(s.Anwender + "Befunde.xml").Replace("<ArztCode>A2</ArztCode>", "<ArztCode>X9</ArztCode>"));
                string[] aerzte = null;
                Ui.Dialog = f =>
                {
                    if (f is Befunde) Ui.Rufe(f, "bBefund_Click");
                    else
                    {
                        Ui.Rufe(f, "bErstes_Click");
                        string erster = Ui.Feld<Label>(f, "lArzt").Text;
                        Ui.Rufe(f, "bNaechstes_Click");
                        aerzte = new[] { erster, Ui.Feld<Label>(f, "lArzt").Text, Ui.Feld<Label>(f, "lFach").Text };
                    }
                };
                Ui.Rufe(w, "bBefund_Click");
                Assert.Equal(new[] { "Huber Franz", "", "" }, aerzte);
            }
        });
    }

    [Fact]
    public void EinstellungenNachDemErstenBackup()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                bool einstellungen = false;
                Ui.Dialog = f =>
                {
                    if (f is Kennung)
                    {
                        Ui.Feld<TextBox>(f, "tbKennung").Text = "Test1";
                        Ui.Rufe(f, "bOK_Click");
                    }
                    // With |=, a later dialog of another type does not reset the flag once an
                    // Einstellungen form has appeared during either button call.
                    einstellungen |= f is Einstellungen;
                };
                Ui.Rufe(w, "bBackup_Click");
                // Lies decodes a fresh copy from the stick, so this checks what was saved there
                // and not the user folder's copy.
                Assert.DoesNotContain("<BackupVerzeichnis></BackupVerzeichnis>", s.Lies("Einstellungen.xml"));
                Ui.Rufe(w, "bEinstellungen_Click");
                Assert.True(einstellungen);
                // Meldungen holds whole message texts, so this fails only if some message is
                // exactly this text.
                Assert.DoesNotContain("Patientendaten nicht vorhanden", Ui.Meldungen);
            }
        });
    }

    [Fact]
    public void UntersuchungOeffnetIhreDatei()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                int offen = 0;
                Ui.Dialog = f =>
                {
                    Ui.Rufe(f, "bDatei_Click");
                    // This is read while the dialog is still open after bDatei_Click, when its
                    // prozesse list is expected to hold one entry.
                    offen = Ui.Feld<System.Collections.ArrayList>(f, "prozesse").Count;
                    Assert.True(File.Exists(s.Anwender + "UNTERSUCHUNGEN/Labor.png"));
                };
                Ui.Rufe(w, "bUntersuchung_Click");
                Assert.Single(Ui.Meldungen);
                Assert.Equal(1, offen);
            }
        });
    }
}
