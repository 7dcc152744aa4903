/*
 * Shows a read-only list of operations from Operationen.xml in the user path, each joined to a
 * doctor from Aerzte.xml by ArztCode to fill in the doctor's name and specialty. On Load the rows
 * go into a DataTable, and the grid is bound to a DataView over it, sorted newest first. The radio
 * buttons narrow that view to rows that share the current row's value in one column, and "Alle"
 * clears the filter. F1 and the Hilfe button open the help file at the "Operationen" keyword.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    public class Operationen : Form
    {
        /// <summary>
        /// Created on the first Load and cleared on later ones, so the same table and view are
        /// reused. The grid binds to sicht, so its Sort and RowFilter decide what is shown.
        /// </summary>
        private DataTable tabelle;
        private DataView sicht;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbAuswahl;
        private RadioButton rbArzt;
        private RadioButton rbDatum;
        private RadioButton rbAlle;
        private DataGridView dgvOperationen;
        private Button bOK;
        private Button bHilfe;
        private RadioButton rbFach;
        private RadioButton rbOperation;

        public Operationen()
        {
            InitializeComponent();

            Tools.Resize(this);
        }

        private void Operationen_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees F1 even while the grid
            // has focus. Setting Handled stops the key from being processed further.
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);

                e.Handled = true;
            }
        }

        private void Operationen_Load(object sender, EventArgs e)
        {
            // Dateien laden
            XmlDocument doc = new XmlDocument();

            doc.Load(CheckData.GetUserPath() + "Operationen.xml");

            XmlNode root = doc.DocumentElement;

            XmlNode node;

            // With no Operation entries the selection group is hidden and the grid is never bound.
            // Later radio clicks are then harmless, because rbSort returns when the grid has no
            // rows.
            int count = root.SelectNodes("Operation").Count;

            // falls keine Einträge vorhanden sind
            if (count == 0)
            {
                MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                gbAuswahl.Visible = false;

                return;
            }

            XmlDocument aerzte = new XmlDocument();

            aerzte.Load(CheckData.GetUserPath() + "Aerzte.xml");

            node = aerzte.DocumentElement;

            int countArzt = node.SelectNodes("Arzt").Count;

            try
            {
                if (this.tabelle == null)
                {
                    this.tabelle = new DataTable("Operationen");

                    this.tabelle.Columns.Add("Datum", typeof(DateTime));
                    this.tabelle.Columns.Add("Operation", typeof(String));
                    this.tabelle.Columns.Add("Arzt", typeof(String));
                    this.tabelle.Columns.Add("Fach", typeof(String));
                    this.tabelle.Columns.Add("Id", typeof(String));

                    this.sicht = new DataView(this.tabelle);
                }
                else
                {
                    this.tabelle.Clear();
                }

                IFormatProvider culture = new CultureInfo("de-DE");

                DataRow r;

                // Each field is set in its own try block. A missing element makes SelectSingleNode
                // return null and throw, and an unparsable date also throws; either leaves only
                // that column as DBNull while the row is still added.
                for (int i = 0; i < count; i++)
                {
                    string code = "";

                    XmlNode node_L = root.SelectNodes("Operation").Item(i);

                    r = this.tabelle.NewRow();

                    try
                    {
                        // The de-DE culture reads dates in day.month.year order, whatever the
                        // machine's own culture is.
                        r["Datum"] = DateTime.Parse(node_L.SelectSingleNode("Datum").InnerText, culture);
                    }
                    catch { }
                    try
                    {
                        r["Operation"] = node_L.SelectSingleNode("Bezeichnung").InnerText;
                    }
                    catch { }
                    try
                    {
                        r["Id"] = node_L.SelectSingleNode("Id").InnerText;
                    }
                    catch { }
                    try
                    {
                        code = node_L.SelectSingleNode("ArztCode").InnerText;  // ArztCode

                        // This is a linear search over all doctors for each operation. The break
                        // makes the first matching ArztCode win, and with no match Arzt and Fach
                        // stay DBNull.
                        for (int j = 0; j < countArzt; j++)
                        {
                            XmlNode node_a = node.SelectNodes("Arzt").Item(j);

                            try
                            {
                                if (code == node_a.SelectSingleNode("ArztCode").InnerText)
                                {
                                    try
                                    {
                                        // Zusatz is placed first with a trailing space only when
                                        // it is non-empty. For example, Zusatz "X", Name "N" and
                                        // Vorname "V" give "X N V", while an empty Zusatz gives "N
                                        // V".
                                        r["Arzt"] = (node_a.SelectSingleNode("Zusatz").InnerText == "" ? "" : node_a.SelectSingleNode("Zusatz").InnerText + " ") +
                                                     node_a.SelectSingleNode("Name").InnerText + " " + node_a.SelectSingleNode("Vorname").InnerText;
                                    }
                                    catch { }
                                    try
                                    {
                                        r["Fach"] = node_a.SelectSingleNode("Fach").InnerText;
                                    }
                                    catch { }

                                    break;
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }

                    this.tabelle.Rows.Add(r);
                }

                // The grid's columns are generated in the order they were added to the table: 0
                // Datum, 1 Operation, 2 Arzt, 3 Fach, 4 Id. That is why Id at index 4 is hidden.
                this.dgvOperationen.DataSource = this.sicht;
                this.dgvOperationen.Columns[0].DefaultCellStyle.Format = "d";
                this.dgvOperationen.Columns[0].HeaderText = "Am";
                this.dgvOperationen.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
                this.dgvOperationen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
                this.dgvOperationen.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dgvOperationen.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dgvOperationen.Columns[2].DefaultCellStyle.BackColor = Color.Beige;
                this.dgvOperationen.Columns[3].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                this.dgvOperationen.Columns[4].Visible = false;

                this.sicht.Sort = "Datum DESC";
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message);
            }
        }

        private void rbAlle_CheckedChanged(object sender, EventArgs e)
        {
            // An empty RowFilter shows every row of the table again.
            this.sicht.RowFilter = "";
        }
        private void rbArzt_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Arzt");
        }
        private void rbDatum_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Datum");
        }
        private void rbFach_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Fach");
        }
        private void rbOperation_CheckedChanged(object sender, EventArgs e)
        {
            rbSort("Operation");
        }

        /// <summary>
        /// Filters the view to rows whose column p equals the current row's value in that column.
        /// An empty grid or an empty value, which also covers DBNull, returns early and leaves the
        /// previous filter in place.
        /// </summary>
        private void rbSort(string p)
        {
            if (this.dgvOperationen.Rows.Count == 0) return;

            if (this.dgvOperationen.CurrentRow.Cells[p].Value.ToString() == "")return;

            // Single quotes are doubled to escape them in the DataView expression, so a value like
            // O'N becomes the literal 'O''N'.
            this.sicht.RowFilter = p + "='" + this.dgvOperationen.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";            
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator navigator = HelpNavigator.KeywordIndex;

            // KeywordIndex opens the help file's index at the keyword "Operationen". The help file
            // path is built from CheckData.GetPath() plus Konstanten.HILFE.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Operationen");
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when it exists and the call comes from
            // Dispose() rather than the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires up their events. rbAlle starts checked, so the list first
        /// opens unfiltered.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            this.gbAuswahl = new GroupBox();
            this.rbOperation = new RadioButton();
            this.rbFach = new RadioButton();
            this.rbArzt = new RadioButton();
            this.rbDatum = new RadioButton();
            this.rbAlle = new RadioButton();
            this.dgvOperationen = new DataGridView();
            this.bOK = new Button();
            this.bHilfe = new Button();
            this.gbAuswahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperationen)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Controls.Add(this.rbOperation);
            this.gbAuswahl.Controls.Add(this.rbFach);
            this.gbAuswahl.Controls.Add(this.rbArzt);
            this.gbAuswahl.Controls.Add(this.rbDatum);
            this.gbAuswahl.Controls.Add(this.rbAlle);
            this.gbAuswahl.Location = new Point(12, 285);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new Size(305, 44);
            this.gbAuswahl.TabIndex = 3;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // 
            // rbOperation
            // 
            this.rbOperation.AutoSize = true;
            this.rbOperation.Location = new Point(122, 19);
            this.rbOperation.Name = "rbOperation";
            this.rbOperation.Size = new Size(71, 17);
            this.rbOperation.TabIndex = 2;
            this.rbOperation.TabStop = true;
            this.rbOperation.Text = "Operation";
            this.rbOperation.UseVisualStyleBackColor = true;
            this.rbOperation.CheckedChanged += new EventHandler(this.rbOperation_CheckedChanged);
            // 
            // rbFach
            // 
            this.rbFach.AutoSize = true;
            this.rbFach.Location = new Point(248, 19);
            this.rbFach.Name = "rbFach";
            this.rbFach.Size = new Size(49, 17);
            this.rbFach.TabIndex = 4;
            this.rbFach.TabStop = true;
            this.rbFach.Text = "Fach";
            this.rbFach.UseVisualStyleBackColor = true;
            this.rbFach.CheckedChanged += new EventHandler(this.rbFach_CheckedChanged);
            // 
            // rbArzt
            // 
            this.rbArzt.AutoSize = true;
            this.rbArzt.Location = new Point(199, 19);
            this.rbArzt.Name = "rbArzt";
            this.rbArzt.Size = new Size(43, 17);
            this.rbArzt.TabIndex = 3;
            this.rbArzt.TabStop = true;
            this.rbArzt.Text = "Arzt";
            this.rbArzt.UseVisualStyleBackColor = true;
            this.rbArzt.CheckedChanged += new EventHandler(this.rbArzt_CheckedChanged);
            // 
            // rbDatum
            // 
            this.rbDatum.AutoSize = true;
            this.rbDatum.Location = new Point(60, 19);
            this.rbDatum.Name = "rbDatum";
            this.rbDatum.Size = new Size(56, 17);
            this.rbDatum.TabIndex = 1;
            this.rbDatum.TabStop = true;
            this.rbDatum.Text = "Datum";
            this.rbDatum.UseVisualStyleBackColor = true;
            this.rbDatum.CheckedChanged += new EventHandler(this.rbDatum_CheckedChanged);
            // 
            // rbAlle
            // 
            this.rbAlle.AutoSize = true;
            this.rbAlle.Checked = true;
            this.rbAlle.Location = new Point(12, 19);
            this.rbAlle.Name = "rbAlle";
            this.rbAlle.Size = new Size(42, 17);
            this.rbAlle.TabIndex = 0;
            this.rbAlle.TabStop = true;
            this.rbAlle.Text = "Alle";
            this.rbAlle.UseVisualStyleBackColor = true;
            this.rbAlle.CheckedChanged += new EventHandler(this.rbAlle_CheckedChanged);
            // 
            // dgvOperationen
            // 
            this.dgvOperationen.AllowUserToAddRows = false;
            this.dgvOperationen.AllowUserToDeleteRows = false;
            alternatingStyle.ForeColor = Color.FromArgb(0, 0, 192);
            alternatingStyle.SelectionBackColor = Color.FromArgb(255, 255, 192);
            alternatingStyle.SelectionForeColor = Color.Maroon;
            this.dgvOperationen.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvOperationen.BackgroundColor = Color.AliceBlue;
            this.dgvOperationen.BorderStyle = BorderStyle.Fixed3D;
            this.dgvOperationen.CausesValidation = false;
            this.dgvOperationen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOperationen.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvOperationen.GridColor = SystemColors.ControlText;
            this.dgvOperationen.Location = new Point(12, 12);
            this.dgvOperationen.MultiSelect = false;
            this.dgvOperationen.Name = "dgvOperationen";
            this.dgvOperationen.ReadOnly = true;
            this.dgvOperationen.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvOperationen.Size = new Size(674, 267);
            this.dgvOperationen.TabIndex = 0;
            // 
            // bOK
            // 
            this.bOK.Location = new Point(571, 285);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(115, 44);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(460, 285);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(105, 44);
            this.bHilfe.TabIndex = 2;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // Operationen
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(698, 336);
            this.ControlBox = false;
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.dgvOperationen);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Operationen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Operationen";
            this.Load += new EventHandler(this.Operationen_Load);
            this.KeyUp += new KeyEventHandler(this.Operationen_KeyUp);
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOperationen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
