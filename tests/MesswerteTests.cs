/*
 * Edits one dialog's measurement table through its buttons and grid, then checks the Messwerte.xml
 * stored on the stick. Heute finds today's row by its date, and Tippe changes a cell through the
 * grid's editing control. Zeilen flattens the rows into Datum|Pulsfrequenz|Gewicht strings, so a
 * whole table can be compared at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using PRAXIS_Stick;
using Xunit;

public class MesswerteTests
{
    static DataGridViewRow Heute(DataGridView dgv)
    {
        // First throws if no row carries today's date.
        return dgv.Rows.Cast<DataGridViewRow>().First(r => (DateTime)r.Cells["Datum"].Value == DateTime.Now.Date);
    }

    /// <summary>Types a value into a cell as a user does, and leaves it for the date cell of row 0.</summary>
    static void Tippe(DataGridView dgv, DataGridViewRow zeile, string spalte, string text)
    {
        dgv.CurrentCell = zeile.Cells[spalte];
        dgv.EditingControl.Text = text;
        // Moving CurrentCell away commits the typed text to the row; without the move the edit
        // would still be pending.
        dgv.CurrentCell = dgv.Rows[0].Cells[0];
    }

    static string[] Zeilen(DataGridView dgv)
    {
        return dgv.Rows.Cast<DataGridViewRow>().Select(r => ((DateTime)r.Cells["Datum"].Value).ToString("dd.MM.yyyy") + "|" + r.Cells["Pulsfrequenz"].Value + "|" + r.Cells["Gewicht"].Value).ToArray();
    }

    [Fact]
    public void KopierenAendernLoeschenHinzufuegenUndSpeichern()
    {
        Ui.Run(() =>
        {
            using (var s = new Teststick())
            {
                var w = s.Hauptfenster();
                string heute = DateTime.Now.ToString("dd.MM.yyyy");
                Ui.Antwort = DialogResult.Yes;
                Ui.Dialog = f =>
                {
                    var dgv = Ui.Feld<DataGridView>(f, "dgvTabelle");
                    // another user's record keeps its row when the warning is answered No
                    Ui.Antworten.Enqueue(DialogResult.Yes);
                    Ui.Antworten.Enqueue(DialogResult.No);
                    Ui.Rufe(f, "bLoeschen_Click");
                    Assert.Equal(new[] { "01.02.2022|72|71", "10.01.2019|78|74" }, Zeilen(dgv));
                    Ui.Rufe(f, "bKopieren_Click");
                    // Copying puts a row dated today at the top, with the current row's values 72
                    // and 71.
                    Assert.Equal(new[] { heute + "|72|71", "01.02.2022|72|71", "10.01.2019|78|74" }, Zeilen(dgv));
                    Ui.Rufe(f, "bSpeichern_Click");
                    // Typing 69 into today's row and saving again writes Gewicht 69 to the user
                    // folder's file.
                    Tippe(dgv, Heute(dgv), "Gewicht", "69");
                    Ui.Rufe(f, "bSpeichern_Click");
                    Assert.Contains("<Gewicht>69</Gewicht>", System.IO.File.ReadAllText(s.Anwender + "Messwerte.xml"));
                    dgv.CurrentCell = Heute(dgv).Cells["Datum"];
                    Ui.Rufe(f, "bLoeschen_Click");
                    Assert.Equal(new[] { "01.02.2022|72|71", "10.01.2019|78|74" }, Zeilen(dgv));
                    // The private view sicht also counts 2 rows, so the deletion reached the data
                    // behind the grid.
                    Assert.Equal(2, Ui.Feld<System.Data.DataView>(f, "sicht").Count);
                    Ui.Rufe(f, "bHinzufuegen_Click");
                    Tippe(dgv, Heute(dgv), "Pulsfrequenz", "66");
                    Ui.Rufe(f, "bSpeichern_Click");
                    // The added row has only Pulsfrequenz set, so its Gewicht stays empty.
                    Assert.Equal(new[] { heute + "|66|", "01.02.2022|72|71", "10.01.2019|78|74" }, Zeilen(dgv));
                    Ui.Rufe(f, "bOK_Click");
                };
                Ui.Rufe(w, "bMesswerte_Click");
                var doc = new XmlDocument();
                doc.LoadXml(s.Lies("Messwerte.xml"));
                // The file stores the rows oldest first, the reverse of the grid order. Only the
                // first ten characters of Datum, the date part, are compared.
                Assert.Equal(new[] { "10.01.2019|78|74", "01.02.2022|72|71", heute + "|66|" },
                    doc.DocumentElement.SelectNodes("Messwert").Cast<XmlNode>().Select(n => n.SelectSingleNode("Datum").InnerText.Substring(0, 10) + "|" + n.SelectSingleNode("Pulsfrequenz").InnerText + "|" + n.SelectSingleNode("Gewicht").InnerText).ToArray());
            }
        });
    }
}
