/*
 * Shows the sick-note records from AU.xml in a read-only grid, one row per Arbeitsunfaehigkeit
 * element, and looks up each record's ArztCode in Aerzte.xml to fill in the doctor's name and
 * specialty. AUen_Load builds the DataTable, binds the grid to a DataView sorted with the newest
 * Datum first, and then styles the columns by their position. The radio buttons then filter that
 * same DataView: Alle clears the filter, while Arzt and Fach keep only rows that match the value
 * in the selected row. Program.Land adds a Grad column for CH or a Diagnose column for DE.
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
	public class AUen : System.Windows.Forms.Form
	{
		/// <summary>
		/// One row per record. The grid styling in AUen_Load goes by column index, so it relies on
		/// the order Datum, Von, Bis, Dauer, Arzt, Fach, Id, then Grad or Diagnose.
		/// </summary>
		DataTable tabelle;
		/// <summary>
		/// The grid binds to this view of tabelle; its Sort and RowFilter control order and
		/// selection. It stays null when AU.xml has no records, and in that case the choice group
		/// is hidden.
		/// </summary>
		DataView sicht;

		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.DataGridView dgvAUen;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.RadioButton rbArzt;
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.RadioButton rbFach;
		private System.Windows.Forms.RadioButton rbAlle;
		private System.Windows.Forms.Button bHilfe;

		public AUen()
		{
			InitializeComponent();
			// Tools.Resize runs after InitializeComponent, so the designer controls already exist
			// when it is called.
			Tools.Resize(this);
		}

		/// <summary>
		/// The designer sets KeyPreview, so F1 reaches the form whichever control has focus, and it
		/// opens the same help as the Hilfe button.
		/// </summary>
		private void AUen_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				bHilfe_Click(sender, e);
				e.Handled = true;
			}
		}

		private void AUen_Load(object sender, EventArgs e)
		{
			XmlDocument DocAUen = new XmlDocument();
			DocAUen.Load(CheckData.GetUserPath() + "AU.xml");
			XmlNode ndAUen = DocAUen.DocumentElement;
			XmlNode ndAerzte;
			int	anzAU = ndAUen.SelectNodes("Arbeitsunfaehigkeit").Count;
			// With no records the method stops here: it shows a notice and hides the choice group,
			// the grid stays unbound and Aerzte.xml is not read.
			if (anzAU == 0)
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
					// Columns are created only the first time; if the table already exists it is
					// cleared and refilled, and the same DataView is reused.
					if (tabelle == null)
					{
						tabelle = new DataTable("AUen");
						tabelle.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
						tabelle.Columns.Add("Von", System.Type.GetType("System.DateTime"));
						tabelle.Columns.Add("Bis", System.Type.GetType("System.DateTime"));
						tabelle.Columns.Add("Dauer", typeof(int));
						tabelle.Columns.Add("Arzt", typeof(string));
						tabelle.Columns.Add("Fach", typeof(string));
						tabelle.Columns.Add("Id", typeof(string));
						// Only CH or DE get an eighth column. For any other Land the table has
						// seven columns, and index 7 is not touched below.
						if (Program.Land == "CH")
						{
							tabelle.Columns.Add("Grad", typeof(string));
						}
						else if (Program.Land == "DE")
						{
							tabelle.Columns.Add("Diagnose", typeof(string));
						}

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
					for (int i = 0; i < anzAU; i++)
					{
						arztCode = "";
						nd = ndAUen.SelectNodes("Arbeitsunfaehigkeit").Item(i);
						zeile = tabelle.NewRow();
						// Each field has its own try, so a missing element or a bad date leaves
						// only that cell as DBNull and the row is still added.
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
							zeile["Von"] = DateTime.Parse(
								nd.SelectSingleNode("Von").InnerText, culture);
						}
						catch
						{
						}
						try
						{
							zeile["Bis"] = DateTime.Parse(
								nd.SelectSingleNode("Bis").InnerText, culture);
						}
						catch
						{
						}
						try
						{
							// Both end days are counted: Von on the 1st and Bis on the 3rd differ
							// by 2 days, plus 1 gives 3. If either date is missing, the cast
							// throws and Dauer stays empty.
							zeile["Dauer"] = ((DateTime)zeile["Bis"]
							    - (DateTime)zeile["Von"]).Days + 1;
						}
						catch
						{
						}
						if (Program.Land == "CH")
						{
							try
							{
								zeile["Grad"] = nd.SelectSingleNode("Grad").InnerText;
							}
							catch
							{
							}
						}
						else if (Program.Land == "DE")
						{
							try
							{
								zeile["Diagnose"] = nd.SelectSingleNode("Diagnose").InnerText;
							}
							catch
							{
							}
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
							// A record without ArztCode throws here and leaves Arzt and Fach
							// empty. Otherwise the doctors are searched in order, and the first
							// matching ArztCode ends the search.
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
											// The result reads Zusatz Name Vorname; Zusatz and its
											// trailing space are left out when Zusatz is empty.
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

					dgvAUen.DataSource = sicht;
					// Styling goes by index, so it assumes the column order built above.
					dgvAUen.Columns[0].DefaultCellStyle.Format =
						dgvAUen.Columns[1].DefaultCellStyle.Format =
						dgvAUen.Columns[2].DefaultCellStyle.Format = "d";
					dgvAUen.Columns[0].Width =
						dgvAUen.Columns[1].Width =
						dgvAUen.Columns[2].Width =(int)(70 * Konstanten.SKALA_BREITE);
					dgvAUen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
					dgvAUen.Columns[0]
						.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dgvAUen.Columns[1].DefaultCellStyle.BackColor = Color.GreenYellow;
					dgvAUen.Columns[2].DefaultCellStyle.BackColor = Color.PeachPuff;
					dgvAUen.Columns[3].HeaderText = "Dauer Tage";
					dgvAUen.Columns[3].Width = (int)(40 * Konstanten.SKALA_BREITE);
					dgvAUen.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgvAUen.Columns[3]
						.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					dgvAUen.Columns[3].DefaultCellStyle.BackColor = Color.White;
					dgvAUen.Columns[4].DefaultCellStyle.BackColor = Color.Beige;
					dgvAUen.Columns[5].DefaultCellStyle.BackColor = Color.WhiteSmoke;
					// Id stays in the table but is hidden.
					dgvAUen.Columns[6].Visible = false;
					if (Program.Land == "CH")
					{
						dgvAUen.Columns[7].HeaderText = "Grad %";
						dgvAUen.Columns[7].DefaultCellStyle.Alignment =
							DataGridViewContentAlignment.MiddleRight;
						dgvAUen.Columns[7].AutoSizeMode =
							DataGridViewAutoSizeColumnMode.Fill;
					}
					else if (Program.Land == "DE")
					{
						dgvAUen.Columns[7].HeaderText = "Diagnose";
						dgvAUen.Columns[7].AutoSizeMode =
							DataGridViewAutoSizeColumnMode.Fill;
					}
					else
					{
						// With no eighth column, Arzt takes the remaining width instead.
						dgvAUen.Columns[4].AutoSizeMode =
							DataGridViewAutoSizeColumnMode.Fill;
					}
					sicht.Sort = "Datum DESC";
				}
				catch (Exception ex)
				{
					// Errors outside the per-field tries are only shown as a message.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// CheckedChanged fires for the button that loses the check as well as for the one that
		/// gains it.
		/// </summary>
		private void rbAlle_CheckedChanged(object sender, System.EventArgs e)
		{
			sicht.RowFilter = "";
		}

		private void rbArzt_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Arzt");
		}

		private void rbFach_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Fach");
		}

		/// <summary>
		/// Filters the view to rows whose column p equals the value in the selected row. With no
		/// rows, or an empty value there, the filter is left as it was. Single quotes are doubled
		/// for the RowFilter literal, so a'b becomes 'a''b'.
		/// </summary>
		private void rbSort(String p)
		{
			if (dgvAUen.Rows.Count == 0)
			{
				return;
			}
			if (dgvAUen.CurrentRow.Cells[p].Value.ToString() == "")
			{
				return;
			}
			sicht.RowFilter = p + "='" +
				dgvAUen.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
		}

		private void bHilfe_Click(object sender, System.EventArgs e)
		{
			HelpNavigator navigator = HelpNavigator.KeywordIndex;
			// Zeige Hilfedatei
			Help.ShowHelp(
				this, CheckData.GetPath()  + Konstanten.HILFE, navigator, "Arbeitsunfähigkeitsbescheinigungen");
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			Close();
		}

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
		/// rbAlle starts checked, so the list opens unfiltered. The grid uses single full-row
		/// selection, so CurrentRow in rbSort is the row the user picked.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvAUen = new System.Windows.Forms.DataGridView();
			this.bOK = new System.Windows.Forms.Button();
			this.rbArzt = new System.Windows.Forms.RadioButton();
			this.gbAuswahl = new System.Windows.Forms.GroupBox();
			this.rbFach = new System.Windows.Forms.RadioButton();
			this.rbAlle = new System.Windows.Forms.RadioButton();
			this.bHilfe = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvAUen)).BeginInit();
			this.gbAuswahl.SuspendLayout();
			this.SuspendLayout();
			// dgvAUen
			this.dgvAUen.AllowUserToAddRows = false;
			this.dgvAUen.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
			this.dgvAUen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvAUen.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.dgvAUen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvAUen.CausesValidation = false;
			this.dgvAUen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAUen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvAUen.GridColor = System.Drawing.SystemColors.ControlText;
			this.dgvAUen.Location = new System.Drawing.Point(12, 12);
			this.dgvAUen.MultiSelect = false;
			this.dgvAUen.Name = "dgvAUen";
			this.dgvAUen.ReadOnly = true;
			this.dgvAUen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvAUen.Size = new System.Drawing.Size(674, 267);
			this.dgvAUen.TabIndex = 0;
			// bOK
			this.bOK.Location = new System.Drawing.Point(571, 285);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(115, 44);
			this.bOK.TabIndex = 1;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// rbArzt
			this.rbArzt.AutoSize = true;
			this.rbArzt.Location = new System.Drawing.Point(60, 19);
			this.rbArzt.Name = "rbArzt";
			this.rbArzt.Size = new System.Drawing.Size(43, 17);
			this.rbArzt.TabIndex = 1;
			this.rbArzt.TabStop = true;
			this.rbArzt.Text = "Arzt";
			this.rbArzt.UseVisualStyleBackColor = true;
			this.rbArzt.CheckedChanged += new System.EventHandler(this.rbArzt_CheckedChanged);
			// gbAuswahl
			this.gbAuswahl.Controls.Add(this.rbArzt);
			this.gbAuswahl.Controls.Add(this.rbFach);
			this.gbAuswahl.Controls.Add(this.rbAlle);
			this.gbAuswahl.Location = new System.Drawing.Point(12, 285);
			this.gbAuswahl.Name = "gbAuswahl";
			this.gbAuswahl.Size = new System.Drawing.Size(165, 44);
			this.gbAuswahl.TabIndex = 3;
			this.gbAuswahl.TabStop = false;
			this.gbAuswahl.Text = "Auswahl";
			// rbFach
			this.rbFach.AutoSize = true;
			this.rbFach.Location = new System.Drawing.Point(109, 19);
			this.rbFach.Name = "rbFach";
			this.rbFach.Size = new System.Drawing.Size(49, 17);
			this.rbFach.TabIndex = 2;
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
			// bHilfe
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(460, 285);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(105, 44);
			this.bHilfe.TabIndex = 2;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// AUen
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Cornsilk;
			this.ClientSize = new System.Drawing.Size(698, 336);
			this.ControlBox = false;
			this.Controls.Add(this.dgvAUen);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.gbAuswahl);
			this.Controls.Add(this.bHilfe);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "AUen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Arbeitsunfähigkeitsbescheinigungen";
			this.Load += new System.EventHandler(this.AUen_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AUen_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.dgvAUen)).EndInit();
			this.gbAuswahl.ResumeLayout(false);
			this.gbAuswahl.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
