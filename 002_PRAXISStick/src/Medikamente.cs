/*
 * Reads Medikamente.xml and Aerzte.xml from the user path and joins each medication to its doctor
 * through ArztCode. The result goes into one table that the grid shows through a DataView sorted
 * by date, newest first. The radio buttons set a RowFilter on that shared view, based on the value
 * the current grid row holds in the chosen column, and "Alle" clears it. F1 and the help button
 * open the help file at the "Medikamente" keyword.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick {
    public partial class Medikamente : Form {

        #region Initialisation

        /// <summary>
        /// One row per Medikament node, with columns in the order Datum, Medikament, Dosis, Arzt,
        /// Fach, Id. The grid formatting in Medikamente_Load addresses them by this index.
        /// </summary>
        private DataTable tabelle;
        /// <summary>
        /// View over tabelle bound to the grid. Sorting and radio-button filters change only this
        /// view, never the table rows.
        /// </summary>
        private DataView sicht;

        public Medikamente() {
            InitializeComponent();
            Tools.Resize(this);
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see F1 before the focused control does.
        /// </summary>
        private void Medikamente_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                bHilfe_Click(sender, e);
                e.Handled=true;
            }
        }

        private void Medikamente_Load(object sender, EventArgs e) {
            int KIAnzahl;
            XmlDocument xmlKI = new XmlDocument();
            xmlKI.Load(CheckData.GetUserPath()+"Medikamente.xml");
            XmlNode KIknoten = xmlKI.DocumentElement;
            KIAnzahl = KIknoten.SelectNodes("Medikament").Count;
            // With no Medikament nodes the selection group is hidden and the grid stays unbound.
            if (KIAnzahl==0) {
                MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                gbAuswahl.Visible=false;
                return;
            }
            int ArztAnzahl;
            XmlDocument xmlArzt = new XmlDocument();
            xmlArzt.Load(CheckData.GetUserPath()+"Aerzte.xml");
            XmlNode Arztknoten = xmlArzt.DocumentElement;
            ArztAnzahl = Arztknoten.SelectNodes("Arzt").Count;
            string arztschl;
            try {
                // Table and view are built only on the first load. A later load empties the rows
                // but keeps the columns and the binding.
                if (tabelle==null) {
                    tabelle = new DataTable("Medikamente");
                    tabelle.Columns.Add("Datum",typeof(DateTime));
                    tabelle.Columns.Add("Medikament",typeof(string));
                    tabelle.Columns.Add("Dosis",typeof(string));
                    tabelle.Columns.Add("Arzt",typeof(string));
                    tabelle.Columns.Add("Fach",typeof(string));
                    tabelle.Columns.Add("Id",typeof(string));
                    sicht = new DataView(tabelle);
                }
                else {
                    tabelle.Clear();
                }
                // German culture means a Datum text like "03.04.2020" is parsed as day 3, month 4.
                IFormatProvider MyCulture = new CultureInfo("de-DE");
                // Medikamente einlesen
                for (int i = 0; i<KIAnzahl; i++) {
                    XmlNode KIzeile = KIknoten.SelectNodes("Medikament").Item(i);
                    DataRow newRow = tabelle.NewRow();
                    // Each field has its own try, so a missing or unparsable node leaves only that
                    // cell DBNull and the row is still added.
                    try { newRow["Datum"]=DateTime.Parse(KIzeile.SelectSingleNode("Datum").InnerText, MyCulture); }
                    catch { }
                    try { newRow["Medikament"]=KIzeile.SelectSingleNode("Bezeichnung").InnerText; }
                    catch { }
                    try { newRow["Dosis"]=KIzeile.SelectSingleNode("Dosis").InnerText; }
                    catch { }
                    try { newRow["Id"]=KIzeile.SelectSingleNode("Id").InnerText; }
                    catch { }
                    try {
                        // Linear search for the first doctor with the same ArztCode. If nothing
                        // matches, or the medication has no ArztCode, Arzt and Fach stay empty.
                        arztschl=KIzeile.SelectSingleNode("ArztCode").InnerText;
                        for (int j = 0; j<ArztAnzahl; j++) {
                            XmlNode Arztzeile = Arztknoten.SelectNodes("Arzt").Item(j);
                            try {
                                if (arztschl==Arztzeile.SelectSingleNode("ArztCode").InnerText) {
                                    // The name is built as "Zusatz Name Vorname". An empty Zusatz
                                    // drops the leading part and its space, giving "Name Vorname".
                                    try { newRow["Arzt"]= (Arztzeile.SelectSingleNode("Zusatz").InnerText=="" ? "" : Arztzeile.SelectSingleNode("Zusatz").InnerText+" ")+Arztzeile.SelectSingleNode("Name").InnerText+" "+Arztzeile.SelectSingleNode("Vorname").InnerText; }
                                    catch { }
                                    try { newRow["Fach"]=Arztzeile.SelectSingleNode("Fach").InnerText; }
                                    catch { }
                                    break;
                                }
                            }
                            catch {
                            }
                        }
                    }
                    catch {
                    }
                    tabelle.Rows.Add(newRow);
                }
                dgvMedikamente.DataSource=sicht;
                // "d" is the short date pattern. Widths are multiplied by Konstanten.SKALA_BREITE,
                // so a factor of 1.5 would make the date column 105 pixels wide.
                dgvMedikamente.Columns[0].DefaultCellStyle.Format="d";
                dgvMedikamente.Columns[0].HeaderText="Seit";
                dgvMedikamente.Columns[0].Width=(int)(70*Konstanten.SKALA_BREITE);
                dgvMedikamente.Columns[0].DefaultCellStyle.BackColor=Color.LightCyan;
                dgvMedikamente.Columns[0].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
                dgvMedikamente.Columns[1].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
                dgvMedikamente.Columns[2].SortMode=DataGridViewColumnSortMode.NotSortable;
                dgvMedikamente.Columns[2].Width=(int)(110*Konstanten.SKALA_BREITE);
                dgvMedikamente.Columns[2].DefaultCellStyle.BackColor=Color.Gainsboro;
                dgvMedikamente.Columns[2].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
                dgvMedikamente.Columns[3].DefaultCellStyle.BackColor=Color.Beige;
                dgvMedikamente.Columns[4].DefaultCellStyle.BackColor=Color.WhiteSmoke;
                // Id is kept in the table but not shown.
                dgvMedikamente.Columns[5].Visible=false;
                // Sortieren absteigend nach Datum
                sicht.Sort="Datum DESC";
            }
            catch (Exception ex) {
                // Errors are shown as a message. Rows added before the failure remain in the
                // table.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Radiobuttons (Auswahl)

        /// <summary>
        /// An empty RowFilter shows every row again.
        /// </summary>
        private void rbAlle_CheckedChanged(object sender, EventArgs e) {
            sicht.RowFilter="";
        }

        private void rbArzt_CheckedChanged(object sender, EventArgs e) {
            rbSort("Arzt");
        }

        private void rbDatum_CheckedChanged(object sender, EventArgs e) {
            rbSort("Datum");
        }

        private void rbFach_CheckedChanged(object sender, EventArgs e) {
            rbSort("Fach");
        }

        private void rbMedikament_CheckedChanged(object sender, EventArgs e) {
            rbSort("Medikament");
        }

        /// <summary>
        /// Keeps only rows whose column p equals the current row's value. For example, a current
        /// row with Fach "Innere" gives "Fach='Innere'", and single quotes are doubled to escape
        /// them in the filter expression. An empty grid or an empty value leaves the filter
        /// unchanged.
        /// </summary>
        private void rbSort(string p) {
            if (dgvMedikamente.Rows.Count==0) {
                return;
            }
            if (dgvMedikamente.CurrentRow.Cells[p].Value.ToString()=="") {
                return;
            }
            sicht.RowFilter=p+"='"+dgvMedikamente.CurrentRow.Cells[p].Value.ToString().Replace("'", "''")+"'";
        }

        #endregion

        #region Schaltflächen

        /// <summary>
        /// Opens the help file found in the program path, at the keyword index entry "Medikamente".
        /// </summary>
        private void bHilfe_Click(object sender, EventArgs e) {
            HelpNavigator Navigator = System.Windows.Forms.HelpNavigator.KeywordIndex;
            Help.ShowHelp(this, CheckData.GetPath()+Konstanten.HILFE,Navigator,"Medikamente");
        }

        /// <summary>
        /// The form has no control box, so this button is its close action.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

    }
}
