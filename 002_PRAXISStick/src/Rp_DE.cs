/*
 * Adds a panel to the prescription form showing the patient's insurer, insurance number and status
 * from Patient.xml in the user path. The panel is scaled on its own and added after the base
 * constructor has built the form. Each field is read separately, so a missing element blanks only
 * its label; an unreadable file shows its message instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Das deutsche Rezept: das Rezept wie Rp, dazu Kasse, Versicherungsnummer und Status des
    /// Patienten aus Patient.xml.
    /// </summary>
    public class Rp_DE : Rp
    {
        private Panel pKasse;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lbKasse;
        private Label lbVersicherungNr;
        private Label lbStatus;

        public Rp_DE(int rp_auswahl)
            : base(rp_auswahl)
        {
            InitializeComponent();
            // huelle only gives Tools.ResizeChild a control collection to scale. Adding pKasse to
            // this.Controls afterwards moves it out of huelle, since a control has one parent.
            Panel huelle = new Panel();
            huelle.Controls.Add(pKasse);
            Tools.ResizeChild(huelle.Controls, true);
            this.Controls.Add(pKasse);
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CheckData.GetUserPath() + "Patient.xml");
                XmlNode root = doc.DocumentElement;
                try { lbKasse.Text = root.SelectSingleNode("Kasse").InnerText; }
                catch { lbKasse.Text = ""; }
                try { lbVersicherungNr.Text = root.SelectSingleNode("VersicherungNr").InnerText; }
                catch { lbVersicherungNr.Text = ""; }
                try { lbStatus.Text = root.SelectSingleNode("Status").InnerText; }
                catch { lbStatus.Text = ""; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.pKasse = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lbKasse = new Label();
            this.lbVersicherungNr = new Label();
            this.lbStatus = new Label();
            this.pKasse.SuspendLayout();
            // 
            // pKasse
            // 
            this.pKasse.Controls.Add(this.lbStatus);
            this.pKasse.Controls.Add(this.label3);
            this.pKasse.Controls.Add(this.lbVersicherungNr);
            this.pKasse.Controls.Add(this.label2);
            this.pKasse.Controls.Add(this.lbKasse);
            this.pKasse.Controls.Add(this.label1);
            this.pKasse.Location = new Point(6, 36);
            this.pKasse.Name = "pKasse";
            this.pKasse.Size = new Size(92, 170);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 13);
            this.label1.Text = "Kasse:";
            // 
            // lbKasse
            // 
            this.lbKasse.ForeColor = Color.DarkBlue;
            this.lbKasse.Location = new Point(0, 14);
            this.lbKasse.Name = "lbKasse";
            this.lbKasse.Size = new Size(92, 40);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 13);
            this.label2.Text = "Versicherten-Nr.:";
            // 
            // lbVersicherungNr
            // 
            this.lbVersicherungNr.ForeColor = Color.DarkBlue;
            this.lbVersicherungNr.Location = new Point(0, 74);
            this.lbVersicherungNr.Name = "lbVersicherungNr";
            this.lbVersicherungNr.Size = new Size(92, 28);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0, 108);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 13);
            this.label3.Text = "Status:";
            // 
            // lbStatus
            // 
            this.lbStatus.ForeColor = Color.DarkBlue;
            this.lbStatus.Location = new Point(0, 122);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(92, 28);
            this.pKasse.ResumeLayout(false);
        }
    }
}
