/*
 * Pages through the Status records of Zahnstatus.xml one at a time, starting at the index passed
 * to the constructor. The Load handler reads the file once and keeps its root. Each navigation
 * click moves index within 0 to anzahl and reselects that record from the root. ReadStatus then
 * refreshes every field, looking up the dentist in Aerzte.xml by ArztCode. The Bild button is
 * shown only when the record has an IdR, and it opens the matching image from RoeBilder.xml.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Blaettert durch die Zahnstatus-Datensaetze (Status) von Zahnstatus.xml: Datum, Zahnarzt aus
    /// Aerzte.xml und Befund. IdR nennt das Roentgenbild aus RoeBilder.xml, das bBild zeigt.
    /// </summary>
    public class ZStatus : Form
    {
        /// <summary>
        /// anzahl holds the last valid index: the record count minus one, or 0 when there are none.
        /// index is the record shown. erster is the root of Zahnstatus.xml, and status is the
        /// current Status node.
        /// </summary>
        private int anzahl, index;
        private XmlNode erster, status;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lDatum;
        private Label lArzt;
        private Label lFach;
        private TextBox tbBefund;
        private Label label6;
        private Label lbSeite;
        private Label label8;
        private Label lbSeiten;
        private Button bErstes;
        private Button bVorheriges;
        private Button bNaechstes;
        private Button bLetztes;
        private Button bBild;
        private Button bHilfe;
        private Button bOK;

        public ZStatus()
        {
            InitializeComponent();
            Tools.Resize(this);
        }

        public ZStatus(int zaehler)
            : this()
        {
            // Set before the form is shown; Load clamps it once the record count is known.
            index = zaehler;
        }

        private void ZStatus_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void ZStatus_Load(object sender, EventArgs e)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CheckData.GetUserPath() + "Zahnstatus.xml");
                erster = doc.DocumentElement;
                anzahl = erster.SelectNodes("Status").Count;
                // The total shows the real count before anzahl becomes the last index. With 3
                // records the label shows 3, anzahl becomes 2, and a start index of 5 is clamped
                // to 2.
                lbSeiten.Text = anzahl.ToString();
                if (anzahl > 0) anzahl--;
                if (index < 0) index = 0;
                if (index > anzahl) index = anzahl;
                // With no records Item returns null, so status is null and every read in
                // ReadStatus falls into its catch, leaving empty fields.
                status = erster.SelectNodes("Status").Item(index);
                ReadStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ReadStatus()
        {
            try { lDatum.Text = status.SelectSingleNode("Datum").InnerText; }
            catch { lDatum.Text = ""; }

            try { tbBefund.Text = status.SelectSingleNode("Befund").InnerText; }
            catch { tbBefund.Text = ""; }

            try { bBild.Visible = status.SelectSingleNode("IdR").InnerText.Length > 0; }
            catch { bBild.Visible = false; }

            // Both are cleared first, so a record whose doctor is not found does not keep the
            // previous record's doctor.
            lArzt.Text = lFach.Text = "";
            try
            {
                String arztcode = status.SelectSingleNode("ArztCode").InnerText;
                XmlDocument aerzte = new XmlDocument();
                aerzte.Load(CheckData.GetUserPath() + "Aerzte.xml");
                foreach (XmlNode arzt in aerzte.DocumentElement.SelectNodes("Arzt"))
                {
                    try
                    {
                        if (arzt.SelectSingleNode("ArztCode").InnerText == arztcode)
                        {
                            try
                            {
                                // Zusatz and its trailing space appear only when Zusatz is
                                // non-empty; Zusatz "Dr." gives "Dr. Name Vorname". A missing Name
                                // or Vorname leaves the label empty.
                                lArzt.Text = (arzt.SelectSingleNode("Zusatz").InnerText == "" ? "" : arzt.SelectSingleNode("Zusatz").InnerText + " ")
                                           + arzt.SelectSingleNode("Name").InnerText + " " + arzt.SelectSingleNode("Vorname").InnerText;
                            }
                            catch { }
                            try { lFach.Text = arzt.SelectSingleNode("Fach").InnerText; }
                            catch { }
                            break;
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // The page number is one-based: index 0 shows 1.
            lbSeite.Text = (index + 1).ToString();
        }

        private void bErstes_Click(object sender, EventArgs e)
        {
            status = erster.SelectNodes("Status").Item(index = 0);
            ReadStatus();
        }

        private void bLetztes_Click(object sender, EventArgs e)
        {
            // With zero or one record anzahl is 0, so index stays 0 and the same record is
            // redrawn.
            if (anzahl > 0) status = erster.SelectNodes("Status").Item(index = anzahl);
            ReadStatus();
        }

        private void bNaechstes_Click(object sender, EventArgs e)
        {
            // At either end index stays where it is, and ReadStatus just redraws the same record.
            if (index < anzahl) status = erster.SelectNodes("Status").Item(++index);
            ReadStatus();
        }

        private void bVorheriges_Click(object sender, EventArgs e)
        {
            if (index > 0) status = erster.SelectNodes("Status").Item(--index);
            ReadStatus();
        }

        /// <summary>
        /// Zeigt das Roentgenbild, dessen Id gleich IdR ist.
        /// </summary>
        private void bBild_Click(object sender, EventArgs e)
        {
            string path = "RoeBilder.xml";
            // The existence test uses GetPath, while the file is read from GetUserPath after
            // CheckData.DateiDekodieren has been called on it.
            if (!System.IO.File.Exists(CheckData.GetPath() + path))
            {
                MessageBox.Show("Keine Bilddaten vorhanden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            CheckData.DateiDekodieren(path, "");
            // Registers the file in PRAXISstick.htLoeschen. An exception from Add is ignored, so
            // the image still opens.
            try { PRAXISstick.htLoeschen.Add(path, null); }
            catch { }
            try
            {
                String idr = status.SelectSingleNode("IdR").InnerText;
                XmlDocument bilder = new XmlDocument();
                bilder.Load(CheckData.GetUserPath() + path);
                XmlNodeList liste = bilder.DocumentElement.SelectNodes("RoeBild");
                for (int i = 0; i < liste.Count; i++)
                {
                    XmlNode id = liste.Item(i).SelectSingleNode("Id");
                    if (id != null && id.InnerText == idr)
                    {
                        // RoeBild is given the position i of the matching entry in the RoeBild
                        // list, not its Id.
                        RoeBild f = new RoeBild(i);
                        f.ShowDialog();
                        // Needed because a form shown with ShowDialog is only hidden, not
                        // disposed, when it closes.
                        f.Dispose();
                        return;
                    }
                }
                // Reached when no entry's Id equals IdR; entries without an Id are skipped.
                MessageBox.Show("Keine Bilddaten vorhanden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Zahnstatus");
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lDatum = new Label();
            this.lArzt = new Label();
            this.lFach = new Label();
            this.tbBefund = new TextBox();
            this.label6 = new Label();
            this.lbSeite = new Label();
            this.label8 = new Label();
            this.lbSeiten = new Label();
            this.bErstes = new Button();
            this.bVorheriges = new Button();
            this.bNaechstes = new Button();
            this.bLetztes = new Button();
            this.bBild = new Button();
            this.bHilfe = new Button();
            this.bOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.Text = "Datum:";
            // 
            // lDatum
            // 
            this.lDatum.BorderStyle = BorderStyle.Fixed3D;
            this.lDatum.ForeColor = Color.MediumBlue;
            this.lDatum.Location = new Point(70, 10);
            this.lDatum.Name = "lDatum";
            this.lDatum.Size = new Size(80, 19);
            this.lDatum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.Text = "Zahnarzt:";
            // 
            // lArzt
            // 
            this.lArzt.BorderStyle = BorderStyle.Fixed3D;
            this.lArzt.ForeColor = Color.MediumBlue;
            this.lArzt.Location = new Point(70, 37);
            this.lArzt.Name = "lArzt";
            this.lArzt.Size = new Size(220, 19);
            this.lArzt.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(300, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 13);
            this.label3.Text = "Fach:";
            // 
            // lFach
            // 
            this.lFach.BorderStyle = BorderStyle.Fixed3D;
            this.lFach.ForeColor = Color.MediumBlue;
            this.lFach.Location = new Point(340, 37);
            this.lFach.Name = "lFach";
            this.lFach.Size = new Size(232, 19);
            this.lFach.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 13);
            this.label4.Text = "Befund:";
            // 
            // tbBefund
            // 
            this.tbBefund.BackColor = Color.AliceBlue;
            this.tbBefund.ForeColor = Color.MediumBlue;
            this.tbBefund.Location = new Point(12, 82);
            this.tbBefund.Multiline = true;
            this.tbBefund.Name = "tbBefund";
            this.tbBefund.ReadOnly = true;
            this.tbBefund.ScrollBars = ScrollBars.Vertical;
            this.tbBefund.Size = new Size(560, 190);
            this.tbBefund.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(110, 288);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 13);
            this.label6.Text = "Status";
            // 
            // lbSeite
            // 
            this.lbSeite.Location = new Point(150, 288);
            this.lbSeite.Name = "lbSeite";
            this.lbSeite.Size = new Size(22, 13);
            this.lbSeite.TextAlign = ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(174, 288);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.Text = "/";
            // 
            // lbSeiten
            // 
            this.lbSeiten.Location = new Point(188, 288);
            this.lbSeiten.Name = "lbSeiten";
            this.lbSeiten.Size = new Size(30, 13);
            // 
            // bErstes
            // 
            this.bErstes.Location = new Point(12, 283);
            this.bErstes.Name = "bErstes";
            this.bErstes.Size = new Size(22, 23);
            this.bErstes.TabIndex = 1;
            this.bErstes.Text = "|<";
            this.bErstes.Click += new EventHandler(this.bErstes_Click);
            // 
            // bVorheriges
            // 
            this.bVorheriges.Location = new Point(34, 283);
            this.bVorheriges.Name = "bVorheriges";
            this.bVorheriges.Size = new Size(22, 23);
            this.bVorheriges.TabIndex = 2;
            this.bVorheriges.Text = "<";
            this.bVorheriges.Click += new EventHandler(this.bVorheriges_Click);
            // 
            // bNaechstes
            // 
            this.bNaechstes.Location = new Point(56, 283);
            this.bNaechstes.Name = "bNaechstes";
            this.bNaechstes.Size = new Size(22, 23);
            this.bNaechstes.TabIndex = 3;
            this.bNaechstes.Text = ">";
            this.bNaechstes.Click += new EventHandler(this.bNaechstes_Click);
            // 
            // bLetztes
            // 
            this.bLetztes.Location = new Point(78, 283);
            this.bLetztes.Name = "bLetztes";
            this.bLetztes.Size = new Size(22, 23);
            this.bLetztes.TabIndex = 4;
            this.bLetztes.Text = ">|";
            this.bLetztes.Click += new EventHandler(this.bLetztes_Click);
            // 
            // bBild
            // 
            this.bBild.Location = new Point(326, 283);
            this.bBild.Name = "bBild";
            this.bBild.Size = new Size(78, 23);
            this.bBild.TabIndex = 6;
            this.bBild.Text = "Bild";
            this.bBild.UseVisualStyleBackColor = true;
            this.bBild.Visible = false;
            this.bBild.Click += new EventHandler(this.bBild_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(410, 283);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 23);
            this.bHilfe.TabIndex = 7;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new Point(494, 283);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // ZStatus
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(584, 318);
            this.ControlBox = false;
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bBild);
            this.Controls.Add(this.bLetztes);
            this.Controls.Add(this.bNaechstes);
            this.Controls.Add(this.bVorheriges);
            this.Controls.Add(this.bErstes);
            this.Controls.Add(this.lbSeiten);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbSeite);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbBefund);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lFach);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lArzt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lDatum);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "ZStatus";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Zahnstatus";
            this.Load += new EventHandler(this.ZStatus_Load);
            this.KeyUp += new KeyEventHandler(this.ZStatus_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
