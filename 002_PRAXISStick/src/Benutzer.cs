/*
 * Reads the Arzt entries of Aerzte.xml from the user path into a DataTable and shows them, sorted
 * by a composed display name, in a read-only grid. The view is bound to the grid, and a hidden
 * Zaehler column keeps each entry's position among all Arzt nodes. The detail and rights buttons,
 * and a double-click on a row, pass that position to the BDetails or BRechte dialog. F1 and the
 * Hilfe button open the help file's keyword index under "Benutzer".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace PRAXIS_Stick {
	/// <summary>
	/// Zusammfassende Beschreibung für Benutzer.
	/// </summary>
	public class Benutzer : System.Windows.Forms.Form {
		private System.Windows.Forms.DataGridView dgvBenutzer;
		/// <summary>
		/// The table is built on the first load and only cleared on later loads; sicht wraps it and
		/// becomes the grid's data source.
		/// </summary>
		private DataTable tabelle;
		private DataView sicht;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bRechte;
		private System.Windows.Forms.Button bHilfe;
		private System.Windows.Forms.Button bDetails;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Tools.Resize runs after InitializeComponent so that it works on the controls and sizes
		/// the designer code has set.
		/// </summary>
		public Benutzer() {
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			this.InitializeComponent();
			// Ausschnitt und Skalierung richten
			Tools.Resize(this);
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees F1 even while the grid has
		/// focus.
		/// </summary>
		private void Benutzer_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.F1) {
				this.bHilfe_Click(sender,e);
				e.Handled = true;
			}
		}

		// Benutzer einlesen
		private void Benutzer_Load(object sender, System.EventArgs e) {
			try {
				XmlDocument doc = new XmlDocument();
				doc.Load(CheckData.GetUserPath() + "Aerzte.xml");
				XmlNode docElem = doc.DocumentElement;
				int anzahl = docElem.SelectNodes("Arzt").Count;
				// With no Arzt nodes, the detail and rights buttons are hidden and the table is
				// never built, so the grid stays unbound.
				if(anzahl == 0) {
					MessageBox.Show("Keine Daten vorhanden","",MessageBoxButtons.OK,MessageBoxIcon.Information);
					bDetails.Visible = bRechte.Visible = false;
					return;
				}
				if(tabelle == null) {
					// Struktur holen
					tabelle = new DataTable("Benutzer");
					tabelle.Columns.Add("Arzt", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Fach", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Einrichtung", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Nr", System.Type.GetType("System.String"));
					tabelle.Columns.Add("Zaehler", System.Type.GetType("System.Int32"));
					sicht = new DataView(tabelle);
				} else {
					tabelle.Clear();
				}
				DataRow Zeile;
				// zaehler counts every Arzt node, including skipped ones, so Zaehler values can
				// have gaps: if node 1 has an empty Name, the rows carry 0 and 2.
				for(int zaehler = 0; zaehler < anzahl; zaehler++) {
					XmlNode child = docElem.SelectNodes("Arzt").Item(zaehler);
					// Zeile einfügen
					Zeile = tabelle.NewRow();
					string name = "";
					try {
						// A missing Name node makes InnerText throw, and the catch skips the entry
						// just as an empty name does.
						if(child.SelectSingleNode("Name").InnerText  ==  "" ) continue;
						name = child.SelectSingleNode("Name").InnerText;
					} catch( Exception ) {
						continue;
					}
					try {
						// Parts are appended in this order: Name "Meier", Zusatz "von", Vorname
						// "Anna" and Titel "Dr." give "Meier von Anna, Dr.". Missing or empty
						// parts are left out.
						if(child.SelectSingleNode("Zusatz").InnerText  !=  "" ) {
							name += " " + child.SelectSingleNode("Zusatz").InnerText;
						}
					} catch { }
					try {
						if(child.SelectSingleNode("Vorname").InnerText  !=  "" ) {
							name += " " + child.SelectSingleNode("Vorname").InnerText;
						}
					} catch { }
					try {
						if(child.SelectSingleNode("Titel").InnerText  !=  "" ) 	{
							name += ", " + child.SelectSingleNode("Titel").InnerText;
						}
					} catch {}
					Zeile["Arzt"] = name;
					// A missing optional node leaves its cell as DBNull instead of aborting the
					// row.
					try { Zeile["Fach"] = child.SelectSingleNode("Fach").InnerText;} catch {}
					try { Zeile["Nr"] = child.SelectSingleNode("ArztNummer").InnerText; } catch {}
					try { Zeile["Einrichtung"] = child.SelectSingleNode("Einrichtung").InnerText; } catch {}
					Zeile["Zaehler"] = zaehler;
					tabelle.Rows.Add(Zeile);
				}
				// Column indices follow the order the columns were added: 0 Arzt, 1 Fach, 2
				// Einrichtung, 3 Nr, 4 Zaehler. Zaehler is hidden because it only serves the
				// lookup.
				dgvBenutzer.DataSource = sicht;
				dgvBenutzer.Columns[0].HeaderText = "Anwender";
				dgvBenutzer.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
				dgvBenutzer.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
				dgvBenutzer.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvBenutzer.Columns[2].Width = (int)(110 * Konstanten.SKALA_BREITE);
				dgvBenutzer.Columns[3].HeaderText = "Nummer";
				dgvBenutzer.Columns[3].Width = (int)(110 * Konstanten.SKALA_BREITE);
				dgvBenutzer.Columns[3].DefaultCellStyle.BackColor = Color.Beige;
				dgvBenutzer.Columns[4].Visible = false;
				// Sorting reorders the displayed rows, so a grid row index no longer equals the
				// node position; the handlers read the Zaehler cell instead.
				sicht.Sort = "Arzt";
			} catch(Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		#region Anzeigen
		private void bDetails_Click(object sender, System.EventArgs e) {
			if(dgvBenutzer.RowCount <= 0) {
				MessageBox.Show("Keine Daten vorhanden","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// The value of the Zaehler cell in the selected row is the Arzt node position that the
			// dialog receives.
			BDetails details = new BDetails((int)dgvBenutzer.CurrentRow.Cells["Zaehler"].Value);
			details.ShowDialog();
			details.Dispose();
		}

		private void bRechte_Click(object sender, System.EventArgs e) {
			if(dgvBenutzer.RowCount <= 0) {
				MessageBox.Show("Keine Daten vorhanden","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// The rights dialog also receives CheckData.card_id together with the node position.
			BRechte rechte = new BRechte((int)dgvBenutzer.CurrentRow.Cells["Zaehler"].Value, CheckData.card_id);
			rechte.ShowDialog();
			rechte.Dispose();
		}

		private void dgvBenutzer_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			// A header cell reports RowIndex -1; only data rows open the rights dialog.
			if (e.RowIndex < 0) return;
			bRechte_Click(sender, e);
		}
		#endregion

		#region Vorgabe
		private void bHilfe_Click(object sender, System.EventArgs e) {
			HelpNavigator navigator = HelpNavigator.KeywordIndex ;
			Help.ShowHelp(this,CheckData.GetPath() + Konstanten.HILFE,navigator,"Benutzer");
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
			this.dgvBenutzer = new System.Windows.Forms.DataGridView();
			this.bOK = new System.Windows.Forms.Button();
			this.bRechte = new System.Windows.Forms.Button();
			this.bHilfe = new System.Windows.Forms.Button();
			this.bDetails = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvBenutzer)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvBenutzer
			// 
			this.dgvBenutzer.AllowUserToAddRows = false;
			this.dgvBenutzer.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
			this.dgvBenutzer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvBenutzer.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dgvBenutzer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvBenutzer.CausesValidation = false;
			this.dgvBenutzer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBenutzer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvBenutzer.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgvBenutzer.Location = new System.Drawing.Point(12, 12);
			this.dgvBenutzer.MultiSelect = false;
			this.dgvBenutzer.Name = "dgvBenutzer";
			this.dgvBenutzer.ReadOnly = true;
			this.dgvBenutzer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBenutzer.Size = new System.Drawing.Size(674, 267);
			this.dgvBenutzer.TabIndex = 0;
			this.dgvBenutzer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBenutzer_CellDoubleClick);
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
			// bRechte
			// 
			this.bRechte.AutoSize = true;
			this.bRechte.Location = new System.Drawing.Point(133, 285);
			this.bRechte.Name = "bRechte";
			this.bRechte.Size = new System.Drawing.Size(115, 44);
			this.bRechte.TabIndex = 4;
			this.bRechte.Text = "Benutzerrechte";
			this.bRechte.UseVisualStyleBackColor = true;
			this.bRechte.Click += new System.EventHandler(this.bRechte_Click);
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
			// bDetails
			// 
			this.bDetails.AutoSize = true;
			this.bDetails.Location = new System.Drawing.Point(12, 285);
			this.bDetails.Name = "bDetails";
			this.bDetails.Size = new System.Drawing.Size(115, 44);
			this.bDetails.TabIndex = 3;
			this.bDetails.Text = "Benutzerdetails";
			this.bDetails.UseVisualStyleBackColor = true;
			this.bDetails.Click += new System.EventHandler(this.bDetails_Click);
			// 
			// Benutzer
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(698, 336);
			this.ControlBox = false;
			this.Controls.Add(this.bDetails);
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.bRechte);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.dgvBenutzer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Benutzer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Benutzer";
			this.Load += new System.EventHandler(this.Benutzer_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Benutzer_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.dgvBenutzer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
