/*
 * Shows a read-only grid of risk factors read from Risikofaktoren.xml in the user path. Each risk
 * factor is joined with the doctor in Aerzte.xml whose ArztCode matches, which supplies the
 * doctor's display name and field. The Load handler builds a DataTable once and binds the grid to
 * a DataView over it. The radio buttons then set that view's RowFilter to the current row's value
 * in the chosen column, or clear it. F1 and the help button open the help file at the keyword
 * "Risikofaktoren".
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
	/// <summary>
	/// Zusammenfassung für Risikofaktoren.
	/// </summary>
	public class Risikofaktoren : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created on the first load and only cleared on later loads, so its columns and the view
		/// over it stay the same.
		/// </summary>
		private DataTable tabelle;
		/// <summary>
		/// View bound to the grid; sorting and filtering act on it and leave the table's rows
		/// untouched.
		/// </summary>
		private DataView sicht;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbAuswahl;
		private System.Windows.Forms.RadioButton rbArzt;
		private System.Windows.Forms.RadioButton rbDatum;
		private System.Windows.Forms.RadioButton rbAlle;
		private System.Windows.Forms.DataGridView dgvRisikofaktoren;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bHilfe;
		private System.Windows.Forms.RadioButton rbFach;
		private System.Windows.Forms.RadioButton rbRisikofaktor;

		public Risikofaktoren()
		{
			InitializeComponent();
			Tools.Resize(this);
		}

		/// <summary>
		/// KeyPreview is set, so the form sees F1 even while the grid has focus.
		/// </summary>
		private void Risikofaktoren_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.F1:
					bHilfe_Click(sender, e);
					e.Handled=true;
					break;
			}
		}

		private void Risikofaktoren_Load(object sender, System.EventArgs e)
		{
			XmlDocument RfXmlDoc=new XmlDocument();
			RfXmlDoc.Load(CheckData.GetUserPath()+"Risikofaktoren.xml");
			XmlNode xmlRoot=RfXmlDoc.DocumentElement;
			int RfCnt=xmlRoot.SelectNodes("Risikofaktor").Count;
			// With no entries, the selection group is hidden, so no filter can be chosen while the
			// grid has no bound view.
			if (RfCnt==0)
			{
				MessageBox.Show("Keine Daten vorhanden","",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				gbAuswahl.Visible=false;
				return;
			}
			XmlDocument xmlDoc=new XmlDocument();
			xmlDoc.Load(CheckData.GetUserPath()+"Aerzte.xml");
			XmlNode AerzteRoot=xmlDoc.DocumentElement;
			int AerzteCnt=AerzteRoot.SelectNodes("Arzt").Count;
			try
			{
				if (this.tabelle==null)
				{
					this.tabelle=new DataTable("Risikofaktoren");
					this.tabelle.Columns.Add("Datum",typeof(System.DateTime));
					this.tabelle.Columns.Add("Risikofaktor",typeof(string));
					this.tabelle.Columns.Add("Arzt",typeof(string));
					this.tabelle.Columns.Add("Fach",typeof(string));
					this.tabelle.Columns.Add("Id",typeof(string));
					sicht=new DataView(tabelle);
				}
				else
				{
					this.tabelle.Clear();
				}
				// Dates are parsed in German day.month.year order, whatever the machine's culture
				// is.
				IFormatProvider Provider=new CultureInfo("de-DE");
				DataRow row;
				for (int i=0;i<RfCnt;i++)
				{
					XmlNode Rf=xmlRoot.SelectNodes("Risikofaktor").Item(i);
					row=tabelle.NewRow();
					// Each field has its own try, so a missing child node leaves only that cell
					// DBNull and the row is still added.
					try		{row["Datum"]=DateTime.Parse(Rf.SelectSingleNode("Datum").InnerText,Provider);}
					catch	{}
					try		{row["Risikofaktor"]=Rf.SelectSingleNode("Bezeichnung").InnerText;}
					catch	{}
					try		{row["Id"]=Rf.SelectSingleNode("Id").InnerText;}
					catch	{}
					try
					{
						string ArztCode=Rf.SelectSingleNode("ArztCode").InnerText;
						// Linear scan of the doctors in which the first matching ArztCode wins;
						// with no match, Arzt and Fach stay empty.
						for (int j=0;j<AerzteCnt;j++)
						{
							try
							{
								XmlNode Arzt=AerzteRoot.SelectNodes("Arzt").Item(j);
								if (ArztCode==Arzt.SelectSingleNode("ArztCode").InnerText)
								{
									try
									{
										// Zusatz gets a trailing space only when it is non-empty,
										// e.g. Zusatz "Z", Name "N", Vorname "V" gives "Z N V",
										// while an empty Zusatz gives "N V".
										row["Arzt"]=(Arzt.SelectSingleNode("Zusatz").InnerText==""?"":Arzt.SelectSingleNode("Zusatz").InnerText+" ")+Arzt.SelectSingleNode("Name").InnerText+" "+Arzt.SelectSingleNode("Vorname").InnerText;
									}
									catch {}
									try
									{
										row["Fach"]=Arzt.SelectSingleNode("Fach").InnerText;
									}
									catch {}
									break;
								}
							}
							catch {}
						}
					}
					catch {}
					this.tabelle.Rows.Add(row);
				}
				// Column indexes follow the table's column order: 0 is Datum and 4 is the hidden
				// Id.
				dgvRisikofaktoren.DataSource=sicht;
				dgvRisikofaktoren.Columns[0].DefaultCellStyle.Format="d";
				dgvRisikofaktoren.Columns[0].HeaderText="Seit";
				dgvRisikofaktoren.Columns[0].Width=(int)(70*Konstanten.SKALA_BREITE);
				dgvRisikofaktoren.Columns[0].DefaultCellStyle.BackColor=Color.LightCyan;
				dgvRisikofaktoren.Columns[0].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
				dgvRisikofaktoren.Columns[1].AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
				dgvRisikofaktoren.Columns[2].DefaultCellStyle.BackColor=Color.Beige;
				dgvRisikofaktoren.Columns[3].DefaultCellStyle.BackColor=Color.WhiteSmoke;
				dgvRisikofaktoren.Columns[4].Visible=false;
				// Newest entries come first.
				sicht.Sort="Datum DESC";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void rbAlle_CheckedChanged(object sender, System.EventArgs e)
		{
			// An empty filter shows every row again.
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

		private void rbRisikofaktor_CheckedChanged(object sender, System.EventArgs e)
		{
			rbSort("Risikofaktor");
		}

		/// <summary>
		/// Limits the view to rows whose column p equals the current row's value, doubling single
		/// quotes so the value stays one string literal. It makes no change on an empty grid or an
		/// empty cell, since DBNull turns into an empty string here.
		/// </summary>
		private void rbSort(string p)
		{
		  if (dgvRisikofaktoren.Rows.Count==0) return;
		  if (dgvRisikofaktoren.CurrentRow.Cells[p].Value.ToString()=="") return;
		  sicht.RowFilter=p+"='"+dgvRisikofaktoren.CurrentRow.Cells[p].Value.ToString().Replace("'","''")+"'";
		}

		private void bHilfe_Click(object sender, System.EventArgs e)
		{
			HelpNavigator Navi=HelpNavigator.KeywordIndex;
			// Opens the help file's keyword index at "Risikofaktoren".
			Help.ShowHelp(this,CheckData.GetPath()+Konstanten.HILFE,Navi,"Risikofaktoren");
		}

		private void bOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Releases the designer's component container before the base form disposes
				// itself.
				if( components != null )
					components.Dispose();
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
		    this.rbRisikofaktor = new System.Windows.Forms.RadioButton();
		    this.rbFach = new System.Windows.Forms.RadioButton();
		    this.rbArzt = new System.Windows.Forms.RadioButton();
		    this.rbDatum = new System.Windows.Forms.RadioButton();
		    this.rbAlle = new System.Windows.Forms.RadioButton();
		    this.dgvRisikofaktoren = new System.Windows.Forms.DataGridView();
		    this.bOK = new System.Windows.Forms.Button();
		    this.bHilfe = new System.Windows.Forms.Button();
		    this.gbAuswahl.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.dgvRisikofaktoren)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // gbAuswahl
		    // 
		    this.gbAuswahl.Controls.Add(this.rbRisikofaktor);
		    this.gbAuswahl.Controls.Add(this.rbFach);
		    this.gbAuswahl.Controls.Add(this.rbArzt);
		    this.gbAuswahl.Controls.Add(this.rbDatum);
		    this.gbAuswahl.Controls.Add(this.rbAlle);
		    this.gbAuswahl.Location = new System.Drawing.Point(12, 285);
		    this.gbAuswahl.Name = "gbAuswahl";
		    this.gbAuswahl.Size = new System.Drawing.Size(317, 44);
		    this.gbAuswahl.TabIndex = 3;
		    this.gbAuswahl.TabStop = false;
		    this.gbAuswahl.Text = "Auswahl";
		    // 
		    // rbRisikofaktor
		    // 
		    this.rbRisikofaktor.AutoSize = true;
		    this.rbRisikofaktor.Location = new System.Drawing.Point(122, 19);
		    this.rbRisikofaktor.Name = "rbRisikofaktor";
		    this.rbRisikofaktor.Size = new System.Drawing.Size(81, 17);
		    this.rbRisikofaktor.TabIndex = 2;
		    this.rbRisikofaktor.TabStop = true;
		    this.rbRisikofaktor.Text = "Risikofaktor";
		    this.rbRisikofaktor.UseVisualStyleBackColor = true;
		    this.rbRisikofaktor.CheckedChanged += new System.EventHandler(this.rbRisikofaktor_CheckedChanged);
		    // 
		    // rbFach
		    // 
		    this.rbFach.AutoSize = true;
		    this.rbFach.Location = new System.Drawing.Point(258, 19);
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
		    this.rbArzt.Location = new System.Drawing.Point(209, 19);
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
		    // dgvRisikofaktoren
		    // 
		    this.dgvRisikofaktoren.AllowUserToAddRows = false;
		    this.dgvRisikofaktoren.AllowUserToDeleteRows = false;
		    dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
		    dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		    dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Maroon;
		    this.dgvRisikofaktoren.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
		    this.dgvRisikofaktoren.BackgroundColor = System.Drawing.Color.AliceBlue;
		    this.dgvRisikofaktoren.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		    this.dgvRisikofaktoren.CausesValidation = false;
		    this.dgvRisikofaktoren.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		    this.dgvRisikofaktoren.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		    this.dgvRisikofaktoren.GridColor = System.Drawing.SystemColors.ControlText;
		    this.dgvRisikofaktoren.Location = new System.Drawing.Point(12, 12);
		    this.dgvRisikofaktoren.MultiSelect = false;
		    this.dgvRisikofaktoren.Name = "dgvRisikofaktoren";
		    this.dgvRisikofaktoren.ReadOnly = true;
		    this.dgvRisikofaktoren.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    this.dgvRisikofaktoren.Size = new System.Drawing.Size(674, 267);
		    this.dgvRisikofaktoren.TabIndex = 0;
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
		    // Risikofaktoren
		    // 
		    this.AcceptButton = this.bOK;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(698, 336);
		    this.ControlBox = false;
		    this.Controls.Add(this.bHilfe);
		    this.Controls.Add(this.gbAuswahl);
		    this.Controls.Add(this.dgvRisikofaktoren);
		    this.Controls.Add(this.bOK);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		    this.KeyPreview = true;
		    this.Name = "Risikofaktoren";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "PRAXISstick: Risikofaktoren";
		    this.Load += new System.EventHandler(this.Risikofaktoren_Load);
		    this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Risikofaktoren_KeyUp);
		    this.gbAuswahl.ResumeLayout(false);
		    this.gbAuswahl.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.dgvRisikofaktoren)).EndInit();
		    this.ResumeLayout(false);

		}
		#endregion
	}
}
