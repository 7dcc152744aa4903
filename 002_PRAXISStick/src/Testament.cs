/*
 * Shows and edits a text, a remark and a date that are kept as child elements of an XML file in
 * the user directory. Testament_Load reads the file once into xmldata and root. The edit boxes
 * stay disabled until tbPasswort_Validated accepts the password for the matching card id. After
 * that, each validated change is written into the same document, the date is stamped, the whole
 * file is saved and its name is added to PRAXISstick.htAendern. The protected constructor reuses
 * the form for another element and file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;

namespace PRAXIS_Stick
{
    public class Testament : Form
    {
        /// <summary>
        /// Joined to CheckData.GetUserPath() for every load and save.
        /// </summary>
        string xmlFile = "Testament.xml";
        /// <summary>
        /// Keyword that bHilfe_Click looks up in the help index.
        /// </summary>
        string hilfe = "Testament";
        XmlDocument xmldata;
        XmlNode root;
        private System.ComponentModel.IContainer components;
        private TextBox tbPasswort;
        private Label lPasswort;
        private Label lDatum;
        private Button bOK;
        private Label label12;
        private ErrorProvider errorProvider1;
        private TextBox tbTestament;
        private Button bTestament;
        private Button bHilfe;
        private Label label2;
        private Label label1;
        private Label label5;
        private TextBox tbBemerkung;
        string cid = "";
        /// <summary>
        /// Stays true until Testament_Load ends, so no date is stamped before the form has finished
        /// loading.
        /// </summary>
        Boolean init = true;

        public Testament(string cid)
        {
            InitializeComponent();
            Tools.Resize(this);

            this.cid = cid;
        }

        /// <summary>
        /// Die gleiche Maske fuer ein anderes Dokument: element benennt die Datei und den Text.
        /// </summary>
        protected Testament(string cid, string element, string titel)
            : this(cid)
        {
            xmlFile = element + ".xml";
            // Testament_Load and tbTexte_Validated use AccessibleName as the element name, so
            // setting it here moves both the reading and the writing to the new element.
            tbTestament.AccessibleName = element;
            hilfe = titel;
            Text = "PRAXISstick: " + titel;
            label5.Text = "Bemerkung:";
            Controls.Remove(label1);
            Controls.Remove(label2);
            Controls.Remove(bTestament);
        }

        private void Testament_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void Testament_Load(object sender, EventArgs e)
        {
            try
            {
                xmldata = new XmlDocument();
                // If the file is missing or unreadable, the outer catch shows the message and root
                // stays null. Later edits then fail inside Element and return without saving.
                xmldata.Load(CheckData.GetUserPath() + xmlFile);

                root = xmldata.DocumentElement;
                try
                {
                    // SelectSingleNode returns null for a missing element, so InnerText throws and
                    // the label falls back to empty.
                    lDatum.Text = root.SelectSingleNode("Datum").InnerText;
                }
                catch
                {
                    lDatum.Text = "";
                }
                try
                {
                    tbBemerkung.Text = root.SelectSingleNode("Bemerkung").InnerText;
                }
                catch
                {
                    tbBemerkung.Text = "";
                }
                try
                {
                    tbTestament.Text = root.SelectSingleNode(tbTestament.AccessibleName).InnerText;
                }
                catch
                {
                    tbTestament.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            init = false;
        }

        private void bTestament_Click(object sender, EventArgs e)
        {
            // An empty text has nothing to delete, so no prompt is shown.
            if (tbTestament.Text.Length == 0)
            {
                return;
            }
            if (MessageBox.Show("Testament wirklich löschen?", "",
                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {
                try
                {
                    // One chained assignment clears both the text box and the XML element.
                    Element("Testament").InnerText = tbTestament.Text = "";
                    if (!init)
                    {
                        // "d" formats the date with the current culture's short date pattern.
                        lDatum.Text = Element("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                xmldata.Save(CheckData.GetUserPath() + xmlFile);
                try
                {
                    // Any exception from Add is swallowed, so it never shows an error once the
                    // save has succeeded.
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The element of the loaded file, added when the file lacks it, so that an edit is saved.
        /// </summary>
        XmlNode Element(string name)
        {
            // A missing element is created and appended, so the returned node is never null while
            // root is set.
            return root.SelectSingleNode(name) ?? root.AppendChild(xmldata.CreateElement(name));
        }

        private void tbTexte_Validated(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Only a changed value is written and restamps the date. The file is still
                    // saved when nothing changed.
                    if (Element(((TextBox)sender).AccessibleName).InnerText != ((TextBox)sender).Text)
                    {
                        root.SelectSingleNode(((TextBox)sender).AccessibleName).InnerText = ((TextBox)sender).Text;
                        if (!init)
                        {
                            string s;
                            lDatum.Text = Element("Datum").InnerText = s = DateTime.Now.Date.ToString("d");
                        }
                    }
                }
                catch
                {
                    return;
                }
                xmldata.Save(CheckData.GetUserPath() + xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tbPasswort_Validated(object sender, EventArgs e)
        {
            if (tbPasswort.Text.Length == 0)
            {
                return;
            }
            // The password is checked only when this form's cid equals the current
            // CheckData.card_id. Otherwise the fields keep their state.
            if (cid != CheckData.card_id)
            {
                return;
            }
            Boolean pwok;
            CheckData.DateiDekodieren("PW.xml", "");
            try
            {
                PRAXISstick.htLoeschen.Add(xmlFile, null);
            }
            catch { }
            // The decoded PW.xml file is read for the comparison and deleted straight after.
            pwok = (tbPasswort.Text == CheckData.GetPW());
            File.Delete(CheckData.GetUserPath() +"PW.xml");

            // A wrong password also disables the fields and hides the delete button again.
            tbBemerkung.Enabled = pwok;
            tbTestament.Enabled = pwok;
            bTestament.Visible = pwok;

            if (pwok)
            {
                errorProvider1.SetError(tbPasswort, "");
                tbPasswort.Text = "";
                // A correct password resets the retry counter, so the next delay starts at one
                // second.
                PRAXISstick.versuche = 0;
                tbTestament.Focus();
                tbTestament.SelectionLength = 0;
            }
            else
            {
                errorProvider1.SetError(tbPasswort, "Falsches Passwort wurde angegeben");
                // The delay doubles with each failure: 0 gives 1 s, 1 gives 2 s, 2 gives 4 s. The
                // counter is increased after the shift is taken.
                Thread.Sleep(1000 * (1 << PRAXISstick.versuche++));
                tbPasswort.Focus();
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator style = HelpNavigator.KeywordIndex;
            // Opens the help file at its keyword index, positioned on the hilfe keyword.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, style, hilfe);            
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

        /// <summary>
        /// Both multiline boxes share tbTexte_Validated, which picks the XML element from each
        /// box's AccessibleName. KeyPreview lets F1 reach Testament_KeyUp from any control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbPasswort = new TextBox();
            this.lPasswort = new Label();
            this.lDatum = new Label();
            this.bOK = new Button();
            this.label12 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tbTestament = new TextBox();
            this.bTestament = new Button();
            this.bHilfe = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.tbBemerkung = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPasswort
            // 
            this.tbPasswort.BackColor = SystemColors.Info;
            this.tbPasswort.ForeColor = Color.DarkGreen;
            this.tbPasswort.Location = new Point(341, 394);
            this.tbPasswort.Name = "tbPasswort";
            this.tbPasswort.PasswordChar = '*';
            this.tbPasswort.Size = new Size(105, 20);
            this.tbPasswort.TabIndex = 2;
            this.tbPasswort.Validated += new EventHandler(this.tbPasswort_Validated);
            // 
            // lPasswort
            // 
            this.lPasswort.AutoSize = true;
            this.lPasswort.ForeColor = SystemColors.Desktop;
            this.lPasswort.Location = new Point(167, 397);
            this.lPasswort.Name = "lPasswort";
            this.lPasswort.Size = new Size(168, 13);
            this.lPasswort.TabIndex = 41;
            this.lPasswort.Text = "Zum Editieren Passwort eingeben:";
            // 
            // lDatum
            // 
            this.lDatum.AccessibleName = "Datum";
            this.lDatum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lDatum.ForeColor = Color.DarkBlue;
            this.lDatum.Location = new Point(56, 397);
            this.lDatum.Name = "lDatum";
            this.lDatum.Size = new Size(79, 15);
            this.lDatum.TabIndex = 40;
            // 
            // bOK
            // 
            this.bOK.Location = new Point(656, 394);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(9, 397);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 13);
            this.label12.TabIndex = 38;
            this.label12.Text = "Datum:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tbTestament
            // 
            this.tbTestament.AcceptsReturn = true;
            this.tbTestament.AcceptsTab = true;
            this.tbTestament.AccessibleName = "Testament";
            this.tbTestament.Enabled = false;
            this.tbTestament.ForeColor = Color.MediumBlue;
            this.tbTestament.Location = new Point(12, 25);
            this.tbTestament.Multiline = true;
            this.tbTestament.Name = "tbTestament";
            this.tbTestament.ScrollBars = ScrollBars.Vertical;
            this.tbTestament.Size = new Size(722, 280);
            this.tbTestament.TabIndex = 3;
            this.tbTestament.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // bTestament
            // 
            this.bTestament.AutoSize = true;
            this.bTestament.Location = new Point(452, 394);
            this.bTestament.Name = "bTestament";
            this.bTestament.Size = new Size(114, 23);
            this.bTestament.TabIndex = 5;
            this.bTestament.Text = "Testament löschen";
            this.bTestament.UseVisualStyleBackColor = true;
            this.bTestament.Visible = false;
            this.bTestament.Click += new EventHandler(this.bTestament_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(572, 394);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 23);
            this.bHilfe.TabIndex = 1;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.DarkRed;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "WICHTIGER HINWEIS:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(158, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(562, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Nur eigenhändig geschriebene Testamente sind rechtsverbindlich! Dieses Testament dient nur informativen Zwecken.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.MidnightBlue;
            this.label5.Location = new Point(12, 311);
            this.label5.Name = "label5";
            this.label5.Size = new Size(292, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Bemerkung (z.B.: Aufbewahrungsort des Originaltestaments):";
            // 
            // tbBemerkung
            // 
            this.tbBemerkung.AcceptsReturn = true;
            this.tbBemerkung.AcceptsTab = true;
            this.tbBemerkung.AccessibleName = "Bemerkung";
            this.tbBemerkung.Enabled = false;
            this.tbBemerkung.ForeColor = Color.MediumBlue;
            this.tbBemerkung.Location = new Point(12, 327);
            this.tbBemerkung.Multiline = true;
            this.tbBemerkung.Name = "tbBemerkung";
            this.tbBemerkung.Size = new Size(722, 58);
            this.tbBemerkung.TabIndex = 4;
            this.tbBemerkung.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // Testament
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(746, 425);
            this.ControlBox = false;
            this.Controls.Add(this.tbBemerkung);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bTestament);
            this.Controls.Add(this.tbTestament);
            this.Controls.Add(this.tbPasswort);
            this.Controls.Add(this.lPasswort);
            this.Controls.Add(this.lDatum);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.label12);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Testament";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Testament";
            this.Load += new EventHandler(this.Testament_Load);
            this.KeyUp += new KeyEventHandler(this.Testament_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
