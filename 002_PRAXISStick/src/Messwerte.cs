/*
 * Edits a table of health readings (blood pressure, pulse, temperature, height, weight, plus a BMI
 * and a weight range computed from them) stored as Messwert elements in an XML file under
 * CheckData.GetUserPath(). Einlesen fills a DataTable from the file and binds the grid to a
 * date-sorted DataView over it. The add, copy, delete, save and Abbrechen buttons each first
 * compare the owner's cid with CheckData.card_id. A hidden Aenderung flag per row, set in
 * CellValueChanged, tells bSpeichern_Click which records to append or rewrite, and init stops that
 * flagging while the code writes cells itself.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace PRAXIS_Stick
{
    /// <summary>
    /// The form casts Owner to PRAXISstick in almost every handler, so it has to be shown with such
    /// an owner. The owner's dirty flag is cleared after loading and set after a record is deleted
    /// from the file or a save completes.
    /// </summary>
    public class Messwerte : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dgvTabelle;
        private GroupBox gbAuswahl;
        private RadioButton rbDatum;
        private RadioButton rbAlle;
        private Button bSpeichern;
        private Button bAbbrechen;
        private Button bLoeschen;
        private Button bHinzufuegen;
        private Button bOK;
        private Button bHilfe;
        private Button bKopieren;
        /// <summary>
        /// Built by the first Einlesen call and only cleared on later calls, so its column order
        /// stays fixed. The COL_ constants and the hidden indexes 11 (Id) and 12 (Aenderung) rely
        /// on the grid columns being generated in that order.
        /// </summary>
        private System.Data.DataTable tabelle;
        /// <summary>
        /// Sorted, filtered view over tabelle that the grid is bound to. Grid row indexes follow
        /// this view, not tabelle, so they change whenever a row is added, deleted, filtered or
        /// re-sorted; every search for a row therefore goes through the grid.
        /// </summary>
        private System.Data.DataView sicht;
        /// <summary>
        /// Grid column indexes of the measurement columns, with Datum at index 0. They must match
        /// the order in which Einlesen adds the table columns, or values, colours and range checks
        /// land in the wrong column.
        /// </summary>
        private const int COL_SYST = 1;
        private const int COL_DIAST = 2;
        private const int COL_PF = 3;
        private const int COL_TEMPERATUR = 4;
        private const int COL_GROESSE = 5;
        private const int COL_GEWICHT = 6;
        private const int COL_BMI = 7;
        private const int COL_GVON = 8;
        private const int COL_GIDEAL = 9;
        private const int COL_GBIS = 10;

        /// <summary>
        /// Stays MinValue when the birth date passed to the constructor can't be parsed, and that
        /// value switches off the ideal-weight calculation in dgvTabelle_CellLeave.
        /// </summary>
        private DateTime geburtstag = DateTime.MinValue;
        /// <summary>
        /// File name appended to CheckData.GetUserPath() for every read and write of the records.
        /// </summary>
        private string xmlFile = "Messwerte.xml";
        /// <summary>
        /// Current user. It is written as ArztCode into saved records, compared with ArztCode
        /// before a record is deleted, and passed to Crypt.Crypto when a new Id is made.
        /// </summary>
        private string anwender="";
        /// <summary>
        /// While true, CellValueChanged doesn't mark rows as changed, RowEnter doesn't enable
        /// Löschen, and Abbrechen and Löschen skip their confirmation questions. It is true until
        /// the first load ends. It is also raised briefly whenever the code itself writes the
        /// Aenderung or Id cells, and by bOK_Click before it saves or reloads.
        /// </summary>
        private bool init = true;

        /// <summary>
        /// benutzer becomes anwender. geb_am is parsed with the current culture; if parsing fails
        /// the exception is swallowed and geburtstag keeps MinValue.
        /// </summary>
        public Messwerte(string benutzer,string geb_am)
        {
            InitializeComponent();
            Tools.Resize(this);

            anwender = benutzer;
            try { geburtstag = DateTime.Parse(geb_am); }
            catch { }
        }

        /// <summary>
        /// Because KeyPreview is set, F1 reaches this handler even when the grid has the focus.
        /// Marking the key handled stops it from being processed further.
        /// </summary>
        private void Messwerte_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The grid is filled while init is still true, so the values that loading writes into
        /// cells are not taken as user edits. Only after that is init cleared, and the owner's
        /// dirty flag is reset.
        /// </summary>
        private void Messwerte_Load(object sender, EventArgs e)
        {
            Einlesen();
            ((PRAXISstick)this.Owner).dirty = false;
            init = false;
        }

        /// <summary>
        /// Reloads the whole table from the XML file and discards unsaved grid changes. It is
        /// called on load and by Abbrechen. If the wrong stick is present and the user cancels, the
        /// editing buttons and the selection box are hidden and nothing is loaded.
        /// </summary>
        private void Einlesen()
        {
            try
            {
                XmlNode eintrag;
                int anzahl;
                bool geladen=false;

                // Retry calls CheckData.ExistCID() and then compares again. The loop exits when
                // the ids match or when the user chooses Cancel.
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        bAbbrechen.Visible = bHinzufuegen.Visible = bLoeschen.Visible = bSpeichern.Visible = gbAuswahl.Visible = false;
                        return;
                    }
                    CheckData.ExistCID();
                }

                XmlDocument xml = new XmlDocument();
                xml.Load(CheckData.GetUserPath() + xmlFile);
                eintrag = xml.DocumentElement;
                // anzahl is the number of Messwert children of the root. It bounds both the parse
                // loop and the colouring loop further down.
                anzahl = eintrag.SelectNodes("Messwert").Count;

                try
                {
                    // The table and view are created on the first call only. Later calls clear the
                    // rows, so the grid's binding and its column setup stay in place.
                    if (tabelle == null)
                    {
                        tabelle = new System.Data.DataTable("Messwerte");
                        tabelle.Columns.Add("Datum", typeof(System.DateTime));
                        tabelle.Columns.Add("Systolisch", typeof(UInt16));
                        tabelle.Columns.Add("Diastolisch", typeof(UInt16));
                        tabelle.Columns.Add("Pulsfrequenz", typeof(UInt16));
                        tabelle.Columns.Add("Temperatur", typeof(float));
                        tabelle.Columns.Add("Groesse", typeof(UInt16));
                        tabelle.Columns.Add("Gewicht", typeof(float));
                        tabelle.Columns.Add("BMI", typeof(float));
                        tabelle.Columns.Add("NormalgewichtVon", typeof(float));
                        tabelle.Columns.Add("Idealgewicht", typeof(float));
                        tabelle.Columns.Add("NormalgewichtBis", typeof(float));
                        tabelle.Columns.Add("Id", typeof(string));
                        // Change flag per row: '0' means as loaded or saved, 'N' means new and not
                        // yet in the file, and 'C' means loaded and edited since.
                        tabelle.Columns.Add("Aenderung", typeof(char));
                        sicht = new System.Data.DataView(tabelle);
                    }
                    else
                        tabelle.Clear();

                    if (anzahl>0)
                    {
                        // Dates are read with the German culture. The numbers below are parsed
                        // with the current culture.
                        IFormatProvider culture = new CultureInfo("de-DE", true);
                        for (int i = 0; i < anzahl; i++)
                        {
                            // Each element is parsed in its own try block. A missing or unparsable
                            // element leaves only that cell DBNull, and the rest of the record
                            // still loads.
                            XmlNode aktuell = eintrag.SelectNodes("Messwert").Item(i);
                            System.Data.DataRow neu = tabelle.NewRow();
                            try { neu["Datum"] = DateTime.Parse(aktuell.SelectSingleNode("Datum").InnerText, culture); }
                            catch { }
                            try { neu["Systolisch"] = UInt16.Parse(aktuell.SelectSingleNode("Systolisch").InnerText); }
                            catch { }
                            try { neu["Diastolisch"] = UInt16.Parse(aktuell.SelectSingleNode("Diastolisch").InnerText); }
                            catch { }
                            try { neu["Pulsfrequenz"] = UInt16.Parse(aktuell.SelectSingleNode("Pulsfrequenz").InnerText); }
                            catch { }
                            try { neu["Temperatur"] = float.Parse(aktuell.SelectSingleNode("Temperatur").InnerText); }
                            catch { }
                            try { neu["Groesse"] = UInt16.Parse(aktuell.SelectSingleNode("Groesse").InnerText); }
                            catch { }
                            try { neu["Gewicht"] = float.Parse(aktuell.SelectSingleNode("Gewicht").InnerText); }
                            catch { }
                            try { neu["BMI"] = float.Parse(aktuell.SelectSingleNode("BMI").InnerText); }
                            catch { }
                            try { neu["NormalgewichtVon"] = float.Parse(aktuell.SelectSingleNode("NormalgewichtVon").InnerText); }
                            catch { }
                            try { neu["Idealgewicht"] = float.Parse(aktuell.SelectSingleNode("Idealgewicht").InnerText); }
                            catch { }
                            try { neu["NormalgewichtBis"] = float.Parse(aktuell.SelectSingleNode("NormalgewichtBis").InnerText); }
                            catch { }
                            try { neu["Id"] = aktuell.SelectSingleNode("Id").InnerText; }
                            catch { }
                            // Freshly loaded rows count as unchanged, so they are written only
                            // after an edit marks them 'C'.
                            neu["Aenderung"] = '0';
                            tabelle.Rows.Add(neu);
                            geladen = true;
                        }
                    }
                    else
                        gbAuswahl.Visible = false;
                 
                    // Binding creates one grid column per table column, in table order. That is
                    // why the columns can be addressed by the COL_ indexes right after this line.
                    dgvTabelle.DataSource = sicht;

                    dgvTabelle.Columns[0].HeaderText = "Datum";
                    dgvTabelle.Columns[0].DefaultCellStyle.Format = "d";
                    // The date column width is scaled by Konstanten.SKALA_BREITE. The other
                    // columns size themselves to their headers, as set below.
                    dgvTabelle.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
                    dgvTabelle.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                    dgvTabelle.Columns[COL_SYST].HeaderText = "Blutdruck\nsystolisch";
                    dgvTabelle.Columns[COL_DIAST].HeaderText = "Blutdruck\ndiastolisch";
                    dgvTabelle.Columns[COL_PF].HeaderText = "Puls";
                    dgvTabelle.Columns[COL_DIAST].DefaultCellStyle.BackColor = dgvTabelle.Columns[COL_PF].DefaultCellStyle.BackColor = dgvTabelle.Columns[COL_SYST].DefaultCellStyle.BackColor = Color.Beige;
                    dgvTabelle.Columns[COL_TEMPERATUR].HeaderText = "Temperatur\n(°C)";
                    dgvTabelle.Columns[COL_TEMPERATUR].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    // The header spelling depends on Program.Land, with the Swiss spelling for CH.
                    dgvTabelle.Columns[COL_GROESSE].HeaderText = (Program.Land=="CH"?"Grösse":"Größe") + "\n(cm)";
                    dgvTabelle.Columns[COL_GROESSE].DefaultCellStyle.BackColor = dgvTabelle.Columns[COL_GEWICHT].DefaultCellStyle.BackColor = Color.GhostWhite;
                    dgvTabelle.Columns[COL_GEWICHT].HeaderText = "Gewicht\n(kg)";
                    dgvTabelle.Columns[COL_BMI].DefaultCellStyle.BackColor = Color.FloralWhite;
                    dgvTabelle.Columns[COL_GVON].HeaderText = "Normalgewicht\nvon (kg)";
                    dgvTabelle.Columns[COL_GIDEAL].HeaderText = "Idealgewicht\n(kg)";
                    dgvTabelle.Columns[COL_GBIS].HeaderText = "Normalgewicht\nbis (kg)";
                    dgvTabelle.Columns[0].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_SYST].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_DIAST].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_PF].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_TEMPERATUR].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_GROESSE].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_GEWICHT].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_BMI].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_GVON].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_GIDEAL].DefaultCellStyle.Alignment = dgvTabelle.Columns[COL_GBIS].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvTabelle.Columns[COL_SYST].AutoSizeMode = dgvTabelle.Columns[COL_DIAST].AutoSizeMode = dgvTabelle.Columns[COL_PF].AutoSizeMode = dgvTabelle.Columns[COL_TEMPERATUR].AutoSizeMode = dgvTabelle.Columns[COL_GROESSE].AutoSizeMode = dgvTabelle.Columns[COL_GEWICHT].AutoSizeMode = dgvTabelle.Columns[COL_BMI].AutoSizeMode = dgvTabelle.Columns[COL_GVON].AutoSizeMode = dgvTabelle.Columns[COL_GIDEAL].AutoSizeMode = dgvTabelle.Columns[COL_GBIS].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    dgvTabelle.Columns[COL_SYST].SortMode = dgvTabelle.Columns[COL_DIAST].SortMode = dgvTabelle.Columns[COL_PF].SortMode = dgvTabelle.Columns[COL_TEMPERATUR].SortMode = dgvTabelle.Columns[COL_GROESSE].SortMode = dgvTabelle.Columns[COL_GEWICHT].SortMode = dgvTabelle.Columns[COL_BMI].SortMode = dgvTabelle.Columns[COL_GVON].SortMode = dgvTabelle.Columns[COL_GIDEAL].SortMode = dgvTabelle.Columns[COL_GBIS].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // BMI and the three weight-range columns are computed in dgvTabelle_CellLeave
                    // and can't be typed into.
                    dgvTabelle.Columns[COL_BMI].ReadOnly = dgvTabelle.Columns[COL_GVON].ReadOnly = dgvTabelle.Columns[COL_GIDEAL].ReadOnly = dgvTabelle.Columns[COL_GBIS].ReadOnly = true;
                    dgvTabelle.Columns[COL_GIDEAL].DefaultCellStyle.BackColor = dgvTabelle.Columns[COL_GVON].DefaultCellStyle.BackColor = dgvTabelle.Columns[COL_GBIS].DefaultCellStyle.BackColor = Color.LightYellow;
                    // Columns 11 and 12 are Id and Aenderung. They hold the bookkeeping for saving
                    // and deleting but are not shown.
                    dgvTabelle.Columns[11].Visible = dgvTabelle.Columns[12].Visible = false;
                    // Newest date first. Copying and the add searches depend on this order.
                    // Ends the edit begun on the unsorted first row, so that its value stays with it.
                    dgvTabelle.EndEdit();
                    sicht.Sort = "Datum DESC";
                }
                catch (Exception x)
                {
                    // A failure while building or formatting the table is shown here. The method
                    // then goes on to set the buttons and the colours.
                    MessageBox.Show(x.Message);
                }

                // Copy and delete are offered only when at least one record was loaded; otherwise
                // the user is told there is no data.
                bLoeschen.Enabled = bKopieren.Enabled = geladen;
                if (!geladen)
                    MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Colours are applied by grid row index after sorting, and each row's values are
                // read from the grid itself, so every cell gets the colour of the value it shows.
                // A DBNull cell gives an empty string through ToString and is skipped. Example: a
                // row showing 150/85 gets Orange on both blood-pressure cells.
                for (int i = 0; i < anzahl; i++)
                {
                    if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_SYST].Value.ToString()) && !string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_DIAST].Value.ToString()))
                        Farbe_Blutdruck((UInt16)dgvTabelle.Rows[i].Cells[COL_SYST].Value, (UInt16)dgvTabelle.Rows[i].Cells[COL_DIAST].Value, i);

                    if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_TEMPERATUR].Value.ToString()))
                        Farbe_Temperatur((float)dgvTabelle.Rows[i].Cells[COL_TEMPERATUR].Value, i);

                    if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_BMI].Value.ToString()))
                        Farbe_BMI((float)dgvTabelle.Rows[i].Cells[COL_BMI].Value, i);

                    if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_GIDEAL].Value.ToString()))
                        Farbe_Ideal((float)dgvTabelle.Rows[i].Cells[COL_GIDEAL].Value, i);
                }

                // Repaints the coloured columns so that the new cell styles are drawn.
                dgvTabelle.InvalidateColumn(COL_SYST);
                dgvTabelle.InvalidateColumn(COL_DIAST);
                dgvTabelle.InvalidateColumn(COL_TEMPERATUR);
                dgvTabelle.InvalidateColumn(COL_BMI);
                dgvTabelle.InvalidateColumn(COL_GVON);
                dgvTabelle.InvalidateColumn(COL_GIDEAL);
                dgvTabelle.InvalidateColumn(COL_GBIS);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Einlesen");
            }
        }

        /// <summary>
        /// Colours both blood-pressure cells of row ri by the worse band of the two values. Red
        /// means systolic outside 95–160 or diastolic outside 60–95; Orange means outside 100–140
        /// or 65–90; anything else is LightGreen. Examples: 120/80 is green, 150/85 orange, 170/80
        /// red, 120/58 red.
        /// </summary>
        private void Farbe_Blutdruck(UInt16 syst, UInt16 diast, int ri)
        {
            try
            {
                if ((syst > 160) || (syst < 95) || (diast > 95) || (diast < 60))
                {
                    dgvTabelle.Rows[ri].Cells[COL_SYST].Style.BackColor = Color.Red;
                    dgvTabelle.Rows[ri].Cells[COL_DIAST].Style.BackColor = Color.Red;
                }
                else if ((syst > 140) || (syst < 100) || (diast > 90) || (diast < 65))
                {
                    dgvTabelle.Rows[ri].Cells[COL_SYST].Style.BackColor = Color.Orange;
                    dgvTabelle.Rows[ri].Cells[COL_DIAST].Style.BackColor = Color.Orange;
                }
                else
                {
                    dgvTabelle.Rows[ri].Cells[COL_SYST].Style.BackColor = Color.LightGreen;
                    dgvTabelle.Rows[ri].Cells[COL_DIAST].Style.BackColor = Color.LightGreen;
                }
            }
            catch { }
        }
        /// <summary>
        /// Colours the BMI cell in five bands: below 18 and from 30 up are Red, 18 up to 20 and 25
        /// up to 30 are Orange, and 20 up to 25 is LightGreen. Example: 24.7 is green and 26.0
        /// orange.
        /// </summary>
        private void Farbe_BMI(float bmi, int ri)
        {
            try
            {
                if (bmi >= 30)
                    dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.Red;
                else if (bmi >= 25)
                    dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.Orange;
                else if (bmi >= 20)
                    dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.LightGreen;
                else if (bmi >= 18)
                    dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.Orange;
                else
                    dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.Red;
            }
            catch { }
        }
        /// <summary>
        /// Colours the weight-range cells by comparing the row's weight, rounded into newIdeal,
        /// with the stored limits. If the weight equals the ideal, all three cells turn LightGreen.
        /// Otherwise they start LightYellow and only the upper or the lower limit is marked.
        /// Example with 76.1 / 84.5 / 93.0: weight 95 turns the upper cell Red, 88 turns it Orange,
        /// 80 turns the lower cell Orange, and 70 turns it Red. Nothing changes when no weight is
        /// entered.
        /// </summary>
        private void Farbe_Ideal(float ideal, int ri)
        {
            try
            {
                if (string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value.ToString()))
                    return;
                // The F1 string round-trip rounds the weight to one decimal in the same way the
                // limits were rounded in dgvTabelle_CellLeave, so the exact equality test below
                // can match.
                float newIdeal = (float)Convert.ToDouble(((float)dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value).ToString("F1"));
                if (ideal == newIdeal)
                    dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor = Color.LightGreen;
                else
                {
                    dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor = Color.LightYellow;
                    if (newIdeal > (float)dgvTabelle.Rows[ri].Cells[COL_GBIS].Value)
                        dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = Color.Red;
                    else if (newIdeal > (float)dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value)
                        dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = Color.Orange;
                    if (newIdeal < (float)dgvTabelle.Rows[ri].Cells[COL_GVON].Value)
                        dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor = Color.Red;
                    else if (newIdeal < (float)dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value)
                        dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor = Color.Orange;
                }
            }
            catch { }
        }
        /// <summary>
        /// Colours the temperature cell: Red above 38 or below 35 °C, Orange above 37.3 or below
        /// 35.8, and LightGreen otherwise. Example: 37.5 is orange and 36.6 green.
        /// </summary>
        private void Farbe_Temperatur(float temperatur, int ri)
        {
            try
            {
                if (temperatur > 38 || temperatur < 35)
                    dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Style.BackColor = Color.Red;
                else if (temperatur > 37.3F || temperatur < 35.8F)
                    dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Style.BackColor = Color.Orange;
                else
                    dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Style.BackColor = Color.LightGreen;
            }
            catch { }
        }

        /// <summary>
        /// Discards unsaved edits by reloading from the file after a confirmation. When it is
        /// called from bOK_Click, init is already true, so the question is not asked a second time.
        /// Save and Abbrechen are disabled afterwards because the grid again matches the file.
        /// </summary>
        private void bAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        return;
                    CheckData.ExistCID();
                }
                if (dgvTabelle.CurrentRow.Index < 0)
                    return;
                if (init == false && MessageBox.Show("Alle Änderungen rückgängig machen?", "Abbrechen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                Einlesen();
                bAbbrechen.Enabled = bSpeichern.Enabled = false;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Abbrechen");
            }
        }

        /// <summary>
        /// Adds an empty row dated today. If a row with today's date is already shown, that row is
        /// selected instead, so this button adds at most one row per day among the rows the grid
        /// currently shows.
        /// </summary>
        private void bHinzufuegen_Click(object sender, EventArgs e)
        {
            try
            {
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        return;
                    CheckData.ExistCID();
                }
                for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                    if ((DateTime)dgvTabelle.Rows[i].Cells[0].Value == DateTime.Now.Date)
                    {
                        dgvTabelle.Rows[i].Cells["Datum"].Selected=true;
                        dgvTabelle.Rows[i].Cells["Datum"].DataGridView.Focus();
                        return;
                    }

                // The new row gets an empty Id and the flag 'N'. bSpeichern_Click therefore
                // appends it as a new record and creates its Id at that point.
                System.Data.DataRow neu = tabelle.NewRow();
                neu["Datum"] = DateTime.Now.Date;
                neu["Id"] = "";
                neu["Aenderung"] = 'N';
                // The current cell is cleared first, so no cell is being edited while the sorted
                // view inserts the row.
                dgvTabelle.CurrentCell = null;
                tabelle.Rows.Add(neu);
                // The view sorts the new row into its place by date, so its grid index is searched
                // for again by date rather than assumed.
                for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                    if ((DateTime)dgvTabelle.Rows[i].Cells[0].Value == DateTime.Now.Date)
                    {
                        dgvTabelle.Rows[i].Cells["Datum"].Selected = true;
                        dgvTabelle.Rows[i].Cells["Datum"].DataGridView.Focus();
                        break;
                    }
                dgvTabelle.Invalidate();
                // A new row is an unsaved change, so Save and Abbrechen become available and the
                // selection box is shown again.
                bAbbrechen.Enabled = bSpeichern.Enabled = gbAuswahl.Visible = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Hinzufuegen");
            }
        }
        /// <summary>
        /// Adds a row dated today that carries the values of grid row 0, the top row of the view,
        /// so the user only has to change what differs. It refuses with a message when a row dated
        /// today is already shown, and it disables itself when the grid is empty.
        /// </summary>
        private void bKopieren_Click(object sender, EventArgs e)
        {
            try
            {
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        return;
                    CheckData.ExistCID();
                }
                if (dgvTabelle.Rows.Count <= 0)
                {
                    bKopieren.Enabled = false;
                    return;
                }

                for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                    if ((DateTime)dgvTabelle.Rows[i].Cells[0].Value == DateTime.Now.Date)
                    {
                        MessageBox.Show("Eintrag mit heutigem Datum bereits vorhanden", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dgvTabelle.Rows[i].Cells["Datum"].Selected = true;
                        dgvTabelle.Rows[i].Cells["Datum"].DataGridView.Focus();
                        return;
                    }
                // zeile 0 is the top grid row and the source of every value copied below.
                int zeile = 0;
                System.Data.DataRow neu = tabelle.NewRow();
                neu["Datum"] = DateTime.Now.Date;
                if (dgvTabelle.Rows[zeile].Cells[COL_SYST].Value != DBNull.Value)
                    neu["Systolisch"] = ((UInt16)dgvTabelle.Rows[zeile].Cells[COL_SYST].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_DIAST].Value != DBNull.Value)
                    neu["Diastolisch"] = ((UInt16)dgvTabelle.Rows[zeile].Cells[COL_DIAST].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_PF].Value != DBNull.Value)
                    neu["Pulsfrequenz"] = ((UInt16)dgvTabelle.Rows[zeile].Cells[COL_PF].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_TEMPERATUR].Value != DBNull.Value)
                    neu["Temperatur"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_TEMPERATUR].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_GROESSE].Value != DBNull.Value)
                    neu["Groesse"] = ((UInt16)dgvTabelle.Rows[zeile].Cells[COL_GROESSE].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_GEWICHT].Value != DBNull.Value)
                    neu["Gewicht"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_GEWICHT].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_BMI].Value != DBNull.Value)
                    neu["BMI"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_BMI].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_GVON].Value != DBNull.Value)
                    neu["NormalgewichtVon"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_GVON].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_GVON].Value != DBNull.Value)
                    neu["Idealgewicht"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_GIDEAL].Value);
                if (dgvTabelle.Rows[zeile].Cells[COL_GIDEAL].Value != DBNull.Value)
                    neu["NormalgewichtBis"] = ((float)dgvTabelle.Rows[zeile].Cells[COL_GBIS].Value);
                neu["Id"] = "";
                neu["Aenderung"] = 'N';
                dgvTabelle.CurrentCell = null;
                tabelle.Rows.Add(neu);
                // The new grid row starts without per-cell colours. They are computed here from
                // the copied values before the row is selected.
                for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                    if ((DateTime)dgvTabelle.Rows[i].Cells[0].Value == DateTime.Now.Date)
                    {
                        if (neu["Systolisch"] != DBNull.Value && neu["Diastolisch"] != DBNull.Value)
                            Farbe_Blutdruck((UInt16)neu["Systolisch"], (UInt16)neu["Diastolisch"], i);
                        if (neu["Temperatur"] != DBNull.Value)
                            Farbe_Temperatur((float)neu["Temperatur"], i);
                        if (neu["BMI"] != DBNull.Value)
                            Farbe_BMI((float)neu["BMI"], i);
                        if (neu["Idealgewicht"] != DBNull.Value)
                            Farbe_Ideal((float)neu["Idealgewicht"], i);
                        dgvTabelle.Rows[i].Cells["Datum"].Selected = true;
                        dgvTabelle.Rows[i].Cells["Datum"].DataGridView.Focus();
                        break;
                    }
                dgvTabelle.Invalidate();
                bAbbrechen.Enabled = bSpeichern.Enabled = gbAuswahl.Visible = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Kopieren");
            }
        }

        /// <summary>
        /// Deletes the current row. A row with an Id is removed from the XML file, and the file is
        /// saved at once, before Speichern and regardless of Abbrechen. A row with an empty Id has
        /// never been saved and is only removed from the view. The owner is marked dirty after the
        /// file changes.
        /// </summary>
        private void bLoeschen_Click(object sender, EventArgs e)
        {
            try
            {
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        return;
                    CheckData.ExistCID();
                }
                if (dgvTabelle.CurrentRow.Index < 0)
                    return;
                if (init==false && MessageBox.Show("Gewählte Zeile löschen?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // The hidden Id column separates saved records (non-empty Id) from new ones that
                // exist only in the grid.
                string lid = dgvTabelle.CurrentRow.Cells["Id"].Value.ToString();
                if (lid.Length > 0)
                {
                    XmlNode eintrag;

                    XmlDocument xml = new XmlDocument();
                    xml.Load(CheckData.GetUserPath() + xmlFile);
                    eintrag = xml.DocumentElement;
                    int anzahl = eintrag.SelectNodes("Messwert").Count;
                    // Records are matched by their Id element. The loop stops after the first
                    // match, so only one record is removed.
                    for (int i = 0; i < anzahl; i++)
                    {
                        XmlNode aktuell = eintrag.SelectNodes("Messwert").Item(i);
                        if (aktuell.SelectSingleNode("Id").InnerText == lid)
                    {
                        // The record's ArztCode is compared with the current user, and a warning
                        // is shown before another user's entry is removed. No keeps the record and
                        // its row.
                        if (aktuell.SelectSingleNode("ArztCode").InnerText != anwender)
                            if (MessageBox.Show("Datensatz wurde vom anderen Anwender hinzugefügt\nDatensatz dennoch löschen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return;
                        eintrag.RemoveChild(aktuell);
                        // The file is written straight away. A later Abbrechen reloads from this
                        // saved state and does not bring the record back.
                        xml.Save(CheckData.GetUserPath() + xmlFile);
                        ((PRAXISstick)Owner).dirty = true;
                        break;
                    }
                    }
                }
                // nr is the last grid index before the deletion and ri the deleted position.
                // Together they decide which row becomes current afterwards.
                int nr = dgvTabelle.Rows.Count - 1;
                int ri = dgvTabelle.CurrentRow.Index;
                // Deleted in the view, which also removes the grid row. The current cell is let go
                // first, so that its edit is not carried into the row that moves up.
                dgvTabelle.CurrentCell = null;
                sicht.Delete(ri);
                // An nr of 0 or less means the grid held at most one row and is now empty. Copy,
                // delete and the selection are turned off, and only Hinzufügen stays usable.
                if (nr <= 0)
                {
                    bKopieren.Enabled = bLoeschen.Enabled = gbAuswahl.Visible = false;
                    bHinzufuegen.Enabled = true;
                    return;
                }
                // After deleting the last row the cursor moves up one. Otherwise it stays at ri,
                // which now holds the following row. Example: with 5 rows, deleting index 4
                // selects index 3, and deleting index 2 selects the former index 3, now at index
                // 2.
                if (ri == nr)
                    ri--;
                dgvTabelle.CurrentCell = dgvTabelle[0, ri];
                dgvTabelle.InvalidateRow(ri);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Loeschen");
            }
        }
        /// <summary>
        /// Writes all pending rows to the XML file. The file is loaded and saved again for each row
        /// that needs writing, so rows handled before a failure stay saved. New rows ('N') are
        /// appended with a fresh Id, and changed rows ('C') rewrite the record that has the same
        /// Id. At the end the handled rows are '0' and the owner is marked dirty.
        /// </summary>
        private void bSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                while (((PRAXISstick)Owner).cid != CheckData.card_id)
                {
                    if (MessageBox.Show("Falscher PRAXISstick eingelegt!", "Fehler", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                        return;
                    CheckData.ExistCID();
                }
                // A pending edit is committed so the row's values and its Aenderung flag are up to
                // date before the loops read them.
                if (dgvTabelle.IsCurrentCellDirty)
                    dgvTabelle.CommitEdit(DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.LeaveControl | DataGridViewDataErrorContexts.CurrentCellChange);
                
                // Walks backwards so Delete does not shift rows that are still to be checked.
                // Rows without a date are dropped before writing.
                for (int i = dgvTabelle.Rows.Count; i-- > 0; )
                {
                    if (string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[0].Value.ToString()))
                    {
                        sicht.Delete(i);
                        if (i < dgvTabelle.Rows.Count)
                            i++;
                    }
                }

                for (int ri = 0; ri < dgvTabelle.Rows.Count; ri++)
                {
                    string Id = "";
                    if ((char)dgvTabelle.Rows[ri].Cells["Aenderung"].Value == 'N')
                    {
                        int ergebnis = 0;
                        // Crypt.Crypto returns the new record's Id, built from Crypt.IdString()
                        // and the current user, and reports through ergebnis, which is tested
                        // below.
                        Id = Crypt.Crypto(Crypt.IdString(), anwender, out ergebnis);
                        // The record is written only when ergebnis is positive. Otherwise the save
                        // stops with a message, and the row stays new.
                        if (ergebnis > 0)
                        {
                            XmlNode aufzeichnung;
                            
                            XmlDocument xml = new XmlDocument();
                            xml.Load(CheckData.GetUserPath() + xmlFile);
                            XmlElement neu = xml.CreateElement("Messwert");
                            aufzeichnung = xml.DocumentElement.AppendChild(neu);
                            // Each element is written in its own try block. DBNull cells give an
                            // empty string through ToString, so missing measurements become empty
                            // elements. ArztCode stores the current user.
                            try { aufzeichnung.AppendChild(xml.CreateElement("Datum")).InnerText = dgvTabelle.Rows[ri].Cells["Datum"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("ArztCode")).InnerText = anwender; }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Systolisch")).InnerText = dgvTabelle.Rows[ri].Cells["Systolisch"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Diastolisch")).InnerText = dgvTabelle.Rows[ri].Cells["Diastolisch"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Pulsfrequenz")).InnerText = dgvTabelle.Rows[ri].Cells["Pulsfrequenz"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Temperatur")).InnerText = dgvTabelle.Rows[ri].Cells["Temperatur"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Groesse")).InnerText = dgvTabelle.Rows[ri].Cells["Groesse"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Gewicht")).InnerText = dgvTabelle.Rows[ri].Cells["Gewicht"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("BMI")).InnerText = dgvTabelle.Rows[ri].Cells["BMI"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("NormalgewichtVon")).InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtVon"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Idealgewicht")).InnerText = dgvTabelle.Rows[ri].Cells["Idealgewicht"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("NormalgewichtBis")).InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtBis"].Value.ToString(); }
                            catch { }
                            try { aufzeichnung.AppendChild(xml.CreateElement("Id")).InnerText = Id; }
                            catch { }
                            xml.Save(CheckData.GetUserPath() + xmlFile);
                        }
                        else
                        {
                            MessageBox.Show("Messwert konnte nicht gespeichert werden", "Speichern");
                            return;
                        }
                        // init is raised while Id and Aenderung are written, so CellValueChanged
                        // does not turn the '0' just set into 'C'.
                        init = true;
                        dgvTabelle.Rows[ri].Cells["Id"].Value = Id;
                        dgvTabelle.Rows[ri].Cells["Aenderung"].Value = '0';
                        init = false;
                    }
                    // A row that was 'N' is '0' by this point, so this branch handles only rows
                    // edited after loading.
                    if ((char)dgvTabelle.Rows[ri].Cells["Aenderung"].Value == 'C')
                    {
                        XmlNode eintrag, aktuell;

                        XmlDocument xml = new XmlDocument();
                        xml.Load(CheckData.GetUserPath() + xmlFile);
                        eintrag = xml.DocumentElement;
                        int anzahl = eintrag.SelectNodes("Messwert").Count;
                        // The record is found by the Id that the row got when it was loaded.
                        Id = (string)dgvTabelle.Rows[ri].Cells["Id"].Value;
                        for (int j = 0; j < anzahl; j++)
                        {
                            aktuell = eintrag.SelectNodes("Messwert").Item(j);
                            if (aktuell.SelectSingleNode("Id").InnerText == Id)
                            {
                                // An existing element is overwritten. If the element is missing,
                                // SelectSingleNode gives null, the assignment throws, and the
                                // catch appends the element instead. ArztCode becomes the current
                                // user, whoever wrote the record before.
                                try { aktuell.SelectSingleNode("Datum").InnerText = dgvTabelle.Rows[ri].Cells["Datum"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Datum")).InnerText = dgvTabelle.Rows[ri].Cells["Datum"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("ArztCode").InnerText = anwender; }
                                catch { aktuell.AppendChild(xml.CreateElement("ArztCode")).InnerText = anwender; }
                                try { aktuell.SelectSingleNode("Systolisch").InnerText = dgvTabelle.Rows[ri].Cells["Systolisch"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Systolisch")).InnerText = dgvTabelle.Rows[ri].Cells["Systolisch"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Diastolisch").InnerText = dgvTabelle.Rows[ri].Cells["Diastolisch"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Diastolisch")).InnerText = dgvTabelle.Rows[ri].Cells["Diastolisch"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Pulsfrequenz").InnerText = dgvTabelle.Rows[ri].Cells["Pulsfrequenz"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Pulsfrequenz")).InnerText = dgvTabelle.Rows[ri].Cells["Pulsfrequenz"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Temperatur").InnerText = dgvTabelle.Rows[ri].Cells["Temperatur"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Temperatur")).InnerText = dgvTabelle.Rows[ri].Cells["Temperatur"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Groesse").InnerText = dgvTabelle.Rows[ri].Cells["Groesse"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Groesse")).InnerText = dgvTabelle.Rows[ri].Cells["Groesse"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Gewicht").InnerText = dgvTabelle.Rows[ri].Cells["Gewicht"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Gewicht")).InnerText = dgvTabelle.Rows[ri].Cells["Gewicht"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("BMI").InnerText = dgvTabelle.Rows[ri].Cells["BMI"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("BMI")).InnerText = dgvTabelle.Rows[ri].Cells["BMI"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("NormalgewichtVon").InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtVon"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("NormalgewichtVon")).InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtVon"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("Idealgewicht").InnerText = dgvTabelle.Rows[ri].Cells["Idealgewicht"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("Idealgewicht")).InnerText = dgvTabelle.Rows[ri].Cells["Idealgewicht"].Value.ToString(); }
                                try { aktuell.SelectSingleNode("NormalgewichtBis").InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtBis"].Value.ToString(); }
                                catch { aktuell.AppendChild(xml.CreateElement("NormalgewichtBis")).InnerText = dgvTabelle.Rows[ri].Cells["NormalgewichtBis"].Value.ToString(); }
                                xml.Save(CheckData.GetUserPath() + xmlFile);
                                break;
                            }
                        }
                        // The flag is reset even when no record with this Id was found. init is
                        // raised for the same reason as for new rows.
                        init = true;
                        dgvTabelle.Rows[ri].Cells["Aenderung"].Value = '0';
                        init = false;
                    }
                }
                // Save and Abbrechen stay inactive until the next edit.
                bAbbrechen.Enabled = bSpeichern.Enabled = false;
                ((PRAXISstick)Owner).dirty = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Speichern");
            }
       }


        /// <summary>
        /// Runs when a cell loses focus. It commits the edit, clamps the entered value to a fixed
        /// range and recolours it. For Datum, Größe or Gewicht it also recomputes that row's
        /// ideal-weight range and BMI. Cleared input restores the base colour or clears the
        /// dependent values.
        /// </summary>
        private void dgvTabelle_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvTabelle.IsCurrentCellDirty)
                    dgvTabelle.CommitEdit(DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.Parsing | DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.LeaveControl | DataGridViewDataErrorContexts.CurrentCellChange);

                // Blood pressure is clamped to 10–200, pulse to 10–350 and temperature to 16–48
                // °C. Example: a systolic 250 becomes 200, which is then coloured Red once the
                // diastolic value is present.
                int col = e.ColumnIndex;
                int ri = e.RowIndex;
                switch (col)
                {
                    case COL_SYST:
                    case COL_DIAST: //erfasster Blutdruck im Bereich 10 - 200 mmHg
                        if (dgvTabelle.Rows[ri].Cells[col].Value != DBNull.Value)
                        {
                            UInt16 bd = (UInt16)dgvTabelle.Rows[ri].Cells[col].Value;
                            if (bd < 10)
                                dgvTabelle.Rows[ri].Cells[col].Value = (UInt16)10;
                            else if (bd > 200)
                                dgvTabelle.Rows[ri].Cells[col].Value = (UInt16)200;
                            // Blood pressure is coloured only when the other value of the pair is
                            // also present.
                            if (dgvTabelle.Rows[ri].Cells[col == COL_SYST ? COL_DIAST : COL_SYST].Value != DBNull.Value)
                                Farbe_Blutdruck((UInt16)dgvTabelle.Rows[ri].Cells[COL_SYST].Value, (UInt16)dgvTabelle.Rows[ri].Cells[COL_DIAST].Value, ri);
                        }
                        else
                            dgvTabelle.Rows[ri].Cells[col].Style.BackColor = Color.Beige;
                        break;
                    case COL_PF: //erfasste Pulsfrequenz im Bereich 10 - 350 pro Minute
                        if (dgvTabelle.Rows[ri].Cells[COL_PF].Value != DBNull.Value)
                        {
                            UInt16 pf = (UInt16)dgvTabelle.Rows[ri].Cells[COL_PF].Value;
                            if (pf < 10)
                                dgvTabelle.Rows[ri].Cells[COL_PF].Value = (UInt16)10;
                            else if (pf > 350)
                                dgvTabelle.Rows[ri].Cells[COL_PF].Value = (UInt16)350;
                        }
                        else
                            dgvTabelle.Rows[ri].Cells[COL_PF].Style.BackColor = Color.Beige;
                        break;
                    case COL_TEMPERATUR: //erfasste Temperatur im Bereich 16 - 48 Grad Celsius
                        if (dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value != DBNull.Value)
                        {
                            float t = (float)dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value;
                            if (t < 16)
                                dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value = (float)16;
                            else if (t > 48)
                                dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value = (float)48;
                            Farbe_Temperatur((float)dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value, ri);
                        }
                        else
                            dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Style.BackColor = Color.WhiteSmoke;
                        break;
                }
                // Date, height and weight all feed the derived columns, so leaving any of these
                // three recomputes them.
                if (col == COL_GROESSE || col == COL_GEWICHT || col == 0)
                {
                    UInt16 groesse = 0;
                    // Height is clamped to 20–260 cm. groesse stays 0 when the cell is empty,
                    // which clears the weight range here and the BMI further down.
                    if (!string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_GROESSE].Value.ToString()))
                    {
                        groesse = ((UInt16)dgvTabelle.Rows[ri].Cells[COL_GROESSE].Value);
                        if (groesse > 260) //erfasste Groesse im Bereich 20 - 260 cm
                            dgvTabelle.Rows[ri].Cells[COL_GROESSE].Value = groesse = 260;
                        else if (groesse < 20)
                            dgvTabelle.Rows[ri].Cells[COL_GROESSE].Value = groesse = 20;
                    }
                    else // wenn Groesse geloescht, alle anderen Felder ebenfalls
                    {
                        dgvTabelle.Rows[ri].Cells[COL_GVON].Value = dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value = dgvTabelle.Rows[ri].Cells[COL_GBIS].Value = DBNull.Value;
                        dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Style.BackColor=dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = Color.LightYellow;
                    }
                    // The weight range depends on age and height. It is recomputed only when Datum
                    // or Größe was left, and only if there is a height, a known birth date and a
                    // date.
                    if (col == COL_GROESSE || col == 0)
                        try
                        {
                            if (groesse != 0 && geburtstag != DateTime.MinValue && !string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[0].Value.ToString()))
                            {
                                // ts is the age on the measurement date. soll is the height minus
                                // 100, which is negative below 100 cm.
                                TimeSpan ts = ((DateTime)dgvTabelle.Rows[ri].Cells[0].Value) - geburtstag;
                                short soll = (short)(groesse - 100);
                                // Below 5434 days of age, or below 100 cm of height, no range is
                                // given: the three cells are cleared and drawn transparent.
                                if (ts.Days < 5434 || soll < 0)
                                {
                                    dgvTabelle.Rows[ri].Cells[COL_GVON].Value = dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value = dgvTabelle.Rows[ri].Cells[COL_GBIS].Value = DBNull.Value;
                                    dgvTabelle.Rows[ri].Cells[COL_GVON].Style.BackColor=dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Style.BackColor = dgvTabelle.Rows[ri].Cells[COL_GBIS].Style.BackColor = Color.Transparent;
                                    dgvTabelle.InvalidateCell(COL_GVON, ri);
                                    dgvTabelle.InvalidateCell(COL_GIDEAL, ri);
                                    dgvTabelle.InvalidateCell(COL_GBIS, ri);
                                }
                                else
                                {
                                    // pz is an age term clamped to 0–15, added to 90% of soll. The
                                    // ideal is pz and the range is ±10% of it, each rounded to one
                                    // decimal through a string. Example: height 180 and age 20000
                                    // days give an age term of (20000−10867.5)/730.5 ≈ 12.50 and
                                    // pz = 72 + 12.50 = 84.50, which yields ideal 84.5, from 76.1
                                    // and to 93.0.
                                    float pz = (ts.Days - 10867.5F) / 730.5F;
                                    if (pz < 0) pz = 0;
                                    if (pz > 15) pz = 15;
                                    pz = soll * 0.9F + pz;
                                    dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value = (float)(Convert.ToDouble(pz.ToString("F1")));
                                    dgvTabelle.Rows[ri].Cells[COL_GVON].Value = (float)(Convert.ToDouble((pz * 0.9F).ToString("F1")));
                                    dgvTabelle.Rows[ri].Cells[COL_GBIS].Value = (float)(Convert.ToDouble((pz * 1.1F).ToString("F1")));
                                    Farbe_Ideal((float)dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value, ri);
                                }
                            }
                        }
                        catch { }
                    // Leaving the weight only recolours the existing range against the new weight;
                    // the range itself is unchanged.
                    if (col == COL_GEWICHT && dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value != DBNull.Value)
                            Farbe_Ideal((float)dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value, ri);
                    try
                    {
                        // Without a height or a weight the BMI is cleared and gets its base colour
                        // back.
                        if (groesse == 0 || string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value.ToString())) //wenn Groesse oder Gewicht geloescht wird, auch BMI loeschen
                        {
                            dgvTabelle.Rows[ri].Cells[COL_BMI].Value = DBNull.Value;
                            dgvTabelle.Rows[ri].Cells[COL_BMI].Style.BackColor = Color.FloralWhite;
                            dgvTabelle.InvalidateCell(COL_BMI, ri);
                        }
                        else
                        {
                            float bmi = 0;
                            float w = (float)dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value;
                            // Weight is clamped to 0.2–650 kg, but only here, when a height is
                            // present.
                            if (w > (650)) // Gewicht im Bereich 0.2 - 650 kg
                                dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value = w = 650;
                            else if (w < 0.2F)
                                dgvTabelle.Rows[ri].Cells[COL_GEWICHT].Value = w = 0.2F;
                            // BMI is the weight divided by the square of the height in metres
                            // (0.0001 × cm²), rounded to one decimal. Example: 80 kg at 180 cm
                            // gives 80 / 3.24 = 24.69, stored as 24.7 and coloured LightGreen.
                            bmi = float.Parse((w / (0.0001F * groesse * groesse)).ToString("F1"));
                            dgvTabelle.Rows[ri].Cells["BMI"].Value = (float)(Convert.ToDouble(bmi.ToString("F1")));
                            Farbe_BMI(bmi, ri);
                        }
                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message, "Fehler bei der Berechnung des BMI");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Double-clicking a BMI or blood-pressure cell shows a short assessment text that uses the
        /// same bands as the Farbe_ methods. Other columns and empty values are ignored.
        /// </summary>
        private void dgvTabelle_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != COL_BMI && e.ColumnIndex != COL_DIAST && e.ColumnIndex != COL_SYST)
                return;
            if (e.ColumnIndex == COL_BMI)
            {   //falls BMI-Feld angeklickt
                if (string.IsNullOrEmpty(dgvTabelle.Rows[e.RowIndex].Cells[COL_BMI].Value.ToString()))
                    return;
                float bmi = (float)dgvTabelle.Rows[e.RowIndex].Cells["BMI"].Value;
                if (bmi >= 30)
                    MessageBox.Show("Grund zum Abnehmen", "über 30: zu viel", MessageBoxButtons.OK);
                else if (bmi >= 25)
                    MessageBox.Show("Leichtes Übergewicht - nicht mehr zunehmen", "25 - 30: akzeptabel", MessageBoxButtons.OK);
                else if (bmi >= 20)
                    MessageBox.Show("Idealgewicht - so erhalten Sie Ihre Gesundheit", "20 - 25: optimal", MessageBoxButtons.OK);
                else if (bmi >= 18)
                    MessageBox.Show("Auf keinen Fall weniger, legen Sie ruhig ein bißchen zu", "18 - 20: unterer Bereich", MessageBoxButtons.OK);
                else
                    MessageBox.Show("Gefahr der Magersucht", "unter 18: deutlich zu wenig", MessageBoxButtons.OK);
                return;
            }
            //falls Blutdruck-Felder angeklickt
            if (string.IsNullOrEmpty(dgvTabelle.Rows[e.RowIndex].Cells[COL_DIAST].Value.ToString()) || string.IsNullOrEmpty(dgvTabelle.Rows[e.RowIndex].Cells[COL_SYST].Value.ToString()))
                return;
            // The systolic and diastolic texts are chosen independently, and a value of 0 gets no
            // text. Example: 150/85 reads as high for systolic and normal for diastolic.
            string systBeurteilung="";
            UInt16 syst=(UInt16)dgvTabelle.Rows[e.RowIndex].Cells["Systolisch"].Value;
            if (syst > 160)
                systBeurteilung = " zu hoch (über 160 behandlungsbedürftig)";
            else if (syst > 140)
                systBeurteilung = " hoch (über 140 kontrollbedürftig)";
            else if (syst >= 100)
                systBeurteilung = " normal";
            else if (syst >= 95)
                systBeurteilung = " niedrig (unter 100 kontrollbedürftig)";
            else if (syst > 0)
                systBeurteilung = " zu niedrig (unter 95 behandlungsbedürftig)";
            string diaBeurteilung="";
            UInt16 dia=(UInt16)dgvTabelle.Rows[e.RowIndex].Cells["Diastolisch"].Value;
            if (dia > 95)
                diaBeurteilung = " zu hoch (über 95 behandlungsbedürftig)";
            else if (dia > 90)
                diaBeurteilung = " hoch (über 90 kontrollbedürftig))";
            else if (dia >= 65)
                diaBeurteilung = " normal";
            else if (dia >= 60)
                diaBeurteilung = " niedrig (unter 65 kontrollbedürftig)";
            else if (dia > 0)
                diaBeurteilung = " zu niedrig (unter 60 behandlungsbedürftig)";
            MessageBox.Show("Systolisch: " + syst + systBeurteilung + "\nDiastolisch: " + dia + diaBeurteilung, "Blutdruck", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Only '0' rows become 'C'. 'N' rows keep their flag, so they are still appended rather
        /// than looked up by Id. Any user edit enables Save and Abbrechen. Header cells (RowIndex
        /// −1) are ignored, and nothing is marked while init is true.
        /// </summary>
        private void dgvTabelle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (init == false)
                {
                    if (dgvTabelle.Rows[e.RowIndex].Cells["Aenderung"].Value != null && (char)dgvTabelle.Rows[e.RowIndex].Cells["Aenderung"].Value == '0')
                        dgvTabelle.Rows[e.RowIndex].Cells["Aenderung"].Value = 'C';
                    bAbbrechen.Enabled = bSpeichern.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Recomputes the colours of each visible grid row from its current values and repaints the
        /// coloured columns. rbAlle_CheckedChanged also calls it, with a null event argument that
        /// this method doesn't read.
        /// </summary>
        private void dgvTabelle_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)   //bewirkt Neudarstellung
        {
            try
            {
                if (dgvTabelle.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                        if (dgvTabelle.Rows[i].Visible == true)
                        {
                            if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_SYST].Value.ToString()) && !string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_DIAST].Value.ToString()))
                                Farbe_Blutdruck((UInt16)dgvTabelle.Rows[i].Cells[COL_SYST].Value, (UInt16)dgvTabelle.Rows[i].Cells[COL_DIAST].Value, i);
                            if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_TEMPERATUR].Value.ToString()))
                                Farbe_Temperatur((float)dgvTabelle.Rows[i].Cells[COL_TEMPERATUR].Value, i);
                            if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_BMI].Value.ToString()))
                                Farbe_BMI((float)dgvTabelle.Rows[i].Cells[COL_BMI].Value, i);
                            if (!string.IsNullOrEmpty(dgvTabelle.Rows[i].Cells[COL_GIDEAL].Value.ToString()))
                                Farbe_Ideal((float)dgvTabelle.Rows[i].Cells[COL_GIDEAL].Value, i);
                        }
                    dgvTabelle.InvalidateColumn(COL_SYST);
                    dgvTabelle.InvalidateColumn(COL_DIAST);
                    dgvTabelle.InvalidateColumn(COL_TEMPERATUR);
                    dgvTabelle.InvalidateColumn(COL_BMI);
                    dgvTabelle.InvalidateColumn(COL_GVON);
                    dgvTabelle.InvalidateColumn(COL_GIDEAL);
                    dgvTabelle.InvalidateColumn(COL_GBIS);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only errors whose context flags include Formatting show the invalid-value message.
        /// </summary>
        void dgvTabelle_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception != null)
            {
                if(e.Context.ToString().Contains("Formatting"))
                    MessageBox.Show("Ungültiger Wert", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Once loading is over, entering a row enables Löschen, which in turn enables Hinzufügen.
        /// While init is true, Hinzufügen follows Löschen's current state or, if Löschen is off,
        /// whether Alle is chosen.
        /// </summary>
        private void dgvTabelle_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
               if (init == false)
                    bLoeschen.Enabled = true;
                bHinzufuegen.Enabled = bLoeschen.Enabled ? true : rbAlle.Checked;
            }
            catch { }
        }

        /// <summary>
        /// Removes the date filter so all rows show, then recolours them through
        /// dgvTabelle_ColumnHeaderMouseClick. CheckedChanged fires both on checking and unchecking,
        /// and this handler doesn't test Checked.
        /// </summary>
        private void rbAlle_CheckedChanged(Object sender, EventArgs e)      //Auswahl aller Datensaetze
        {
            try
            {
                sicht.RowFilter = "";
                rbAlle.BackColor = rbDatum.BackColor = Color.Transparent;
                bLoeschen.Enabled = dgvTabelle.Rows.Count>0;
                bHinzufuegen.Enabled = true;
                dgvTabelle_ColumnHeaderMouseClick(sender, null);
            }
            catch { }
        }

        /// <summary>
        /// Filters the view to the current row's date, marks the Datum button yellow, and recolours
        /// the current row after the filter has been applied.
        /// </summary>
        private void rbDatum_CheckedChanged(Object sender, EventArgs e)       //Auswahl nach Datum
        {
            rbSort("Datum");
            rbAlle.BackColor = Color.Transparent;
            rbDatum.BackColor = Color.Yellow;
            try
            {
                if (dgvTabelle.CurrentRow.Visible)
                {
                    int ri = dgvTabelle.CurrentRow.Index;
                    if (ri >= 0)
                    {
                        if (!string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_SYST].Value.ToString()) && !string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_DIAST].Value.ToString()))
                            Farbe_Blutdruck((UInt16)dgvTabelle.Rows[ri].Cells[COL_SYST].Value, (UInt16)dgvTabelle.Rows[ri].Cells[COL_DIAST].Value, ri);
                        if (!string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value.ToString()))
                            Farbe_Temperatur((float)dgvTabelle.Rows[ri].Cells[COL_TEMPERATUR].Value, ri);
                        if (!string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_BMI].Value.ToString()))
                            Farbe_BMI((float)dgvTabelle.Rows[ri].Cells[COL_BMI].Value, ri);
                        if (!string.IsNullOrEmpty(dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value.ToString()))
                            Farbe_Ideal((float)dgvTabelle.Rows[ri].Cells[COL_GIDEAL].Value, ri);
                        dgvTabelle.InvalidateColumn(COL_SYST);
                        dgvTabelle.InvalidateColumn(COL_DIAST);
                        dgvTabelle.InvalidateColumn(COL_TEMPERATUR);
                        dgvTabelle.InvalidateColumn(COL_BMI);
                        dgvTabelle.InvalidateColumn(COL_GVON);
                        dgvTabelle.InvalidateColumn(COL_GIDEAL);
                        dgvTabelle.InvalidateColumn(COL_GBIS);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Limits sicht to rows whose column p equals the current row's value, built as a RowFilter
        /// string from the value's text. Nothing happens when the grid is empty or the value is
        /// empty, and an invalid filter is reported.
        /// </summary>
        private void rbSort(string p)
        {
            try
            {
                if (dgvTabelle.Rows.Count <= 0)
                    return;
                if (dgvTabelle.CurrentRow.Cells[p].Value.ToString() == "")
                    return;
                sicht.RowFilter = p + "='" + dgvTabelle.CurrentRow.Cells[p].Value.ToString() + "'";
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "Sort");
            }
        }


        /// <summary>
        /// Opens the keyword index of the help file at CheckData.GetPath() + Konstanten.HILFE,
        /// using the keyword Messwerte.
        /// </summary>
        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.KeywordIndex;
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Messwerte");
        }

        /// <summary>
        /// Closes the form, first asking about unsaved rows, meaning any flag other than '0'. Yes
        /// saves and No reloads through Abbrechen; both then close. Cancel resets init and keeps
        /// the form open. init is raised before the save or reload so that Abbrechen doesn't ask
        /// again.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool dirty = false;
                for (int i = 0; i < dgvTabelle.Rows.Count; i++)
                    if ((char)dgvTabelle.Rows[i].Cells["Aenderung"].Value != '0')
                    {
                        dirty = true;
                        break;
                    }
                if (dirty)
                {
                    init = true;
                    switch (MessageBox.Show("Änderungen speichern?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            bSpeichern_Click(sender, e);
                            break;
                        case DialogResult.No:
                            bAbbrechen_Click(sender, e);
                            break;
                        default:
                            init = false;
                            return;
                    }
                }
                Close();
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, "OK");
            }
        }
        /// <summary>
        /// Releases components together with the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls. Users can't add or delete grid rows directly, so rows change only
        /// through the buttons. EditOnEnter starts editing as soon as a cell is entered, and
        /// KeyPreview lets F1 reach Messwerte_KeyUp. Save, Abbrechen, Löschen and Kopieren start
        /// disabled and Alle starts checked. Without a control box, the form is closed through OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTabelle = new System.Windows.Forms.DataGridView();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.rbDatum = new System.Windows.Forms.RadioButton();
            this.rbAlle = new System.Windows.Forms.RadioButton();
            this.bSpeichern = new System.Windows.Forms.Button();
            this.bAbbrechen = new System.Windows.Forms.Button();
            this.bLoeschen = new System.Windows.Forms.Button();
            this.bHinzufuegen = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.bHilfe = new System.Windows.Forms.Button();
            this.bKopieren = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelle)).BeginInit();
            this.gbAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTabelle
            // 
            this.dgvTabelle.AllowUserToAddRows = false;
            this.dgvTabelle.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Maroon;
            this.dgvTabelle.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTabelle.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvTabelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTabelle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTabelle.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTabelle.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgvTabelle.Location = new System.Drawing.Point(11, 9);
            this.dgvTabelle.MultiSelect = false;
            this.dgvTabelle.Name = "dgvTabelle";
            this.dgvTabelle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTabelle.Size = new System.Drawing.Size(702, 267);
            this.dgvTabelle.TabIndex = 0;
            this.dgvTabelle.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTabelle_CellValueChanged);
            this.dgvTabelle.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTabelle_CellLeave);
            this.dgvTabelle.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTabelle_RowEnter);
            this.dgvTabelle.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTabelle_ColumnHeaderMouseClick);
            this.dgvTabelle.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTabelle_CellMouseDoubleClick);
            this.dgvTabelle.DataError += new DataGridViewDataErrorEventHandler(this.dgvTabelle_DataError);
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Controls.Add(this.rbDatum);
            this.gbAuswahl.Controls.Add(this.rbAlle);
            this.gbAuswahl.Location = new System.Drawing.Point(11, 282);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(124, 44);
            this.gbAuswahl.TabIndex = 7;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // 
            // rbDatum
            // 
            this.rbDatum.AutoSize = true;
            this.rbDatum.Location = new System.Drawing.Point(60, 19);
            this.rbDatum.Name = "rbDatum";
            this.rbDatum.Size = new System.Drawing.Size(56, 17);
            this.rbDatum.TabIndex = 1;
            this.rbDatum.TabStop = true;
            this.rbDatum.Text = "Datum";
            this.rbDatum.UseVisualStyleBackColor = true;
            this.rbDatum.CheckedChanged += new System.EventHandler(this.rbDatum_CheckedChanged);
            // 
            // rbAlle
            // 
            this.rbAlle.AutoSize = true;
            this.rbAlle.Checked = true;
            this.rbAlle.Location = new System.Drawing.Point(12, 19);
            this.rbAlle.Name = "rbAlle";
            this.rbAlle.Size = new System.Drawing.Size(42, 17);
            this.rbAlle.TabIndex = 0;
            this.rbAlle.TabStop = true;
            this.rbAlle.Text = "Alle";
            this.rbAlle.UseVisualStyleBackColor = true;
            this.rbAlle.CheckedChanged += new System.EventHandler(this.rbAlle_CheckedChanged);
            // 
            // bSpeichern
            // 
            this.bSpeichern.AutoSize = true;
            this.bSpeichern.Enabled = false;
            this.bSpeichern.Location = new System.Drawing.Point(579, 279);
            this.bSpeichern.Name = "bSpeichern";
            this.bSpeichern.Size = new System.Drawing.Size(73, 27);
            this.bSpeichern.TabIndex = 3;
            this.bSpeichern.Text = "Speichern";
            this.bSpeichern.UseVisualStyleBackColor = true;
            this.bSpeichern.Click += new System.EventHandler(this.bSpeichern_Click);
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.AutoSize = true;
            this.bAbbrechen.Enabled = false;
            this.bAbbrechen.Location = new System.Drawing.Point(579, 305);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new System.Drawing.Size(73, 27);
            this.bAbbrechen.TabIndex = 4;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            this.bAbbrechen.Click += new System.EventHandler(this.bAbbrechen_Click);
            // 
            // bLoeschen
            // 
            this.bLoeschen.AutoSize = true;
            this.bLoeschen.Enabled = false;
            this.bLoeschen.Location = new System.Drawing.Point(501, 305);
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new System.Drawing.Size(75, 27);
            this.bLoeschen.TabIndex = 6;
            this.bLoeschen.Text = "Löschen";
            this.bLoeschen.UseVisualStyleBackColor = true;
            this.bLoeschen.Click += new System.EventHandler(this.bLoeschen_Click);
            // 
            // bHinzufuegen
            // 
            this.bHinzufuegen.AutoSize = true;
            this.bHinzufuegen.Location = new System.Drawing.Point(501, 279);
            this.bHinzufuegen.Name = "bHinzufuegen";
            this.bHinzufuegen.Size = new System.Drawing.Size(75, 27);
            this.bHinzufuegen.TabIndex = 5;
            this.bHinzufuegen.Text = "Hinzufügen";
            this.bHinzufuegen.UseVisualStyleBackColor = true;
            this.bHinzufuegen.Click += new System.EventHandler(this.bHinzufuegen_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(655, 305);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(58, 27);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
            this.bHilfe.Location = new System.Drawing.Point(655, 279);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new System.Drawing.Size(58, 27);
            this.bHilfe.TabIndex = 2;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
            // 
            // bKopieren
            // 
            this.bKopieren.Enabled = false;
            this.bKopieren.Location = new System.Drawing.Point(213, 289);
            this.bKopieren.Name = "bKopieren";
            this.bKopieren.Size = new System.Drawing.Size(210, 27);
            this.bKopieren.TabIndex = 8;
            this.bKopieren.Text = "Letzten Datensatz kopieren";
            this.bKopieren.UseVisualStyleBackColor = true;
            this.bKopieren.Click += new System.EventHandler(this.bKopieren_Click);
            // 
            // Messwerte
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 336);
            this.ControlBox = false;
            this.Controls.Add(this.bKopieren);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.bLoeschen);
            this.Controls.Add(this.bHinzufuegen);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.dgvTabelle);
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.bSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Messwerte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Messwerte";
            this.Load += new System.EventHandler(this.Messwerte_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Messwerte_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTabelle)).EndInit();
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
