/*
 * Builds a read-only list of referrals from UW.xml in the user path, turning each referral's
 * doctor codes into names by looking them up in Aerzte.xml. The rows go into a DataTable, which
 * the grid shows through a DataView sorted newest first. The radio buttons set a row filter on
 * that view, matching the value of the chosen column in the selected row. The show button or a
 * double click opens a detail dialog picked by Program.Land. That dialog gets the record's hidden
 * position in UW.xml, so the link holds after sorting or filtering. If there are no referrals, the
 * show button and the filter group are hidden.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    public class UWen : Form
    {
        /// <summary>
        /// Created once on the first Load and cleared, not recreated, on any later Load, so the
        /// view stays bound to the same table.
        /// </summary>
        private DataTable tabelle = null;
        /// <summary>
        /// Stays null when UW.xml has no referrals, which is why the filter group is hidden in that
        /// case: every filter handler writes to it.
        /// </summary>
        private DataView sicht;
        private IContainer components = null;
        private DataGridView dgvUeberweisungen;
        private Button bOK;
        private GroupBox gbAuswahl;
        private RadioButton rbDatum;
        private RadioButton rbAlle;
        private RadioButton rbFachgebiet;
        private RadioButton rbArzt;
        private Button bUW;
        private RadioButton rbEmpfaenger;
        private Button bHilfe;

        public UWen()
        {
            // Tools.Resize comes after InitializeComponent because it works on the controls
            // created there.
            InitializeComponent();
            // Fenster, Schrift, Bildschirmskalierung
            Tools.Resize(this);
        }

        private void UWen_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 mit HTMLhelp
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void UWen_Load(object sender, EventArgs e)
        {
            // Überweisungen : Lese überwiesene Ärzte ein
            // Koordiniere Ärzte-Codes mit Daten in Aerzte.xml
            // Für die Anzeige benötigt man Arzt, Datum und UWan ; die ID-Spalten lassen sich ausblenden
            XmlDocument dokument = new XmlDocument();
            dokument.Load(CheckData.GetUserPath() + "UW.xml");
            XmlNode root = dokument.DocumentElement;
            XmlNode wurzel;
            // This count is the loop bound below, and each loop index doubles as the referral's
            // position number.
            int maximum = root.SelectNodes("Ueberweisung").Count;
            if (maximum == 0)
            {
                MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Hiding the show button and the filter group keeps the user from reaching
                // handlers that need a bound grid and a view.
                bUW.Visible = gbAuswahl.Visible = false;
                return;
            }
            XmlDocument arztDokument = new XmlDocument();
            // Arztverzeichnis
            arztDokument.Load(CheckData.GetUserPath() + "Aerzte.xml");
            wurzel = arztDokument.DocumentElement;
            int maximumArzt = wurzel.SelectNodes("Arzt").Count;
            // Only the table build and the grid setup are inside this try; loading the two XML
            // files above is not.
            try
            {
                if (tabelle == null)
                {
                    tabelle = new DataTable("Ueberweisungen");
                    // The order of columns fixes the grid indices used further down: 0 Datum, 1
                    // UWan, 2 Quartal, 3 Jahr, 4 Arzt, 5 Id, 6 AbrechnenderArzt, 7 IdA, 8 Zaehler.
                    tabelle.Columns.Add("Datum", typeof(DateTime));
                    tabelle.Columns.Add("UWan", typeof(String));
                    tabelle.Columns.Add("Quartal", typeof(String));
                    tabelle.Columns.Add("Jahr", typeof(String));
                    tabelle.Columns.Add("Arzt", typeof(String));
                    tabelle.Columns.Add("Id", typeof(String));
                    tabelle.Columns.Add("AbrechnenderArzt", typeof(String));
                    tabelle.Columns.Add("IdA", typeof(String));
                    tabelle.Columns.Add("Zaehler", typeof(Int32));
                    // Für die Auswahl
                    sicht = new DataView(tabelle);
                }
                else tabelle.Clear();
                // erzeuge einlesbares Datenformat
                IFormatProvider provider = new CultureInfo("de-DE");
                DataRow datensatz;
                int i;
                XmlNode knoten;
                String kennung;
                DateTime datum;
                int zaehler, j, q;
                XmlNode wurzelArzt;
                XmlNode wurzelAA;
                for (i = 0; i < maximum; i++)
                {
                    knoten = root.SelectNodes("Ueberweisung").Item(i);
                    datensatz = tabelle.NewRow();
                    // The date is parsed with German culture, so 05.03.2023 is 5 March. If the
                    // element is missing or can't be parsed, the cell stays DBNull; the casts
                    // below then throw, and the blocks that catch this leave Quartal and Jahr
                    // empty.
                    try
                    { datensatz["Datum"] = DateTime.Parse(knoten.SelectSingleNode("Datum").InnerText, provider); }
                    catch { }
                    // Das Quartal
                    try
                    {
                        datum = (DateTime)datensatz["Datum"];
                        // Months 1–3 give quarter 1 and 10–12 give quarter 4; August gives
                        // (8-1)/3+1 = 3.
                        q = (datum.Month - 1) / 3 + 1;
                        datensatz["Quartal"] = q.ToString();
                    }
                    catch { }
                    // Das Jahr
                    try
                    {
                        datum = (DateTime)datensatz["Datum"];
                        q = datum.Year % 100;
                        // Two digits with a leading zero: 2023 gives "23" and 2005 gives "05".
                        datensatz["Jahr"] = q.ToString("D2");
                    }
                    catch { }
                    // Überweisung für Fachgebiet  (z. B. "CT-Thorax" oder "Massage")
                    try
                    { datensatz["UWan"] = knoten.SelectSingleNode("UWan").InnerText; }
                    catch { }
                    // Identifikation
                    try
                    { datensatz["Id"] = knoten.SelectSingleNode("Id").InnerText; }
                    catch { }
                    try
                    { datensatz["IdA"] = knoten.SelectSingleNode("IdA").InnerText; }
                    catch { }
                    // Nummer in der Liste, zum Öffnen der Überweisung
                    try
                    { datensatz["Zaehler"] = i; }
                    catch { }
                    kennung = "";
                    // 1. Arztname (über den Überweisung erstellt wird) aus Arztcode :
                    try
                    {
                        // If the referral has no ArztCode, the outer catch skips the lookup and
                        // Arzt stays empty.
                        kennung = knoten.SelectSingleNode("ArztCode").InnerText;
                        for (zaehler = 0; zaehler < maximumArzt; zaehler++)
                        {
                            wurzelArzt = wurzel.SelectNodes("Arzt").Item(zaehler);
                            try
                            {
                                if (kennung == wurzelArzt.SelectSingleNode("ArztCode").InnerText)
                                {
                                    try
                                    {
                                        // Zusatz is put in front with a space only when it isn't
                                        // empty: Zusatz "Dr.", Name "A", Vorname "B" gives "Dr. A
                                        // B", and an empty Zusatz gives "A B".
                                        datensatz["Arzt"] = (wurzelArzt.SelectSingleNode("Zusatz").InnerText == "" ? "" : wurzelArzt.SelectSingleNode("Zusatz").InnerText + " ")
                                        + wurzelArzt.SelectSingleNode("Name").InnerText + " " + wurzelArzt.SelectSingleNode("Vorname").InnerText;
                                    }
                                    catch { }
                                    // The first Arzt entry with the same code wins; the linear
                                    // scan stops there.
                                    break;
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }
                    // 2. Name des abrechnenden Arztes :
                    try
                    {
                        kennung = knoten.SelectSingleNode("AbrechnenderArzt").InnerText;
                        // An empty billing code skips the scan, so the cell stays DBNull.
                        // rbEmpfaenger_CheckedChanged relies on this with its IsNull filter.
                        if (kennung.Length > 0)
                        {
                            for (j = 0; j < maximumArzt; j++)
                            {
                                wurzelAA = wurzel.SelectNodes("Arzt").Item(j);
                                try
                                {
                                    if (kennung == wurzelAA.SelectSingleNode("ArztCode").InnerText)
                                    {
                                        try
                                        { datensatz["AbrechnenderArzt"] = wurzelAA.SelectSingleNode("Name").InnerText + " " + wurzelAA.SelectSingleNode("Vorname").InnerText; }
                                        catch { }
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                    tabelle.Rows.Add(datensatz);
                }
                // Anzeige. Verstecke die Spalten Id, IdA und Zaehler :
                dgvUeberweisungen.DataSource = sicht;
                dgvUeberweisungen.Columns[0].DefaultCellStyle.Format = "d";
                // Fixed widths are multiplied by the shared scale constant so they follow the
                // screen scaling applied in the constructor.
                dgvUeberweisungen.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
                dgvUeberweisungen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvUeberweisungen.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvUeberweisungen.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvUeberweisungen.Columns[1].HeaderText = "Überweisung an";
                dgvUeberweisungen.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvUeberweisungen.Columns[3].Width = dgvUeberweisungen.Columns[2].Width = (int)(50 * Konstanten.SKALA_BREITE);
                dgvUeberweisungen.Columns[3].DefaultCellStyle.Alignment = dgvUeberweisungen.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvUeberweisungen.Columns[4].Width = dgvUeberweisungen.Columns[6].Width = (int)(120 * Konstanten.SKALA_BREITE);
                dgvUeberweisungen.Columns[4].DefaultCellStyle.BackColor = Color.Beige;
                dgvUeberweisungen.Columns[6].HeaderText = "Abrechnender Arzt";
                dgvUeberweisungen.Columns[6].DefaultCellStyle.BackColor = Color.Bisque;
                // Id, IdA and Zaehler are hidden, but the cells can still be read by column name,
                // as bUW_Click does with Zaehler.
                dgvUeberweisungen.Columns[5].Visible = dgvUeberweisungen.Columns[7].Visible = dgvUeberweisungen.Columns[8].Visible = false;
                // Filters set later change only RowFilter, so this newest-first order stays in
                // place.
                sicht.Sort = "Datum DESC";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bUW_Click(object sender, EventArgs e)
        {
            //  Anzeige Überweisung in Textform 
            if (Program.Land == "DE")
            {
                // The cast works because the Zaehler column is typed Int32. MultiSelect is off and
                // rows are selected whole, so CurrentRow is the one highlighted record.
                UW_DE uw = new UW_DE((int)dgvUeberweisungen.CurrentRow.Cells["Zaehler"].Value);
                uw.ShowDialog();
                uw.Dispose();
            }
            else
            {
                UW uw = new UW((int)dgvUeberweisungen.CurrentRow.Cells["Zaehler"].Value);
                uw.ShowDialog();
                uw.Dispose();
            }
        }

        private void rbAlle_CheckedChanged(object sender, EventArgs e)
        {
            // alle Überweisungen
            sicht.RowFilter = "";
        }

        private void rbArzt_CheckedChanged(object sender, EventArgs e)
        {
            // überwiesene Ärzte
            rbSort("Arzt");
        }

        private void rbDatum_CheckedChanged(object sender, EventArgs e)
        {
            // Datum
            rbSort("Datum");
        }

        private void rbEmpfaenger_CheckedChanged(object sender, EventArgs e)
        {
            // Auswahl nach dem abrechnenden Arzt
            if (dgvUeberweisungen.CurrentRow.Cells["AbrechnenderArzt"].Value.ToString() == "")
            { sicht.RowFilter = "IsNull(AbrechnenderArzt,'Null Column')='Null Column'"; }
            else { sicht.RowFilter = "AbrechnenderArzt='" + dgvUeberweisungen.CurrentRow.Cells["AbrechnenderArzt"].Value.ToString().Replace("'", "''") + "'"; }
        }

        private void rbFachgebiet_CheckedChanged(object sender, EventArgs e)
        {
            // Auswahl nach Fachgebiet
            rbSort("UWan");
        }

        /// <summary>
        /// Narrows the view to rows whose column p equals that column in the selected row. With no
        /// rows or an empty value, it returns and the previous filter stays.
        /// </summary>
        private void rbSort(String p)
        {
            if (dgvUeberweisungen.Rows.Count == 0) return;
            // A DBNull cell gives "" from ToString, so rows without a date, doctor or subject
            // don't set a filter.
            if (dgvUeberweisungen.CurrentRow.Cells[p].Value.ToString() == "") return;
            sicht.RowFilter = p + "='" + dgvUeberweisungen.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
        }

        private void dgvUeberweisungen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header, and a double click there doesn't open a
            // referral.
            if (e.RowIndex < 0) return;
            // zeigen eine Überweisung
            bUW_Click(sender, e);
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            // Opens the program's help file at the keyword index entry for referrals. F1 reaches
            // this from anywhere on the form because KeyPreview is on.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Überweisungen");
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Ende
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbAlle is checked before its CheckedChanged handler is attached, so no filter runs while
        /// the form is built. With ControlBox off, the form closes through bOK, which AcceptButton
        /// also binds to Enter.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dgvUeberweisungen = new System.Windows.Forms.DataGridView();
            this.bOK = new System.Windows.Forms.Button();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.rbEmpfaenger = new System.Windows.Forms.RadioButton();
            this.rbArzt = new System.Windows.Forms.RadioButton();
            this.rbDatum = new System.Windows.Forms.RadioButton();
            this.rbAlle = new System.Windows.Forms.RadioButton();
            this.rbFachgebiet = new System.Windows.Forms.RadioButton();
            this.bUW = new System.Windows.Forms.Button();
            this.bHilfe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUeberweisungen)).BeginInit();
            this.gbAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvUeberweisungen
            // 
            this.dgvUeberweisungen.AllowUserToAddRows = false;
            this.dgvUeberweisungen.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
            this.dgvUeberweisungen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUeberweisungen.BackgroundColor = System.Drawing.Color.Khaki;
            this.dgvUeberweisungen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvUeberweisungen.CausesValidation = false;
            this.dgvUeberweisungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUeberweisungen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvUeberweisungen.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgvUeberweisungen.Location = new System.Drawing.Point(12, 10);
            this.dgvUeberweisungen.MultiSelect = false;
            this.dgvUeberweisungen.Name = "dgvUeberweisungen";
            this.dgvUeberweisungen.ReadOnly = true;
            this.dgvUeberweisungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUeberweisungen.Size = new System.Drawing.Size(674, 267);
            this.dgvUeberweisungen.TabIndex = 0;
            this.dgvUeberweisungen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUeberweisungen_CellDoubleClick);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(571, 283);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(115, 44);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Controls.Add(this.rbEmpfaenger);
            this.gbAuswahl.Controls.Add(this.rbArzt);
            this.gbAuswahl.Controls.Add(this.rbDatum);
            this.gbAuswahl.Controls.Add(this.rbAlle);
            this.gbAuswahl.Controls.Add(this.rbFachgebiet);
            this.gbAuswahl.Location = new System.Drawing.Point(12, 283);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(351, 44);
            this.gbAuswahl.TabIndex = 4;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // 
            // rbEmpfaenger
            // 
            this.rbEmpfaenger.AutoSize = true;
            this.rbEmpfaenger.Location = new System.Drawing.Point(236, 19);
            this.rbEmpfaenger.Name = "rbEmpfaenger";
            this.rbEmpfaenger.Size = new System.Drawing.Size(113, 17);
            this.rbEmpfaenger.TabIndex = 4;
            this.rbEmpfaenger.TabStop = true;
            this.rbEmpfaenger.Text = "Abrechnender Arzt";
            this.rbEmpfaenger.UseVisualStyleBackColor = true;
            this.rbEmpfaenger.CheckedChanged += new System.EventHandler(this.rbEmpfaenger_CheckedChanged);
            // 
            // rbArzt
            // 
            this.rbArzt.AutoSize = true;
            this.rbArzt.Location = new System.Drawing.Point(187, 19);
            this.rbArzt.Name = "rbArzt";
            this.rbArzt.Size = new System.Drawing.Size(43, 17);
            this.rbArzt.TabIndex = 3;
            this.rbArzt.TabStop = true;
            this.rbArzt.Text = "Arzt";
            this.rbArzt.UseVisualStyleBackColor = true;
            this.rbArzt.CheckedChanged += new System.EventHandler(this.rbArzt_CheckedChanged);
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
            // rbFachgebiet
            // 
            this.rbFachgebiet.AutoSize = true;
            this.rbFachgebiet.Location = new System.Drawing.Point(122, 19);
            this.rbFachgebiet.Name = "rbFachgebiet";
            this.rbFachgebiet.Size = new System.Drawing.Size(59, 17);
            this.rbFachgebiet.TabIndex = 2;
            this.rbFachgebiet.TabStop = true;
            this.rbFachgebiet.Text = "ÜW an";
            this.rbFachgebiet.UseVisualStyleBackColor = true;
            this.rbFachgebiet.CheckedChanged += new System.EventHandler(this.rbFachgebiet_CheckedChanged);
            // 
            // bUW
            // 
            this.bUW.AutoSize = true;
            this.bUW.Location = new System.Drawing.Point(367, 283);
            this.bUW.Name = "bUW";
            this.bUW.Size = new System.Drawing.Size(115, 44);
            this.bUW.TabIndex = 3;
            this.bUW.Text = "Überweisung zeigen";
            this.bUW.UseVisualStyleBackColor = true;
            this.bUW.Click += new System.EventHandler(this.bUW_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
            this.bHilfe.Location = new System.Drawing.Point(488, 283);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new System.Drawing.Size(77, 44);
            this.bHilfe.TabIndex = 2;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
            // 
            // UWen
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(698, 336);
            this.ControlBox = false;
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bUW);
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.dgvUeberweisungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "UWen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Überweisungen";
            this.Load += new System.EventHandler(this.UWen_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UWen_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUeberweisungen)).EndInit();
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
