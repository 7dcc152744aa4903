/*
 * Shows one doctor record from an XML file in the user data folder as a read-only dialog. The
 * constructor only stores the requested record index. The Load handler then opens the file, clamps
 * the index to the number of "Arzt" elements and calls ReadArzt, which copies that record's child
 * elements into the labels. F1 or the Hilfe button opens the help file at a keyword, and OK closes
 * the form.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    public class BDetails : Form
    {
        const string xmlFile = "Aerzte.xml";

        /// <summary>
        /// After Load, anzahl holds the last valid record index (count minus one, or 0 when there
        /// are no records); index is the requested record and is clamped against it.
        /// </summary>
        int anzahl, index;
        XmlDocument aerzte;
        /// <summary>
        /// erster is the document root; arzt is the selected record, and it must be set before
        /// ReadArzt runs.
        /// </summary>
        System.Xml.XmlNode erster, arzt;
        private System.Windows.Forms.Button bHilfe;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Label lFach;
        private System.Windows.Forms.Label lArzt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lStrasse;
        private System.Windows.Forms.Label lPLZ;
        private System.Windows.Forms.Label lTelefon;
        private System.Windows.Forms.Label lMobil;
        private System.Windows.Forms.Label lFax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lMail;
        private System.Windows.Forms.Label lSprechstunden;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lInternet;
        private System.Windows.Forms.Label lOrt;
        private System.ComponentModel.IContainer components;

        public BDetails()
        {
            InitializeComponent();
            Tools.Resize(this);
        }
        /// <summary>
        /// auswahl is stored unchecked and clamped only in Load; the parameterless constructor
        /// leaves index at 0.
        /// </summary>
        public BDetails(int auswahl) : this()
        {
            index = auswahl;
        }

        private void BDetails_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys pressed while a child control has focus still arrive here because
            // InitializeComponent sets KeyPreview.
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void BDetails_Load(object sender, EventArgs e)
        {
            try
            {
                aerzte = new XmlDocument();
                // Any load or parse failure, including a missing file, is caught below and shown
                // as a message box, and the labels stay empty.
                aerzte.Load(CheckData.GetUserPath() + xmlFile);

                erster = aerzte.DocumentElement;
                // ecount keeps the raw count, so the empty case can still be detected after anzahl
                // is decremented. Example: with 3 records anzahl becomes 2, so index 5 becomes 2
                // and index -1 becomes 0. With 0 records nothing is read.
                int ecount = anzahl = erster.SelectNodes("Arzt").Count;
                if (anzahl > 0) anzahl--;
                if (index < 0) index = 0;
                if (index > anzahl) index = anzahl;
                if (ecount > 0)
                {
                    arzt = erster.SelectNodes("Arzt").Item(index);
                    ReadArzt();
                }
            }
            catch (Exception Es)
            {
                MessageBox.Show(Es.Message);
            }
        }

        /// <summary>
        /// Öffnet die Daten im aktuellen Arzt-Datensatz
        /// </summary>
        private void ReadArzt()
        {
            // Fachgebiet
            try
            {
                lFach.Text = arzt.SelectSingleNode("Fach").InnerText;
            }
            catch
            {
                // A missing element makes SelectSingleNode return null, so InnerText throws. Here
                // the label is hidden rather than cleared, unlike the other fields.
                lFach.Visible = false;
            }
            // Name
            string s = "";
            try { s = arzt.SelectSingleNode("Titel").InnerText; }
            catch { }
            // Each part gets a leading space even when earlier parts are missing, so a record with
            // only Name shows " Name".
            try { s = s + " " + arzt.SelectSingleNode("Vorname").InnerText; }
            catch { }
            try { s = s + " " + arzt.SelectSingleNode("Zusatz").InnerText; }
            catch { }
            try { s = s + " " + arzt.SelectSingleNode("Name").InnerText; }
            catch { }
            lArzt.Text = s;
            // Straße
            try
            {
                lStrasse.Text = arzt.SelectSingleNode("Strasse").InnerText;
            }
            catch
            {
                lStrasse.Text = "";
            }
            // Land + Postleitzahl
            s = "";
            // The separator appears only when Land exists; Land "D" and PLZ "12345" give "D -
            // 12345".
            try { s = arzt.SelectSingleNode("Land").InnerText + " - "; }
            catch { }
            try { s += arzt.SelectSingleNode("PLZ").InnerText; }
            catch { }
            lPLZ.Text = s;
            // Ort
            try
            {
                lOrt.Text = arzt.SelectSingleNode("Ort").InnerText;
            }
            catch
            {
                lOrt.Text = "";
            }
            // Telefon
            try
            {
                lTelefon.Text = arzt.SelectSingleNode("Telefon").InnerText;
            }
            catch
            {
                lTelefon.Text = "";
            }
            // Mobile
            try
            {
                lMobil.Text = arzt.SelectSingleNode("Mobil").InnerText;
            }
            catch
            {
                lMobil.Text = "";
            }
            // Fax
            try
            {
                lFax.Text = arzt.SelectSingleNode("Fax").InnerText;
            }
            catch
            {
                lFax.Text = "";
            }
            // Mail
            try
            {
                lMail.Text = arzt.SelectSingleNode("Mail").InnerText;
            }
            catch
            {
                lMail.Text = "";
            }
            // Internet
            try
            {
                lInternet.Text = arzt.SelectSingleNode("Internet").InnerText;
            }
            catch
            {
                lInternet.Text = "";
            }
            // Sprechstunden
            try
            {
                // "Mo 8-12; Di 14-18;" becomes the two lines "Mo 8-12" and "Di 14-18", because the
                // Replace turns "; " into a line break and TrimEnd then drops the trailing
                // semicolon.
                lSprechstunden.Text = arzt.SelectSingleNode("Sprechstunden").InnerText.Replace("; ",
                    Environment.NewLine).TrimEnd(';');
            }
            catch
            {
                lSprechstunden.Text = "";
            }
        }

        private void bHilfe_Click(object sender, System.EventArgs e)
        {
            HelpNavigator hn = HelpNavigator.KeywordIndex;
            // Opens the index of the program's help file at the "Benutzerdetails" keyword.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, hn, "Benutzerdetails");
        }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter trigger OK, and ControlBox is off, so the title bar has no
        /// close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.bHilfe = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.lFach = new System.Windows.Forms.Label();
            this.lArzt = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lStrasse = new System.Windows.Forms.Label();
            this.lPLZ = new System.Windows.Forms.Label();
            this.lTelefon = new System.Windows.Forms.Label();
            this.lMobil = new System.Windows.Forms.Label();
            this.lFax = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lMail = new System.Windows.Forms.Label();
            this.lSprechstunden = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lInternet = new System.Windows.Forms.Label();
            this.lOrt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // bHilfe
            //
            this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
            this.bHilfe.Location = new System.Drawing.Point(317, 231);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new System.Drawing.Size(105, 29);
            this.bHilfe.TabIndex = 1;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
            //
            // bOK
            //
            this.bOK.Location = new System.Drawing.Point(428, 231);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(115, 29);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            //
            // lFach
            //
            this.lFach.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFach.ForeColor = System.Drawing.Color.MediumBlue;
            this.lFach.Location = new System.Drawing.Point(304, 9);
            this.lFach.Name = "lFach";
            this.lFach.Size = new System.Drawing.Size(239, 18);
            this.lFach.TabIndex = 64;
            this.lFach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lArzt
            //
            this.lArzt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lArzt.ForeColor = System.Drawing.Color.MediumBlue;
            this.lArzt.Location = new System.Drawing.Point(59, 9);
            this.lArzt.Name = "lArzt";
            this.lArzt.Size = new System.Drawing.Size(239, 18);
            this.lArzt.TabIndex = 63;
            this.lArzt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(5, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 62;
            this.label1.Text = "Benutzer:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "Anschrift:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(11, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "Telefon:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(5, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 33);
            this.label4.TabIndex = 67;
            this.label4.Text = "Sprechstunden Öffnungszeiten:";
            //
            // lStrasse
            //
            this.lStrasse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lStrasse.ForeColor = System.Drawing.Color.MediumBlue;
            this.lStrasse.Location = new System.Drawing.Point(59, 43);
            this.lStrasse.Name = "lStrasse";
            this.lStrasse.Size = new System.Drawing.Size(484, 18);
            this.lStrasse.TabIndex = 68;
            this.lStrasse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lPLZ
            //
            this.lPLZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lPLZ.ForeColor = System.Drawing.Color.MediumBlue;
            this.lPLZ.Location = new System.Drawing.Point(59, 62);
            this.lPLZ.Name = "lPLZ";
            this.lPLZ.Size = new System.Drawing.Size(84, 18);
            this.lPLZ.TabIndex = 69;
            this.lPLZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lTelefon
            //
            this.lTelefon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lTelefon.ForeColor = System.Drawing.Color.MediumBlue;
            this.lTelefon.Location = new System.Drawing.Point(59, 84);
            this.lTelefon.Name = "lTelefon";
            this.lTelefon.Size = new System.Drawing.Size(239, 18);
            this.lTelefon.TabIndex = 70;
            this.lTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lMobil
            //
            this.lMobil.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMobil.ForeColor = System.Drawing.Color.MediumBlue;
            this.lMobil.Location = new System.Drawing.Point(304, 84);
            this.lMobil.Name = "lMobil";
            this.lMobil.Size = new System.Drawing.Size(239, 18);
            this.lMobil.TabIndex = 71;
            this.lMobil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lFax
            //
            this.lFax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lFax.ForeColor = System.Drawing.Color.MediumBlue;
            this.lFax.Location = new System.Drawing.Point(59, 103);
            this.lFax.Name = "lFax";
            this.lFax.Size = new System.Drawing.Size(239, 18);
            this.lFax.TabIndex = 72;
            this.lFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(12, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 73;
            this.label6.Text = "Telefax:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(18, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 75;
            this.label5.Text = "E-Mail:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lMail
            //
            this.lMail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lMail.ForeColor = System.Drawing.Color.MediumBlue;
            this.lMail.Location = new System.Drawing.Point(59, 125);
            this.lMail.Name = "lMail";
            this.lMail.Size = new System.Drawing.Size(484, 18);
            this.lMail.TabIndex = 74;
            this.lMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lSprechstunden
            //
            this.lSprechstunden.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSprechstunden.ForeColor = System.Drawing.Color.MediumBlue;
            this.lSprechstunden.Location = new System.Drawing.Point(93, 170);
            this.lSprechstunden.Name = "lSprechstunden";
            this.lSprechstunden.Size = new System.Drawing.Size(450, 56);
            this.lSprechstunden.TabIndex = 76;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(11, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 78;
            this.label7.Text = "Internet:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lInternet
            //
            this.lInternet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lInternet.ForeColor = System.Drawing.Color.MediumBlue;
            this.lInternet.Location = new System.Drawing.Point(59, 144);
            this.lInternet.Name = "lInternet";
            this.lInternet.Size = new System.Drawing.Size(484, 18);
            this.lInternet.TabIndex = 77;
            this.lInternet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lOrt
            //
            this.lOrt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lOrt.ForeColor = System.Drawing.Color.MediumBlue;
            this.lOrt.Location = new System.Drawing.Point(149, 62);
            this.lOrt.Name = "lOrt";
            this.lOrt.Size = new System.Drawing.Size(394, 18);
            this.lOrt.TabIndex = 79;
            this.lOrt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // BDetails
            //
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.ClientSize = new System.Drawing.Size(551, 266);
            this.ControlBox = false;
            this.Controls.Add(this.lOrt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lInternet);
            this.Controls.Add(this.lSprechstunden);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lMail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lFax);
            this.Controls.Add(this.lMobil);
            this.Controls.Add(this.lTelefon);
            this.Controls.Add(this.lPLZ);
            this.Controls.Add(this.lStrasse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lFach);
            this.Controls.Add(this.lArzt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "BDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PRAXISstick: Benutzerdetails";
            this.Load += new System.EventHandler(this.BDetails_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BDetails_KeyUp);
            this.ResumeLayout(false);

        }
    }
}
