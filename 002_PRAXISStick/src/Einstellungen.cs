using System;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    public partial class Einstellungen : Form
    {
        #region "Variablen und Eigenschaften"

        /// <summary>
        /// Last values known to be in the settings file. The change handlers compare the controls
        /// against these fields and skip the write when they are equal.
        /// </summary>
        string land = "";
        string cid = "";
        string sprache = "";

        private const string xmlFile = "Einstellungen.xml";

        /// <summary>
        /// Each flag follows its checkbox only after the file has been saved, so a failed or
        /// skipped save leaves the flag at the old value.
        /// </summary>
        bool nf;
        bool organ;
        bool verfuegung;
        bool testament;

        #endregion

        #region "KonstruktorDestruktor"

        /// <summary>
        /// The passed card ID is kept and compared with CheckData.card_id before every write. When
        /// they differ, the controls can still change but nothing is stored.
        /// </summary>
        public Einstellungen(string cid)
        {
            // Anzeigefenster initialisieren
            InitializeComponent();

            // Fenstereinstellung
            Tools.Resize(this);

            // Checkboxen aktivieren
            plZugriff.Enabled = true;

            // Kartenausweis für spätere Uberprüfung speichern
            this.cid = cid;
        }

        #region Event-Handler

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches here even while a child control has focus.
        /// </summary>
        private void Einstellungen_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads every setting independently. A missing element makes SelectSingleNode return null,
        /// which throws on InnerText and drops into that element's own catch.
        /// </summary>
        private void Einstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched.
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;
                
                XmlNode node;
                
                // Einstellungen aus XML-Datei lesen

                try
                {
                    // Only the text "1" counts as enabled. "0", any other text or a missing
                    // element all leave the box unchecked. The field is set before the box, so
                    // the box's change handler sees no change and writes nothing.
                    node = root.SelectSingleNode("Notfall");
                    cbNotfall.Checked = this.nf = node.InnerText == "1";
                }
                catch {
                    this.nf = cbNotfall.Checked = false;
                }

                try
                {
                    node = root.SelectSingleNode("Organspendeausweis");
                    cbOrganspendeausweis.Checked = this.organ = node.InnerText == "1";
                }
                catch
                {
                    this.organ = cbOrganspendeausweis.Checked = false;
                }

                try
                {
                    node = root.SelectSingleNode("Patientenverfuegung");
                    cbPatientenverfuegung.Checked = this.verfuegung = node.InnerText == "1";
                }
                catch
                {
                    this.verfuegung = cbPatientenverfuegung.Checked = false;
                }

                try
                {
                    node = root.SelectSingleNode("Testament");
                    cbTestament.Checked = this.testament = node.InnerText == "1";
                }                
                catch
                {
                    this.testament = cbTestament.Checked = false;
                }

                // A missing Land or Sprache element leaves the field as the empty string and the
                // list selection untouched.
                try
                {
                    node = root.SelectSingleNode("Land");
                    lbLaender.Text = this.land = node.InnerText;
                }
                catch { }

                try
                {
                    node = root.SelectSingleNode("Sprache");
                    lbSprachen.Text = this.sprache = node.InnerText;
                }
                catch { }
                
            }
            catch (Exception ex)
            {
                // Reached when the file is missing or not well-formed. All boxes then stay
                // unchecked and all fields keep their defaults.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The same pattern is used by all change handlers: compare, check the card ID, load,
        /// change one element, save, update the field, then record the file as changed.
        /// </summary>
        private void cbNotfall_CheckedChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (nf == cbNotfall.Checked) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Notfall aktualisieren
                try
                {
                    // A missing element means the file's structure differs from what is expected,
                    // so the handler returns without saving and without showing an error.
                    root.SelectSingleNode("Notfall").InnerText = cbNotfall.Checked ? "1" : "0";
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                // Set only after Save succeeded. If Save throws, the field keeps the old value,
                // and switching the box back matches it and writes nothing.
                nf = cbNotfall.Checked;

                // Geänderte Datei merken
                try
                {
                    // The file is recorded in htAendern once. A repeated Add for the same name is
                    // swallowed by the empty catch so later changes do not fail.
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                // Load and save errors are shown to the user. The field is not updated in that
                // case.
                MessageBox.Show(ex.Message);
            }

        }

        private void cbOrganspendeausweis_CheckedChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (organ == cbOrganspendeausweis.Checked) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Organspendeausweis aktualisieren
                try
                {
                    root.SelectSingleNode("Organspendeausweis").InnerText = cbOrganspendeausweis.Checked ? "1" : "0";
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                organ = cbOrganspendeausweis.Checked;

                // Geänderte Datei merken
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void cbPatientenverfuegung_CheckedChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (verfuegung == cbPatientenverfuegung.Checked) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Patientenverfuegung aktualisieren
                try
                {
                    root.SelectSingleNode("Patientenverfuegung").InnerText = cbPatientenverfuegung.Checked ? "1" : "0";
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                verfuegung = cbPatientenverfuegung.Checked;

                // Geänderte Datei merken
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void cbTestament_CheckedChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (testament == cbTestament.Checked) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Testament aktualisieren
                try
                {
                    root.SelectSingleNode("Testament").InnerText = cbTestament.Checked ? "1" : "0";
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                testament = cbTestament.Checked;

                // Geänderte Datei merken
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void lbLaender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (lbLaender.Text == land) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Land aktualisieren
                try
                {
                    root.SelectSingleNode("Land").InnerText = lbLaender.Text;

                    // Maps the list text to a code, for example "Liechtenstein" to "CH", the same
                    // code as "Schweiz". Text that matches no case, such as an empty selection,
                    // leaves Program.Land as it was.
                    switch (lbLaender.Text)
                    {
                        case "Deutschland":
                            Program.Land = "DE";
                            break;
                        case "Liechtenstein":
                            Program.Land = "CH";
                            break;
                        case "Österreich":
                            Program.Land = "AT";
                            break;
                        case "Schweiz":
                            Program.Land = "CH";
                            break;
                    }
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }
                // A missing LandCode element is added, so the code in Program.Land is saved.
                (root.SelectSingleNode("LandCode") ?? root.AppendChild(xd.CreateElement("LandCode"))).InnerText = Program.Land;

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                land = lbLaender.Text;

                // Geänderte Datei merken
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void lbSprachen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Falls sich nichts geändert hat, nichts unternehmen
            if (lbSprachen.Text == sprache) return;

            // Falls der Kartenausweis nicht stimmt, nichts unternehmen
            if (cid != CheckData.card_id) return;

            try
            {
                // XML-Datei laden
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(CheckData.GetUserPath() + Einstellungen.xmlFile);
                XmlNode root = xd.DocumentElement;

                // Sprache aktualisieren
                try
                {
                    root.SelectSingleNode("Sprache").InnerText = lbSprachen.Text;
                }
                catch
                {
                    // Kein Fehler muss angezeigt werden, Dateistructur wurde manipuliert.
                    return;
                }

                // XML-Datei speichern
                xd.Save(CheckData.GetUserPath() + Einstellungen.xmlFile);
                sprache = lbSprachen.Text;

                // Geänderte Datei merken
                try
                {
                    PRAXISstick.htAendern.Add(xmlFile, null);
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            // Opens the help file from the program path at the keyword index entry
            // "Einstellungen".
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, HelpNavigator.KeywordIndex, "Einstellungen");
        }

        /// <summary>
        /// Every change was already written when it was made, so closing needs no save.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #endregion
    }
}
