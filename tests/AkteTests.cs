/*
 * Drives the patient-record dialogs of the main window from start to end. Each test builds a
 * Teststick in a using block, opens its main window and assigns a lambda that inspects or operates
 * each form it is handed. It then invokes a main-window click handler by name and asserts on what
 * the lambda captured. Captured values go into locals declared before the lambda, because the
 * assertions on them run only after the click handler returns. Two tests pass "DE" to Teststick;
 * the rest use the default.
 */
using System.Linq;
using System.Windows.Forms;
using PRAXIS_Stick;
using Xunit;

public class AkteTests
{
    [Fact]
    public void ImpfungenMitArztNeuesteZuerst()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                string[] zeilen = null;
                Ui.Dialog = f =>
                {
                    var dgv = Ui.Feld<DataGridView>(f, "dgvAllergien");
                    // Joins Impfung, Arzt and Fach per row, so the whole grid order can be
                    // compared with one array assertion after the click handler returns.
                    zeilen = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Impfung"].Value + "|" + r.Cells["Arzt"].Value + "|" + r.Cells["Fach"].Value).ToArray();
                    // The snapshot is taken before a cell is selected and rbArzt is checked, so
                    // zeilen holds the order the grid had when it opened. After the change only 2
                    // of the 3 captured rows remain; the two Dr. Huber Franz entries share row 0's
                    // doctor.
                    dgv.CurrentCell = dgv.Rows[0].Cells[2];
                    Ui.Feld<RadioButton>(f, "rbArzt").Checked = true;
                    Assert.Equal(2, dgv.Rows.Count);
                };
                Ui.Rufe(w, "bImpfung_Click");
                Assert.Equal(new[] { "Influenza|Dr. Huber Franz|Allgemeinmedizin", "Hepatitis B|Dr. Berger Anna|Zahnheilkunde", "Tetanus|Dr. Huber Franz|Allgemeinmedizin" }, zeilen);
            }
        });
    }

    [Fact]
    public void DeutschesRezeptZeigtMedikamenteUndKasse()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick("DE"))
            {
                var w = s.Hauptfenster();
                Rp_DE rp = null;
                Ui.Dialog = f =>
                {
                    // The first form is expected to be Rpe, and its bRp_Click opens the next form.
                    // The else branch casts that form to Rp_DE, so any other form type throws
                    // there.
                    if (f is Rpe) Ui.Rufe(f, "bRp_Click");
                    else
                    {
                        rp = (Rp_DE)f;
                        Assert.Equal("Metformin 500 mg", Ui.Feld<Label>(f, "lbMedikament1").Text);
                        Assert.Equal("Ramipril 5 mg", Ui.Feld<Label>(f, "lbMedikament2").Text);
                        Assert.Contains("Huber Franz", Ui.Feld<TextBox>(f, "tbArzt").Text);
                        Assert.Equal("Gebietskrankenkasse", Ui.Feld<Label>(f, "lbKasse").Text);
                        Assert.Equal("1234120361", Ui.Feld<Label>(f, "lbVersicherungNr").Text);
                        Assert.Equal("1000", Ui.Feld<Label>(f, "lbStatus").Text);
                    }
                };
                Ui.Rufe(w, "bRezept_Click");
                // rp stays null unless the Rp_DE branch ran, so this fails when bRp_Click opened
                // no form.
                Assert.NotNull(rp);
            }
        });
    }

    [Fact]
    public void RezepteOhneMedikamentZeigenKeineZeile()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                CheckData.DateiDekodieren("Rp.xml", "");
                string rp = s.Anwender + "Rp.xml";
                // Blanks the text of each <MedikamentN> element in the decoded copy in s.Anwender.
                // For example, <Medikament1>Metformin 500 mg< becomes <Medikament1><. Only
                // single-digit indices match the pattern.
                System.IO.File.WriteAllText(rp, System.Text.RegularExpressions.Regex.Replace(System.IO.File.ReadAllText(rp), "<Medikament(\\d)>[^<]*<", "<Medikament$1><"));
                int zeilen = -1;
                bool rezeptOffen = false;
                Ui.Dialog = f =>
                {
                    if (f is Rpe)
                    {
                        // Read before any interaction; 0 means that prescriptions without a
                        // medicine get no grid row.
                        zeilen = Ui.Feld<DataGridView>(f, "dgvRezepte").Rows.Count;
                        Ui.Feld<RadioButton>(f, "rbApotheke").Checked = true;
                        Ui.Rufe(f, "bRp_Click");
                        // Both bRp_Click and a double click on the header row (row index -1) must
                        // open nothing further; any other form would set rezeptOffen.
                        Ui.Rufe(f, "dgvRezepte_CellDoubleClick", f, new DataGridViewCellEventArgs(0, -1));
                    }
                    else rezeptOffen = true;
                };
                Ui.Rufe(w, "bRezept_Click");
                Assert.Equal(0, zeilen);
                Assert.False(rezeptOffen);
            }
        });
    }

    [Fact]
    public void DeutscheUeberweisungZeigtQuartalUndAbrechnendenArzt()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick("DE"))
            {
                var w = s.Hauptfenster();
                string[] gesehen = null;
                bool sichtbar = false;
                Ui.Dialog = f =>
                {
                    if (f is UWen) Ui.Rufe(f, "bUW_Click");
                    else
                    {
                        // Moves to the last record first, so the captured quarter, billing doctor
                        // and target belong to that record.
                        Ui.Rufe(f, "bLetztes_Click");
                        gesehen = new[] { Ui.Feld<Label>(f, "lbQuartal").Text, Ui.Feld<Label>(f, "lbAbrechnenderArzt").Text, Ui.Feld<Label>(f, "lbUWan").Text };
                        var p = Ui.Feld<Panel>(f, "pQuartal");
                        // The panel counts as visible only if it lies below tbAuftrag, left of
                        // bHilfe and within the client height, so it neither overlaps those
                        // controls nor is cut off at the bottom.
                        sichtbar = p.Top >= f.Controls["tbAuftrag"].Bottom && p.Right <= f.Controls["bHilfe"].Left && p.Bottom <= f.ClientSize.Height;
                    }
                };
                Ui.Rufe(w, "bUeberweisung_Click");
                Assert.Equal(new[] { "Quartal: 3/16", "Abrechnender Arzt: Berger Anna", "Radiologie" }, gesehen);
                Assert.True(sichtbar);
            }
        });
    }

    [Fact]
    public void ZahnstatusZeigtDenStatusUndSeinRoentgenbild()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                string[] status = null;
                string bild = null;
                Ui.Dialog = f =>
                {
                    // Three forms arrive in turn. Zahnstatus opens ZStatus through bStatus_Click,
                    // and ZStatus opens a third form through bBild_Click; that third form's
                    // tbBefund text is captured in bild.
                    if (f is Zahnstatus) Ui.Rufe(f, "bStatus_Click");
                    else if (f is ZStatus)
                    {
                        // Captured before bErstes_Click, so it describes the record shown on
                        // opening, where bBild is hidden. After moving to the first record, the
                        // button must be visible.
                        status = new[] { Ui.Feld<Label>(f, "lDatum").Text, Ui.Feld<TextBox>(f, "tbBefund").Text, Ui.Feld<Button>(f, "bBild").Visible.ToString() };
                        Ui.Rufe(f, "bErstes_Click");
                        Assert.Equal("Dr. Berger Anna", Ui.Feld<Label>(f, "lArzt").Text);
                        Assert.True(Ui.Feld<Button>(f, "bBild").Visible);
                        Ui.Rufe(f, "bBild_Click");
                    }
                    else bild = Ui.Feld<TextBox>(f, "tbBefund").Text;
                };
                Ui.Rufe(w, "bZahnstatus_Click");
                Assert.Equal(new[] { "15.03.2023", "Kariesfrei, Zahnstein entfernt", "False" }, status);
                Assert.Equal("Weisheitszahn 38 verlagert", bild);
                // Opening the image registers RoeBilder.xml in htLoeschen, and exactly one message
                // is recorded over the whole run.
                Assert.True(PRAXISstick.htLoeschen.ContainsKey("RoeBilder.xml"));
                Assert.Single(Ui.Meldungen);
            }
        });
    }
}
