/*
 * Shows the checkups stored in Vorsorgen.xml in a read-only grid, looking up each entry's ArztCode
 * in Aerzte.xml to fill in doctor and specialty. Load builds the table, fills it row by row and
 * binds the grid to a DataView sorted newest first. The radio buttons then filter that same view
 * by the value in the currently selected row, and Alle removes the filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
public class Vorsorgen : Form
{
	/// <summary>
	/// Built on the first Load and kept afterwards; a later Load only clears its rows, so the
	/// columns and the view sicht bound to it stay the same.
	/// </summary>
	private DataTable tabelle;

	private DataView sicht;

	private IContainer components;

	private RadioButton rbAlle;

	private DataGridView dgvVorsorgen;

	private Button bOK;

	private RadioButton rbDatum;

	private GroupBox gbAuswahl;

	private RadioButton rbArzt;

	private Button bHilfe;

	private RadioButton rbUntersuchung;

	private RadioButton rbFach;

	public Vorsorgen()
	{
		InitializeComponent();
		Tools.Resize(this);
	}

	private void Vorsorgen_KeyUp(object sender, KeyEventArgs e)
	{
		// KeyPreview is set on the form, so F1 reaches this handler even while the grid has focus.
		if (e.KeyCode == Keys.F1)
		{
			bHilfe_Click(sender, e);
			e.Handled = true;
		}
	}

	private void Vorsorgen_Load(object sender, EventArgs e)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.Load(CheckData.GetUserPath() + "Vorsorgen.xml");
		XmlNode documentElement = xmlDocument.DocumentElement;
		int count = documentElement.SelectNodes("Vorsorge").Count;

		// With no entries the selection group is hidden, which keeps the filter buttons, and their
		// reads of the grid's current row, out of reach on an empty grid.
		if (count == 0)
		{
			MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			gbAuswahl.Visible = false;
		}
		else
		{
			XmlDocument aerzteDokument = new XmlDocument();
			aerzteDokument.Load(CheckData.GetUserPath() + "Aerzte.xml");
			XmlNode aerzteElement = aerzteDokument.DocumentElement;
			int anzahlAerzte = aerzteElement.SelectNodes("Arzt").Count;

			try
			{
				if (tabelle == null)
				{
					tabelle = new DataTable("Vorsorgen");
					tabelle.Columns.Add("Datum", typeof(DateTime));
					tabelle.Columns.Add("Untersuchung", typeof(string));
					tabelle.Columns.Add("Arzt", typeof(string));
					tabelle.Columns.Add("Fach", typeof(string));
					tabelle.Columns.Add("Id", typeof(string));
					sicht = new DataView(tabelle);
				}
				else
				{
					tabelle.Clear();
				}

				// Dates in the file are parsed in German day.month.year order, whatever the
				// machine's culture is.
				System.IFormatProvider provider = new System.Globalization.CultureInfo("de-DE");

				for (int i = 0; i < count; i++)
				{
					string arztCode = "";
					XmlNode xmlNode = documentElement.SelectNodes("Vorsorge").Item(i);
					DataRow dataRow = tabelle.NewRow();

					// Each field is read in its own try. A missing element makes SelectSingleNode
					// return null, the InnerText access throws, and only that cell stays DBNull;
					// the row is still added.
					try
					{
						dataRow["Datum"] = DateTime.Parse(xmlNode.SelectSingleNode("Datum").InnerText, provider);
					}
					catch
					{ }

					try
					{
						dataRow["Untersuchung"] = xmlNode.SelectSingleNode("Bezeichnung").InnerText;
					}
					catch
					{ }

					try
					{
						dataRow["Id"] = xmlNode.SelectSingleNode("Id").InnerText;
					}
					catch
					{ }

					try
					{
						arztCode = xmlNode.SelectSingleNode("ArztCode").InnerText;

						// Linear search through the doctors. The first one whose ArztCode matches
						// fills Arzt and Fach, and break stops there; with no match both cells
						// stay empty.
						for (int j = 0; j < anzahlAerzte; j++)
						{
							XmlNode arzt = aerzteElement.SelectNodes("Arzt").Item(j);

							try
							{
								if (arztCode == arzt.SelectSingleNode("ArztCode").InnerText)
								{
									try
									{
										string zusatz = "";

										if (arzt.SelectSingleNode("Zusatz").InnerText != "")
										{
											zusatz = arzt.SelectSingleNode("Zusatz").InnerText + " ";
										}

										// With Zusatz Z, Name N and Vorname V this gives "Z N V";
										// an empty Zusatz gives "N V" with no leading space.
										dataRow["Arzt"] = zusatz + arzt.SelectSingleNode("Name").InnerText + " " + arzt.SelectSingleNode("Vorname").InnerText;
									}
									catch
									{ }

									try
									{
										dataRow["Fach"] = arzt.SelectSingleNode("Fach").InnerText;
									}
									catch
									{ }

									break;
								}
							}
							catch
							{ }
						}
					}
					catch
					{ }

					tabelle.Rows.Add(dataRow);
				}

				dgvVorsorgen.DataSource = sicht;
				// Column indices follow the order the DataTable columns were added: 0 Datum, 1
				// Untersuchung, 2 Arzt, 3 Fach, 4 Id, which is hidden.
				dgvVorsorgen.Columns[0].DefaultCellStyle.Format = "d";
				dgvVorsorgen.Columns[0].Width = (int)(70.0 * Konstanten.SKALA_BREITE);
				dgvVorsorgen.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
				dgvVorsorgen.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvVorsorgen.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvVorsorgen.Columns[2].DefaultCellStyle.BackColor = Color.Beige;
				dgvVorsorgen.Columns[3].DefaultCellStyle.BackColor = Color.WhiteSmoke;
				dgvVorsorgen.Columns[4].Visible = false;
				// The sort belongs to the view, so it stays in effect while RowFilter is changed
				// later.
				sicht.Sort = "Datum DESC";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}

	private void rbAlle_CheckedChanged(object sender, EventArgs e)
	{
		sicht.RowFilter = "";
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

	private void rbUntersuchung_CheckedChanged(object sender, EventArgs e)
	{
		rbSort("Untersuchung");
	}

	/// <summary>
	/// Filters the view to rows whose column p equals that column's value in the current row. An
	/// empty grid or an empty or DBNull cell leaves the filter as it is. Single quotes are doubled
	/// for the DataView expression syntax, so a value a'b gives the filter Arzt='a''b'.
	/// </summary>
	private void rbSort(string p)
	{
		if (dgvVorsorgen.Rows.Count == 0)
		{
			return;
		}

		if (dgvVorsorgen.CurrentRow.Cells[p].Value.ToString() == "")
		{
			return;
		}

		sicht.RowFilter = p + "='" + dgvVorsorgen.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
	}

	private void bHilfe_Click(object sender, EventArgs e)
	{
		HelpNavigator navigator = HelpNavigator.KeywordIndex;
		Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Vorsorgeuntersuchungen");
	}

	private void bOK_Click(object sender, EventArgs e)
	{
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// rbAlle starts checked, so the grid first shows every row. The control box is off, and OK,
	/// also set as AcceptButton, is what closes the window.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		rbAlle = new System.Windows.Forms.RadioButton();
		dgvVorsorgen = new System.Windows.Forms.DataGridView();
		bOK = new System.Windows.Forms.Button();
		rbDatum = new System.Windows.Forms.RadioButton();
		gbAuswahl = new System.Windows.Forms.GroupBox();
		rbFach = new System.Windows.Forms.RadioButton();
		rbUntersuchung = new System.Windows.Forms.RadioButton();
		rbArzt = new System.Windows.Forms.RadioButton();
		bHilfe = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)dgvVorsorgen).BeginInit();
		gbAuswahl.SuspendLayout();
		SuspendLayout();
		rbAlle.AutoSize = true;
		rbAlle.Checked = true;
		rbAlle.Location = new System.Drawing.Point(12, 19);
		rbAlle.Name = "rbAlle";
		rbAlle.Size = new System.Drawing.Size(42, 17);
		rbAlle.TabIndex = 0;
		rbAlle.TabStop = true;
		rbAlle.Text = "Alle";
		rbAlle.UseVisualStyleBackColor = true;
		rbAlle.CheckedChanged += rbAlle_CheckedChanged;
		dgvVorsorgen.AllowUserToAddRows = false;
		dgvVorsorgen.AllowUserToDeleteRows = false;
		dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Maroon;
		dgvVorsorgen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
		dgvVorsorgen.BackgroundColor = System.Drawing.Color.AliceBlue;
		dgvVorsorgen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		dgvVorsorgen.CausesValidation = false;
		dgvVorsorgen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvVorsorgen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		dgvVorsorgen.GridColor = System.Drawing.SystemColors.ControlText;
		dgvVorsorgen.Location = new System.Drawing.Point(12, 12);
		dgvVorsorgen.MultiSelect = false;
		dgvVorsorgen.Name = "dgvVorsorgen";
		dgvVorsorgen.ReadOnly = true;
		dgvVorsorgen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		dgvVorsorgen.Size = new System.Drawing.Size(674, 267);
		dgvVorsorgen.TabIndex = 0;
		bOK.Location = new System.Drawing.Point(571, 285);
		bOK.Name = "bOK";
		bOK.Size = new System.Drawing.Size(115, 44);
		bOK.TabIndex = 1;
		bOK.Text = "OK";
		bOK.UseVisualStyleBackColor = true;
		bOK.Click += bOK_Click;
		rbDatum.AutoSize = true;
		rbDatum.Location = new System.Drawing.Point(60, 19);
		rbDatum.Name = "rbDatum";
		rbDatum.Size = new System.Drawing.Size(56, 17);
		rbDatum.TabIndex = 1;
		rbDatum.TabStop = true;
		rbDatum.Text = "Datum";
		rbDatum.UseVisualStyleBackColor = true;
		rbDatum.CheckedChanged += rbDatum_CheckedChanged;
		gbAuswahl.Controls.Add(rbFach);
		gbAuswahl.Controls.Add(rbUntersuchung);
		gbAuswahl.Controls.Add(rbArzt);
		gbAuswahl.Controls.Add(rbDatum);
		gbAuswahl.Controls.Add(rbAlle);
		gbAuswahl.Location = new System.Drawing.Point(12, 285);
		gbAuswahl.Name = "gbAuswahl";
		gbAuswahl.Size = new System.Drawing.Size(333, 44);
		gbAuswahl.TabIndex = 3;
		gbAuswahl.TabStop = false;
		gbAuswahl.Text = "Auswahl";
		rbFach.AutoSize = true;
		rbFach.Location = new System.Drawing.Point(269, 19);
		rbFach.Name = "rbFach";
		rbFach.Size = new System.Drawing.Size(49, 17);
		rbFach.TabIndex = 4;
		rbFach.TabStop = true;
		rbFach.Text = "Fach";
		rbFach.UseVisualStyleBackColor = true;
		rbFach.CheckedChanged += rbFach_CheckedChanged;
		rbUntersuchung.AutoSize = true;
		rbUntersuchung.Location = new System.Drawing.Point(122, 19);
		rbUntersuchung.Name = "rbUntersuchung";
		rbUntersuchung.Size = new System.Drawing.Size(92, 17);
		rbUntersuchung.TabIndex = 2;
		rbUntersuchung.TabStop = true;
		rbUntersuchung.Text = "Untersuchung";
		rbUntersuchung.UseVisualStyleBackColor = true;
		rbUntersuchung.CheckedChanged += rbUntersuchung_CheckedChanged;
		rbArzt.AutoSize = true;
		rbArzt.Location = new System.Drawing.Point(220, 19);
		rbArzt.Name = "rbArzt";
		rbArzt.Size = new System.Drawing.Size(43, 17);
		rbArzt.TabIndex = 3;
		rbArzt.TabStop = true;
		rbArzt.Text = "Arzt";
		rbArzt.UseVisualStyleBackColor = true;
		rbArzt.CheckedChanged += rbArzt_CheckedChanged;
		bHilfe.ForeColor = System.Drawing.Color.DeepPink;
		bHilfe.Location = new System.Drawing.Point(460, 285);
		bHilfe.Name = "bHilfe";
		bHilfe.Size = new System.Drawing.Size(105, 44);
		bHilfe.TabIndex = 2;
		bHilfe.Text = "Hilfe";
		bHilfe.UseVisualStyleBackColor = true;
		bHilfe.Click += bHilfe_Click;
		AcceptButton = bOK;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(698, 336);
		ControlBox = false;
		Controls.Add(dgvVorsorgen);
		Controls.Add(bOK);
		Controls.Add(gbAuswahl);
		Controls.Add(bHilfe);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		KeyPreview = true;
		Name = "Vorsorgen";
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "PRAXISstick: Vorsorgeuntersuchungn";
		Load += Vorsorgen_Load;
		KeyUp += Vorsorgen_KeyUp;
		((System.ComponentModel.ISupportInitialize)dgvVorsorgen).EndInit();
		gbAuswahl.ResumeLayout(false);
		gbAuswahl.PerformLayout();
		ResumeLayout(false);
	}
}
}
