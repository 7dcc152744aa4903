/*
 * Lists all entries of Befunde.xml in a grid, newest first, and opens the selected one in the
 * Befund detail form. Befunde_Load reads the XML, joins each entry with its doctor from Aerzte.xml
 * by ArztCode, and fills a DataTable that the grid shows through the DataView sicht. The radio
 * buttons narrow that view to rows sharing the current row's date, doctor or specialty, or clear
 * the filter. Each row keeps its XML position in the hidden Zaehler column, and that position is
 * handed to Befund, so sorting and filtering do not change which entry opens.
 */
using System;
using System.Data;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;

namespace PRAXIS_Stick
{
	/// <summary>
	/// Ansicht der gewonnenen Befunde
	/// </summary>
	// BESONDERHEITEN:	Befundliste und Zielzugriffe
	public class Befunde : System.Windows.Forms.Form
	{
		// globale Objekte
		private DataTable		tabelle;
		/// <summary>
		/// sicht is the sorted and filtered view bound to the grid; it is created together with
		/// tabelle on the first load and stays null when Befunde.xml has no entries.
		/// </summary>
		private DataView		sicht;

		// Steuerelemente
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.RadioButton rbArzt;
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.RadioButton rbDatum;
		private System.Windows.Forms.RadioButton rbAlle;
		private System.Windows.Forms.DataGridView dgvBefunde;
		private System.Windows.Forms.RadioButton rbFach;
		private System.Windows.Forms.Button bBefund;
		private System.Windows.Forms.Button bHilfe;

		public Befunde()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
			Tools.Resize(this);
		}

		// Kurzhilfe = F1
		private void Befunde_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)       // F1 Help
			{
				bHilfe_Click(sender, e);
				e.Handled = true;
			}
		}

		// Befunddaten in Anzeigetabelle übernehmen
		private void Befunde_Load(object sender, EventArgs e)
		{
			//--------------------XML Daten einlesen --------------------
			XmlDocument befunde = new XmlDocument();
			befunde.Load(CheckData.GetUserPath() + "Befunde.xml");		
			XmlNode	liste = befunde.DocumentElement;
			XmlNode auswahl;
			int anzahl = liste.SelectNodes("Befund").Count;
			// With no entries the grid stays unbound, and the show button and the filter group are
			// hidden so the handlers that use the view cannot be clicked.
			if (anzahl == 0)
			{
				MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				bBefund.Visible = gbAuswahl.Visible = false;
				return;
			}

			XmlDocument aerzte = new XmlDocument();
			aerzte.Load(CheckData.GetUserPath() + "Aerzte.xml");
			XmlNode arztListe = aerzte.DocumentElement;
			int anzahlArzt = arztListe.SelectNodes("Arzt").Count;
							
			//----------------- Tabelle füllen -----------------------
			try
			{
				// The table and view are built once; a later load only clears the rows and keeps
				// the columns and the binding.
				if(tabelle == null)
				{
					tabelle = new DataTable("Befunde");
					tabelle.Columns.Add("Datum", typeof(DateTime));			// Anzeigespalten
					tabelle.Columns.Add("Arzt", typeof(string));
					tabelle.Columns.Add("Fach", typeof(string));
					tabelle.Columns.Add("Pfad", typeof(string));			// und versteckte Spalten
					tabelle.Columns.Add("Id", typeof(string));
					// Datum, Arzt and Fach are shown, while Pfad, Id and Zaehler are hidden
					// further down by positions 3 to 5, so the column order here must match those
					// indexes.
					tabelle.Columns.Add("Zaehler", typeof(int));
					sicht = new DataView(tabelle);
				}
				else
					tabelle.Clear();

				// Dates in the XML are parsed with German rules, so day-month-year text is read
				// correctly whatever the machine's culture is.
				IFormatProvider provider = new CultureInfo("de-DE");				// wg. Datumsformat
				DataRow zeile;
				for (int i=0; i < anzahl; i++)	
				{
					auswahl = liste.SelectNodes("Befund").Item(i);
					zeile = tabelle.NewRow();
					try
					{
						// A missing or unparsable date leaves the cell DBNull and the row is still
						// added; Pfad and Id are handled the same way.
						zeile["Datum"] = DateTime.Parse(auswahl.SelectSingleNode("Datum").InnerText, provider);
					}
					catch { /**/ }
					try
					{
						zeile["Pfad"] = auswahl.SelectSingleNode("BefundDatei").InnerText;
					}
					catch { /**/ }
					try
					{
						zeile["Id"] = auswahl.SelectSingleNode("Id").InnerText;
					}
					catch { /**/ }
					// Zaehler keeps the entry's position in the XML, which Befund later uses as
					// its index.
					zeile["Zaehler"] = i;												// Indexwert aktuelle Zeile
					
					// Zeilenspalten mit zug. Arzt und Fachrichtung füllen
					try
					{
						string code = auswahl.SelectSingleNode("ArztCode").InnerText;
						for (int j=0; j < anzahlArzt; j++)
						{
							XmlNode arzt = arztListe.SelectNodes("Arzt").Item(j);
							try
							{
								if (code == arzt.SelectSingleNode("ArztCode").InnerText)
								{
									try
									{
										// An empty Zusatz adds nothing; otherwise it is placed in
										// front with a space, e.g. Zusatz Dr., Name A, Vorname B
										// gives Dr. A B. A missing Zusatz, Name or Vorname node
										// leaves the Arzt cell empty.
										zeile["Arzt"] = (arzt.SelectSingleNode("Zusatz").InnerText == "" ? "" : 
											arzt.SelectSingleNode("Zusatz").InnerText + " ") +
											arzt.SelectSingleNode("Name").InnerText + " " + 
											arzt.SelectSingleNode("Vorname").InnerText;
									}
									catch { /**/ }
									try
									{
										zeile["Fach"] = arzt.SelectSingleNode("Fach").InnerText;
									}
									catch { /**/ }
									break;
								}
							}
							catch { /**/ }
						}
					}
					catch { /**/ }
					tabelle.Rows.Add(zeile);							// Zeile in Tabelle einfügen
				}
				
				// DataView als Datenquelle: Datamember soll DataView und nicht Tabelle sein
				dgvBefunde.DataSource = sicht;
				// Columns are addressed by position in table order: 0 is Datum, 1 is Arzt and 2 is
				// Fach.
				dgvBefunde.Columns[0].DefaultCellStyle.Format = "d"; 	// Datum kurz
				dgvBefunde.Columns[0].Width = (int) (80 * Konstanten.SKALA_BREITE);		// 80
				dgvBefunde.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
				dgvBefunde.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvBefunde.Columns[1].Width = (int) (160 * Konstanten.SKALA_BREITE);	// 160
				dgvBefunde.Columns[1].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
				dgvBefunde.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;		// Rest (Fach) Füllen
				dgvBefunde.Columns[3].Visible = dgvBefunde.Columns[4].Visible = 				// versteckte Spalten
					dgvBefunde.Columns[5].Visible = false;

				// Newest entries appear first, and this sort stays in place when a row filter is
				// set or cleared.
				sicht.Sort = "Datum DESC";				// nach Datum absteigend sortieren
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		// Befund in RichTextBox zeigen
		private void bBefund_Click(object sender, EventArgs e)
		{
			// The modal detail form is disposed explicitly after it closes, because ShowDialog
			// does not dispose it.
			Befund auswahl = new Befund((int) dgvBefunde.CurrentRow.Cells["Zaehler"].Value);
			auswahl.ShowDialog();
			auswahl.Dispose();

		}
		private void dgvBefunde_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex -1 is the column header row, which is ignored.
			if (e.RowIndex < 0) return;
			bBefund_Click(sender, e);
		}

		// Gesamtliste
		private void rbAlle_CheckedChanged(object sender, System.EventArgs e)
		{
			// An empty RowFilter shows all rows again while the date sort stays.
			sicht.RowFilter = "";				// Filter löschen
		}

		// Liste nach Arzt - analog nach Fachgebiet und Datum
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

		private void rbSort(string p)
		{
			if(dgvBefunde.Rows.Count == 0) return;		// =keine Sätze ?
			// DBNull and empty strings both become empty text, so a row with no date, doctor or
			// specialty leaves the current filter unchanged.
			if(dgvBefunde.CurrentRow.Cells[p].Value.ToString() == "") return; 	// kein Arzt, Fach, Datum ...

			// Filter auf den Wert der aktuellen Zeile
			sicht.RowFilter = p + "='" + dgvBefunde.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
		}

		// Hilfe
		private void bHilfe_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.HelpNavigator navigator = HelpNavigator.KeywordIndex;
			Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Befunde");
		}

		// zurück zum Hauptmenu
		private void bOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.bOK = new System.Windows.Forms.Button();
			this.rbArzt = new System.Windows.Forms.RadioButton();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.rbFach = new System.Windows.Forms.RadioButton();
			this.rbDatum = new System.Windows.Forms.RadioButton();
			this.rbAlle = new System.Windows.Forms.RadioButton();
			this.dgvBefunde = new System.Windows.Forms.DataGridView();
			this.bBefund = new System.Windows.Forms.Button();
			this.bHilfe = new System.Windows.Forms.Button();
			this.gbAuswahl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBefunde)).BeginInit();
			this.SuspendLayout();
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
			// rbArzt
			// 
			this.rbArzt.AutoSize = true;
			this.rbArzt.Location = new System.Drawing.Point(122, 19);
			this.rbArzt.Name = "rbArzt";
			this.rbArzt.Size = new System.Drawing.Size(43, 17);
			this.rbArzt.TabIndex = 2;
			this.rbArzt.TabStop = true;
			this.rbArzt.Text = "Arzt";
			this.rbArzt.UseVisualStyleBackColor = true;
			this.rbArzt.CheckedChanged += new System.EventHandler(this.rbArzt_CheckedChanged);
			// 
			// gbAuswahl
			// 
			this.gbAuswahl.Controls.Add(this.rbFach);
			this.gbAuswahl.Controls.Add(this.rbArzt);
			this.gbAuswahl.Controls.Add(this.rbDatum);
			this.gbAuswahl.Controls.Add(this.rbAlle);
			this.gbAuswahl.Location = new System.Drawing.Point(12, 283);
			this.gbAuswahl.Name = "gbAuswahl";
			this.gbAuswahl.Size = new System.Drawing.Size(230, 44);
			this.gbAuswahl.TabIndex = 4;
			this.gbAuswahl.TabStop = false;
			this.gbAuswahl.Text = "Auswahl";
			// 
			// rbFach
			// 
			this.rbFach.AutoSize = true;
			this.rbFach.Location = new System.Drawing.Point(171, 19);
			this.rbFach.Name = "rbFach";
			this.rbFach.Size = new System.Drawing.Size(49, 17);
			this.rbFach.TabIndex = 3;
			this.rbFach.TabStop = true;
			this.rbFach.Text = "Fach";
			this.rbFach.UseVisualStyleBackColor = true;
			this.rbFach.CheckedChanged += new System.EventHandler(this.rbFach_CheckedChanged);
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
			// dgvBefunde
			// 
			this.dgvBefunde.AllowUserToAddRows = false;
			this.dgvBefunde.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
			this.dgvBefunde.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvBefunde.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dgvBefunde.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvBefunde.CausesValidation = false;
			this.dgvBefunde.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBefunde.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvBefunde.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgvBefunde.Location = new System.Drawing.Point(12, 10);
			this.dgvBefunde.MultiSelect = false;
			this.dgvBefunde.Name = "dgvBefunde";
			this.dgvBefunde.ReadOnly = true;
			this.dgvBefunde.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBefunde.Size = new System.Drawing.Size(674, 267);
			this.dgvBefunde.TabIndex = 0;
			this.dgvBefunde.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBefunde_CellDoubleClick);
			// 
			// bBefund
			// 
			this.bBefund.AutoSize = true;
			this.bBefund.Location = new System.Drawing.Point(293, 283);
			this.bBefund.Name = "bBefund";
			this.bBefund.Size = new System.Drawing.Size(115, 44);
			this.bBefund.TabIndex = 3;
			this.bBefund.Text = "Befund zeigen";
			this.bBefund.UseVisualStyleBackColor = true;
			this.bBefund.Click += new System.EventHandler(this.bBefund_Click);
			// 
			// bHilfe
			// 
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(459, 283);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(105, 44);
			this.bHilfe.TabIndex = 2;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// 
			// Befunde
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(698, 336);
			this.ControlBox = false;
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.bBefund);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.gbAuswahl);
			this.Controls.Add(this.dgvBefunde);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Befunde";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Befunde";
			this.Load += new System.EventHandler(this.Befunde_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Befunde_KeyUp);
			this.gbAuswahl.ResumeLayout(false);
			this.gbAuswahl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBefunde)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
