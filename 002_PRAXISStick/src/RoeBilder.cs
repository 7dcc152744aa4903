/*
 * Loads the image records from RoeBilder.xml, joins each one with its doctor from Aerzte.xml by
 * ArztCode, and shows the result in a read-only grid, newest first. The DataTable tabelle and its
 * DataView sicht are shared by every handler: Load fills the table, the radio buttons change only
 * the view's RowFilter, and the image button reads the hidden Zaehler column of the current view
 * row. That counter is the record's position among the RoeBild nodes and is what the RoeBild form
 * is opened with. F1, the help button and OK cover the rest of the dialog.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Drawing;

namespace PRAXIS_Stick
{
    public partial class RoeBilder : Form
    {
        public RoeBilder()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on controls that must already exist.
            Tools.Resize(this);
        }

        // Taste F1 auslösen
#region RoeBilder_KeyUp

        private void RoeBilder_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F1 reaches this handler even when a child control
            // has focus. Handled stops the key from going on to that control.
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }
#endregion


#region RoeBilder_Load
        private void RoeBilder_Load(object sender, EventArgs e)
        {
            // Daten für die Röntgenbilder aus RoeBilder.xml laden

            // Datum
            // Organ
            // RoeBildDatei
            // Id
            // ArztCode

            XmlDocument xmlRB = new XmlDocument();
            // Both XML loads sit outside the try below, so a missing or malformed file is not
            // caught by this method's message box.
            xmlRB.Load(CheckData.GetUserPath() + "RoeBilder.xml");
            XmlNode xmlRBele = xmlRB.DocumentElement;
            int anzahlBilder = xmlRBele.SelectNodes("RoeBild").Count;
            if (anzahlBilder == 0)
            {
                MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // With no records the grid stays unbound and tabelle stays null, so only OK and
                // help remain usable.
                bRoeBild.Visible = gbAuswahl.Visible = false;
                return;
            }
            
            
            // Daten für die Ärzte aus Aerzte.xml laden

            // ArztCode
            // Name
            // Vorname
            // Zusatz
            // Fach

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CheckData.GetUserPath() + "Aerzte.xml");
            XmlNode xmlEle = xmlDoc.DocumentElement;
            int anzahlAerzte = xmlEle.SelectNodes("Arzt").Count;


            // DataTable aufbauen

//			Datum
//			Organ
//			Arzt        (z.B.: Name + Vorname)
//			Fach
//			Pfad        (Dateiname des Röntgenbilds)
//			Id
//			Zaehler

            try
            {
                // The table and view are built only once. A later Load empties the rows but keeps
                // the columns and the view that is already bound.
                if (tabelle == null)
                {
                    tabelle = new DataTable("RoeBilder");
                    // The order of these columns is relied on below, where grid columns are
                    // addressed by index: 0 Datum, 1 Organ, 2 Arzt, 3 Fach, and 4 to 6 hidden.
                    tabelle.Columns.Add("Datum", typeof(System.DateTime));
                    tabelle.Columns.Add("Organ", typeof(System.String));
                    tabelle.Columns.Add("Arzt", typeof(System.String));
                    tabelle.Columns.Add("Fach", typeof(System.String));
                    tabelle.Columns.Add("Pfad", typeof(System.String));
                    tabelle.Columns.Add("Id", typeof(System.String));
                    tabelle.Columns.Add("Zaehler", typeof(int));
                    sicht = new DataView(tabelle);
                }
                else
                    tabelle.Clear();

                // Dates are parsed in German day.month.year order, whatever the machine's culture
                // is.
                System.IFormatProvider culture = new System.Globalization.CultureInfo("de-DE", true);
                DataRow dr;
                for (int i = 0; i < anzahlBilder; i++)
                {
                    // für jeden Datensatz in "RoeBilder.xml" bearbeiten
                    XmlNode bild = xmlRBele.SelectNodes("RoeBild").Item(i);
                    // Each field is filled in its own empty catch, so a missing child element
                    // leaves only that cell DBNull. The row is still added.
                    dr = tabelle.NewRow();

                    // Datum                    
                    try
                    {
                        dr["Datum"] = DateTime.Parse(bild.SelectSingleNode("Datum").InnerText, culture);
                    }
                    catch
                    {
                    }

                    // Organ
                    try
                    {
                    // Organ, RoeBildDatei and Id are copied as raw text without any checks.
                    dr["Organ"] = bild.SelectSingleNode("Organ").InnerText;
                    }
                    catch
                    {
                    }

                    // Pfad
                    try
                    {
                        dr["Pfad"] = bild.SelectSingleNode("RoeBildDatei").InnerText;
                    }
                    catch
                    {
                    }

                    // Id
                    try
                    {
                    dr["Id"] = bild.SelectSingleNode("Id").InnerText;
                    }
                    catch
                    {
                    }
                    
                    // Zaehler
                    dr["Zaehler"] = i;

                    // A record with no ArztCode element, or a code with no match, keeps Arzt and
                    // Fach as DBNull.
                    try
                    {
                        // Daten für den Arzt in "Aerzte.xml" suchen mit "Arztcode" starten
                        String arztCode = bild.SelectSingleNode("ArztCode").InnerText;
                        // Linear search through all Arzt nodes. The first doctor whose code
                        // matches wins, and the break skips the rest.
                        for (int k = 0; k < anzahlAerzte; k++)
                        {
                            XmlNode arzt = xmlEle.SelectNodes("Arzt").Item(k);
                            try
                            {
                                // Arzt gefunden
                                if (arztCode == arzt.SelectSingleNode("ArztCode").InnerText)
                                {
                                    // The name is built as Zusatz plus a space (only if Zusatz is
                                    // not empty), then Name, a space and Vorname. For example
                                    // Zusatz "Dr.", Name "N", Vorname "V" gives "Dr. N V". An
                                    // empty Zusatz gives "N V".
                                    try
                                    {                                        
                                        // Zusatz + "" + Name + "" + Vorname
                                        dr["Arzt"] =
                                            (arzt.SelectSingleNode("Zusatz").InnerText == "" ?	 
                                            "" : arzt.SelectSingleNode("Zusatz").InnerText + " ") +
                                            arzt.SelectSingleNode("Name").InnerText + " " +
                                            arzt.SelectSingleNode("Vorname").InnerText;
                                    }
                                    catch
                                    {
                                    }

                                    // Fach
                                    try
                                    {
                                        dr["Fach"] = arzt.SelectSingleNode("Fach").InnerText;
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    tabelle.Rows.Add(dr);
                }
                dgvRoeBilder.DataSource = sicht;
                dgvRoeBilder.Columns[0].DefaultCellStyle.Format = "d";
                // Widths are multiplied by the screen scale and truncated by the int cast. For
                // example, a factor of 1.25 turns 80 into 100 pixels.
                dgvRoeBilder.Columns[0].Width = (int)(80 * Konstanten.SKALA_BREITE);
                dgvRoeBilder.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                dgvRoeBilder.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvRoeBilder.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dgvRoeBilder.Columns[2].Width = (int)(160 * Konstanten.SKALA_BREITE);
                dgvRoeBilder.Columns[2].DefaultCellStyle.BackColor = Color.Beige;

                dgvRoeBilder.Columns[3].DefaultCellStyle.BackColor = Color.WhiteSmoke;

                // Pfad, Id and Zaehler stay in the data for lookups but are hidden from the user.
                dgvRoeBilder.Columns[4].Visible = dgvRoeBilder.Columns[5].Visible = dgvRoeBilder.Columns[6].Visible = false;

                // The sort is on the view, so the grid order differs from the order of the nodes.
                // This is why Zaehler keeps each row's original node index.
                sicht.Sort = "Datum DESC";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
#endregion


#region rbAlle_CheckedChanged

        private void rbAlle_CheckedChanged(object sender, EventArgs e)
        {
            // An empty filter shows every row again.
            sicht.RowFilter = "";
        }
#endregion


#region rbArzt_CheckedChanged

        private void rbArzt_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Arzt");
        }
#endregion


#region rbDatum_CheckedChanged

        private void rbDatum_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Datum");
        }
#endregion


#region rbFach_CheckedChanged

        private void rbFach_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Fach");
        }
#endregion


#region rbOrgan_CheckedChanged

        private void rbOrgan_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Organ");
        }
#endregion


#region rbSort

        /// <summary>
        /// The filter keeps only the rows whose column p equals the value in the current row. Each
        /// call replaces the earlier filter instead of adding to it.
        /// </summary>
        private void rbSort(String p)
        {
            // prüfen, ob keine Datenzeile vorhanden ist
            if (dgvRoeBilder.Rows.Count == 0)
                return;

            // prüfen, ob der Wert in der Zelle leer ist 
            if (dgvRoeBilder.CurrentRow.Cells[p].Value.ToString() == "")
                return;

            // Single quotes are doubled so the value stays one literal. For example, Organ value
            // O'X becomes the filter Organ='O''X'.
            sicht.RowFilter = p + "='" + dgvRoeBilder.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
        }
#endregion


#region bRoeBild_Click

        private void bRoeBild_Click(object sender, EventArgs e)
        {
            // Zaehler is the record's index among the RoeBild nodes, not the visible row position,
            // so it stays valid after sorting and filtering.
            Int32 i = (Int32)dgvRoeBilder.CurrentRow.Cells["Zaehler"].Value;
            RoeBild f = new RoeBild(i);
            // The dialog is modal and is disposed once it closes.
            f.ShowDialog();
            f.Dispose();
        }
#endregion


#region dgvRoeBilder_CellDoubleClick

private void dgvRoeBilder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
{
    // A RowIndex of -1 means the column header was double-clicked. That is ignored, so only data
    // rows open an image.
    if (e.RowIndex < 0) return;
    bRoeBild_Click(sender, e);
}
#endregion


#region bHilfe_Click

private void bHilfe_Click(object sender, EventArgs e)
{
    String fileName;
    System.Windows.Forms.HelpNavigator navigator;

    // The help file is taken from the program path, not the user data path used for the XML files.
    fileName = CheckData.GetPath() + Konstanten.HILFE;
    navigator = HelpNavigator.KeywordIndex;
    // Opens the help file's keyword index at the entry for this dialog.
    System.Windows.Forms.Help.ShowHelp(this, fileName, navigator, "Röntgenbilder");
}
#endregion


#region bOK_Click

        private void bOK_Click(object sender, EventArgs e)
        {
            Close();
        }
#endregion
    }
}
