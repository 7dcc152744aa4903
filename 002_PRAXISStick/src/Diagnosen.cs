/*
 * Lists the entries of Diagnosen.xml in a read-only grid, newest first. Each diagnosis is joined
 * to the doctor in Aerzte.xml whose ArztCode matches, and that doctor's name and Fach are shown.
 * The table is built on the first load, the view sicht is bound to the grid, and the radio buttons
 * change only that view's RowFilter. Arzt, Datum, ICD and Fach keep the rows whose value in that
 * column equals the value in the currently selected row; Alle shows all rows again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

namespace PRAXIS_Stick {
	/// <summary>
	/// Zusammfassende Beschreibung für Diagnosen.
	/// </summary>
	public class Diagnosen : System.Windows.Forms.Form {
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.RadioButton rbArzt;
		private System.Windows.Forms.RadioButton rbDatum;
		private System.Windows.Forms.RadioButton rbAlle;
		private System.Windows.Forms.DataGridView dgvDiagnosen;
		/// <summary>
		/// tabelle holds one row per Diagnose node; sicht is the sorted and filtered view that the
		/// grid displays.
		/// </summary>
		private DataTable tabelle;
		private DataView sicht;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.RadioButton rbICD;
		private System.Windows.Forms.Button bHilfe;
		private System.Windows.Forms.RadioButton rbFach;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Diagnosen() {
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			this.InitializeComponent();
			// Ausschnitt und Skalierung richten
			Tools.Resize(this);
		}

		#region Bereinigung
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		private void Diagnosen_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.F1) {
				this.bHilfe_Click(sender, e);
				e.Handled = true;
			}
		}

		#region Vorgabe
		private void Diagnosen_Load(object sender, System.EventArgs e) {
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(CheckData.GetUserPath() + "Diagnosen.xml");
			XmlNode docElemD = xDoc.DocumentElement;
			XmlNode docElemA;
			int anzahlD = docElemD.SelectNodes("Diagnose").Count;
			// With no Diagnose nodes, the filter group is hidden and the table is never built, so
			// the grid stays unbound.
			if(anzahlD == 0) {
				MessageBox.Show("Keine Daten vorhanden","",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.gbAuswahl.Visible = false;
				return;
			}
			XmlDocument nDoc = new XmlDocument();
			nDoc.Load(CheckData.GetUserPath() + "Aerzte.xml");
			docElemA = nDoc.DocumentElement;
			int anzahlA = docElemA.SelectNodes("Arzt").Count;
			try {
				if(tabelle == null) {
					// Struktur holen
					tabelle = new DataTable("Diagnosen");
					tabelle.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
					tabelle.Columns.Add("ICD", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Diagnose", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Arzt", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Fach", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Id", System.Type.GetType("System.String"));
					sicht = new DataView(tabelle);
				} else {
					tabelle.Clear();
				}
				// Datum text is parsed with German culture rules, that is in day.month.year order.
				IFormatProvider format = new CultureInfo("de-DE");
				DataRow Zeile;
				for(int zaehlerD = 0; zaehlerD < anzahlD; zaehlerD++) {
					XmlNode child = docElemD.SelectNodes("Diagnose").Item(zaehlerD);
					// Zeile einfügen
					Zeile = tabelle.NewRow();
					// A missing or unparseable Datum leaves the cell as DBNull; the row is still
					// added.
					try { Zeile["Datum"] = DateTime.Parse(child.SelectSingleNode("Datum").InnerText, format); } catch {	}
					try { Zeile["ICD"] = child.SelectSingleNode("ICD").InnerText;} catch {}
					try { Zeile["Diagnose"] = child.SelectSingleNode("Bezeichnung").InnerText; } catch {}
					try { Zeile["Id"] = child.SelectSingleNode("Id").InnerText; } catch {}
					// Each diagnosis scans the Arzt nodes in order and stops at the first matching
					// ArztCode. With no match, Arzt and Fach stay empty.
					try {
						string codeD = child.SelectSingleNode("ArztCode").InnerText;
						for(int zaehlerA = 0; zaehlerA < anzahlA; zaehlerA++) {
							XmlNode arzt = docElemA.SelectNodes("Arzt").Item(zaehlerA);
							try {
								if(codeD == arzt.SelectSingleNode("ArztCode").InnerText) {
									// This name order differs from the user list: Zusatz "von",
									// Name "Meier" and Vorname "Anna" give "von Meier Anna". If
									// any of these three nodes is missing, the exception leaves
									// the whole cell empty.
									try { Zeile["Arzt"] = (arzt.SelectSingleNode("Zusatz").InnerText == "" ? "" : arzt.SelectSingleNode("Zusatz").InnerText + " ") +
															 arzt.SelectSingleNode("Name").InnerText + " " +
															 arzt.SelectSingleNode("Vorname").InnerText;} catch {}
									try { Zeile["Fach"] = arzt.SelectSingleNode("Fach").InnerText;} catch {}
									break;
								}
							} catch {}
						}
					} catch {}
					tabelle.Rows.Add(Zeile);
				}
				// Column indices follow the order the columns were added: 0 Datum, 1 ICD, 2
				// Diagnose, 3 Arzt, 4 Fach, 5 Id, with Id hidden. Format "d" shows the date as a
				// short date.
				dgvDiagnosen.DataSource = sicht;
				dgvDiagnosen.Columns[0].DefaultCellStyle.Format = "d";
				dgvDiagnosen.Columns[0].HeaderText = "Seit";
				dgvDiagnosen.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
				dgvDiagnosen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
				dgvDiagnosen.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvDiagnosen.Columns[1].Width = (int)(60 * Konstanten.SKALA_BREITE);
				dgvDiagnosen.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvDiagnosen.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
				dgvDiagnosen.Columns[2].DefaultCellStyle.BackColor = Color.Gainsboro;
				dgvDiagnosen.Columns[3].DefaultCellStyle.BackColor =  Color.Beige;
				dgvDiagnosen.Columns[4].DefaultCellStyle.BackColor = Color.WhiteSmoke;
				dgvDiagnosen.Columns[5].Visible = false;
				sicht.Sort = "Datum DESC";
			} catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// These handlers do not check Checked, so they also run for the button that becomes
		/// unchecked.
		/// </summary>
		private void rbAlle_CheckedChanged(object sender, System.EventArgs e) {
			this.sicht.RowFilter = "";
		}

		private void rbArzt_CheckedChanged(object sender, System.EventArgs e) {
			rbSort("Arzt");
		}

		private void rbDatum_CheckedChanged(object sender, System.EventArgs e) {
			rbSort("Datum");
		}

		private void rbFach_CheckedChanged(object sender, System.EventArgs e) {
			rbSort("Fach");
		}

		private void rbICD_CheckedChanged(object sender, System.EventArgs e) {
			rbSort("ICD");
		}

		/// <summary>
		/// Builds an equality filter from the selected row's cell and doubles single quotes so the
		/// expression stays valid: O'Neil gives Arzt='O''Neil'. The filter is left unchanged when
		/// there are no rows or the cell is empty; a DBNull cell also gives "". The selected row
		/// always passes the new filter.
		/// </summary>
		private void rbSort(string p) {
			if(dgvDiagnosen.Rows.Count == 0) return;
			if(dgvDiagnosen.CurrentRow.Cells[p].Value.ToString() == "") return;
			this.sicht.RowFilter = p + "='" + dgvDiagnosen.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
		}

		private void bHilfe_Click(object sender, System.EventArgs e) {
			HelpNavigator navigator = HelpNavigator.KeywordIndex ;
			Help.ShowHelp(this,CheckData.GetPath() + Konstanten.HILFE,navigator,"Diagnosen");
		}
		#endregion

		#region Fenster schließen
		private void bOK_Click(object sender, System.EventArgs e) {
			this.Close();
		}
		#endregion

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.rbFach = new System.Windows.Forms.RadioButton();
			this.rbICD = new System.Windows.Forms.RadioButton();
			this.rbArzt = new System.Windows.Forms.RadioButton();
			this.rbDatum = new System.Windows.Forms.RadioButton();
			this.rbAlle = new System.Windows.Forms.RadioButton();
			this.dgvDiagnosen = new System.Windows.Forms.DataGridView();
			this.bOK = new System.Windows.Forms.Button();
			this.bHilfe = new System.Windows.Forms.Button();
			this.gbAuswahl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDiagnosen)).BeginInit();
			this.SuspendLayout();
			// 
			// gbAuswahl
			// 
			this.gbAuswahl.Controls.Add(this.rbFach);
			this.gbAuswahl.Controls.Add(this.rbICD);
			this.gbAuswahl.Controls.Add(this.rbArzt);
			this.gbAuswahl.Controls.Add(this.rbDatum);
			this.gbAuswahl.Controls.Add(this.rbAlle);
			this.gbAuswahl.Location = new System.Drawing.Point(12, 285);
			this.gbAuswahl.Name = "gbAuswahl";
			this.gbAuswahl.Size = new System.Drawing.Size(281, 44);
			this.gbAuswahl.TabIndex = 3;
			this.gbAuswahl.TabStop = false;
			this.gbAuswahl.Text = "Auswahl";
			// 
			// rbFach
			// 
			this.rbFach.AutoSize = true;
			this.rbFach.Location = new System.Drawing.Point(220, 19);
			this.rbFach.Name = "rbFach";
			this.rbFach.Size = new System.Drawing.Size(49, 17);
			this.rbFach.TabIndex = 4;
			this.rbFach.TabStop = true;
			this.rbFach.Text = "Fach";
			this.rbFach.UseVisualStyleBackColor = true;
			this.rbFach.CheckedChanged += new System.EventHandler(this.rbFach_CheckedChanged);
			// 
			// rbICD
			// 
			this.rbICD.AutoSize = true;
			this.rbICD.Location = new System.Drawing.Point(122, 19);
			this.rbICD.Name = "rbICD";
			this.rbICD.Size = new System.Drawing.Size(43, 17);
			this.rbICD.TabIndex = 2;
			this.rbICD.TabStop = true;
			this.rbICD.Text = "ICD";
			this.rbICD.UseVisualStyleBackColor = true;
			this.rbICD.CheckedChanged += new System.EventHandler(this.rbICD_CheckedChanged);
			// 
			// rbArzt
			// 
			this.rbArzt.AutoSize = true;
			this.rbArzt.Location = new System.Drawing.Point(171, 19);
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
			// dgvDiagnosen
			// 
			this.dgvDiagnosen.AllowUserToAddRows = false;
			this.dgvDiagnosen.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
			this.dgvDiagnosen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvDiagnosen.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dgvDiagnosen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvDiagnosen.CausesValidation = false;
			this.dgvDiagnosen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDiagnosen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvDiagnosen.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgvDiagnosen.Location = new System.Drawing.Point(12, 12);
			this.dgvDiagnosen.MultiSelect = false;
			this.dgvDiagnosen.Name = "dgvDiagnosen";
			this.dgvDiagnosen.ReadOnly = true;
			this.dgvDiagnosen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDiagnosen.Size = new System.Drawing.Size(674, 267);
			this.dgvDiagnosen.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(571, 285);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(115, 44);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bHilfe
			// 
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(460, 285);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(105, 44);
			this.bHilfe.TabIndex = 2;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// 
			// Diagnosen
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(698, 336);
			this.ControlBox = false;
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.gbAuswahl);
			this.Controls.Add(this.dgvDiagnosen);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Diagnosen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Dauerdiagnosen";
			this.Load += new System.EventHandler(this.Diagnosen_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Diagnosen_KeyUp);
			this.gbAuswahl.ResumeLayout(false);
			this.gbAuswahl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDiagnosen)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
