using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Zeigt die Version der Daten auf dem Stick aus Version.xml (Version, Datum) und das
    /// Copyright.
    /// </summary>
    public class Info : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label lVersion;
        private Label lDatum;
        private Label lCopyright;
        private Button bHilfe;
        private Button bOK;

        public Info()
        {
            InitializeComponent();
            Tools.Resize(this);
        }

        private void Info_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void Info_Load(object sender, EventArgs e)
        {
            // The end year is taken from the system clock each time the form loads.
            lCopyright.Text = "PRAXISstick © 2011-" + DateTime.Now.Year.ToString() + " Dipl.-Ing. Mag. Karl Muster";
            // root stays null if the file is missing or invalid. The SelectSingleNode calls below
            // then throw, and their catches blank the labels.
            XmlNode root = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CheckData.GetUserPath() + "Version.xml");
                root = doc.DocumentElement;
            }
            catch { }
            // The try blocks are separate so that a missing Version element does not blank the
            // date, and the reverse.
            try
            {
                lVersion.Text = root.SelectSingleNode("Version").InnerText;
            }
            catch
            {
                lVersion.Text = "";
            }
            try
            {
                lDatum.Text = root.SelectSingleNode("Datum").InnerText;
            }
            catch
            {
                lDatum.Text = "";
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Info");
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
            this.lVersion = new Label();
            this.lDatum = new Label();
            this.lCopyright = new Label();
            this.bHilfe = new Button();
            this.bOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Version der Daten:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Datum:";
            // 
            // lVersion
            // 
            this.lVersion.ForeColor = Color.DarkBlue;
            this.lVersion.Location = new Point(120, 15);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new Size(200, 15);
            this.lVersion.TabIndex = 4;
            // 
            // lDatum
            // 
            this.lDatum.ForeColor = Color.DarkBlue;
            this.lDatum.Location = new Point(120, 40);
            this.lDatum.Name = "lDatum";
            this.lDatum.Size = new Size(200, 15);
            this.lDatum.TabIndex = 5;
            // 
            // lCopyright
            // 
            this.lCopyright.ForeColor = Color.MidnightBlue;
            this.lCopyright.Location = new Point(12, 70);
            this.lCopyright.Name = "lCopyright";
            this.lCopyright.Size = new Size(330, 15);
            this.lCopyright.TabIndex = 6;
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(180, 100);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 23);
            this.bHilfe.TabIndex = 1;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new Point(264, 100);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // Info
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(354, 135);
            this.ControlBox = false;
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.lCopyright);
            this.Controls.Add(this.lDatum);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Info";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Info";
            this.Load += new EventHandler(this.Info_Load);
            this.KeyUp += new KeyEventHandler(this.Info_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
