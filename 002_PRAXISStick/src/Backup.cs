/*
 * Manages backups of the stick's data for the identifier (Kennung) entries in Kennung.xml, where
 * each entry maps a code to a folder under pfad and each subfolder of that folder is one backup.
 * Loading lists the current folder's backups and looks up its code, and tbAuswahl switches to
 * another entry's folder by code and reloads. The field original holds the code found on the first
 * load, and comparing it with the shown code decides whether creating and deleting backups, the
 * password field and code editing are open; restoring is open for any shown folder. Kopieren does
 * the recursive copy both when saving the stick into a new timestamped folder and when restoring a
 * folder onto an empty stick, after which the process exits. A correct password unlocks tbKennung,
 * whose validation writes a new, unique code into Kennung.xml.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Threading;

namespace PRAXIS_Stick
{
    /// <summary>
    /// All paths are built by string concatenation, so folder arguments to Kopieren must end with a
    /// backslash.
    /// </summary>
    public class Backup : Form
    {
        /// <summary>
        /// Subfolders found by the last Backup_Load; names shorter than 12 characters stay out of
        /// the list.
        /// </summary>
        private DirectoryInfo[] backup_verzeichnisse;
        private System.ComponentModel.IContainer components;
        private Button bOK;
        private Button bHilfe;
        private Button bSichern;
        private Label label1;
        private Button bWiederherstellen;
        private Button bLoeschen;
        private ListBox lbBackups;
        private TextBox tbKennung;
        private Label lKennung;
        private TextBox tbPasswort;
        private Label lPasswort;
        private ErrorProvider errorProvider1;
        private Label label2;
        private TextBox tbAuswahl;
        /// <summary>
        /// Card id at construction; the password check runs only while CheckData.card_id still
        /// equals it.
        /// </summary>
        private string cid = "";
        /// <summary>
        /// Folder name of the entry whose backups are shown, as stored in that entry's Pfad;
        /// tbAuswahl_Validated changes it.
        /// </summary>
        private string back_verzeichnis = "";
        private string pfad = "";
        /// <summary>
        /// pfad + back_verzeichnis; each backup lives at verzeichnis + "\\" + its time name.
        /// </summary>
        private string verzeichnis = "";
        /// <summary>
        /// Code found for the starting folder on the first load, changed later only when a new code
        /// is saved; tbKennung.Text equal to it means the own folder is shown.
        /// </summary>
        private string original = "";
        /// <summary>
        /// tbKennung text when the field is first entered, put back when a duplicate code is
        /// refused and cleared after saving.
        /// </summary>
        private string tmporig = "";

        /// <summary>
        /// cid is kept and later compared with CheckData.card_id.
        /// verzeichnis is plain concatenation, so sPfad must end with a separator: "X:\\P\\" +
        /// "Bak" gives "X:\\P\\Bak".
        /// </summary>
        public Backup(string cid, string sPfad, string sBackVerzeichnis)
        {
            InitializeComponent();
            Tools.Resize(this);
            this.cid = cid;
            back_verzeichnis = sBackVerzeichnis;
            pfad = sPfad;
            verzeichnis = sPfad + sBackVerzeichnis;
        }

        /// <summary>
        /// Runs on Load and again from tbAuswahl_Validated after verzeichnis changes; it clears and
        /// refills the list, then shows the code of the entry whose Pfad equals back_verzeichnis.
        /// </summary>
        private void Backup_Load(object sender, EventArgs e)
        {
            DirectoryInfo backdir = new DirectoryInfo(verzeichnis);
            // Each subfolder is one backup whose name is its creation time as ddMMyyHHmmss. A
            // missing folder holds none; the identifier is looked up below either way.
            backup_verzeichnisse = backdir.Exists ? backdir.GetDirectories() : new DirectoryInfo[0];

            lbBackups.Items.Clear();
            if (backup_verzeichnisse.Length == 0)
            {
                MessageBox.Show("Keine Sicherungskopien vorhanden", "Backup", MessageBoxButtons.OK);
            }
            for (int i = 0; i < backup_verzeichnisse.Length; i++)
            {
                String name = backup_verzeichnisse[i].Name;
                if (name.Length >= 12)
                {
                    // "120324153045" shows as "12.03.24 15:30:45"; the delete and restore handlers
                    // cut the six pairs back out at positions 0, 3, 6, 9, 12 and 15.
                    name = name.Substring(0, 2) + "." + name.Substring(2, 2) + "." + name.Substring(4, 2) + " " + name.Substring(6, 2) + ":" + name.Substring(8, 2) + ":" + name.Substring(10, 2);
                    lbBackups.Items.Add(name);
                }
            }
            // Kennung ermitteln
            try
            {
                XmlDocument kennung = new XmlDocument();
                kennung.Load(pfad + "Kennung.xml");
                XmlNode xmlObjekt = kennung.DocumentElement;
                int max = xmlObjekt.SelectNodes("Kennung").Count;

                if (max == 0)
                {
                    MessageBox.Show("Keine Kennungen vorhanden", "WARNUNG", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                for (int i = 0; i < max; i++)
                {
                    XmlNode node = xmlObjekt.SelectNodes("Kennung").Item(i);
                    // An entry lacking a Pfad or Code child throws on InnerText and is skipped by
                    // the empty catch.
                    try
                    {
                        // This local verzeichnis hides the field and holds only the entry's Pfad;
                        // the field is left untouched.
                        string verzeichnis, kennung_attribut;
                        verzeichnis = node.SelectSingleNode("Pfad").InnerText;
                        if (verzeichnis.Length == 0)
                            continue;
                        kennung_attribut = node.SelectSingleNode("Code").InnerText;
                        // Codes of three characters or fewer count as unset and are passed over.
                        if (verzeichnis.Equals(back_verzeichnis) && kennung_attribut.Length > 3)
                        {
                            tbKennung.Text = kennung_attribut;
                            // Set only while still empty, so after switching to another entry
                            // original keeps the starting code.
                            if (original == "")
                            {
                                original = tbKennung.Text;
                            }
                            break;
                        }
                    }
                    catch { }
                }
            }
            catch (Exception err)
            {
                // A missing or unreadable Kennung.xml only shows the message; the backup list
                // filled above stays.
                MessageBox.Show(err.Message);
            }
        }

        private void bLoeschen_Click(object sender, EventArgs e)
        {
            String sicherung = lbBackups.SelectedItem.ToString();
            if (sicherung == "")
            {
                MessageBox.Show("Keine Sicherungskopie ausgewählt", "Backup", MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show("Gewählte Sicherungskopie wirklich löschen?", sicherung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Turns "12.03.24 15:30:45" back into the folder name "120324153045".
            sicherung = sicherung.Substring(0, 2) + sicherung.Substring(3, 2) + sicherung.Substring(6, 2)
                + sicherung.Substring(9, 2) + sicherung.Substring(12, 2) + sicherung.Substring(15, 2);
            try
            {
                if (Directory.Exists(verzeichnis + "\\" + sicherung))
                {
                    // Directory.Delete without recursion needs an empty folder, so the content
                    // goes first and the folder's attributes are reset to allow deletion.
                    Tools.EmptyDir(verzeichnis + "\\" + sicherung + "\\");
                    File.SetAttributes(verzeichnis + "\\" + sicherung, FileAttributes.Directory | FileAttributes.Normal);
                    Directory.Delete(verzeichnis + "\\" + sicherung);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return;
            }
            // The entry leaves the list only when the folder is gone or was not there; an error
            // returns early and keeps it.
            lbBackups.Items.Remove(lbBackups.SelectedItem);
            lbBackups.Refresh();
            if (lbBackups.Items.Count > 0)
                lbBackups.ClearSelected();
            // Nothing is selected now, so both buttons that act on a selection are disabled.
            bLoeschen.Enabled = bWiederherstellen.Enabled = false;
            lbBackups.Refresh();
        }

        private void bSichern_Click(object sender, EventArgs e)
        {
            // Only the own folder gets new backups; while another entry is shown the button
            // disables itself.
            if (!original.Equals(tbKennung.Text))
            {
                bSichern.Enabled = false;
                return;
            }
            // UTC time, e.g. 15:30:45 on 12 March 2024 gives "120324153045", the format
            // Backup_Load parses.
            String ordnername = DateTime.UtcNow.ToString("ddMMyyHHmmss");
            // Copies everything under CheckData.GetPath() into the new folder.
            if (!Kopieren(CheckData.GetPath(), verzeichnis + "\\" + ordnername + "\\"))
            {
                MessageBox.Show("Sicherungskopie konnte nicht erstellt werden", "WARNUNG", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Removes whatever was copied before the failure, and the folder itself.
                Tools.EmptyDir(verzeichnis + "\\" + ordnername + "\\");
                try { Directory.Delete(verzeichnis + "\\" + ordnername); }
                catch { }
                return;
            }
            // Always 12 characters here, so the entry matches what Backup_Load would show for this
            // folder.
            if (ordnername.Length > 11)
                ordnername = ordnername.Substring(0, 2) + "." + ordnername.Substring(2, 2) + "." + ordnername.Substring(4, 2) + " " + ordnername.Substring(6, 2) + ":" + ordnername.Substring(8, 2) + ":" + ordnername.Substring(10, 2);
            lbBackups.Items.Add(ordnername);

            // Clearing the selection keeps Delete and Restore disabled until an entry is picked
            // again.
            if (lbBackups.Items.Count > 0)
                lbBackups.ClearSelected();
            bLoeschen.Enabled = bWiederherstellen.Enabled = false;
            lbBackups.Refresh();
        }

        private void bWiederherstellen_Click(object sender, EventArgs e)
        {
            String sicherung = lbBackups.SelectedItem.ToString();
            if (sicherung == "")
            {
                MessageBox.Show("Keine Sicherungskopie ausgewählt", "Wiederherstellung", MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show("Gewählte Sicherungskopie auf neuem leeren USB-Stick wiederherstellen?", sicherung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Repeats until a stick without card id is present; Cancel followed by No to the abort
            // question asks again.
            do
            {
                if (MessageBox.Show("Bitte legen Sie einen leeren USB-Stick ein", sicherung, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                {
                    DialogResult answ = MessageBox.Show("Wiederherstellung abbrechen?", sicherung, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answ == DialogResult.Yes)
                        return;
                }
            } while (CheckData.ExistCID());

            // Lesen von Laufwerk
            String laufwerk = CheckData.GetPath();
            try
            {
                // If DriveInfo rejects the stick's root, the catch ends the restore without a
                // message.
                DriveInfo info = new DriveInfo(laufwerk);
                // A root that exists but is not ready ends the restore with a warning.
                if (!info.IsReady)
                {
                    MessageBox.Show("Kein Stick eingelegt", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch
            {
                return;
            }
            bool leer = false;
            // Repeats until the root holds no folders or files: Yes empties it and counts as empty
            // when Tools.EmptyDir returns true, No asks for another stick and checks again on OK,
            // and Cancel or any other answer ends the restore.
            do
            {
                leer = (Directory.GetDirectories(laufwerk).Length == 0 && Directory.GetFiles(laufwerk).Length == 0);
                if (!leer)
                {
                    DialogResult antwort = MessageBox.Show("USB-Stick ist nicht leer\nAlle Dateien auf dem USB-Stick löschen?", "Warnung", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Stop);
                    switch (antwort)
                    {
                        case DialogResult.Yes:
                            leer = Tools.EmptyDir(laufwerk);
                            break;
                        case DialogResult.No:
                            if (MessageBox.Show("USB-Stick ist nicht leer\nBitte einen anderen leeren USB-Stick einlegen", "Warnung", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.Cancel)
                            {
                                return;
                            }
                            break;
                        default:
                            return;
                    }
                }
            }
            while (!leer);

            // Same display-to-folder conversion as in bLoeschen_Click.
            string sicherungdir = sicherung.Substring(0, 2) + sicherung.Substring(3, 2) + sicherung.Substring(6, 2)
                + sicherung.Substring(9, 2) + sicherung.Substring(12, 2) + sicherung.Substring(15, 2);
            if (!Directory.Exists(verzeichnis + "\\" + sicherungdir))
            {
                MessageBox.Show("Backup-Verzeichnis\n" + sicherungdir + "\nnicht vorhanden", "Wiederherstellung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Copies the backup into the stick root.
            if (!Kopieren(verzeichnis + "\\" + sicherungdir + "\\", CheckData.GetPath()))
            {
                MessageBox.Show("Sicherungskopie konnte nicht wiederhergestellt werden", "WARNUNG", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            MessageBox.Show("Sicherungskopie " + sicherung + " wurde wiederhergestellt\nPRAXISstick muss neu gestartet werden", "INFORMATION", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Ends the whole process so the program starts again on the restored stick.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Copies src into dst recursively, folders first, then files; it returns false at the
        /// first failure and leaves whatever was already copied.
        /// </summary>
        private bool Kopieren(String src, String dst)
        {
            DirectoryInfo inf_quelle;

            try
            {
                // CreateDirectory also makes missing parent folders.
                if (!Directory.Exists(dst))
                {
                    Directory.CreateDirectory(dst);
                }
            }
            catch
            {
                return false;
            }

            inf_quelle = new DirectoryInfo(src);

            DirectoryInfo[] dirs = inf_quelle.GetDirectories();

            for (int i = 0; i < dirs.Length; i++)
            {
                // This system folder on a drive root is never copied.
                if (dirs[i].Name == "System Volume Information")
                    continue;
                try
                {
                    if (!Directory.Exists(dst + dirs[i].Name))
                    {
                        Directory.CreateDirectory(dst + dirs[i].Name);
                    }
                    // Folder times are compared and set in local time; the attributes are reduced
                    // to plain Directory first so a read-only flag cannot block the write.
                    if (!Directory.GetCreationTime(src + dirs[i].Name).Equals(Directory.GetCreationTime(dst + dirs[i].Name)))
                    {
                        File.SetAttributes(dst + dirs[i].Name, FileAttributes.Directory);
                        Directory.SetCreationTime(dst + dirs[i].Name, Directory.GetCreationTime(src + dirs[i].Name));
                    }
                    // Afterwards the source's attributes, such as Hidden or ReadOnly, replace the
                    // target's.
                    FileAttributes dst_attributes = File.GetAttributes(dst + dirs[i].Name);
                    FileAttributes src_attributes = File.GetAttributes(src + dirs[i].Name);
                    if (!src_attributes.Equals(dst_attributes))
                    {
                        File.SetAttributes(dst + dirs[i].Name, src_attributes);
                    }
                    // A failure deep in the tree returns false up through every level.
                    if (!Kopieren(src + dirs[i].Name + "\\", dst + dirs[i].Name + "\\"))
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return false;
                }
            }
            FileInfo[] files = inf_quelle.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    // A file that already exists at dst is never overwritten; only its creation
                    // time and attributes are brought in line with the source.
                    if (!File.Exists(dst + files[i].Name))
                    {
                        File.Copy(src + files[i].Name, dst + files[i].Name, true);
                    }
                    if (!File.GetCreationTimeUtc(src + files[i].Name).Equals(File.GetCreationTimeUtc(dst + files[i].Name)))
                    {
                        // Normal clears ReadOnly so the creation time can be written; the source's
                        // attributes are put back just below.
                        File.SetAttributes(dst + files[i].Name, FileAttributes.Normal);
                        File.SetCreationTimeUtc(dst + files[i].Name, File.GetCreationTimeUtc(src + files[i].Name));
                    }
                    FileAttributes dst_attributes = File.GetAttributes(dst + files[i].Name);
                    FileAttributes src_attributes = File.GetAttributes(src + files[i].Name);
                    if (!src_attributes.Equals(dst_attributes))
                    {
                        File.SetAttributes(dst + files[i].Name, src_attributes);
                    }
                }
                catch (Exception e)

                {
                    // The message is shown once, at the level where the error happened, and
                    // callers only see false.
                    MessageBox.Show(e.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restoring is allowed for any shown entry, deleting only while the own code is shown.
        /// </summary>
        private void lbBackups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (original.Equals(tbKennung.Text))
                bLoeschen.Enabled = true;
            bWiederherstellen.Enabled = true;
        }

        private void tbAuswahl_Validated(object sender, EventArgs e)
        {
            // Only codes of four or more characters are looked up.
            if (tbAuswahl.Text.Length > 3)
            {
                String filename = pfad + "Kennung.xml";

                try
                {
                    XmlDocument kennung = new XmlDocument();
                    kennung.Load(filename);
                    XmlNode xmlObjekt = kennung.DocumentElement;
                    int max = xmlObjekt.SelectNodes("Kennung").Count;
                    if (max == 0)
                    {
                        MessageBox.Show("Keine Kennungen vorhanden", "WARNUNG", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    bool ok = false;
                    for (int i = 0; i < max; i++)
                    {
                        XmlNode node = xmlObjekt.SelectNodes("Kennung").Item(i);
                        try
                        {
                            String diritem = node.SelectSingleNode("Pfad").InnerText;
                            if (diritem.Length == 0)
                                continue;
                            String code = node.SelectSingleNode("Code").InnerText;
                            // Entries with unset codes are passed over.
                            if (code.Length < 4)
                                continue;
                            if (code.Equals(tbAuswahl.Text))
                            {
                                // verzeichnis now points at the chosen entry's folder and
                                // Backup_Load refills list and tbKennung; original stays, so
                                // bSichern and tbPasswort open only when the chosen code is the
                                // own one.
                                back_verzeichnis = node.SelectSingleNode("Pfad").InnerText;
                                verzeichnis = pfad + back_verzeichnis;
                                Backup_Load(sender, e);
                                bSichern.Enabled = original.Equals(tbAuswahl.Text);
                                bLoeschen.Enabled = bWiederherstellen.Enabled = false;
                                tbPasswort.Enabled = tbAuswahl.Text.Equals(original);
                                ok = true;
                                break;
                            }
                        }
                        catch { }
                    }
                    // No entry had the typed code, so the field gets focus back.
                    if (!ok)
                    {

                        MessageBox.Show("Unbekannte Kennung: " + tbAuswahl.Text, "Auswahl", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tbAuswahl.Focus();
                    }


                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        private void tbKennung_Enter(object sender, EventArgs e)
        {
            // Keeps the first valid text only, so repeated entering does not overwrite it before
            // saving.
            if (tbKennung.Text.Length > 3 && tmporig == "")
            {
                tmporig = tbKennung.Text;
            }
        }

        /// <summary>
        /// Keeps only ASCII letters and digits, e.g. "ab-1 ü" becomes "ab1". Static, so the Kennung
        /// dialog filters its code field with the same handler.
        /// </summary>
        internal static void tbKennung_TextChanged(object sender, EventArgs e)
        {
            // Setting Text below raises TextChanged again; that pass finds nothing to remove and
            // stops.
            TextBox tbKennung = (TextBox)sender;
            String input = tbKennung.Text;
            String output = "";

            for (int i = 0; i < input.Length; i++)
            {
                if ((input[i] >= 'a' && input[i] <= 'z') || (input[i] >= 'A' && input[i] <= 'Z') || (input[i] >= '0' && input[i] <= '9'))
                {
                    output += input[i].ToString();
                }
            }
            if (!tbKennung.Text.Equals(output))
            {
                tbKennung.Text = output;
            }
        }

        /// <summary>
        /// Saves a new code for the shown entry; the field is enabled only after a correct
        /// password.
        /// </summary>
        private void tbKennung_Validated(object sender, EventArgs e)
        {
            if (tbKennung.Text.Length > 3)
            {
                String filename = pfad + "Kennung.xml";
                try
                {
                    // Kennung.xml's attributes are reset so it can be saved; the finally sets it
                    // back to read-only, hidden and system whether or not saving worked.
                    File.SetAttributes(filename, FileAttributes.Normal);
                    XmlNode xmlObjekt;
                    XmlDocument kennung = new XmlDocument();
                    kennung.Load(filename);
                    xmlObjekt = kennung.DocumentElement;
                    int max = xmlObjekt.SelectNodes("Kennung").Count;
                    if (max == 0)
                    {
                        MessageBox.Show("Keine Kennungen vorhanden", "WARNUNG", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // First pass rejects a code that another entry already holds before anything
                    // is changed.
                    for (int i = 0; i < max; i++)
                    {
                        XmlNode node = xmlObjekt.SelectNodes("Kennung").Item(i);
                        try
                        {
                            // Example: original "abcd", another entry "wxyz"; typing "wxyz" is
                            // refused and tmporig restored, typing "abcd" passes.
                            String code = node.SelectSingleNode("Code").InnerText;
                            if (code.Length < 4)
                                continue;
                            // The own code, left unchanged, is no duplicate.
                            if (code.Equals(tbKennung.Text) && !code.Equals(original))
                            {
                                MessageBox.Show("Kennung '" + tbKennung.Text + "' bereits vorhanden\nBitte andere Kennung wählen", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                tbKennung.Text = tmporig;
                                tbKennung.Focus();
                                return;
                            }
                        }
                        catch { }
                    }
                    // The second pass writes the code into the entry whose Pfad equals
                    // back_verzeichnis and saves at once; with no such entry nothing is written.
                    for (int i = 0; i < max; i++)
                    {
                        XmlNode node = xmlObjekt.SelectNodes("Kennung").Item(i);
                        try
                        {
                            String vzn = node.SelectSingleNode("Pfad").InnerText;
                            if (vzn.Length == 0)
                                continue;
                            if (vzn.Equals(back_verzeichnis))
                            {
                                node.SelectSingleNode("Code").InnerText = tbKennung.Text;
                                kennung.Save(filename);
                                original = tbKennung.Text;
                                // Any further change needs the password again.
                                tbKennung.Enabled = false;
                                tbAuswahl.Text = "";
                                tmporig = "";
                                break;
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
                finally
                {
                    File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
                }
            }
            else
            {
                MessageBox.Show("Kennung muss mindestens 4 Zeichen enthalten", "Information", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                tbKennung.Focus();
            }
        }

        private void tbPasswort_Enter(object sender, EventArgs e)
        {
            // Only the own code may be edited, so focus is sent back to tbAuswahl when another
            // entry is shown.
            if (!tbKennung.Text.Equals(original))
            {
                MessageBox.Show("Nur eigene Kennung darf geändert werden", "Kennung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAuswahl.Focus();
            }
        }

        private void tbPasswort_Validated(object sender, EventArgs e)
        {
            if (tbPasswort.Text.Length == 0)
                return;
            // A different card than the one the dialog was opened with skips the check, leaving
            // tbKennung as it is.
            if (cid != CheckData.card_id)
                return;

            // PW.xml is prepared by CheckData.DateiDekodieren, compared via GetPW and deleted from
            // the user path right after the comparison.
            CheckData.DateiDekodieren("PW.xml", "");
            bool ok = (tbPasswort.Text == CheckData.GetPW());
            File.Delete(CheckData.GetUserPath() + "PW.xml");
            tbKennung.Enabled = ok;
            if (ok)
            {
                errorProvider1.SetError(tbPasswort, "");
                tbPasswort.Text = "";
                PRAXISstick.versuche = 0;
                tbKennung.Focus();
            }
            else
            {
                errorProvider1.SetError(tbPasswort, "Falsches Passwort wurde angegeben");
                // The pause doubles with each failure, 1 s, 2 s, 4 s, and blocks the form
                // meanwhile; the counter PRAXISstick.versuche is kept outside this form and reset
                // on success.
                Thread.Sleep(1000 * (1 << PRAXISstick.versuche++));
                tbPasswort.Focus();
            }
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator nav = HelpNavigator.KeywordIndex;
            // Opens the help file on the stick at the keyword "Backup".
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, nav, "Backup");
        }

        /// <summary>
        /// With ControlBox off this is the only way to close the dialog, and as AcceptButton it
        /// also fires on Enter.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            // Falls Kennung geändert aber nicht übernommen (Enter)
            if (tbKennung.Enabled && tbKennung.Text.Length < 4)
            {
                MessageBox.Show("Ungültige Kennung berichtigen (mindestens 4 Zeichen)", "Kennung", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                tbKennung.Focus();
                return;
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds errorProvider1, which is released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; Delete, Restore and tbKennung start disabled, so the handlers above
        /// must unlock them, and tbKennung uses the static filter as its TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bOK = new Button();
            this.bHilfe = new Button();
            this.bSichern = new Button();
            this.label1 = new Label();
            this.bWiederherstellen = new Button();
            this.bLoeschen = new Button();
            this.lbBackups = new ListBox();
            this.tbKennung = new TextBox();
            this.lKennung = new Label();
            this.tbPasswort = new TextBox();
            this.lPasswort = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.label2 = new Label();
            this.tbAuswahl = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Location = new Point(825, 407);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(75, 28);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(738, 407);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(81, 28);
            this.bHilfe.TabIndex = 4;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            // 
            // bSichern
            // 
            this.bSichern.Location = new Point(12, 407);
            this.bSichern.Name = "bSichern";
            this.bSichern.Size = new Size(235, 28);
            this.bSichern.TabIndex = 1;
            this.bSichern.Text = "Neue Sicherungskopie anlegen";
            this.bSichern.UseVisualStyleBackColor = true;
            this.bSichern.Click += new EventHandler(this.bSichern_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.MenuHighlight;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(180, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Vorhandene Sicherungskopien";
            // 
            // bWiederherstellen
            // 
            this.bWiederherstellen.Enabled = false;
            this.bWiederherstellen.Location = new Point(247, 407);
            this.bWiederherstellen.Name = "bWiederherstellen";
            this.bWiederherstellen.Size = new Size(235, 28);
            this.bWiederherstellen.TabIndex = 2;
            this.bWiederherstellen.Text = "Gewählte Sicherungskopie wiederherstellen";
            this.bWiederherstellen.UseVisualStyleBackColor = true;
            this.bWiederherstellen.Click += new EventHandler(this.bWiederherstellen_Click);
            // 
            // bLoeschen
            // 
            this.bLoeschen.Enabled = false;
            this.bLoeschen.Location = new Point(482, 407);
            this.bLoeschen.Name = "bLoeschen";
            this.bLoeschen.Size = new Size(235, 28);
            this.bLoeschen.TabIndex = 3;
            this.bLoeschen.Text = "Gewählte Sicherungskopie löschen";
            this.bLoeschen.UseVisualStyleBackColor = true;
            this.bLoeschen.Click += new EventHandler(this.bLoeschen_Click);
            // 
            // lbBackups
            // 
            this.lbBackups.ForeColor = Color.MediumBlue;
            this.lbBackups.Location = new Point(12, 33);
            this.lbBackups.MultiColumn = true;
            this.lbBackups.Name = "lbBackups";
            this.lbBackups.Size = new Size(888, 342);
            this.lbBackups.Sorted = true;
            this.lbBackups.TabIndex = 5;
            this.lbBackups.SelectedIndexChanged += new EventHandler(this.lbBackups_SelectedIndexChanged);
            // 
            // tbKennung
            // 
            this.tbKennung.BackColor = Color.LightGray;
            this.tbKennung.Enabled = false;
            this.tbKennung.ForeColor = Color.Navy;
            this.tbKennung.Location = new Point(738, 381);
            this.tbKennung.Name = "tbKennung";
            this.tbKennung.Size = new Size(162, 20);
            this.tbKennung.TabIndex = 6;
            this.tbKennung.TextAlign = HorizontalAlignment.Center;
            this.tbKennung.TextChanged += new EventHandler(tbKennung_TextChanged);
            this.tbKennung.Validated += new EventHandler(this.tbKennung_Validated);
            this.tbKennung.Enter += new EventHandler(this.tbKennung_Enter);
            // 
            // lKennung
            // 
            this.lKennung.AutoSize = true;
            this.lKennung.ForeColor = Color.DimGray;
            this.lKennung.Location = new Point(681, 384);
            this.lKennung.Name = "lKennung";
            this.lKennung.Size = new Size(53, 13);
            this.lKennung.TabIndex = 8;
            this.lKennung.Text = "Kennung:";
            // 
            // tbPasswort
            // 
            this.tbPasswort.BackColor = SystemColors.Info;
            this.tbPasswort.ForeColor = Color.DarkGreen;
            this.tbPasswort.Location = new Point(547, 381);
            this.tbPasswort.Name = "tbPasswort";
            this.tbPasswort.PasswordChar = '*';
            this.tbPasswort.Size = new Size(105, 20);
            this.tbPasswort.TabIndex = 37;
            this.tbPasswort.Validated += new EventHandler(this.tbPasswort_Validated);
            this.tbPasswort.Enter += new EventHandler(this.tbPasswort_Enter);
            // 
            // lPasswort
            // 
            this.lPasswort.AutoSize = true;
            this.lPasswort.ForeColor = SystemColors.Desktop;
            this.lPasswort.Location = new Point(375, 384);
            this.lPasswort.Name = "lPasswort";
            this.lPasswort.Size = new Size(168, 13);
            this.lPasswort.TabIndex = 38;
            this.lPasswort.Text = "Zum Editieren Passwort eingeben:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DimGray;
            this.label2.Location = new Point(627, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Kennung auswählen:";
            // 
            // tbAuswahl
            // 
            this.tbAuswahl.BackColor = Color.LightGray;
            this.tbAuswahl.ForeColor = Color.DimGray;
            this.tbAuswahl.Location = new Point(738, 7);
            this.tbAuswahl.Name = "tbAuswahl";
            this.tbAuswahl.Size = new Size(162, 20);
            this.tbAuswahl.TabIndex = 39;
            this.tbAuswahl.TextAlign = HorizontalAlignment.Center;
            this.tbAuswahl.Validated += new EventHandler(this.tbAuswahl_Validated);
            // 
            // Backup
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.ClientSize = new Size(912, 448);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbAuswahl);
            this.Controls.Add(this.tbPasswort);
            this.Controls.Add(this.lPasswort);
            this.Controls.Add(this.lKennung);
            this.Controls.Add(this.tbKennung);
            this.Controls.Add(this.lbBackups);
            this.Controls.Add(this.bLoeschen);
            this.Controls.Add(this.bWiederherstellen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bSichern);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Backup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Backup";
            this.Load += new EventHandler(this.Backup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
