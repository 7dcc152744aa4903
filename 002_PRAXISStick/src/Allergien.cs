/*
 * Lists the records of an XML file from the user path in a read-only grid, and looks up each
 * record's ArztCode in Aerzte.xml to show the doctor's name and specialty. By default it reads
 * Allergie elements from Allergien.xml. The protected constructor lets a derived form use the same
 * list for another file, element name, date header and help topic. Allergien_Load builds the table
 * once, binds the grid to a DataView sorted with the newest Datum first and styles the columns by
 * position. The radio buttons then filter that view on the selected row's Datum, record, Arzt or
 * Fach value, or clear the filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

namespace PRAXIS_Stick
{
    public class Allergien : System.Windows.Forms.Form
    {
        DataTable tabelle;
        DataView sicht;
        /// <summary>
        /// Defaults for the plain form. element names both the XML elements that are read and the
        /// second table column; kopf is the header of the date column; hilfe is the help keyword.
        /// </summary>
        string datei = "Allergien.xml", element = "Allergie", kopf = "Seit", hilfe = "Allergien";

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton rbArzt;
        private System.Windows.Forms.RadioButton rbDatum;
        private System.Windows.Forms.GroupBox gbAuswahl;
        private System.Windows.Forms.RadioButton rbAlle;
        private System.Windows.Forms.DataGridView dgvAllergien;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bHilfe;
        private System.Windows.Forms.RadioButton rbFach;
        private System.Windows.Forms.RadioButton rbAllergie;

        public Allergien()
        {
            InitializeComponent();
            // Tools.Resize runs after the designer controls exist.
            Tools.Resize(this);
        }

        /// <summary>
        /// Die gleiche Liste fuer eine andere Datei: element benennt die Datensaetze und die Spalte.
        /// </summary>
        protected Allergien(string datei, string element, string kopf, string titel)
            : this()
        {
            // this() has already run InitializeComponent, so the values set here override the
            // designer defaults.
            this.datei = datei;
            // The element name also becomes the caption of the record radio button, so the column,
            // the filter and the caption use the same word.
            this.element = rbAllergie.Text = element;
            this.kopf = kopf;
            hilfe = titel;
            // The title replaces the designer caption after the "PRAXISstick: " prefix and also
            // becomes the help keyword.
            Text = "PRAXISstick: " + titel;
        }

        /// <summary>
        /// KeyPreview is set, so F1 from any control opens the help for the current hilfe keyword.
        /// </summary>
        private void Allergien_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void Allergien_Load(object sender, EventArgs e)
        {
            XmlDocument DocAllergien = new XmlDocument();
            DocAllergien.Load(CheckData.GetUserPath() + datei);
            XmlNode ndAllergien = DocAllergien.DocumentElement;
            XmlNode ndAerzte;
            int	anzAll = ndAllergien.SelectNodes(element).Count;
            // With no matching elements the method stops: it shows a notice and hides the choice
            // group, and Aerzte.xml is not read.
            if (anzAll == 0)
            {
                MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                gbAuswahl.Visible = false;
                return;
            }
            else
            {
                XmlDocument DocAerzte = new XmlDocument();
                DocAerzte.Load(CheckData.GetUserPath() + "Aerzte.xml");
                ndAerzte = DocAerzte.DocumentElement;
                int anzArzt = ndAerzte.SelectNodes("Arzt").Count;

                try
                {
                    // Columns are built only once; if the table already exists it is cleared and
                    // the same DataView is kept.
                    if (tabelle == null)
                    {
                        tabelle = new DataTable("Allergien");
                        tabelle.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
                        // The column is named after element so that zeile[element] and
                        // rbSort(element) find it. A name equal to Datum, Arzt, Fach or Id would
                        // make Add throw, and that error reaches the outer catch.
                        tabelle.Columns.Add(element, System.Type.GetType("System.String"));
                        tabelle.Columns.Add("Arzt", typeof(string));
                        tabelle.Columns.Add("Fach", typeof(string));
                        tabelle.Columns.Add("Id", typeof(string));

                        sicht = new DataView(tabelle);
                    }
                    else
                    {
                        tabelle.Clear();
                    }

                    DataRow zeile;
                    String arztCode;
                    XmlNode nd;
                    // Dates are parsed in German day.month.year order.
                    IFormatProvider culture = new CultureInfo ("DE-de", true);
                    for (int i = 0; i < anzAll; i++)
                    {
                        arztCode = "";
                        nd = ndAllergien.SelectNodes(element).Item(i);
                        zeile = tabelle.NewRow();
                        // Each field has its own try, so a missing node or a bad date leaves just
                        // that cell empty and the row is still added.
                        try
                        {
                            zeile["Datum"] = DateTime.Parse(
                                nd.SelectSingleNode("Datum").InnerText, culture);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The text always comes from a Bezeichnung child, whatever element is.
                            zeile[element] = nd.SelectSingleNode("Bezeichnung").InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            zeile["Id"] = nd.SelectSingleNode("Id").InnerText;
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Without an ArztCode this throws and Arzt and Fach stay empty.
                            // Otherwise the first doctor whose ArztCode matches fills both fields
                            // and ends the search.
                            arztCode = nd.SelectSingleNode("ArztCode").InnerText;
                            for (int j = 0; j < anzArzt; j++)
                            {
                                XmlNode nd1 = ndAerzte.SelectNodes("Arzt").Item(j);
                                try
                                {
                                    if (arztCode == nd1.SelectSingleNode("ArztCode").InnerText)
                                    {
                                        try
                                        {
                                            // Builds Zusatz Name Vorname, leaving out Zusatz and
                                            // its space when it is empty.
                                            zeile["Arzt"] =
                                                (nd1.SelectSingleNode("Zusatz").InnerText == "" ?
                                                "" : nd1.SelectSingleNode("Zusatz").InnerText + " ") +
                                                nd1.SelectSingleNode("Name").InnerText + " " +
                                                nd1.SelectSingleNode("Vorname").InnerText;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            zeile["Fach"] = nd1.SelectSingleNode("Fach").InnerText;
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
                        tabelle.Rows.Add(zeile);
                    }

                    // Styling goes by index and assumes the order Datum, element, Arzt, Fach, Id.
                    dgvAllergien.DataSource = sicht;
                    dgvAllergien.Columns[0].DefaultCellStyle.Format = "d";
                    // The date column header comes from kopf, which is Seit for the plain form.
                    dgvAllergien.Columns[0].HeaderText = kopf;
                    dgvAllergien.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
                    dgvAllergien.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                    dgvAllergien.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // The record column takes the remaining width.
                    dgvAllergien.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dgvAllergien.Columns[2].DefaultCellStyle.BackColor = Color.Beige;
                    dgvAllergien.Columns[3].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    // Id stays in the table but is hidden.
                    dgvAllergien.Columns[4].Visible = false;
                    // Newest date first.
                    sicht.Sort = "Datum DESC";
                }
                catch (Exception ex)
                {
                    // Errors outside the per-field tries, such as a failing column Add, are only
                    // shown as a message.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// CheckedChanged also fires for the button that loses the check, so the previous filter
        /// handler runs as well.
        /// </summary>
        private void rbAlle_CheckedChanged(object sender, System.EventArgs e)
        {
            sicht.RowFilter = "";
        }

        private void rbAllergie_CheckedChanged(object sender, System.EventArgs e)
        {
            rbSort(element);
        }

        private void rbArzt_CheckedChanged(object sender, System.EventArgs e)
        {
            rbSort("Arzt");
        }

        private void rbDatum_CheckedChanged(object sender, System.EventArgs e)
        {
            // Datum goes through the same string comparison in rbSort as the text columns, using
            // the selected row's cell text.
            rbSort("Datum");
        }

        private void rbFach_CheckedChanged(object sender, System.EventArgs e)
        {
            rbSort("Fach");
        }

        /// <summary>
        /// Keeps only rows whose column p equals the selected row's value, and leaves the filter
        /// unchanged when the grid is empty or that value is empty. Quotes are doubled for the
        /// RowFilter literal, so a'b becomes 'a''b'.
        /// </summary>
        private void rbSort(String p)
        {
            if (dgvAllergien.Rows.Count == 0)
            {
                return;
            }
            if (dgvAllergien.CurrentRow.Cells[p].Value.ToString() == "")
            {
                return;
            }
            sicht.RowFilter = p + "='" +
                dgvAllergien.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
        }

        /// <summary>
        /// Uses hilfe rather than a fixed topic, so a form made through the protected constructor
        /// opens its own index entry.
        /// </summary>
        private void bHilfe_Click(object sender, System.EventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.KeywordIndex;
            // Zeige Hilfedatei
            Help.ShowHelp(
                this, CheckData.GetPath() + Konstanten.HILFE,
                navigator, hilfe);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// rbAlle starts checked, so the list opens unfiltered. Single full-row selection makes
        /// CurrentRow the row that rbSort reads.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rbArzt = new System.Windows.Forms.RadioButton();
            this.rbDatum = new System.Windows.Forms.RadioButton();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.rbAllergie = new System.Windows.Forms.RadioButton();
            this.rbFach = new System.Windows.Forms.RadioButton();
            this.rbAlle = new System.Windows.Forms.RadioButton();
            this.dgvAllergien = new System.Windows.Forms.DataGridView();
            this.bOK = new System.Windows.Forms.Button();
            this.bHilfe = new System.Windows.Forms.Button();
            this.gbAuswahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllergien)).BeginInit();
            this.SuspendLayout();
            // rbArzt
            this.rbArzt.AutoSize = true;
            this.rbArzt.Location = new System.Drawing.Point(187, 19);
            this.rbArzt.Name = "rbArzt";
            this.rbArzt.Size = new System.Drawing.Size(43, 17);
            this.rbArzt.TabIndex = 3;
            this.rbArzt.TabStop = true;
            this.rbArzt.Text = "Arzt";
            this.rbArzt.UseVisualStyleBackColor = true;
            this.rbArzt.CheckedChanged += new System.EventHandler(this.rbArzt_CheckedChanged);
            // rbDatum
            this.rbDatum.AutoSize = true;
            this.rbDatum.Location = new System.Drawing.Point(60, 19);
            this.rbDatum.Name = "rbDatum";
            this.rbDatum.Size = new System.Drawing.Size(56, 17);
            this.rbDatum.TabIndex = 1;
            this.rbDatum.TabStop = true;
            this.rbDatum.Text = "Datum";
            this.rbDatum.UseVisualStyleBackColor = true;
            this.rbDatum.CheckedChanged += new System.EventHandler(this.rbDatum_CheckedChanged);
            // gbAuswahl
            this.gbAuswahl.Controls.Add(this.rbAllergie);
            this.gbAuswahl.Controls.Add(this.rbFach);
            this.gbAuswahl.Controls.Add(this.rbArzt);
            this.gbAuswahl.Controls.Add(this.rbDatum);
            this.gbAuswahl.Controls.Add(this.rbAlle);
            this.gbAuswahl.Location = new System.Drawing.Point(12, 285);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(292, 44);
            this.gbAuswahl.TabIndex = 3;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // rbAllergie
            this.rbAllergie.AutoSize = true;
            this.rbAllergie.Location = new System.Drawing.Point(122, 19);
            this.rbAllergie.Name = "rbAllergie";
            this.rbAllergie.Size = new System.Drawing.Size(59, 17);
            this.rbAllergie.TabIndex = 2;
            this.rbAllergie.TabStop = true;
            this.rbAllergie.Text = "Allergie";
            this.rbAllergie.UseVisualStyleBackColor = true;
            this.rbAllergie.CheckedChanged += new System.EventHandler(this.rbAllergie_CheckedChanged);
            // rbFach
            this.rbFach.AutoSize = true;
            this.rbFach.Location = new System.Drawing.Point(236, 19);
            this.rbFach.Name = "rbFach";
            this.rbFach.Size = new System.Drawing.Size(49, 17);
            this.rbFach.TabIndex = 4;
            this.rbFach.TabStop = true;
            this.rbFach.Text = "Fach";
            this.rbFach.UseVisualStyleBackColor = true;
            this.rbFach.CheckedChanged += new System.EventHandler(this.rbFach_CheckedChanged);
            // rbAlle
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
            // dgvAllergien
            this.dgvAllergien.AllowUserToAddRows = false;
            this.dgvAllergien.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
            this.dgvAllergien.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAllergien.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgvAllergien.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAllergien.CausesValidation = false;
            this.dgvAllergien.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAllergien.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvAllergien.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgvAllergien.Location = new System.Drawing.Point(12, 12);
            this.dgvAllergien.MultiSelect = false;
            this.dgvAllergien.Name = "dgvAllergien";
            this.dgvAllergien.ReadOnly = true;
            this.dgvAllergien.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAllergien.Size = new System.Drawing.Size(674, 267);
            this.dgvAllergien.TabIndex = 0;
            // bOK
            this.bOK.Location = new System.Drawing.Point(571, 285);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(115, 44);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // bHilfe
            this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
            this.bHilfe.Location = new System.Drawing.Point(460, 285);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new System.Drawing.Size(105, 44);
            this.bHilfe.TabIndex = 2;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
            // Allergien
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 336);
            this.ControlBox = false;
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.dgvAllergien);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Allergien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Allergien";
            this.Load += new System.EventHandler(this.Allergien_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Allergien_KeyUp);
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAllergien)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
