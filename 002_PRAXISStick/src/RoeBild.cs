/*
 * Shows one picture record from the user's RoeBilder.xml in a fixed dialog. Load clamps the
 * requested index to the RoeBild entries. It then creates two scroll bars docked inside the
 * picture box before ReadBild runs, because ReadBild reads them. ReadBild decodes the picture file
 * through CheckData and compares checksums. It then shows the image with the finding, the date and
 * a doctor looked up in Aerzte.xml, and deletes the decoded copy. The radio buttons switch the
 * box's size mode, and in Normal mode scrolling redraws the visible part of the image by hand.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace PRAXIS_Stick
{
	/// <summary>
	/// Summary description for RoeBild.
	/// </summary>

	public class RoeBild : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label	lDatum;
		private System.Windows.Forms.Label	label4;
		private System.Windows.Forms.Label	lFach;
		private System.Windows.Forms.Label	label2;
		private System.Windows.Forms.Label	lArzt;
		private System.Windows.Forms.Label	label1;
		private System.Windows.Forms.Label	label3;
		private System.Windows.Forms.Button bOK;
		/// <summary>
		/// After Load this holds the highest valid entry index, not the entry count.
		/// </summary>
		private int anzahl;
		private int index;
		private System.Xml.XmlDocument bilder;
		private System.Xml.XmlNode erstes;
		/// <summary>
		/// The selected RoeBild node, or null when the file has no entries.
		/// </summary>
		private System.Xml.XmlNode bild;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.PictureBox pbBild;
		private System.Windows.Forms.GroupBox gbModus;
		private System.Windows.Forms.RadioButton rbStretch;
		private System.Windows.Forms.RadioButton rbNormal;
		private System.Windows.Forms.RadioButton rbZoom;
		private System.Windows.Forms.Button bHilfe;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbBefund;


		public RoeBild()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Tools.Resize(this);
		}

		public RoeBild(int bild_auswahl)
			:this()
		{
			// Only stored here; Load runs later, when the form is shown, and clamps it.
			index=bild_auswahl;
		}

		 #region Bootroutinen

		//-----------------------------------------------------------------------
		private void RoeBild_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so F1 reaches this handler whichever control has
			// focus.
			if(e.KeyCode==Keys.F1)
			{
				bHilfe_Click(sender,e);
				e.Handled=true;
			}
		}
		//-----------------------------------------------------------------------
		private void RoeBild_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from loading the XML, or one rethrown by ReadBild, ends in the
				// catch below as a message box.
				bilder = new System.Xml.XmlDocument();
				bilder.Load(CheckData.GetUserPath()+"RoeBilder.xml");
				erstes = bilder.DocumentElement;
				anzahl = erstes.SelectNodes("RoeBild").Count;
				if (anzahl > 0)
				{
					// With 3 entries anzahl becomes 2, so index 5 becomes 2 and index -1 becomes
					// 0. With no entries anzahl stays 0, Item(0) returns null and ReadBild reports
					// a missing path.
					anzahl -=1;
				}
				if (index < 0)
				{
					index = 0;
				}
				if (index > anzahl)
				{
					index = anzahl;
				}
				bild = erstes.SelectNodes("RoeBild").Item(index);

				// Both bars must exist before ReadBild, which tests and sets their Visible, Height
				// and Width.
				BildlaufleisteH();
				BildlaufleisteV();
				ReadBild();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region Methode ReadBild
		//-----------------------------------------------------------------------
		private void ReadBild()
		{
			// Any missing RoeBildDatei, Byte or CRC node, a value outside UInt16, or a null bild
			// ends in the path message without showing anything.
			string sBild = "";
			UInt16 usBildByte = 0;
			UInt16 usBildCRC = 0;

			try
			{
				sBild =  bild.SelectSingleNode("RoeBildDatei").InnerText;
				usBildByte = Convert.ToUInt16(bild.SelectSingleNode("Byte").InnerText);
				usBildCRC = Convert.ToUInt16(bild.SelectSingleNode("CRC").InnerText);
			}
			catch
			{
				MessageBox.Show("Pfadangabe für Bilddatei nicht vorhanden");
				return;
			}

			// Existence is tested under GetPath(), while the decoded copy is read and deleted
			// under GetUserPath().
			if(!File.Exists(CheckData.GetPath()+"BILDER\\"+sBild))
			{
				MessageBox.Show("Keine Bilddaten vorhanden","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;				
			}

			if(pbBild.Image!=null)
			{
				pbBild.Dispose();
				pbBild.Image=null;
				hScrollBar1.Visible = false;
				vScrollBar1.Visible = false;
			}

			UInt16 usCalcCRC=0;
			// The record's byte value goes in and a checksum comes back through usCalcCRC. On a
			// mismatch the copy under the user path is deleted and nothing is shown.
			CheckData.DateiDekodierenEx(sBild,"BILDER\\",usBildByte,out usCalcCRC);

			if(usBildCRC!=usCalcCRC)
			{
				MessageBox.Show("CRC Fehler","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				File.Delete(CheckData.GetUserPath()+"BILDER\\"+sBild);
				return;				
			}
				
			
			// Read through the file API, which maps the path's backslashes under Mono as well.
			// A file that is no image is removed as well before the error is shown.
			try { this.pbBild.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(CheckData.GetUserPath()+"BILDER\\"+sBild))); }
			catch { File.Delete(CheckData.GetUserPath()+"BILDER\\"+sBild); throw; }
			// A bar is needed when the image is larger than the box less the other bar's
			// thickness, which the docked bar covers. A 460-pixel image in a 472-pixel box with a
			// 17-pixel bar exceeds 455 and shows the vertical bar.
			if (pbBild.Image.Height > pbBild.Height - hScrollBar1.Height)
			{
				vScrollBar1.Visible = true;
			}
			if (pbBild.Image.Width > pbBild.Width - vScrollBar1.Width)
			{
				hScrollBar1.Visible = true;
			}
			this.SetzeBildlaufleisten();

			// Each field has its own try, so a missing node blanks only that label or box.
			try	{ this.tbBefund.Text = bild.SelectSingleNode("Befund").InnerText; }
			catch { this.tbBefund.Text = ""; }

			try	{ this.lDatum.Text = bild.SelectSingleNode("Datum").InnerText;	}
			catch {	this.lDatum.Text = "";}

			try 
			{ 
				string ArztCode = bild.SelectSingleNode("ArztCode").InnerText ;
				XmlDocument aerzte =new XmlDocument();
				aerzte.Load(CheckData.GetUserPath()+"Aerzte.xml");   
				XmlNode erstes=aerzte.DocumentElement;
				int anzahl=erstes.SelectNodes("Arzt").Count;

				// Nodes are re-selected on each pass, and the first doctor whose ArztCode matches
				// wins through the break. With no match both labels keep their designer-empty
				// text. A missing Aerzte.xml or ArztCode node blanks both.
				for(int l=0;l<anzahl;l++)
				{
					System.Xml.XmlNode arztnode=erstes.SelectNodes("Arzt").Item(l);
					try {	if (arztnode.SelectSingleNode("ArztCode").InnerText == ArztCode) 
							{
								try { this.lArzt.Text = arztnode.SelectSingleNode("Name").InnerText+" "+arztnode.SelectSingleNode("Vorname").InnerText; }
								catch {	this.lArzt.Text = "";}
								try  {	this.lFach.Text = arztnode.SelectSingleNode("Fach").InnerText; }
								catch { this.lFach.Text = "";}
								break;
							}
						}
					catch {	this.lArzt.Text = this.lFach.Text = ""; }
				}

			}
			catch {	this.lArzt.Text = this.lFach.Text = ""; }
			// The image was built from an in-memory copy, so the file is not held open and can be
			// removed while the image stays shown.
			File.Delete(CheckData.GetUserPath()+"BILDER\\"+sBild);
		}


		#endregion

		#region Bildlaufleisten

		/// <summary>
		/// CheckedChanged fires when this button is cleared as well as when it is selected; the
		/// handler does not test Checked. It resets both offsets to 0 and re-shows the bars by the
		/// same size test as ReadBild.
		/// </summary>
		private void rbNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			hScrollBar1.Value = hScrollBar1.Minimum;
			vScrollBar1.Value = vScrollBar1.Minimum;
			if (pbBild.Image != null)
			{
				if (pbBild.Image.Height > pbBild.Height - hScrollBar1.Height)
				{
					vScrollBar1.Visible = true;
				}
				if (pbBild.Image.Width > pbBild.Width - vScrollBar1.Width)
				{
					hScrollBar1.Visible = true;
				}
			}
			pbBild.SizeMode = PictureBoxSizeMode.Normal;
		}

		/// <summary>
		/// Stretch and Zoom scale the image to the box, so no bar is needed.
		/// </summary>
		private void rbStretch_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vScrollBar1.Visible)
			{
				vScrollBar1.Visible = false;
			}
			if (hScrollBar1.Visible)
			{
				hScrollBar1.Visible = false;
			}
			pbBild.SizeMode = PictureBoxSizeMode.StretchImage;
		}

		private void rbZoom_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vScrollBar1.Visible)
			{
				vScrollBar1.Visible = false;
			}
			if (hScrollBar1.Visible)
			{
				hScrollBar1.Visible = false;
			}
			pbBild.SizeMode = PictureBoxSizeMode.Zoom;
		}

		/// <summary>
		/// Hidden until ReadBild's size test. Both bars share HandleScroll.
		/// </summary>
		private void BildlaufleisteH()
		{
			hScrollBar1 = new HScrollBar();
			hScrollBar1.Dock = DockStyle.Bottom;
			hScrollBar1.Visible = false;
			hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleScroll);
			pbBild.Controls.Add(hScrollBar1);
		}

		private void BildlaufleisteV()
		{
			vScrollBar1 = new VScrollBar();
			vScrollBar1.Dock = DockStyle.Right;
			vScrollBar1.Visible = false;
			vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleScroll);
			pbBild.Controls.Add(vScrollBar1);
		}

		private void SetzeBildlaufleisten()
		{
			if (hScrollBar1.Visible)
			{
				hScrollBar1.Minimum = 0;
				// For the 637-pixel-wide box, SmallChange is 31 and LargeChange is 63.
				hScrollBar1.SmallChange = pbBild.Width/20;
				hScrollBar1.LargeChange = pbBild.Width/10;
				hScrollBar1.Maximum = pbBild.Image.Size.Width - pbBild.ClientSize.Width;
				if (vScrollBar1.Visible)
				{
					hScrollBar1.Maximum += vScrollBar1.Width;
				}
				// The top reachable Value is Maximum minus LargeChange plus 1, hence the added
				// LargeChange. Take a 1000-pixel image, a client width of 633 and a visible
				// 17-pixel vertical bar: Maximum is 1000 − 633 + 17 + 63 = 447, and the offset
				// reaches 385.
				hScrollBar1.Maximum += hScrollBar1.LargeChange;
			
			}
			if (vScrollBar1.Visible)
			{
				vScrollBar1.Minimum = 0;
				vScrollBar1.SmallChange = pbBild.Height/20;
				vScrollBar1.LargeChange = pbBild.Height/10;
				vScrollBar1.Maximum = pbBild.Image.Size.Height - pbBild.ClientSize.Height;
				if (hScrollBar1.Visible)
				{
					vScrollBar1.Maximum += hScrollBar1.Height;
				}
				vScrollBar1.Maximum += vScrollBar1.LargeChange;
			}
		}


		/// <summary>
		/// Copies the image region starting at the two bars' Values to the box's top-left. Source
		/// and destination rectangles have the same size, so nothing is scaled.
		/// </summary>
		private void HandleScroll
		(Object sender, ScrollEventArgs se)
		{
			Graphics g = pbBild.CreateGraphics();
			g.DrawImage(pbBild.Image,
				new Rectangle(0,
				0,
				pbBild.Right-vScrollBar1.Width,
				pbBild.Bottom-hScrollBar1.Height),
				new Rectangle(hScrollBar1.Value,
				vScrollBar1.Value,
				pbBild.Right-vScrollBar1.Width,
				pbBild.Bottom-hScrollBar1.Height),
				GraphicsUnit.Pixel);
			g.Dispose();
			pbBild.Update();
		}								  
		#endregion

		#region Hilfe

		/// <summary>
		/// Opens the help file at the keyword index entry "Röntgenbild"; F1 reaches it through
		/// RoeBild_KeyUp.
		/// </summary>
		private void bHilfe_Click(object sender, System.EventArgs e)
		{
			HelpNavigator hn=HelpNavigator.KeywordIndex;
			Help.ShowHelp(this,CheckData.GetPath()+ Konstanten.HILFE,hn,"Röntgenbild"); 
		}

		#endregion

		/// <summary>
		/// Also the form's AcceptButton, so Enter closes the dialog.
		/// </summary>
		private void bOK_Click(object sender, System.EventArgs e)
		{
			 Close();
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Vom Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lDatum = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lFach = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lArzt = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.bOK = new System.Windows.Forms.Button();
			this.pbBild = new System.Windows.Forms.PictureBox();
			this.gbModus = new System.Windows.Forms.GroupBox();
			this.rbZoom = new System.Windows.Forms.RadioButton();
			this.rbNormal = new System.Windows.Forms.RadioButton();
			this.rbStretch = new System.Windows.Forms.RadioButton();
			this.bHilfe = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.tbBefund = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
			this.gbModus.SuspendLayout();
			this.SuspendLayout();
			// 
			// lDatum
			// 
			this.lDatum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lDatum.ForeColor = System.Drawing.Color.MediumBlue;
			this.lDatum.Location = new System.Drawing.Point(649, 5);
			this.lDatum.Name = "lDatum";
			this.lDatum.Size = new System.Drawing.Size(84, 15);
			this.lDatum.TabIndex = 82;
			this.lDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(608, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 81;
			this.label4.Text = "Datum:";
			// 
			// lFach
			// 
			this.lFach.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lFach.ForeColor = System.Drawing.Color.MediumBlue;
			this.lFach.Location = new System.Drawing.Point(356, 5);
			this.lFach.Name = "lFach";
			this.lFach.Size = new System.Drawing.Size(220, 17);
			this.lFach.TabIndex = 80;
			this.lFach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(322, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 79;
			this.label2.Text = "Fach:";
			// 
			// lArzt
			// 
			this.lArzt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lArzt.ForeColor = System.Drawing.Color.MediumBlue;
			this.lArzt.Location = new System.Drawing.Point(96, 5);
			this.lArzt.Name = "lArzt";
			this.lArzt.Size = new System.Drawing.Size(220, 19);
			this.lArzt.TabIndex = 78;
			this.lArzt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(68, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 77;
			this.label1.Text = "Arzt:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(29, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 13);
			this.label3.TabIndex = 76;
			this.label3.Text = "Röntgenbild:";
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(618, 640);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(115, 23);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// pbBild
			// 
			this.pbBild.BackColor = System.Drawing.SystemColors.Control;
			this.pbBild.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbBild.Location = new System.Drawing.Point(96, 27);
			this.pbBild.Name = "pbBild";
			this.pbBild.Size = new System.Drawing.Size(637, 472);
			this.pbBild.TabIndex = 87;
			this.pbBild.TabStop = false;
			// 
			// gbModus
			// 
			this.gbModus.Controls.Add(this.rbZoom);
			this.gbModus.Controls.Add(this.rbNormal);
			this.gbModus.Controls.Add(this.rbStretch);
			this.gbModus.Location = new System.Drawing.Point(5, 199);
			this.gbModus.Name = "gbModus";
			this.gbModus.Size = new System.Drawing.Size(85, 82);
			this.gbModus.TabIndex = 3;
			this.gbModus.TabStop = false;
			this.gbModus.Text = "Modus";
			// 
			// rbZoom
			// 
			this.rbZoom.AutoSize = true;
			this.rbZoom.Location = new System.Drawing.Point(7, 36);
			this.rbZoom.Name = "rbZoom";
			this.rbZoom.Size = new System.Drawing.Size(72, 17);
			this.rbZoom.TabIndex = 1;
			this.rbZoom.TabStop = true;
			this.rbZoom.Text = "Anpassen";
			this.rbZoom.UseVisualStyleBackColor = true;
			this.rbZoom.CheckedChanged += new System.EventHandler(this.rbZoom_CheckedChanged);
			// 
			// rbNormal
			// 
			this.rbNormal.AutoSize = true;
			this.rbNormal.Checked = true;
			this.rbNormal.Location = new System.Drawing.Point(7, 13);
			this.rbNormal.Name = "rbNormal";
			this.rbNormal.Size = new System.Drawing.Size(58, 17);
			this.rbNormal.TabIndex = 0;
			this.rbNormal.TabStop = true;
			this.rbNormal.Text = "Normal";
			this.rbNormal.UseVisualStyleBackColor = true;
			this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
			// 
			// rbStretch
			// 
			this.rbStretch.AutoSize = true;
			this.rbStretch.Location = new System.Drawing.Point(7, 59);
			this.rbStretch.Name = "rbStretch";
			this.rbStretch.Size = new System.Drawing.Size(68, 17);
			this.rbStretch.TabIndex = 2;
			this.rbStretch.Text = "Strecken";
			this.rbStretch.UseVisualStyleBackColor = true;
			this.rbStretch.CheckedChanged += new System.EventHandler(this.rbStretch_CheckedChanged);
			// 
			// bHilfe
			// 
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(497, 640);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(115, 23);
			this.bHilfe.TabIndex = 1;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(2, 486);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(44, 13);
			this.label5.TabIndex = 91;
			this.label5.Text = "Befund:";
			// 
			// tbBefund
			// 
			this.tbBefund.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tbBefund.ForeColor = System.Drawing.Color.MediumBlue;
			this.tbBefund.Location = new System.Drawing.Point(5, 501);
			this.tbBefund.Multiline = true;
			this.tbBefund.Name = "tbBefund";
			this.tbBefund.ReadOnly = true;
			this.tbBefund.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbBefund.Size = new System.Drawing.Size(727, 136);
			this.tbBefund.TabIndex = 2;
			// 
			// RoeBild
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(745, 666);
			this.ControlBox = false;
			this.Controls.Add(this.tbBefund);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.gbModus);
			this.Controls.Add(this.pbBild);
			this.Controls.Add(this.lDatum);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lFach);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lArzt);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "RoeBild";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Röntgenbild";
			this.Load += new System.EventHandler(this.RoeBild_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RoeBild_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
			this.gbModus.ResumeLayout(false);
			this.gbModus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

}
