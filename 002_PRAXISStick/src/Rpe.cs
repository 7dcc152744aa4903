/*
 * Reads prescription records from Rp.xml in the user folder and turns each record into up to three
 * grid rows, one per filled medication slot. Doctor and pharmacy names are looked up by code in
 * Aerzte.xml. The rows go into one DataTable, shown newest first through a shared DataView. The
 * radio buttons filter that view by the current row's value in one column. The hidden Zaehler
 * column keeps the record's position in Rp.xml, and the show button passes it to Rp_DE or Rp
 * depending on Program.Land.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace PRAXIS_Stick
{
    public partial class Rpe : Form
    {
        public Rpe()
        {
            // Tools.Resize runs after InitializeComponent, so every control it gets already
            // exists.
            InitializeComponent();
            Tools.Resize(this);
        }

        /// <summary>
        /// The designer sets KeyPreview, so F1 reaches the form even when the grid has focus;
        /// Handled stops further processing of the key.
        /// </summary>
        private void Rpe_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stays null until the first load builds it; a later load only clears its rows, so the
        /// columns and the view bound to the grid are reused.
        /// </summary>
        private System.Data.DataTable tabelle = null;
        /// <summary>
        /// The grid's data source; every filter and the date sort act on this view, not on the
        /// table.
        /// </summary>
        private System.Data.DataView sicht;

        private void Rpe_Load(object sender, System.EventArgs e)
        {
            string xdok = CheckData.GetUserPath() + "Rp.xml";
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(xdok);
            XmlNode xRoot = xDoc.DocumentElement;
            int j = xRoot.SelectNodes("Rezept").Count;
            // With no Rezept nodes the grid is never bound and the show button and filter group
            // are hidden, so the Rows.Count guards in the handlers return early.
            if (j == 0)
            {
                MessageBox.Show("Keine Daten vorhanden", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                bRp.Visible = gbAuswahl.Visible = false;
                return;
            }

            xdok = CheckData.GetUserPath() + "Aerzte.xml";
            XmlDocument xDa = new XmlDocument();
            xDa.Load(xdok);
            XmlNode xArz = xDa.DocumentElement;
            // Number of Arzt entries, used as the bound of the lookup loop for every slot.
            int k = xArz.SelectNodes("Arzt").Count;

            try
            {
                // The column order fixes the grid column indices used below: 0 Datum, 1 Privat, 2
                // Medikament, 3 to 6 Morgen to Nacht, 7 Menge, 8 Signatur, 9 Packung, 10 Arzt, 11
                // Id, 12 Apotheke, 13 IdA, 14 Zaehler. Inserting or moving a column shifts all of
                // them.
                if (tabelle == null)
                {
                    tabelle = new System.Data.DataTable("Rezepte");
                    tabelle.Columns.Add("Datum", typeof(DateTime));
                    tabelle.Columns.Add("Privat", typeof(bool));
                    tabelle.Columns.Add("Medikament", typeof(string));
                    tabelle.Columns.Add("Morgen", typeof(string));
                    tabelle.Columns.Add("Mittag", typeof(string));
                    tabelle.Columns.Add("Abend", typeof(string));
                    tabelle.Columns.Add("Nacht", typeof(string));
                    tabelle.Columns.Add("Menge", typeof(string));
                    tabelle.Columns.Add("Signatur", typeof(string));
                    tabelle.Columns.Add("Packung", typeof(string));
                    tabelle.Columns.Add("Arzt", typeof(string));
                    tabelle.Columns.Add("Id", typeof(string));
                    tabelle.Columns.Add("Apotheke", typeof(string));
                    tabelle.Columns.Add("IdA", typeof(string));
                    tabelle.Columns.Add("Zaehler", typeof(int));
                    sicht = new DataView(tabelle);
                }
                else { tabelle.Clear(); }

                // Dates are parsed with German culture, so day.month.year text is read day first;
                // text that fails to parse leaves Datum empty.
                System.IFormatProvider format = new System.Globalization.CultureInfo("de-DE");
                for (int i = 0; i < j; i++)
                {
                    // Item(i) is the i-th Rezept in document order, and this same i is stored in
                    // Zaehler.
                    XmlNode xR = xRoot.SelectNodes("Rezept").Item(i);
                    // Each record has up to three medication slots, with child names ending in 1,
                    // 2 or 3. A missing node throws on InnerText and an empty name is skipped. A
                    // record with only slots 1 and 3 filled therefore yields two rows with the
                    // same Zaehler.
                    for (int n = 1; n <= 3; n++)
                    {
                        string medikament = "", nn = n.ToString();
                        try { medikament = xR.SelectSingleNode("Medikament" + nn).InnerText; }
                        catch { continue; }
                        if (medikament == "") { continue; }

                        DataRow r = tabelle.NewRow();
                        // Each field has its own try, so a missing node leaves only that column as
                        // DBNull and the row is still added.
                        try { r["Datum"] = DateTime.Parse(xR.SelectSingleNode("Datum").InnerText, format); } catch { }
                        // Only the text "1" counts as private; a missing Privat node gives false.
                        try { r["Privat"] = xR.SelectSingleNode("Privat").InnerText == "1"; }
                        catch { r["Privat"] = false; }
                        r["Medikament"] = medikament;
                        try { r["Morgen"] = xR.SelectSingleNode("Morgen" + nn).InnerText; } catch { }
                        try { r["Mittag"] = xR.SelectSingleNode("Mittag" + nn).InnerText; } catch { }
                        try { r["Abend"] = xR.SelectSingleNode("Abend" + nn).InnerText; } catch { }
                        try { r["Nacht"] = xR.SelectSingleNode("Nacht" + nn).InnerText; } catch { }
                        try { r["Menge"] = xR.SelectSingleNode("Menge" + nn).InnerText; } catch { }
                        try { r["Signatur"] = xR.SelectSingleNode("Signatur" + nn).InnerText; } catch { }
                        try { r["Packung"] = xR.SelectSingleNode("Packung" + nn).InnerText; } catch { }
                        // Id and IdA belong to the whole record, so every slot row of a record
                        // repeats them.
                        try { r["Id"] = xR.SelectSingleNode("Id").InnerText; } catch { }
                        try { r["IdA"] = xR.SelectSingleNode("IdA").InnerText; } catch { }
                        r["Zaehler"] = i;

                        try
                        {
                            string arz = "", arza, apo = "";
                            try { arza = xR.SelectSingleNode("ArztCode").InnerText; }
                            catch { continue; }
                            try { apo = xR.SelectSingleNode("ApothekeCode").InnerText; } catch { }
                            bool apoTrue = false, arzTrue = false;
                            // Entries whose Einrichtung is "Apotheke" are matched against
                            // ApothekeCode and fill Apotheke; all other entries are matched
                            // against ArztCode and fill Arzt. A code that matches nothing leaves
                            // that column DBNull.
                            for (int ii = 0; ii < k; ii++)
                            {
                                XmlNode xA = xArz.SelectNodes("Arzt").Item(ii);
                                try
                                {
                                    bool apoB = false;
                                    try { apoB = (xA.SelectSingleNode("Einrichtung").InnerText == "Apotheke"); }
                                    catch { }
                                    if (apoB)
                                    {
                                        if (apo == xA.SelectSingleNode("ArztCode").InnerText)
                                        {
                                            try
                                            {
                                                r["Apotheke"] = xA.SelectSingleNode("Name").InnerText;
                                                apoTrue = true;
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        if (arza == xA.SelectSingleNode("ArztCode").InnerText)
                                        {
                                            try
                                            {
                                                // Zusatz and a space are put in front only when
                                                // Zusatz is not empty, so an entry with no Zusatz
                                                // gives "Name Vorname".
                                                r["Arzt"] = (xA.SelectSingleNode("Zusatz").InnerText == "" ? "" : xA.SelectSingleNode("Zusatz").InnerText + " ")
                                                              + xA.SelectSingleNode("Name").InnerText + " "
                                                              + xA.SelectSingleNode("Vorname").InnerText;
                                                arzTrue = true;
                                            }
                                            catch { }
                                        }
                                    }
                                    // Scanning stops once both names are found; otherwise it runs
                                    // through all k entries.
                                    if (apoTrue && arzTrue) { break; }
                                }
                                catch { }
                            }
                        }
                        catch { }

                        tabelle.Rows.Add(r);
                    }
                }

                dgvRezepte.DataSource = sicht;

                // "d" is the short date pattern of the current culture, so the time of day is not
                // shown.
                dgvRezepte.Columns[0].DefaultCellStyle.Format = "d";

                dgvRezepte.Columns[0].HeaderText = "Datum";
                dgvRezepte.Columns[1].HeaderText = "Priv.";
                dgvRezepte.Columns[2].HeaderText = "Medikament";
                dgvRezepte.Columns[3].HeaderText = "Mo.";
                dgvRezepte.Columns[4].HeaderText = "Mi.";
                dgvRezepte.Columns[5].HeaderText = "Ab.";
                dgvRezepte.Columns[6].HeaderText = "Na.";
                dgvRezepte.Columns[7].HeaderText = "Mn.";
                dgvRezepte.Columns[8].HeaderText = "Einnahme";
                dgvRezepte.Columns[9].HeaderText = "#";
                dgvRezepte.Columns[10].HeaderText = "Arzt";
                dgvRezepte.Columns[12].HeaderText = "Apotheke";

                // Widths are scaled and then truncated by the int cast; with a factor of 1.5,
                // column 1 gets 33 * 1.5 = 49.5, stored as 49 pixels.
                dgvRezepte.Columns[0].Width = (int)(50 * Konstanten.SKALA_BREITE);
                dgvRezepte.Columns[1].Width = (int)(33 * Konstanten.SKALA_BREITE);
                dgvRezepte.Columns[5].Width = dgvRezepte.Columns[6].Width = dgvRezepte.Columns[4].Width = dgvRezepte.Columns[3].Width = (int)(30 * Konstanten.SKALA_BREITE);
                dgvRezepte.Columns[7].Width = dgvRezepte.Columns[10].Width = (int)(100 * Konstanten.SKALA_BREITE);
                dgvRezepte.Columns[9].Width = (int)(15 * Konstanten.SKALA_BREITE);
                // AllCells sizes Menge to its content, overriding the width set just above;
                // Medikament and Signatur share whatever width is left.
                dgvRezepte.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgvRezepte.Columns[2].AutoSizeMode = dgvRezepte.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dgvRezepte.Columns[0].DefaultCellStyle.Alignment =
                    dgvRezepte.Columns[3].DefaultCellStyle.Alignment =
                    dgvRezepte.Columns[4].DefaultCellStyle.Alignment =
                    dgvRezepte.Columns[5].DefaultCellStyle.Alignment =
                    dgvRezepte.Columns[6].DefaultCellStyle.Alignment =
                    dgvRezepte.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvRezepte.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvRezepte.Columns[3].DefaultCellStyle.BackColor = dgvRezepte.Columns[4].DefaultCellStyle.BackColor = dgvRezepte.Columns[5].DefaultCellStyle.BackColor = dgvRezepte.Columns[6].DefaultCellStyle.BackColor = Color.Gainsboro;
                dgvRezepte.Columns[8].DefaultCellStyle.BackColor = dgvRezepte.Columns[10].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                dgvRezepte.Columns[12].DefaultCellStyle.BackColor = Color.Khaki;

                // Only Datum, Privat, Medikament, Arzt and Apotheke can still be sorted by
                // clicking their headers.
                dgvRezepte.Columns[3].SortMode =
                    dgvRezepte.Columns[4].SortMode =
                    dgvRezepte.Columns[5].SortMode =
                    dgvRezepte.Columns[6].SortMode =
                    dgvRezepte.Columns[7].SortMode =
                    dgvRezepte.Columns[8].SortMode =
                    dgvRezepte.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Id, IdA and Zaehler are hidden but still bound, so bRp_Click can still read
                // Zaehler from the current row.
                dgvRezepte.Columns[11].Visible = dgvRezepte.Columns[13].Visible = dgvRezepte.Columns[14].Visible = false;

                // The newest prescriptions are shown first; the sort is set after binding, on the
                // same view the filters change.
                sicht.Sort = "Datum DESC";
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void bRp_Click(object sender, EventArgs e)
        {
            if (dgvRezepte.Rows.Count == 0) { return; }
            if (Program.Land == "DE")
            {
                // Zaehler is the record index from Rezept nodes in Rp.xml. The dialog is disposed
                // explicitly because a form shown with ShowDialog is not disposed when it closes.
                Rp_DE rpDE = new Rp_DE((int)dgvRezepte.CurrentRow.Cells["Zaehler"].Value);
                rpDE.ShowDialog();
                rpDE.Dispose();
                return;
            }
            Rp rp = new Rp((int)dgvRezepte.CurrentRow.Cells["Zaehler"].Value);
            rp.ShowDialog();
            rp.Dispose();
        }

        private void rbAlle_CheckedChanged(object sender, EventArgs e)
        {
            // An empty RowFilter shows all rows again. CheckedChanged fires for the button being
            // cleared as well as the one being set, and no handler checks Checked, so the previous
            // filter handler also runs.
            sicht.RowFilter = "";
        }

        private void rbApotheke_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvRezepte.Rows.Count == 0) { return; }
            // A DBNull cell gives "" from ToString, so a current row without a pharmacy filters
            // for all rows whose Apotheke is null.
            if (dgvRezepte.CurrentRow.Cells["Apotheke"].Value.ToString() == "")
            {
                sicht.RowFilter = "IsNull(Apotheke,'Null Column')='Null Column'";
                return;
            }
            // Single quotes are doubled for the filter syntax: a value A'B becomes 'A''B'.
            sicht.RowFilter = "Apotheke='" + dgvRezepte.CurrentRow.Cells["Apotheke"].Value.ToString().Replace("'", "''") + "'";
        }

        private void rbArzt_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Arzt");
        }

        private void rbDatum_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Datum");
        }

        private void rbMedikament_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Medikament");
        }

        /// <summary>
        /// Filters the view to rows whose column p equals the current row's value. An empty value
        /// leaves the existing filter unchanged, unlike the pharmacy filter above.
        /// </summary>
        private void rbSort(string p)
        {
            if (dgvRezepte.Rows.Count == 0) { return; }
            if (dgvRezepte.CurrentRow.Cells[p].Value.ToString() == "") { return; }
            sicht.RowFilter = p + "='" + dgvRezepte.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
        }

        private void dgvRezepte_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on a header, which must not open a prescription.
            if (e.RowIndex < 0) return;
            this.bRp_Click(sender,e);
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            // Opens the help file in the program folder at its keyword index entry "Rezepte"; F1
            // reaches this method through Rpe_KeyUp.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Rezepte");
        }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            // The form has no control box, so this button, which is also the AcceptButton for
            // Enter, closes the form.
            this.Close();
        }

    }
}
