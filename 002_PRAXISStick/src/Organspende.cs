/*
 * Shows and edits an organ donation declaration kept as an XML file in the user's directory. On
 * load, the root element's children fill the radio buttons, text boxes, date label and
 * confirmation checkbox. The init flag keeps those load-time assignments from stamping a new date
 * or saving the confirmation state. The input group stays disabled until a password is entered on
 * the matching card and equals the stored one. After that, each edit writes its node, stamps Datum
 * with today's date, saves the whole document at once and adds the file name to
 * PRAXISstick.htAendern. OK empties stored texts that belong to options not chosen, then closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace PRAXIS_Stick
{
    public class Organspende : Form
    {
        /// <summary>
        /// Relative file name; every load and save prefixes it with CheckData.GetUserPath(), so the
        /// form always works on the current user's copy.
        /// </summary>
        private const string xmlFile = "Organspende.xml";
        /// <summary>
        /// Loaded once in Organspende_Load and kept in memory; each handler edits this tree and
        /// then saves all of it, so the file always reflects the latest edit.
        /// </summary>
        private XmlDocument organspende;
        /// <summary>
        /// Root element of the document; every field is a direct child found by its element name,
        /// e.g. "Alles", "AOrgan", "Datum".
        /// </summary>
        private XmlNode erster;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label lName;
        private Label lTelefon;
        private Label lOrt;
        private Label lStrasse;
        private Label label11;
        private Label label12;
        private GroupBox gbOrganspende;
        private Button bOK;
        private Label lDatum;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label3;
        private RadioButton rbAusnahme;
        private RadioButton rbAlles;
        private RadioButton rbKontaktperson;
        private RadioButton rbNichts;
        private RadioButton rbAuswahl;
        private Button bHilfe;
        private TextBox tbAusnahme;
        private TextBox tbTelefon;
        private TextBox tbName;
        private TextBox tbAuswahl;
        private TextBox tbAnmerkung;
        private TextBox tbOrt;
        private TextBox tbStrasse;
        private Label lPasswort;
        private TextBox tbPasswort;
        private ErrorProvider errorProvider1;
        private ToolTip toolTip1;
        private CheckBox cbBestaetigt;

        /// <summary>
        /// Card id handed in by the caller; tbPasswort_Validated compares it with CheckData.card_id
        /// before checking any password.
        /// </summary>
        private string cid = "";
        /// <summary>
        /// True until Organspende_Load has finished. While it is true, the radio handlers fired by
        /// loading do not touch Datum, and cbBestaetigt_CheckedChanged returns at once.
        /// </summary>
        private bool init = true;

        /// <summary>
        /// The card id passed in is kept as cid. The password check only goes ahead while it equals
        /// CheckData.card_id.
        /// </summary>
        public Organspende(string cid)
        {
            // Must run before the tooltip call below, because toolTip1 and tbPasswort are created
            // there.
            this.InitializeComponent();
            Tools.Resize(this);
            this.cid = cid;
            this.toolTip1.SetToolTip(this.tbPasswort, "Passwort für das Editieren der Daten eintragen");
        }

        private void Organspende_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F1 reaches this handler whichever
            // control has focus.
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void Organspende_Load(object sender, EventArgs e)
        {
            try
            {
                this.organspende = new XmlDocument();
                // If the file is missing or cannot be parsed, control jumps to the outer catch.
                // The message is shown and init stays true.
                this.organspende.Load(CheckData.GetUserPath() + Organspende.xmlFile);
                this.erster = this.organspende.DocumentElement;
                // Each field has its own try so that a missing element only resets that control.
                // SelectSingleNode returns null for an absent child, and reading InnerText on null
                // throws.
                try
                {
                    this.lDatum.Text = this.erster.SelectSingleNode("Datum").InnerText;
                }
                catch
                {
                    this.lDatum.Text = "";
                }
                try
                {
                    // Setting Checked fires rbAlles_CheckedChanged during loading. That handler
                    // writes "1" back and saves the file, but it leaves Datum alone because init
                    // is still true.
                    this.rbAlles.Checked = (this.erster.SelectSingleNode("Alles").InnerText == "1");
                }
                catch
                {
                    this.rbAlles.Checked = false;
                }
                try
                {
                    this.rbAusnahme.Checked = (this.erster.SelectSingleNode("Ausnahme").InnerText == "1");
                }
                catch
                {
                    this.rbAusnahme.Checked = false;
                }
                try
                {
                    this.tbAusnahme.Text = this.erster.SelectSingleNode("AOrgan").InnerText;
                }
                catch
                {
                    this.tbAusnahme.Text = "";
                }
                try
                {
                    this.rbAuswahl.Checked = (this.erster.SelectSingleNode("Auswahl").InnerText == "1");
                }
                catch
                {
                    this.rbAuswahl.Checked = false;
                }
                try
                {
                    this.tbAuswahl.Text = this.erster.SelectSingleNode("WOrgan").InnerText;
                }
                catch
                {
                    this.tbAuswahl.Text = "";
                }
                try
                {
                    this.rbNichts.Checked = (this.erster.SelectSingleNode("Nichts").InnerText == "1");
                }
                catch
                {
                    this.rbNichts.Checked = false;
                }
                try
                {
                    this.rbKontaktperson.Checked = (this.erster.SelectSingleNode("Kontaktperson").InnerText == "1");
                }
                catch
                {
                    this.rbKontaktperson.Checked = false;
                }
                try
                {
                    this.tbName.Text = this.erster.SelectSingleNode("Name").InnerText;
                }
                catch
                {
                    this.tbName.Text = "";
                }
                try
                {
                    this.tbTelefon.Text = this.erster.SelectSingleNode("Telefon").InnerText;
                }
                catch
                {
                    this.tbTelefon.Text = "";
                }
                try
                {
                    this.tbStrasse.Text = this.erster.SelectSingleNode("Strasse").InnerText;
                }
                catch
                {
                    this.tbStrasse.Text = "";
                }
                try
                {
                    this.tbOrt.Text = this.erster.SelectSingleNode("Ort").InnerText;
                }
                catch
                {
                    this.tbOrt.Text = "";
                }
                try
                {
                    this.tbAnmerkung.Text = this.erster.SelectSingleNode("Anmerkung").InnerText;
                }
                catch
                {
                    this.tbAnmerkung.Text = "";
                }
                try
                {
                    // Read after the radio buttons on purpose. Their handlers set this box to
                    // true, and this line then restores the stored value; init makes the resulting
                    // event a no-op.
                    this.cbBestaetigt.Checked = (this.erster.SelectSingleNode("Bestaetigt").InnerText == "1");
                    // Example: a stored "0" yields the text "Änderungen nicht bestätigt" on red,
                    // and "1" yields "Änderungen bestätigt" on green.
                    this.cbBestaetigt.Text = "Änderungen " + (this.cbBestaetigt.Checked ? "" : "nicht ") + "bestätigt";
                    this.cbBestaetigt.BackColor = this.cbBestaetigt.Checked ? Color.Green : Color.Red;
                    this.cbBestaetigt.ForeColor = this.cbBestaetigt.Checked ? Color.DarkBlue : Color.White;
                }
                catch
                {
                    // When the element is absent, only Checked is reset; text and colours keep
                    // their designer defaults.
                    this.cbBestaetigt.Checked = false;
                }
                // Cleared only after every control holds its stored value. From here on, changes
                // are treated as user edits.
                this.init = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbBestaetigt_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the checks made by Organspende_Load, so loading never rewrites Bestaetigt or
            // the date.
            if (this.init)
                return;

            try
            {
                try
                {
                    try
                    {
                        // The label and colours are updated only when the node exists. In the
                        // catch below, the element is created instead and the visuals stay
                        // unchanged for this change.
                        this.erster.SelectSingleNode("Bestaetigt").InnerText = (this.cbBestaetigt.Checked ? "1" : "0");
                        this.cbBestaetigt.Text = "Änderungen " + (this.cbBestaetigt.Checked ? "" : "nicht ") + "bestätigt";
                        this.cbBestaetigt.BackColor = this.cbBestaetigt.Checked ? Color.Green : Color.Red;
                        this.cbBestaetigt.ForeColor = this.cbBestaetigt.Checked ? Color.DarkBlue : Color.White;
                    }
                    catch
                    {
                        try
                        {
                            this.erster.AppendChild(organspende.CreateElement("Bestaetigt")).InnerText = (this.cbBestaetigt.Checked ? "1" : "0");
                        }
                        catch { }
                    }
                    // Uses today's date in the current culture's short date pattern. If Datum does
                    // not exist, the method returns without saving anything.
                    this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    // Marks the file as changed for code elsewhere in PRAXISstick. Any exception
                    // from Add is ignored so the save still stands.
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs both when rbAlles becomes checked and when it is unchecked. Visibility changes only
        /// in the checked case, but the node is written either way, as "1" or "0".
        /// </summary>
        private void rbAlles_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAlles.Checked)
            {
                this.tbAusnahme.Visible = false;
                this.tbAuswahl.Visible = false;
                this.tbName.Visible = false;
                this.lName.Visible = false;
                this.tbTelefon.Visible = false;
                this.lTelefon.Visible = false;
                this.tbStrasse.Visible = false;
                this.lStrasse.Visible = false;
                this.tbOrt.Visible = false;
                this.lOrt.Visible = false;
            }
            try
            {
                // Any edit resets the confirmation to true. If it was false, this fires
                // cbBestaetigt_CheckedChanged, which saves Bestaetigt and the date as well.
                this.cbBestaetigt.Checked = true;
                try
                {
                    // A missing element throws here and the catch returns, so no save happens and
                    // no change is recorded.
                    this.erster.SelectSingleNode("Alles").InnerText = (this.rbAlles.Checked ? "1" : "0");
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as rbAlles_CheckedChanged, but only the exception text box tbAusnahme is
        /// shown. It feeds the AOrgan element.
        /// </summary>
        private void rbAusnahme_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAusnahme.Checked)
            {
                this.tbAusnahme.Visible = true;
                this.tbAuswahl.Visible = false;
                this.tbName.Visible = false;
                this.lName.Visible = false;
                this.tbTelefon.Visible = false;
                this.lTelefon.Visible = false;
                this.tbStrasse.Visible = false;
                this.lStrasse.Visible = false;
                this.tbOrt.Visible = false;
                this.lOrt.Visible = false;
            }
            try
            {
                this.cbBestaetigt.Checked = true;
                try
                {
                    this.erster.SelectSingleNode("Ausnahme").InnerText = (this.rbAusnahme.Checked ? "1" : "0");
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern, showing tbAuswahl, whose text is stored under WOrgan.
        /// </summary>
        private void rbAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAuswahl.Checked)
            {
                this.tbAusnahme.Visible = false;
                this.tbAuswahl.Visible = true;
                this.tbName.Visible = false;
                this.lName.Visible = false;
                this.tbTelefon.Visible = false;
                this.lTelefon.Visible = false;
                this.tbStrasse.Visible = false;
                this.lStrasse.Visible = false;
                this.tbOrt.Visible = false;
                this.lOrt.Visible = false;
            }
            try
            {
                this.cbBestaetigt.Checked = true;
                try
                {
                    this.erster.SelectSingleNode("Auswahl").InnerText = (this.rbAuswahl.Checked ? "1" : "0");
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only option that shows the contact person's name, phone, street and town boxes together
        /// with their labels.
        /// </summary>
        private void rbKontaktperson_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbKontaktperson.Checked)
            {
                this.tbAusnahme.Visible = false;
                this.tbAuswahl.Visible = false;
                this.tbName.Visible = true;
                this.lName.Visible = true;
                this.tbTelefon.Visible = true;
                this.lTelefon.Visible = true;
                this.tbStrasse.Visible = true;
                this.lStrasse.Visible = true;
                this.tbOrt.Visible = true;
                this.lOrt.Visible = true;
            }
            try
            {
                this.cbBestaetigt.Checked = true;
                try
                {
                    this.erster.SelectSingleNode("Kontaktperson").InnerText = (this.rbKontaktperson.Checked ? "1" : "0");
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for the refusal option; every extra input is hidden.
        /// </summary>
        private void rbNichts_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNichts.Checked)
            {
                this.tbAusnahme.Visible = false;
                this.tbAuswahl.Visible = false;
                this.tbName.Visible = false;
                this.lName.Visible = false;
                this.tbTelefon.Visible = false;
                this.lTelefon.Visible = false;
                this.tbStrasse.Visible = false;
                this.lStrasse.Visible = false;
                this.tbOrt.Visible = false;
                this.lOrt.Visible = false;
            }
            try
            {
                this.cbBestaetigt.Checked = true;
                try
                {
                    this.erster.SelectSingleNode("Nichts").InnerText = (this.rbNichts.Checked ? "1" : "0");
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shared Validated handler for all text boxes. The element name is the AccessibleName
        /// minus its first two characters, e.g. "tbWOrgan" on tbAuswahl gives "WOrgan".
        /// </summary>
        private void tbTexte_Validated(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.erster.SelectSingleNode(((TextBox)sender).AccessibleName.Substring(2)).InnerText = ((TextBox)sender).Text;
                    if (!this.init)
                    {
                        this.erster.SelectSingleNode("Datum").InnerText = DateTime.Now.Date.ToString("d");
                    }
                }
                catch
                {
                    return;
                }
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
                // Set only after a successful save. If the box was unchecked, its handler stamps
                // the date and saves once more.
                this.cbBestaetigt.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tbPasswort_Validated(object sender, EventArgs e)
        {
            // An empty entry is ignored, so tabbing through the field does not count as a failed
            // attempt.
            if (this.tbPasswort.Text.Length == 0)
                return;

            // Returns silently when the card id given to the constructor differs from
            // CheckData.card_id; the group then stays disabled.
            if (cid != CheckData.card_id)
                return;

            // The stored password is made readable as PW.xml in the user path, read through GetPW,
            // and deleted again two lines below.
            CheckData.DateiDekodieren("PW.xml", "");
            try
            {
                PRAXISstick.htLoeschen.Add(Organspende.xmlFile, null);
            }
            catch { }

            // Exact, case-sensitive string comparison.
            bool ok = (this.tbPasswort.Text == CheckData.GetPW());
            File.Delete(CheckData.GetUserPath() + "PW.xml");

            // The group starts disabled in the designer, so this is the only place that unlocks
            // editing; a wrong password locks it again.
            this.gbOrganspende.Enabled = ok;

            if (ok)
            {
                this.errorProvider1.SetError(this.tbPasswort, "");
                this.tbPasswort.Text = "";
                // Resets the shared failure counter that sets the delay below.
                PRAXISstick.versuche = 0;
                this.cbBestaetigt.Visible = true;
            }
            else
            {
                this.errorProvider1.SetError(this.tbPasswort, "Falsches Passwort wurde angegeben");
                // The delay doubles with each failure, counted by PRAXISstick.versuche. With the
                // counter at 0, 1, 2 the form sleeps 1, 2, 4 seconds, and the counter is raised
                // after it is read. The UI thread blocks for the whole wait.
                System.Threading.Thread.Sleep(1000 * (1 << (PRAXISstick.versuche++)));
                this.tbPasswort.Focus();
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator K = HelpNavigator.KeywordIndex;
            // Opens the help file at CheckData.GetPath() + Konstanten.HILFE through its keyword
            // index, on the entry "Organspendeausweis".
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, K, "Organspendeausweis");
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Tracks whether any element was emptied, so the file is saved only once and only when
            // needed.
            bool geaendert = false;
            // Text for an option that is not selected is removed from the XML, but the text box
            // itself keeps its text. Example: with rbAlles checked and tbAusnahme holding "Herz",
            // AOrgan becomes "" and the file is saved.
            if (!this.rbAusnahme.Checked && this.tbAusnahme.Text.Length > 0)
            {
                try
                {
                    this.erster.SelectSingleNode("AOrgan").InnerText = "";
                }
                catch { }
                geaendert = true;
            }
            if (!this.rbAuswahl.Checked && this.tbAuswahl.Text.Length > 0)
            {
                try
                {
                    this.erster.SelectSingleNode("WOrgan").InnerText = "";
                }
                catch { }
                geaendert = true;
            }
            // All four contact fields are cleared when the contact person option is not chosen,
            // each only if its box holds text.
            if (!this.rbKontaktperson.Checked)
            {
                if (this.tbName.Text.Length > 0)
                {
                    try
                    {
                        this.erster.SelectSingleNode("Name").InnerText = "";
                    }
                    catch { }
                    geaendert = true;
                }
                if (this.tbTelefon.Text.Length > 0)
                {
                    try
                    {
                        this.erster.SelectSingleNode("Telefon").InnerText = "";
                    }
                    catch { }
                    geaendert = true;
                }
                if (this.tbStrasse.Text.Length > 0)
                {
                    try
                    {
                        this.erster.SelectSingleNode("Strasse").InnerText = "";
                    }
                    catch { }
                    geaendert = true;
                }
                if (this.tbOrt.Text.Length > 0)
                {
                    try
                    {
                        this.erster.SelectSingleNode("Ort").InnerText = "";
                    }
                    catch { }
                    geaendert = true;
                }
            }
            // Unlike the other handlers, this save does not change Datum or the confirmation
            // checkbox.
            if (geaendert)
            {
                this.organspende.Save(CheckData.GetUserPath() + Organspende.xmlFile);
                try
                {
                    PRAXISstick.htAendern.Add(Organspende.xmlFile, null);
                }
                catch { }
            }
            // The form closes whether or not anything was saved. An exception from Save is not
            // caught here, and the form then stays open.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider and ToolTip created in InitializeComponent and
            // disposes them along with the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Three settings here matter to the logic. gbOrganspende starts
        /// disabled until the password check passes. The contact person fields start hidden. Each
        /// data text box has an AccessibleName of "tb" plus its XML element name, which
        /// tbTexte_Validated relies on. KeyPreview sends F1 to the form's KeyUp handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lName = new Label();
            this.lTelefon = new Label();
            this.lOrt = new Label();
            this.lStrasse = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.gbOrganspende = new GroupBox();
            this.cbBestaetigt = new CheckBox();
            this.tbAnmerkung = new TextBox();
            this.tbOrt = new TextBox();
            this.tbStrasse = new TextBox();
            this.tbTelefon = new TextBox();
            this.tbName = new TextBox();
            this.tbAuswahl = new TextBox();
            this.tbAusnahme = new TextBox();
            this.rbKontaktperson = new RadioButton();
            this.rbNichts = new RadioButton();
            this.rbAuswahl = new RadioButton();
            this.rbAusnahme = new RadioButton();
            this.rbAlles = new RadioButton();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            this.bOK = new Button();
            this.lDatum = new Label();
            this.bHilfe = new Button();
            this.lPasswort = new Label();
            this.tbPasswort = new TextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.gbOrganspende.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.RoyalBlue;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Font = new Font("Microsoft Sans Serif", 12.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(138, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(320, 22);
            this.label1.TabIndex = 7;
            this.label1.Text = "Erklärung zur Organ- und Gewebespende";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(583, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Für den Fall, dass nach meinem Tod eine Spende von Organen / Gewebe zur Transplantation in Frage kommt, erkläre ich:";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new Point(37, 258);
            this.lName.Name = "lName";
            this.lName.Size = new Size(83, 13);
            this.lName.TabIndex = 22;
            this.lName.Text = "Name, Vorname";
            this.lName.Visible = false;
            // 
            // lTelefon
            // 
            this.lTelefon.AutoSize = true;
            this.lTelefon.Location = new Point(349, 258);
            this.lTelefon.Name = "lTelefon";
            this.lTelefon.Size = new Size(43, 13);
            this.lTelefon.TabIndex = 23;
            this.lTelefon.Text = "Telefon";
            this.lTelefon.Visible = false;
            // 
            // lOrt
            // 
            this.lOrt.AutoSize = true;
            this.lOrt.Location = new Point(265, 292);
            this.lOrt.Name = "lOrt";
            this.lOrt.Size = new Size(74, 13);
            this.lOrt.TabIndex = 27;
            this.lOrt.Text = "PLZ, Wohnort";
            this.lOrt.Visible = false;
            // 
            // lStrasse
            // 
            this.lStrasse.AutoSize = true;
            this.lStrasse.Location = new Point(37, 292);
            this.lStrasse.Name = "lStrasse";
            this.lStrasse.Size = new Size(38, 13);
            this.lStrasse.TabIndex = 26;
            this.lStrasse.Text = "Straße";
            this.lStrasse.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(37, 367);
            this.label11.Name = "label11";
            this.label11.Size = new Size(216, 13);
            this.label11.TabIndex = 29;
            this.label11.Text = "Platz für Anmerkungen, besondere Hinweise";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 460);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 13);
            this.label12.TabIndex = 31;
            this.label12.Text = "Datum:";
            // 
            // gbOrganspende
            // 
            this.gbOrganspende.Controls.Add(this.cbBestaetigt);
            this.gbOrganspende.Controls.Add(this.tbAnmerkung);
            this.gbOrganspende.Controls.Add(this.tbOrt);
            this.gbOrganspende.Controls.Add(this.tbStrasse);
            this.gbOrganspende.Controls.Add(this.tbTelefon);
            this.gbOrganspende.Controls.Add(this.tbName);
            this.gbOrganspende.Controls.Add(this.tbAuswahl);
            this.gbOrganspende.Controls.Add(this.tbAusnahme);
            this.gbOrganspende.Controls.Add(this.rbKontaktperson);
            this.gbOrganspende.Controls.Add(this.rbNichts);
            this.gbOrganspende.Controls.Add(this.rbAuswahl);
            this.gbOrganspende.Controls.Add(this.rbAusnahme);
            this.gbOrganspende.Controls.Add(this.rbAlles);
            this.gbOrganspende.Controls.Add(this.label7);
            this.gbOrganspende.Controls.Add(this.label6);
            this.gbOrganspende.Controls.Add(this.label5);
            this.gbOrganspende.Controls.Add(this.label3);
            this.gbOrganspende.Controls.Add(this.label11);
            this.gbOrganspende.Controls.Add(this.lOrt);
            this.gbOrganspende.Controls.Add(this.lStrasse);
            this.gbOrganspende.Controls.Add(this.lTelefon);
            this.gbOrganspende.Controls.Add(this.lName);
            this.gbOrganspende.Enabled = false;
            this.gbOrganspende.Location = new Point(10, 58);
            this.gbOrganspende.Name = "gbOrganspende";
            this.gbOrganspende.Size = new Size(580, 393);
            this.gbOrganspende.TabIndex = 3;
            this.gbOrganspende.TabStop = false;
            // 
            // cbBestaetigt
            // 
            this.cbBestaetigt.AutoSize = true;
            this.cbBestaetigt.Location = new Point(410, 373);
            this.cbBestaetigt.Name = "cbBestaetigt";
            this.cbBestaetigt.Size = new Size(153, 17);
            this.cbBestaetigt.TabIndex = 12;
            this.cbBestaetigt.Text = "Änderungen nicht bestätigt";
            this.cbBestaetigt.UseVisualStyleBackColor = true;
            this.cbBestaetigt.CheckedChanged += new EventHandler(this.cbBestaetigt_CheckedChanged);
            // 
            // tbAnmerkung
            // 
            this.tbAnmerkung.AcceptsReturn = true;
            this.tbAnmerkung.AccessibleName = "tbAnmerkung";
            this.tbAnmerkung.BackColor = Color.Snow;
            this.tbAnmerkung.ForeColor = Color.DarkBlue;
            this.tbAnmerkung.Location = new Point(40, 317);
            this.tbAnmerkung.Multiline = true;
            this.tbAnmerkung.Name = "tbAnmerkung";
            this.tbAnmerkung.ScrollBars = ScrollBars.Vertical;
            this.tbAnmerkung.Size = new Size(523, 50);
            this.tbAnmerkung.TabIndex = 11;
            this.tbAnmerkung.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbOrt
            // 
            this.tbOrt.AcceptsReturn = true;
            this.tbOrt.AccessibleName = "tbOrt";
            this.tbOrt.BackColor = Color.Snow;
            this.tbOrt.ForeColor = Color.DarkBlue;
            this.tbOrt.Location = new Point(268, 271);
            this.tbOrt.Multiline = true;
            this.tbOrt.Name = "tbOrt";
            this.tbOrt.Size = new Size(295, 21);
            this.tbOrt.TabIndex = 10;
            this.tbOrt.Visible = false;
            this.tbOrt.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbStrasse
            // 
            this.tbStrasse.AcceptsReturn = true;
            this.tbStrasse.AccessibleName = "tbStrasse";
            this.tbStrasse.BackColor = Color.Snow;
            this.tbStrasse.ForeColor = Color.DarkBlue;
            this.tbStrasse.Location = new Point(40, 271);
            this.tbStrasse.Multiline = true;
            this.tbStrasse.Name = "tbStrasse";
            this.tbStrasse.Size = new Size(211, 21);
            this.tbStrasse.TabIndex = 9;
            this.tbStrasse.Visible = false;
            this.tbStrasse.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbTelefon
            // 
            this.tbTelefon.AcceptsReturn = true;
            this.tbTelefon.AccessibleName = "tbTelefon";
            this.tbTelefon.BackColor = Color.Snow;
            this.tbTelefon.ForeColor = Color.DarkBlue;
            this.tbTelefon.Location = new Point(352, 237);
            this.tbTelefon.Multiline = true;
            this.tbTelefon.Name = "tbTelefon";
            this.tbTelefon.Size = new Size(211, 21);
            this.tbTelefon.TabIndex = 8;
            this.tbTelefon.Visible = false;
            this.tbTelefon.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbName
            // 
            this.tbName.AcceptsReturn = true;
            this.tbName.AccessibleName = "tbName";
            this.tbName.BackColor = Color.Snow;
            this.tbName.ForeColor = Color.DarkBlue;
            this.tbName.Location = new Point(40, 237);
            this.tbName.Multiline = true;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(306, 21);
            this.tbName.TabIndex = 7;
            this.tbName.Visible = false;
            this.tbName.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbAuswahl
            // 
            this.tbAuswahl.AcceptsReturn = true;
            this.tbAuswahl.AccessibleName = "tbWOrgan";
            this.tbAuswahl.BackColor = Color.Snow;
            this.tbAuswahl.ForeColor = Color.DarkBlue;
            this.tbAuswahl.Location = new Point(40, 143);
            this.tbAuswahl.Multiline = true;
            this.tbAuswahl.Name = "tbAuswahl";
            this.tbAuswahl.Size = new Size(523, 40);
            this.tbAuswahl.TabIndex = 4;
            this.tbAuswahl.Visible = false;
            this.tbAuswahl.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // tbAusnahme
            // 
            this.tbAusnahme.AcceptsReturn = true;
            this.tbAusnahme.AccessibleName = "tbAOrgan";
            this.tbAusnahme.BackColor = Color.Snow;
            this.tbAusnahme.ForeColor = Color.DarkBlue;
            this.tbAusnahme.Location = new Point(40, 78);
            this.tbAusnahme.Multiline = true;
            this.tbAusnahme.Name = "tbAusnahme";
            this.tbAusnahme.Size = new Size(523, 40);
            this.tbAusnahme.TabIndex = 2;
            this.tbAusnahme.Visible = false;
            this.tbAusnahme.Validated += new EventHandler(this.tbTexte_Validated);
            // 
            // rbKontaktperson
            // 
            this.rbKontaktperson.AutoSize = true;
            this.rbKontaktperson.Location = new Point(40, 218);
            this.rbKontaktperson.Name = "rbKontaktperson";
            this.rbKontaktperson.Size = new Size(305, 17);
            this.rbKontaktperson.TabIndex = 6;
            this.rbKontaktperson.Text = "Über JA oder NEIN soll dann folgende Person entscheiden:";
            this.rbKontaktperson.UseVisualStyleBackColor = true;
            this.rbKontaktperson.CheckedChanged += new EventHandler(this.rbKontaktperson_CheckedChanged);
            // 
            // rbNichts
            // 
            this.rbNichts.AutoSize = true;
            this.rbNichts.Location = new Point(40, 191);
            this.rbNichts.Name = "rbNichts";
            this.rbNichts.Size = new Size(355, 17);
            this.rbNichts.TabIndex = 5;
            this.rbNichts.Text = "NEIN, ich widerspreche einer Entnahme von Organen oder Geweben.";
            this.rbNichts.UseVisualStyleBackColor = true;
            this.rbNichts.CheckedChanged += new EventHandler(this.rbNichts_CheckedChanged);
            // 
            // rbAuswahl
            // 
            this.rbAuswahl.AutoSize = true;
            this.rbAuswahl.Location = new Point(40, 124);
            this.rbAuswahl.Name = "rbAuswahl";
            this.rbAuswahl.Size = new Size(327, 17);
            this.rbAuswahl.TabIndex = 3;
            this.rbAuswahl.Text = "JA, ich gestatte dies, jedoch nur für folgende Organe / Gewebe:";
            this.rbAuswahl.UseVisualStyleBackColor = true;
            this.rbAuswahl.CheckedChanged += new EventHandler(this.rbAuswahl_CheckedChanged);
            // 
            // rbAusnahme
            // 
            this.rbAusnahme.AutoSize = true;
            this.rbAusnahme.Location = new Point(40, 59);
            this.rbAusnahme.Name = "rbAusnahme";
            this.rbAusnahme.Size = new Size(328, 17);
            this.rbAusnahme.TabIndex = 1;
            this.rbAusnahme.Text = "JA, ich gestatte dies mit Ausnahme folgender Organe / Gewebe:";
            this.rbAusnahme.UseVisualStyleBackColor = true;
            this.rbAusnahme.CheckedChanged += new EventHandler(this.rbAusnahme_CheckedChanged);
            // 
            // rbAlles
            // 
            this.rbAlles.Location = new Point(40, 10);
            this.rbAlles.Name = "rbAlles";
            this.rbAlles.Size = new Size(356, 40);
            this.rbAlles.TabIndex = 0;
            this.rbAlles.Text = "JA, ich gestatte, dass nach der ärztlichen Feststellung meines Todes meinem Körper Organe und Gewebe entnommen werden.";
            this.rbAlles.UseVisualStyleBackColor = true;
            this.rbAlles.CheckedChanged += new EventHandler(this.rbAlles_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(2, 219);
            this.label7.Name = "label7";
            this.label7.Size = new Size(28, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "oder";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(2, 192);
            this.label6.Name = "label6";
            this.label6.Size = new Size(28, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "oder";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(2, 125);
            this.label5.Name = "label5";
            this.label5.Size = new Size(28, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "oder";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(2, 60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(28, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "oder";
            // 
            // bOK
            // 
            this.bOK.Location = new Point(511, 457);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(78, 22);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // lDatum
            // 
            this.lDatum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lDatum.ForeColor = Color.DarkBlue;
            this.lDatum.Location = new Point(53, 460);
            this.lDatum.Name = "lDatum";
            this.lDatum.Size = new Size(71, 13);
            this.lDatum.TabIndex = 34;
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(420, 457);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(78, 22);
            this.bHilfe.TabIndex = 1;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // lPasswort
            // 
            this.lPasswort.AutoSize = true;
            this.lPasswort.ForeColor = SystemColors.Desktop;
            this.lPasswort.Location = new Point(125, 460);
            this.lPasswort.Name = "lPasswort";
            this.lPasswort.Size = new Size(168, 13);
            this.lPasswort.TabIndex = 36;
            this.lPasswort.Text = "Zum Editieren Passwort eingeben:";
            // 
            // tbPasswort
            // 
            this.tbPasswort.BackColor = SystemColors.Info;
            this.tbPasswort.ForeColor = Color.DarkGreen;
            this.tbPasswort.Location = new Point(299, 457);
            this.tbPasswort.Name = "tbPasswort";
            this.tbPasswort.PasswordChar = '*';
            this.tbPasswort.Size = new Size(105, 20);
            this.tbPasswort.TabIndex = 2;
            this.tbPasswort.Validated += new EventHandler(this.tbPasswort_Validated);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // Organspende
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Bisque;
            this.ClientSize = new Size(600, 482);
            this.ControlBox = false;
            this.Controls.Add(this.tbPasswort);
            this.Controls.Add(this.lPasswort);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.lDatum);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.gbOrganspende);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Organspende";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Organspendeausweis";
            this.Load += new EventHandler(this.Organspende_Load);
            this.KeyUp += new KeyEventHandler(this.Organspende_KeyUp);
            this.gbOrganspende.ResumeLayout(false);
            this.gbOrganspende.PerformLayout();
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
