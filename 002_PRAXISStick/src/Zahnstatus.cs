/*
 * Lists the dental status records from Zahnstatus.xml in a read-only grid, with doctor and
 * specialty looked up in Aerzte.xml by ArztCode. Load builds the table once and binds the grid to
 * a DataView sorted newest first; the radio buttons filter that view by the selected row's value.
 * Each row keeps the position of its Status element in the file, and the status button or a
 * double-click passes that position to ZStatus.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
public class Zahnstatus : Form
{
	/// <summary>
	/// Created on the first Load and reused; a repeated Load clears the rows but keeps the columns
	/// and the view sicht.
	/// </summary>
	private DataTable tabelle;

	private DataView sicht;

	private IContainer components;

	private RadioButton rbFach;

	private Button bStatus;

	private Button bOK;

	private DataGridView dgvStatus;

	private RadioButton rbArzt;

	private GroupBox gbAuswahl;

	private RadioButton rbDatum;

	private RadioButton rbAlle;

	private Button bHilfe;

	public Zahnstatus()
	{
		InitializeComponent();
		Tools.Resize(this);
	}

	private void Zahnstatus_KeyUp(object sender, KeyEventArgs e)
	{
		// KeyPreview is on, so F1 is caught here regardless of which control has focus.
		if (e.KeyCode == Keys.F1)
		{
			bHilfe_Click(sender, e);
			e.Handled = true;
		}
	}

	private void Zahnstatus_Load(object sender, EventArgs e)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.Load(CheckData.GetUserPath() + "Zahnstatus.xml");
		XmlNode documentElement = xmlDocument.DocumentElement;
		int count = documentElement.SelectNodes("Status").Count;

		// With no records both the status button and the filter group are hidden, so nothing can
		// read the current row of an empty grid.
		if (count == 0)
		{
			MessageBox.Show("Keine Daten vorhanden", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			bStatus.Visible = (gbAuswahl.Visible = false);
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
					tabelle = new DataTable("Zahnstatus");
					tabelle.Columns.Add("Datum", typeof(DateTime));
					tabelle.Columns.Add("Arzt", typeof(string));
					tabelle.Columns.Add("Fach", typeof(string));
					tabelle.Columns.Add("Id", typeof(string));
					tabelle.Columns.Add("Bild", typeof(bool));
					tabelle.Columns.Add("Zaehler", typeof(int));
					sicht = new DataView(tabelle);
				}
				else
				{
					tabelle.Clear();
				}

				// Date text is parsed in German day.month.year order.
				System.IFormatProvider provider = new System.Globalization.CultureInfo("de-DE");

				for (int i = 0; i < count; i++)
				{
					XmlNode xmlNode = documentElement.SelectNodes("Status").Item(i);
					DataRow dataRow = tabelle.NewRow();

					// Every field has its own try: a missing element leaves SelectSingleNode
					// returning null, the access throws, and only that cell stays DBNull.
					try
					{
						dataRow["Datum"] = DateTime.Parse(xmlNode.SelectSingleNode("Datum").InnerText, provider);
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
						// True when IdR has any text. If IdR is missing, the catch sets false, so
						// Bild never stays DBNull.
						dataRow["Bild"] = xmlNode.SelectSingleNode("IdR").InnerText.Length > 0;
					}
					catch
					{
						dataRow["Bild"] = false;
					}

					// Position of the Status element in the file, for example 2 for the third one.
					// Sorting and filtering change the grid's row order, so this value, not the
					// grid index, identifies the record.
					dataRow["Zaehler"] = i;

					try
					{
						string arztCode = xmlNode.SelectSingleNode("ArztCode").InnerText;

						// The first doctor with a matching ArztCode supplies Arzt and Fach;
						// without a match both stay empty.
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

										// Zusatz Z, Name N and Vorname V give "Z N V"; an empty
										// Zusatz gives "N V".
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

				dgvStatus.DataSource = sicht;
				// Indices follow the column order of the table: 0 Datum, 1 Arzt, 2 Fach, 3 Id, 4
				// Bild, 5 Zaehler. Id and Zaehler are hidden, and Bild, a bool column, is the
				// narrow one.
				dgvStatus.Columns[0].DefaultCellStyle.Format = "d";
				dgvStatus.Columns[0].Width = (int)(80.0 * Konstanten.SKALA_BREITE);
				dgvStatus.Columns[0].DefaultCellStyle.BackColor = Color.LightCyan;
				dgvStatus.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgvStatus.Columns[1].HeaderText = "Zahnarzt";
				dgvStatus.Columns[1].Width = (int)(160.0 * Konstanten.SKALA_BREITE);
				dgvStatus.Columns[1].DefaultCellStyle.BackColor = Color.Beige;
				dgvStatus.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dgvStatus.Columns[4].Width = (int)(35.0 * Konstanten.SKALA_BREITE);
				dgvStatus.Columns[3].Visible = (dgvStatus.Columns[5].Visible = false);
				// The sort stays on the view while RowFilter changes.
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

	/// <summary>
	/// Restricts the view to rows whose column p equals that column's value in the current row. It
	/// does nothing on an empty grid or an empty or DBNull cell. Quotes are doubled, so a'b becomes
	/// Fach='a''b'.
	/// </summary>
	private void rbSort(string p)
	{
		if (dgvStatus.Rows.Count == 0)
		{
			return;
		}

		if (dgvStatus.CurrentRow.Cells[p].Value.ToString() == "")
		{
			return;
		}

		sicht.RowFilter = p + "='" + dgvStatus.CurrentRow.Cells[p].Value.ToString().Replace("'", "''") + "'";
	}

	private void bStatus_Click(object sender, EventArgs e)
	{
		// The selected row's Zaehler, the record's position in the file, goes to the ZStatus
		// constructor; the dialog is disposed once it closes.
		ZStatus zStatus = new ZStatus((int)dgvStatus.CurrentRow.Cells["Zaehler"].Value);
		zStatus.ShowDialog();
		zStatus.Dispose();
	}

	private void dgvStatus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		// A negative RowIndex means the column header was double-clicked, so there is no record
		// row to open.
		if (e.RowIndex < 0) return;
		bStatus_Click(sender, e);
	}

	private void bHilfe_Click(object sender, EventArgs e)
	{
		HelpNavigator navigator = HelpNavigator.KeywordIndex;
		Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Zahnstatusse");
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
	/// rbAlle starts checked, so no filter is set at first. The control box is off; OK, which is
	/// also the AcceptButton, closes the form, and double-clicks on the grid go to
	/// dgvStatus_CellDoubleClick.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		rbFach = new System.Windows.Forms.RadioButton();
		bStatus = new System.Windows.Forms.Button();
		bOK = new System.Windows.Forms.Button();
		dgvStatus = new System.Windows.Forms.DataGridView();
		rbArzt = new System.Windows.Forms.RadioButton();
		gbAuswahl = new System.Windows.Forms.GroupBox();
		rbDatum = new System.Windows.Forms.RadioButton();
		rbAlle = new System.Windows.Forms.RadioButton();
		bHilfe = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)dgvStatus).BeginInit();
		gbAuswahl.SuspendLayout();
		SuspendLayout();
		rbFach.AutoSize = true;
		rbFach.Location = new System.Drawing.Point(196, 19);
		rbFach.Name = "rbFach";
		rbFach.Size = new System.Drawing.Size(49, 17);
		rbFach.TabIndex = 3;
		rbFach.TabStop = true;
		rbFach.Text = "Fach";
		rbFach.UseVisualStyleBackColor = true;
		rbFach.CheckedChanged += rbFach_CheckedChanged;
		bStatus.AutoSize = true;
		bStatus.Location = new System.Drawing.Point(292, 282);
		bStatus.Name = "bStatus";
		bStatus.Size = new System.Drawing.Size(115, 44);
		bStatus.TabIndex = 3;
		bStatus.Text = "Zahnstatus zeigen";
		bStatus.UseVisualStyleBackColor = true;
		bStatus.Click += bStatus_Click;
		bOK.Location = new System.Drawing.Point(570, 282);
		bOK.Name = "bOK";
		bOK.Size = new System.Drawing.Size(115, 44);
		bOK.TabIndex = 1;
		bOK.Text = "OK";
		bOK.UseVisualStyleBackColor = true;
		bOK.Click += bOK_Click;
		dgvStatus.AllowUserToAddRows = false;
		dgvStatus.AllowUserToDeleteRows = false;
		dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Maroon;
		dgvStatus.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
		dgvStatus.BackgroundColor = System.Drawing.Color.AliceBlue;
		dgvStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		dgvStatus.CausesValidation = false;
		dgvStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		dgvStatus.GridColor = System.Drawing.SystemColors.ControlText;
		dgvStatus.Location = new System.Drawing.Point(11, 9);
		dgvStatus.MultiSelect = false;
		dgvStatus.Name = "dgvStatus";
		dgvStatus.ReadOnly = true;
		dgvStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		dgvStatus.Size = new System.Drawing.Size(674, 267);
		dgvStatus.TabIndex = 0;
		dgvStatus.CellDoubleClick += dgvStatus_CellDoubleClick;
		rbArzt.AutoSize = true;
		rbArzt.Location = new System.Drawing.Point(122, 19);
		rbArzt.Name = "rbArzt";
		rbArzt.Size = new System.Drawing.Size(67, 17);
		rbArzt.TabIndex = 2;
		rbArzt.TabStop = true;
		rbArzt.Text = "Zahnarzt";
		rbArzt.UseVisualStyleBackColor = true;
		rbArzt.CheckedChanged += rbArzt_CheckedChanged;
		gbAuswahl.Controls.Add(rbFach);
		gbAuswahl.Controls.Add(rbArzt);
		gbAuswahl.Controls.Add(rbDatum);
		gbAuswahl.Controls.Add(rbAlle);
		gbAuswahl.Location = new System.Drawing.Point(11, 282);
		gbAuswahl.Name = "gbAuswahl";
		gbAuswahl.Size = new System.Drawing.Size(257, 44);
		gbAuswahl.TabIndex = 4;
		gbAuswahl.TabStop = false;
		gbAuswahl.Text = "Auswahl";
		rbDatum.AutoSize = true;
		rbDatum.Location = new System.Drawing.Point(60, 19);
		rbDatum.Name = "rbDatum";
		rbDatum.Size = new System.Drawing.Size(56, 17);
		rbDatum.TabIndex = 1;
		rbDatum.TabStop = true;
		rbDatum.Text = "Datum";
		rbDatum.UseVisualStyleBackColor = true;
		rbDatum.CheckedChanged += rbDatum_CheckedChanged;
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
		bHilfe.ForeColor = System.Drawing.Color.DeepPink;
		bHilfe.Location = new System.Drawing.Point(458, 282);
		bHilfe.Name = "bHilfe";
		bHilfe.Size = new System.Drawing.Size(105, 44);
		bHilfe.TabIndex = 2;
		bHilfe.Text = "Hilfe";
		bHilfe.UseVisualStyleBackColor = true;
		bHilfe.Click += bHilfe_Click;
		AcceptButton = bOK;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.Color.WhiteSmoke;
		ClientSize = new System.Drawing.Size(698, 336);
		ControlBox = false;
		Controls.Add(bStatus);
		Controls.Add(bOK);
		Controls.Add(dgvStatus);
		Controls.Add(gbAuswahl);
		Controls.Add(bHilfe);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		KeyPreview = true;
		Name = "Zahnstatus";
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "PRAXISstick: Zahnstatus";
		Load += Zahnstatus_Load;
		KeyUp += Zahnstatus_KeyUp;
		((System.ComponentModel.ISupportInitialize)dgvStatus).EndInit();
		gbAuswahl.ResumeLayout(false);
		gbAuswahl.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
}
