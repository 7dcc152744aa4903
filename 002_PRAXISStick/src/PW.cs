/*
 * Changes the password once both entries are non-empty and equal. The text goes into the Code
 * element of PW.xml in the user path, and the file is saved back in place. Only Code is changed;
 * the rest of the loaded document is written back as read. On any load or save error the message
 * is shown and the dialog stays open, so the user can retry or cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Aendert das Passwort: das neue, zweimal eingegeben, kommt in das Element Code der
    /// entschluesselten PW.xml; Anwender bleibt.
    /// </summary>
    public class PW : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox tbNeu;
        private TextBox tbWiederholung;
        private Button bHilfe;
        private Button bAbbrechen;
        private Button bOK;

        public PW()
        {
            InitializeComponent();
            Tools.Resize(this);
        }

        private void PW_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // This runs before the comparison, so two empty boxes are rejected as missing instead
            // of passing as a match.
            if (tbNeu.Text.Length == 0)
            {
                MessageBox.Show("Kein Passwort angegeben", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tbNeu.Text != tbWiederholung.Text)
            {
                MessageBox.Show("Die Passwörter stimmen nicht überein", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(CheckData.GetUserPath() + "PW.xml");
                XmlNode root = doc.DocumentElement;
                XmlNode node = root.SelectSingleNode("Code");
                // A file without a Code element gets one appended to the root, so a first password
                // can be set as well.
                if (node == null)
                {
                    node = root.AppendChild(doc.CreateElement("Code"));
                }
                node.InnerText = tbNeu.Text;
                // Saved to the same path it was read from, which replaces the earlier file.
                doc.Save(CheckData.GetUserPath() + "PW.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            Close();
        }

        private void bAbbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Passwort");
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
            this.tbNeu = new TextBox();
            this.tbWiederholung = new TextBox();
            this.bHilfe = new Button();
            this.bAbbrechen = new Button();
            this.bOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Neues Passwort:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Wiederholen:";
            // 
            // tbNeu
            // 
            this.tbNeu.BackColor = SystemColors.Info;
            this.tbNeu.ForeColor = Color.DarkGreen;
            this.tbNeu.Location = new Point(120, 12);
            this.tbNeu.Name = "tbNeu";
            this.tbNeu.PasswordChar = '*';
            this.tbNeu.Size = new Size(150, 20);
            this.tbNeu.TabIndex = 0;
            // 
            // tbWiederholung
            // 
            this.tbWiederholung.BackColor = SystemColors.Info;
            this.tbWiederholung.ForeColor = Color.DarkGreen;
            this.tbWiederholung.Location = new Point(120, 38);
            this.tbWiederholung.Name = "tbWiederholung";
            this.tbWiederholung.PasswordChar = '*';
            this.tbWiederholung.Size = new Size(150, 20);
            this.tbWiederholung.TabIndex = 1;
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(12, 75);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 23);
            this.bHilfe.TabIndex = 4;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.Location = new Point(108, 75);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new Size(78, 23);
            this.bAbbrechen.TabIndex = 3;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            this.bAbbrechen.Click += new EventHandler(this.bAbbrechen_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new Point(192, 75);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // PW
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new Size(284, 110);
            this.ControlBox = false;
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.tbWiederholung);
            this.Controls.Add(this.tbNeu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "PW";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Passwort ändern";
            this.KeyUp += new KeyEventHandler(this.PW_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
