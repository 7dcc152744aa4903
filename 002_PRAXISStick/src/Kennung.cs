/*
 * Asks for a backup identifier and passes it back through the static PRAXISstick.sKennung, which
 * is read after the dialog closes. The constructor empties that field first, so only a valid OK
 * leaves a value there. Abbrechen, and Escape through CancelButton, clear it again; Enter triggers
 * OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Fragt vor dem ersten Backup eines Sticks die Kennung ab und legt sie in
    /// PRAXISstick.sKennung ab; Abbrechen laesst sie leer.
    /// </summary>
    public class Kennung : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lKennung;
        private TextBox tbKennung;
        private Button bOK;
        private Button bAbbrechen;
        private Button bHilfe;
        private ErrorProvider errorProvider1;

        public Kennung()
        {
            InitializeComponent();
            Tools.Resize(this);
            PRAXISstick.sKennung = "";
        }

        private void Kennung_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Only length is checked, not content. With fewer than four characters the
            // ErrorProvider marks the box and the dialog stays open. MaxLength 20 caps the other
            // end, so accepted lengths are 4 to 20.
            if (tbKennung.Text.Length < 4)
            {
                errorProvider1.SetError(tbKennung, "Die Kennung braucht mindestens 4 Buchstaben oder Ziffern");
                tbKennung.Focus();
                return;
            }
            PRAXISstick.sKennung = tbKennung.Text;
            Close();
        }

        private void bAbbrechen_Click(object sender, EventArgs e)
        {
            PRAXISstick.sKennung = "";
            Close();
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Backup");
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
            this.components = new System.ComponentModel.Container();
            this.lKennung = new Label();
            this.tbKennung = new TextBox();
            this.bOK = new Button();
            this.bAbbrechen = new Button();
            this.bHilfe = new Button();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lKennung
            // 
            this.lKennung.AutoSize = true;
            this.lKennung.Location = new Point(12, 15);
            this.lKennung.Name = "lKennung";
            this.lKennung.Size = new Size(250, 13);
            this.lKennung.TabIndex = 4;
            this.lKennung.Text = "Kennung für das Backup (mindestens 4 Buchstaben oder Ziffern):";
            // 
            // tbKennung
            // 
            this.tbKennung.BackColor = SystemColors.Info;
            this.tbKennung.ForeColor = Color.DarkGreen;
            this.tbKennung.Location = new Point(15, 35);
            this.tbKennung.MaxLength = 20;
            this.tbKennung.Name = "tbKennung";
            this.tbKennung.Size = new Size(160, 20);
            this.tbKennung.TabIndex = 0;
            this.tbKennung.TextChanged += new EventHandler(Backup.tbKennung_TextChanged);
            // 
            // bOK
            // 
            this.bOK.Location = new Point(15, 70);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // bAbbrechen
            // 
            this.bAbbrechen.Location = new Point(99, 70);
            this.bAbbrechen.Name = "bAbbrechen";
            this.bAbbrechen.Size = new Size(78, 23);
            this.bAbbrechen.TabIndex = 2;
            this.bAbbrechen.Text = "Abbrechen";
            this.bAbbrechen.UseVisualStyleBackColor = true;
            this.bAbbrechen.Click += new EventHandler(this.bAbbrechen_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(262, 70);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 23);
            this.bHilfe.TabIndex = 3;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // Kennung
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.CancelButton = this.bAbbrechen;
            this.ClientSize = new Size(352, 105);
            this.ControlBox = false;
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bAbbrechen);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.tbKennung);
            this.Controls.Add(this.lKennung);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Kennung";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Backup-Kennung";
            this.KeyUp += new KeyEventHandler(this.Kennung_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
