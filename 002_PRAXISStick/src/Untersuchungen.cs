/*
 * Loads examination records from Untersuchungen.xml in the user path, fills each row's doctor name
 * and specialty from Aerzte.xml by matching ArztCode, and shows them newest first in a read-only
 * grid. The filter radio buttons narrow the bound view to rows sharing the current row's value in
 * one column. The show button checks and decodes a record's file through CheckData, opens it in an
 * external process and records that process. OK closes or kills every recorded process and deletes
 * its file before closing the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace PRAXIS_Stick
{
	public class Untersuchungen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created on the first Load and only cleared on later loads; the grid setup addresses its
		/// columns by index, so the order of the Add calls is fixed.
		/// </summary>
		private DataTable		tabelle;
		/// <summary>
		/// The grid binds to this view, so sorting and filtering change only what is shown, never
		/// the table; it stays null if Load returns early.
		/// </summary>
		private DataView		sicht;
		/// <summary>
		/// Holds one OProc for each viewer started by bDatei_Click; bOK_Click walks it to shut the
		/// viewers down and delete their files.
		/// </summary>
		private ArrayList		prozesse = new ArrayList();
		/// <summary>
		/// Pairs a started process with the full path of the file it opened, so the file can be
		/// deleted once the process is gone.
		/// </summary>
		struct OProc
		{
			public Process proz;
			public string  pfad;
		}


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.RadioButton rbArzt;
		private System.Windows.Forms.RadioButton rbDatum;
		private System.Windows.Forms.RadioButton rbAlle;
		private System.Windows.Forms.DataGridView dgvUntersuchungen;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bDatei;
		private System.Windows.Forms.Button bHilfe;
		private System.Windows.Forms.RadioButton rbFach;
		private System.Windows.Forms.RadioButton rbUntersuchung;

		public Untersuchungen()
		{
			InitializeComponent();
			Tools.Resize(this);
		}

		private void Untersuchungen_KeyUp(object sender, KeyEventArgs e)
		{
			// F1 opens the same help topic as the help button; Handled stops further key
			// processing.
			if (e.KeyCode == Keys.F1)
			{
				bHilfe_Click(sender,e);
				e.Handled = true;
			}
		}

		private void Untersuchungen_Load(object sender, System.EventArgs e)
		{
			XmlDocument 	doc = new XmlDocument();

			// Dokument laden
			doc.Load(CheckData.GetUserPath()+"Untersuchungen.xml");
			XmlNode root = doc.DocumentElement;
			XmlNode node;

			int		u_count = root.SelectNodes("Untersuchung").Count;
			// With no records, the show button and filter group are hidden, so the filter handlers
			// cannot run against the still-null view.
			if (u_count == 0)
			{
				MessageBox.Show("Keine Daten vorhanden","",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				bDatei.Visible = gbAuswahl.Visible = false;
				return;
			}

			// Aerzte laden
			XmlDocument 	Arztdoc = new XmlDocument();

			Arztdoc.Load(CheckData.GetUserPath()+"Aerzte.xml");
			node = Arztdoc.DocumentElement;
			int	a_count = node.SelectNodes("Arzt").Count;

			try
			{
				if (tabelle == null)
				{
					tabelle = new DataTable("Untersuchungen");
					tabelle.Columns.Add("Datum",typeof(DateTime));
					tabelle.Columns.Add("Untersuchung",typeof(string));
					tabelle.Columns.Add("Arzt",typeof(string));
					tabelle.Columns.Add("Fach",typeof(string));
					tabelle.Columns.Add("Id",typeof(string));
					tabelle.Columns.Add("Daten",typeof(bool));
					tabelle.Columns.Add("Pfad",typeof(string));
					tabelle.Columns.Add("Byte",typeof(UInt16));
					tabelle.Columns.Add("CRC",typeof(UInt16));
					sicht = new DataView(tabelle);
				}
				else
				{
					tabelle.Clear();
				}
				// Dates are read in German format, so "03.04.2012" parses as 3 April 2012; an
				// unparsable or missing date leaves the cell DBNull.
				IFormatProvider		formatDate = new System.Globalization.CultureInfo("de-DE");
				DataRow				zeile;
				for (int i=0; i<u_count; i++)
				{
					string	code = "";
					XmlNode	uNode = root.SelectNodes("Untersuchung").Item(i);
					zeile = tabelle.NewRow();
					// Each field sits in its own try because SelectSingleNode returns null for a
					// missing element; the resulting exception then blanks only that cell instead
					// of dropping the row.
					try
					{
						zeile["Datum"] = DateTime.Parse(uNode.SelectSingleNode("Datum").InnerText,formatDate);
					}
					catch
					{
					}
					try
					{
						zeile["Untersuchung"] = uNode.SelectSingleNode("Bezeichnung").InnerText;
					}
					catch
					{
					}
					try
					{	
						zeile["Id"] = uNode.SelectSingleNode("Id").InnerText;
					}
					catch
					{
					}
					try
					{	
						zeile["Pfad"] = uNode.SelectSingleNode("Datei").InnerText;
						// Daten is true only when a non-empty Datei element exists;
						// dgvUntersuchungen_CellEnter uses it to show or hide the open button.
						zeile["Daten"] = (uNode.SelectSingleNode("Datei").InnerText.Length > 0);
					}
					catch
					{
						zeile["Daten"] = false;
					}
					try
					{	
						// If either value is missing or outside UInt16 (for example "70000"), both
						// Byte and CRC fall back to 0.
						zeile["Byte"] = Convert.ToUInt16(uNode.SelectSingleNode("Byte").InnerText);
						zeile["CRC"] = Convert.ToUInt16(uNode.SelectSingleNode("CRC").InnerText);
					}
					catch
					{
						zeile["Byte"] = 0;
						zeile["CRC"] = 0;
					}
					try
					{
						code = uNode.SelectSingleNode("ArztCode").InnerText;
						// The first doctor whose ArztCode matches wins. Zusatz "Dr.", Name "A" and
						// Vorname "B" give "Dr. A B"; an empty Zusatz gives "A B". With no match,
						// Arzt and Fach stay empty.
						for (int j=0;j<a_count; j++)
						{
							XmlNode	aNode = node.SelectNodes("Arzt").Item(j);
							try
							{
								if (code == aNode.SelectSingleNode("ArztCode").InnerText)
								{
									try
									{	
										zeile["Arzt"] = (aNode.SelectSingleNode("Zusatz").InnerText == ""  ? 
											"" : aNode.SelectSingleNode("Zusatz").InnerText + " ") +
											aNode.SelectSingleNode("Name").InnerText + " " + aNode.SelectSingleNode("Vorname").InnerText;
									}
									catch
									{
									}
									try
									{
										zeile["Fach"] = aNode.SelectSingleNode("Fach").InnerText;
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

				// Indexes follow the Add order: 0 Datum, 1 Untersuchung, 2 Arzt, 3 Fach, 4 Id, 5
				// Daten, 6 Pfad, 7 Byte, 8 CRC.
				dgvUntersuchungen.DataSource = sicht;
				dgvUntersuchungen.Columns[0].DefaultCellStyle.Format = "d";
				dgvUntersuchungen.Columns[0].HeaderText = "Am";
				dgvUntersuchungen.Columns[0].Width = (int)(70 * Konstanten.SKALA_BREITE);
				dgvUntersuchungen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
				dgvUntersuchungen.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvUntersuchungen.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvUntersuchungen.Columns[2].Width = (int)(110 * Konstanten.SKALA_BREITE);
				dgvUntersuchungen.Columns[2].DefaultCellStyle.BackColor = Color.Beige;

				dgvUntersuchungen.Columns[5].Width = (int)(39 * Konstanten.SKALA_BREITE);
				// Id, Pfad, Byte and CRC are hidden.
				dgvUntersuchungen.Columns[4].Visible = dgvUntersuchungen.Columns[6].Visible = dgvUntersuchungen.Columns[7].Visible = dgvUntersuchungen.Columns[8].Visible = false;


				sicht.Sort="Datum DESC";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}


		}

		private void rbAlle_CheckedChanged(object sender, System.EventArgs e)
		{
			// An empty RowFilter shows every row again.
			sicht.RowFilter="";
		}

		private void rbArzt_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Arzt");
		}

		private void rbDatum_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Datum");
		}

		private void rbFach_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Fach");
		}

		private void rbUntersuchung_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Untersuchung");
		}

		/// <summary>
		/// Builds an equality RowFilter on column p from the current row. Single quotes are doubled
		/// for the filter syntax, so O'Brien becomes Arzt='O''Brien'. An empty grid or an empty
		/// value leaves the filter unchanged.
		/// </summary>
		private void rbSort(string p)
		{
			if (dgvUntersuchungen.Rows.Count == 0)
				return;
			if (dgvUntersuchungen.CurrentRow.Cells[p].Value.ToString() == "")
				return;
			sicht.RowFilter = p+"='"+dgvUntersuchungen.CurrentRow.Cells[p].Value.ToString().Replace("'","''")+"'";		
		}

		private void bDatei_Click(object sender, System.EventArgs e)
		{
			string	datei = "";
			UInt16	byte_anzahl = 0;
			UInt16	byte_crc = 0;

			try
			{
				try
				{
					// A DBNull Pfad makes this cast throw, which is reported as a missing path;
					// Load always sets Byte and CRC.
					datei			= (string)dgvUntersuchungen.CurrentRow.Cells["Pfad"].Value;
					byte_anzahl		= (UInt16)dgvUntersuchungen.CurrentRow.Cells["Byte"].Value;
					byte_crc		= (UInt16)dgvUntersuchungen.CurrentRow.Cells["CRC"].Value;
				}
				catch
				{
					MessageBox.Show("Pfadangabe für Untersuchnugsdatei nicht vorhanden");
					return;
				}
				// Datei vorhanden?
				if (File.Exists(CheckData.GetPath()+"UNTERSUCHUNGEN\\"+datei) == false)
				{
					MessageBox.Show("Keine Untersuchungsdaten vorhanden","Fehler",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
				UInt16	mycrc = 0;
				// The check fails only when the stored CRC differs and the decoder did not return
				// true with a computed 0. Stored 0x1234 with computed 0 and erg true passes;
				// computed 0x1235 fails and deletes the file in the user path.
				bool	erg = CheckData.DateiDekodierenEx(datei,"UNTERSUCHUNGEN",byte_anzahl,out mycrc);
				if (byte_crc != mycrc && !(mycrc == 0 & erg))
				{
					MessageBox.Show("CRC Fehler","Fehler",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					File.Delete(CheckData.GetUserPath()+"UNTERSUCHUNGEN\\"+datei);
					return;
				}

				// Prozess initialisieren
				Process proz = new Process();

				proz.StartInfo.FileName = CheckData.GetUserPath()+"UNTERSUCHUNGEN\\"+datei;
				// Mono hands no document to the desktop, so there xdg-open opens it.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					// The path gets forward slashes and quotes, so a name containing spaces
					// reaches xdg-open as one argument.
					proz.StartInfo.Arguments = "\"" + proz.StartInfo.FileName.Replace('\\', '/') + "\"";
					proz.StartInfo.FileName = "xdg-open";
				}
				// Only processes that report a successful start are tracked for cleanup.
				if (proz.Start())
				{
					OProc		opr = new OProc();
					opr.proz = proz;
					opr.pfad = CheckData.GetUserPath()+"UNTERSUCHUNGEN\\"+datei;
					prozesse.Add(opr);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void dgvUntersuchungen_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on the header row (index -1) is ignored; otherwise it acts like the
			// show button, but only while that button is visible.
			if (e.RowIndex < 0) return;
			if (bDatei.Visible)
				bDatei_Click(sender,e);
		}

		private void dgvUntersuchungen_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A row without a boolean Daten value hides the button through the catch.
				bDatei.Visible = (bool)dgvUntersuchungen.CurrentRow.Cells["Daten"].Value;
			}
			catch
			{
				bDatei.Visible = false;
			}
		}

		private void bHilfe_Click(object sender, System.EventArgs e)
		{
			HelpNavigator nav = HelpNavigator.KeywordIndex;
			Help.ShowHelp( this, CheckData.GetPath()+Konstanten.HILFE,nav,"Untersuchungen");
		}

		private void bOK_Click(object sender, System.EventArgs e)
		{
			// Exited viewers only have their file deleted. Running ones are asked to close, polled
			// for up to 64 seconds in one-second steps (the UI blocks meanwhile), killed if still
			// running, and then deleted. Errors are swallowed per process so the rest are still
			// handled.
			foreach (OProc	prozess in prozesse)
			{
				try
				{
					if (prozess.proz.HasExited)
					{
						try
						{
							File.Delete(prozess.pfad);
						}
						catch
						{
						}
						continue;
					}
					if (prozess.proz.CloseMainWindow())
					{
						for (int i=64; i>0; i--)
						{
							if (prozess.proz.HasExited)
								break;
							Thread.Sleep(1000);
						}
					}
					if (! prozess.proz.HasExited)
						prozess.proz.Kill();
					prozess.proz.Close();
					try
					{
						File.Delete(prozess.pfad);
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			Close();
		}

		/// <summary>
		/// Releases the designer components before the base form disposes its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.rbUntersuchung = new System.Windows.Forms.RadioButton();
			this.rbFach = new System.Windows.Forms.RadioButton();
			this.rbArzt = new System.Windows.Forms.RadioButton();
			this.rbDatum = new System.Windows.Forms.RadioButton();
			this.rbAlle = new System.Windows.Forms.RadioButton();
			this.dgvUntersuchungen = new System.Windows.Forms.DataGridView();
			this.bOK = new System.Windows.Forms.Button();
			this.bDatei = new System.Windows.Forms.Button();
			this.bHilfe = new System.Windows.Forms.Button();
			this.gbAuswahl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUntersuchungen)).BeginInit();
			this.SuspendLayout();
			// 
			// gbAuswahl
			// 
			this.gbAuswahl.Controls.Add(this.rbUntersuchung);
			this.gbAuswahl.Controls.Add(this.rbFach);
			this.gbAuswahl.Controls.Add(this.rbArzt);
			this.gbAuswahl.Controls.Add(this.rbDatum);
			this.gbAuswahl.Controls.Add(this.rbAlle);
			this.gbAuswahl.Location = new System.Drawing.Point(12, 285);
			this.gbAuswahl.Name = "gbAuswahl";
			this.gbAuswahl.Size = new System.Drawing.Size(325, 44);
			this.gbAuswahl.TabIndex = 4;
			this.gbAuswahl.TabStop = false;
			this.gbAuswahl.Text = "Auswahl";
			// 
			// rbUntersuchung
			// 
			this.rbUntersuchung.AutoSize = true;
			this.rbUntersuchung.Location = new System.Drawing.Point(118, 19);
			this.rbUntersuchung.Name = "rbUntersuchung";
			this.rbUntersuchung.Size = new System.Drawing.Size(92, 17);
			this.rbUntersuchung.TabIndex = 2;
			this.rbUntersuchung.TabStop = true;
			this.rbUntersuchung.Text = "Untersuchung";
			this.rbUntersuchung.UseVisualStyleBackColor = true;
			this.rbUntersuchung.CheckedChanged += new System.EventHandler(this.rbUntersuchung_CheckedChanged);
			// 
			// rbFach
			// 
			this.rbFach.AutoSize = true;
			this.rbFach.Location = new System.Drawing.Point(265, 19);
			this.rbFach.Name = "rbFach";
			this.rbFach.Size = new System.Drawing.Size(49, 17);
			this.rbFach.TabIndex = 4;
			this.rbFach.TabStop = true;
			this.rbFach.Text = "Fach";
			this.rbFach.UseVisualStyleBackColor = true;
			this.rbFach.CheckedChanged += new System.EventHandler(this.rbFach_CheckedChanged);
			// 
			// rbArzt
			// 
			this.rbArzt.AutoSize = true;
			this.rbArzt.Location = new System.Drawing.Point(216, 19);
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
			this.rbDatum.Location = new System.Drawing.Point(56, 19);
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
			this.rbAlle.Location = new System.Drawing.Point(8, 19);
			this.rbAlle.Name = "rbAlle";
			this.rbAlle.Size = new System.Drawing.Size(42, 17);
			this.rbAlle.TabIndex = 0;
			this.rbAlle.TabStop = true;
			this.rbAlle.Text = "Alle";
			this.rbAlle.UseVisualStyleBackColor = true;
			this.rbAlle.CheckedChanged += new System.EventHandler(this.rbAlle_CheckedChanged);
			// 
			// dgvUntersuchungen
			// 
			this.dgvUntersuchungen.AllowUserToAddRows = false;
			this.dgvUntersuchungen.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
			this.dgvUntersuchungen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvUntersuchungen.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dgvUntersuchungen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvUntersuchungen.CausesValidation = false;
			this.dgvUntersuchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUntersuchungen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvUntersuchungen.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgvUntersuchungen.Location = new System.Drawing.Point(12, 12);
			this.dgvUntersuchungen.MultiSelect = false;
			this.dgvUntersuchungen.Name = "dgvUntersuchungen";
			this.dgvUntersuchungen.ReadOnly = true;
			this.dgvUntersuchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvUntersuchungen.Size = new System.Drawing.Size(674, 267);
			this.dgvUntersuchungen.TabIndex = 0;
			this.dgvUntersuchungen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUntersuchungen_CellDoubleClick);
			this.dgvUntersuchungen.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUntersuchungen_CellEnter);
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
			// bDatei
			// 
			this.bDatei.AutoSize = true;
			this.bDatei.Location = new System.Drawing.Point(339, 285);
			this.bDatei.Name = "bDatei";
			this.bDatei.Size = new System.Drawing.Size(118, 44);
			this.bDatei.TabIndex = 3;
			this.bDatei.Text = "Untersuchung zeigen";
			this.bDatei.UseVisualStyleBackColor = true;
			this.bDatei.Visible = false;
			this.bDatei.Click += new System.EventHandler(this.bDatei_Click);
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
			// Untersuchungen
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(698, 336);
			this.ControlBox = false;
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.bDatei);
			this.Controls.Add(this.gbAuswahl);
			this.Controls.Add(this.dgvUntersuchungen);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Untersuchungen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Spezialuntersuchungen";
			this.Load += new System.EventHandler(this.Untersuchungen_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Untersuchungen_KeyUp);
			this.gbAuswahl.ResumeLayout(false);
			this.gbAuswahl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUntersuchungen)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
