/*
 * Shows one entry of Befunde.xml in a read-only form and lets the user page through all entries.
 * Befund_Load reads the XML, clamps the requested position and calls ReadBefund. ReadBefund
 * decodes the referenced file in the user folder under BEFUNDE, checks it against the stored CRC,
 * loads it as RTF or plain text, and fills the date, doctor and specialty labels from Befunde.xml
 * and Aerzte.xml. The four paging buttons change the shared index and the current node, then call
 * ReadBefund again.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace PRAXIS_Stick
{
	// Einzelansicht Befund
	public class Befund : System.Windows.Forms.Form
	{
		// globale Deklarationen
		private int anzahl, index;
		private XmlDocument befunde;
		/// <summary>
		/// erster is the root element of Befunde.xml and befund is the entry node currently shown;
		/// both are set in Befund_Load, and the paging handlers rely on erster being set there.
		/// </summary>
		private XmlNode erster, befund;

		// Steuerelemente
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.RichTextBox rtbBefund;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button bLetztes;
		private System.Windows.Forms.Button bNaechstes;
		private System.Windows.Forms.Button bVorheriges;
		private System.Windows.Forms.Button bErstes;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lArzt;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lFach;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lDatum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lbSeiten;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lbSeite;
		private System.Windows.Forms.Button bHilfe;

		public Befund()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
			Tools.Resize(this);
		}

		// alternative Konstruktoraufrufe
		public Befund(int befund_auswahl) : this()
		{
			// The value is the entry's position among the Befund nodes in the XML; out-of-range
			// values are clamped later in Befund_Load.
			index = befund_auswahl;			// auszuwertender Befund
		}

		// Kurzhilfe = F1
		private void Befund_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)       // F1 Help
			{
				bHilfe_Click(sender, e);
				e.Handled = true;
			}
		}

		// externe XML-Datei lesen
		private void Befund_Load(object sender, EventArgs e)
		{
			try
			{
				befunde = new XmlDocument();
				befunde.Load(CheckData.GetUserPath() + "Befunde.xml");
				erster = befunde.DocumentElement;
				anzahl = erster.SelectNodes("Befund").Count;
				lbSeiten.Text = anzahl.ToString();			// Gesamtzahl der Befunde
				// From here on anzahl holds the last valid index, not the count: with 5 entries
				// the label shows 5 and anzahl becomes 4. With no entries anzahl stays 0, Item(0)
				// yields null, and ReadBefund reports the missing path.
				if (anzahl > 0) anzahl--;
				
				// erforderliche Korrekturen
				if (index < 0) index = 0;
				// Example: with last index 4, a requested 7 becomes 4 and a requested -1 becomes
				// 0.
				if (index > anzahl) index = anzahl; 
				
				// Daten einlesen
				befund = erster.SelectNodes("Befund").Item(index);
				ReadBefund();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		// Befunddatei in RichTextBox laden
		private void ReadBefund()
		{
			string befundpfad = "";
			try
			{
				befundpfad = befund.SelectSingleNode("BefundDatei").InnerText;
				// cryptBytes and the expected CRC come from the Byte and CRC child nodes; a
				// missing node or non-numeric text throws and ends in the catch below.
				ushort filecrc = 0, cryptBytes = (ushort) Convert.ToInt32(befund.SelectSingleNode("Byte").InnerText);
				bool decoded = CheckData.DateiDekodierenEx(befundpfad, "BEFUNDE\\", cryptBytes, out filecrc);
				// The file is rejected when the CRC from decoding differs from the stored one,
				// except when decoding reported success and returned a CRC of 0.
				if (filecrc != (ushort) Convert.ToInt32(befund.SelectSingleNode("CRC").InnerText) && !(filecrc == 0 & decoded))
				{
					MessageBox.Show("CRC Fehler", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// The rejected file is deleted from the user folder and nothing new is
					// displayed, so the previous text and labels stay.
					File.Delete(CheckData.GetUserPath() + "BEFUNDE\\" + befundpfad);		// CRC Fehler: Datei löschen
					return;
				}
				try
				{
					// Any exception from this Add is ignored, so showing the same entry again
					// still goes on to load it.
					PRAXISstick.htLoeschen.Add("BEFUNDE\\" + befundpfad, null); 			// für Löschung merken
				}
				catch
				{ /**/ }
				// From here on befundpfad is the full path; before this it was the name relative
				// to BEFUNDE.
				befundpfad = CheckData.GetUserPath() + "BEFUNDE\\" + befundpfad;			// im Benutzerverzeichnis
			}
			catch
			{
				MessageBox.Show("Pfadangabe für Befunddatei nicht vorhanden");
				return;
			}
			 
			if (!File.Exists(befundpfad))
			{
				MessageBox.Show("Keine Befunddaten vorhanden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			try
			{
				// A file that is not valid RTF makes LoadFile throw, and the fallback below shows
				// it as plain text.
				rtbBefund.LoadFile(befundpfad, RichTextBoxStreamType.RichText);
			}
			catch
			{
				try
				{
					rtbBefund.LoadFile(befundpfad, RichTextBoxStreamType.PlainText);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message); 
				}
			}
															// weitere Befundangaben
			try
			{
				lDatum.Text = befund.SelectSingleNode("Datum").InnerText;
			}
			catch
			{
				lDatum.Text = "";
			}

			// Both labels are cleared first so the previous entry's doctor does not remain when no
			// ArztCode matches or Aerzte.xml cannot be read.
			lArzt.Text = lFach.Text = "";
			try // zug. Arztdaten suchen
			{
				string code = befund.SelectSingleNode("ArztCode").InnerText;
				XmlDocument aerzte = new XmlDocument();
				aerzte.Load(CheckData.GetUserPath() + "Aerzte.xml");
				XmlNode liste = aerzte.DocumentElement;
				// This local anzahl counts the Arzt nodes and hides the field that holds the last
				// Befund index.
				int anzahl = liste.SelectNodes("Arzt").Count;
				for (int i = 0; i < anzahl; i++)
				{
					XmlNode auswahl = liste.SelectNodes("Arzt").Item(i);
					try
					{
						if (auswahl.SelectSingleNode("ArztCode").InnerText == code)
						{
							try
							{
								lArzt.Text = auswahl.SelectSingleNode("Name").InnerText + " " 
									+ auswahl.SelectSingleNode("Vorname").InnerText;
							}
							catch
							{
								lArzt.Text = "";
							}
							try
							{
								lFach.Text = auswahl.SelectSingleNode("Fach").InnerText;
							}
							catch
							{
								lFach.Text = "";
							}
							// The search stops at the first doctor whose code matches.
							break;
						}
					}
					catch
					{
						lArzt.Text = lFach.Text = "";
					}
				}
			}
			catch
			{
				lArzt.Text = lFach.Text = "";
			}
			// The page label is 1-based, so index 0 shows as 1.
			lbSeite.Text = (index + 1).ToString();
		}

		// Blättern in den Befunden
		private void bErstes_Click(object sender, EventArgs e)
		{
			befund = erster.SelectNodes("Befund").Item(index = 0);
			ReadBefund();

		}

		private void bLetztes_Click(object sender, EventArgs e)
		{
			// With one entry or none, anzahl is 0 and the node is left as it is; ReadBefund still
			// runs again.
			if (anzahl > 0) befund = erster.SelectNodes("Befund").Item(index = anzahl);
			ReadBefund();

		}

		private void bNaechstes_Click(object sender, EventArgs e)
		{
			// At the last entry the index stays the same, and that entry is read and decoded
			// again.
			if (index < anzahl) befund = erster.SelectNodes("Befund").Item(++index);
			ReadBefund();

		}

		private void bVorheriges_Click(object sender, EventArgs e)
		{
			// At the first entry the index stays 0, and that entry is read and decoded again.
			if (index > 0) befund = erster.SelectNodes("Befund").Item(--index);
			ReadBefund();

		}

		// Hilfe
		private void bHilfe_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.HelpNavigator navigator = HelpNavigator.KeywordIndex;
			Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, navigator, "Befund");
		}

		// Rückkehr zur Befundliste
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
			this.bOK = new System.Windows.Forms.Button();
			this.rtbBefund = new System.Windows.Forms.RichTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.bLetztes = new System.Windows.Forms.Button();
			this.bNaechstes = new System.Windows.Forms.Button();
			this.bVorheriges = new System.Windows.Forms.Button();
			this.bErstes = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lArzt = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lFach = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lDatum = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lbSeiten = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lbSeite = new System.Windows.Forms.Label();
			this.bHilfe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(618, 531);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(115, 23);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// rtbBefund
			// 
			this.rtbBefund.AcceptsTab = true;
			this.rtbBefund.AutoWordSelection = true;
			this.rtbBefund.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rtbBefund.ForeColor = System.Drawing.Color.MediumBlue;
			this.rtbBefund.Location = new System.Drawing.Point(52, 27);
			this.rtbBefund.Name = "rtbBefund";
			this.rtbBefund.ReadOnly = true;
			this.rtbBefund.Size = new System.Drawing.Size(681, 498);
			this.rtbBefund.TabIndex = 6;
			this.rtbBefund.TabStop = false;
			this.rtbBefund.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 13);
			this.label3.TabIndex = 22;
			this.label3.Text = "Befund:";
			// 
			// bLetztes
			// 
			this.bLetztes.AutoSize = true;
			this.bLetztes.Location = new System.Drawing.Point(119, 531);
			this.bLetztes.Name = "bLetztes";
			this.bLetztes.Size = new System.Drawing.Size(25, 23);
			this.bLetztes.TabIndex = 5;
			this.bLetztes.Text = ">|";
			this.bLetztes.UseVisualStyleBackColor = true;
			this.bLetztes.Click += new System.EventHandler(this.bLetztes_Click);
			// 
			// bNaechstes
			// 
			this.bNaechstes.AutoSize = true;
			this.bNaechstes.Location = new System.Drawing.Point(97, 531);
			this.bNaechstes.Name = "bNaechstes";
			this.bNaechstes.Size = new System.Drawing.Size(23, 23);
			this.bNaechstes.TabIndex = 4;
			this.bNaechstes.Text = ">";
			this.bNaechstes.UseVisualStyleBackColor = true;
			this.bNaechstes.Click += new System.EventHandler(this.bNaechstes_Click);
			// 
			// bVorheriges
			// 
			this.bVorheriges.AutoSize = true;
			this.bVorheriges.Location = new System.Drawing.Point(75, 531);
			this.bVorheriges.Name = "bVorheriges";
			this.bVorheriges.Size = new System.Drawing.Size(23, 23);
			this.bVorheriges.TabIndex = 3;
			this.bVorheriges.Text = "<";
			this.bVorheriges.UseVisualStyleBackColor = true;
			this.bVorheriges.Click += new System.EventHandler(this.bVorheriges_Click);
			// 
			// bErstes
			// 
			this.bErstes.AutoSize = true;
			this.bErstes.Location = new System.Drawing.Point(51, 531);
			this.bErstes.Name = "bErstes";
			this.bErstes.Size = new System.Drawing.Size(25, 23);
			this.bErstes.TabIndex = 2;
			this.bErstes.Text = "|<";
			this.bErstes.UseVisualStyleBackColor = true;
			this.bErstes.Click += new System.EventHandler(this.bErstes_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 23;
			this.label1.Text = "Arzt:";
			// 
			// lArzt
			// 
			this.lArzt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lArzt.ForeColor = System.Drawing.Color.MediumBlue;
			this.lArzt.Location = new System.Drawing.Point(52, 5);
			this.lArzt.Name = "lArzt";
			this.lArzt.Size = new System.Drawing.Size(220, 19);
			this.lArzt.TabIndex = 24;
			this.lArzt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(278, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Fach:";
			// 
			// lFach
			// 
			this.lFach.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lFach.ForeColor = System.Drawing.Color.MediumBlue;
			this.lFach.Location = new System.Drawing.Point(312, 5);
			this.lFach.Name = "lFach";
			this.lFach.Size = new System.Drawing.Size(220, 17);
			this.lFach.TabIndex = 26;
			this.lFach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(608, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 27;
			this.label4.Text = "Datum:";
			// 
			// lDatum
			// 
			this.lDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lDatum.ForeColor = System.Drawing.Color.MediumBlue;
			this.lDatum.Location = new System.Drawing.Point(649, 5);
			this.lDatum.Name = "lDatum";
			this.lDatum.Size = new System.Drawing.Size(84, 15);
			this.lDatum.TabIndex = 28;
			this.lDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label6.Location = new System.Drawing.Point(163, 536);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 13);
			this.label6.TabIndex = 69;
			this.label6.Text = "Befund";
			// 
			// lbSeiten
			// 
			this.lbSeiten.AutoSize = true;
			this.lbSeiten.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lbSeiten.Location = new System.Drawing.Point(241, 536);
			this.lbSeiten.Name = "lbSeiten";
			this.lbSeiten.Size = new System.Drawing.Size(0, 13);
			this.lbSeiten.TabIndex = 68;
			this.lbSeiten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label8.Location = new System.Drawing.Point(224, 536);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(12, 13);
			this.label8.TabIndex = 67;
			this.label8.Text = "/";
			// 
			// lbSeite
			// 
			this.lbSeite.AutoSize = true;
			this.lbSeite.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lbSeite.Location = new System.Drawing.Point(209, 536);
			this.lbSeite.Name = "lbSeite";
			this.lbSeite.Size = new System.Drawing.Size(0, 13);
			this.lbSeite.TabIndex = 66;
			this.lbSeite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// bHilfe
			// 
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(497, 531);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(115, 23);
			this.bHilfe.TabIndex = 1;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// 
			// Befund
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(745, 559);
			this.ControlBox = false;
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lbSeiten);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lbSeite);
			this.Controls.Add(this.lDatum);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lFach);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lArzt);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bLetztes);
			this.Controls.Add(this.bNaechstes);
			this.Controls.Add(this.bVorheriges);
			this.Controls.Add(this.bErstes);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.rtbBefund);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Befund";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Befund";
			this.Load += new System.EventHandler(this.Befund_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Befund_KeyUp);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
