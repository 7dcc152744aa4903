/*
 * Lets the user pick a removable drive and turns it into a stick with test data, driven by an
 * Index.txt script in the working directory. On load the form scales itself, lists every removable
 * drive and preselects the first one in USB_LW. The list only appears when there is more than one
 * drive, and the form closes when there is none. Install checks that the chosen drive is empty,
 * points CheckData at the working directory as user path and at the drive as target, then runs
 * each Index.txt line by its five-character marker. Encoded patient files get a random byte count
 * and a CRC written into their index XML, and the working folders and script are deleted once
 * every line has succeeded.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml;

namespace Installation
{
    public partial class PRAXISstickInstall : Form
    {
        /// <summary>
        /// Root of the chosen drive as DriveInfo.Name gives it, ending in a backslash, so names
        /// like CID are appended by plain concatenation; empty means no drive chosen.
        /// </summary>
        private String USB_LW = ""; // Laufwerk des USB-Sticks

        public PRAXISstickInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the form ends Application.Run and with it the installer.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            this.Close();
        } // bOK_Click

        private void PRAXISstickInstall_Load(object sender, EventArgs e)
        {
            // Scales position, size and top-level fonts by the factors in Konstanten; at a
            // 1024x768 working area both factors are 1 and nothing changes.
            PRAXIS_Stick.Tools.ResizeChild(this.Controls, true);

            // The end year of the notice comes from the current clock.
            lCopyright.Text = "Copyright © 2011 - " + DateTime.Now.Year.ToString() + "         Dipl.-Ing. Mag.  Erik Sommer";
            DriveInfo[] drives = DriveInfo.GetDrives();
            int i = 0;
            foreach (DriveInfo drive in drives)
            {
                if (drive.DriveType == DriveType.Removable)
                {
                    // Height grows 16 pixels per drive already listed: first drive 19, second 35,
                    // third 51.
                    lbUSBLW.Size = new System.Drawing.Size(128, 19 + i * 16);
                    lbUSBLW.Items.Add(drive.Name);
                    // Post-increment: the test sees the old count, so only the first removable
                    // drive becomes USB_LW, and i ends as the number of removable drives.
                    if (i++ == 0)
                        USB_LW = drive.Name;
                }
            }
            // With one drive the list stays hidden and the preselected drive is used; with two or
            // more, label and list are shown so the selection handler can change USB_LW.
            switch (i) // Anzahl der USB-Speicher
            {
                case 0: MessageBox.Show("Kein Laufwerk mit USB-Stick vorhanden", "",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                    // Closing from Load ends the installer before the window is used, since there
                    // is no drive to install onto.
                    this.Close();
                    break;
                case 1: break;
                default: lUSB.Visible = true;
                         lbUSBLW.Visible = true;
                         break;
            }
        } // PRAXISstickInstall_Load

        /// <summary>
        /// Every failure below shows a message and returns, leaving whatever was already written to
        /// the stick and the working directory as it is.
        /// </summary>
        private void bInstall_Click(object sender, EventArgs e)
        {
            if (USB_LW == "") {
                MessageBox.Show("Kein USB-Laufwerk ausgewählt!", "Fehler",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Error);
                return;
            }

            // Check, dass USB-Stick leer ist!
            try {
                // Installation proceeds only onto a drive that StickLeer reports as empty; if that
                // check throws, its message is shown and nothing is written.
                if (!Hauptmenu.Util.StickLeer(USB_LW) )
                {
                    MessageBox.Show("USB-Stick ist nicht leer\nBitte einen anderen leeren USB-Stick einlegen", "Warnung",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
            try
            {
                // Order matters: the user path is the working directory holding Index.txt and the
                // source folders, the stick path is the target drive, and Init_Stick is set before
                // any encoding call.
                PRAXIS_Stick.CheckData.SetUserPath(Directory.GetCurrentDirectory());
                PRAXIS_Stick.CheckData.SetPath(USB_LW);
                PRAXIS_Stick.CheckData.Init_Stick = true;
                // One Random serves all entries; Next(1024, 65535) yields 1024 to 65534, which
                // fits UInt16.
                Random rnd = new Random();
                // Read relative to the current directory, so the installer has to be started from
                // the folder that holds it; lines with an unknown marker fall through the switch
                // and are skipped.
                String[] temp_Info = File.ReadAllLines("Index.txt");
                for (int i = 0; i < temp_Info.Length; i++)
                {
                    UInt16 anzahl = 0;
                    UInt16 gesamtcrc = 0;
                    String Info = temp_Info[i].Substring(5);
                    switch (temp_Info[i].Substring(0, 5))
                    {
                        case "<BEF>": // Markierung für Befunddatei
                            // For patient files the argument carries two leading characters. The
                            // first is a digit that is read again below as the XML entry index,
                            // and the file name starts at the eighth character of the line.
                            // Example: a line whose sixth character is 2 updates the third Befund
                            // element.
                            Info = Info.Substring(2);
                            // Random byte count handed to DateiKodierenEx, which returns the
                            // file's total CRC in gesamtcrc; both values are then stored in
                            // Befunde.xml.
                            anzahl = (UInt16)rnd.Next(1024, 65535);
                            PRAXIS_Stick.CheckData.DateiKodierenEx(Info, "BEFUNDE\\", anzahl, out gesamtcrc);
                            // The plain source in the BEFUNDE folder is removed after encoding,
                            // which the non-recursive Directory.Delete at the end depends on.
                            File.Delete(PRAXIS_Stick.CheckData.GetUserPath() + "BEFUNDE\\" + Info);
                            try
                            { // Eintragung in Befund.xml
                                String temp = "Befunde.xml";
                                // Befunde.xml is decoded into the user path, made writable, edited
                                // and encoded again for every single <BEF> line.
                                PRAXIS_Stick.CheckData.DateiDekodieren(temp, "");
                                File.SetAttributes(PRAXIS_Stick.CheckData.GetUserPath() + temp, FileAttributes.Normal);
                                XmlDocument BefDoc = new XmlDocument();
                                BefDoc.Load(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                // Item picks the n-th Befund child, zero-based; an index past the
                                // list gives null, and the next SelectSingleNode then throws into
                                // the catch below.
                                XmlNode node = BefDoc.DocumentElement.SelectNodes("Befund").Item(Convert.ToInt32(temp_Info[i].Substring(5, 1)));
                                node.SelectSingleNode("Byte").InnerText = anzahl.ToString();
                                node.SelectSingleNode("CRC").InnerText = gesamtcrc.ToString();
                                BefDoc.Save(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                // Init_Stick is cleared only while the index XML is re-encoded and
                                // restored right after, so the remaining entries still run with it
                                // set.
                                PRAXIS_Stick.CheckData.Init_Stick = false;
                                PRAXIS_Stick.CheckData.DateiKodieren(temp, "");
                                PRAXIS_Stick.CheckData.Init_Stick = true;
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message);
                                return;
                            }
                            break;
                        case "<CID>": // Cookie-ID
                            Byte[] cookie = new byte[254];
                            // 254 cryptographic random bytes, of which the loop uses the first
                            // 253. Each is mapped by %94+33 into printable ASCII 33 to 126; byte
                            // 200 gives 200%94=12 and thus char 45, '-'.
                            new RNGCryptoServiceProvider().GetBytes(cookie);
                            String Cookie_ID = "";
                            for (int k = 0; k < 254 - 1; k++)
                            {
                                Cookie_ID += Convert.ToChar(cookie[k] % 94 + 33).ToString();
                            }
                            try
                            {
                                // The cookie text followed by the marker argument is written to
                                // CID in the stick root, which is then marked read-only, hidden
                                // and system.
                                File.WriteAllText(USB_LW + "CID", Cookie_ID + Info);
                                File.SetAttributes(USB_LW + "CID", FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                                return;
                            }
                            // ExistCID is called only after the CID file exists on the stick.
                            PRAXIS_Stick.CheckData.ExistCID();
                            break;
                        case "<CRY>": // Index Dateien und andere
                            try
                            {
                                // Encodes the named working file through CheckData, after which
                                // its plain copy in the working directory is deleted.
                                PRAXIS_Stick.CheckData.DateiKodieren(Info, "");
                                File.Delete(Info);
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message);
                                return;
                            }
                            break;
                        case "<DIR>": // Verzeichnisse
                            // CreateDirectory also builds missing parent folders and does nothing
                            // if the folder exists; the attributes are set afterwards.
                            Directory.CreateDirectory(USB_LW + Info);
                            File.SetAttributes(USB_LW + Info, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System | FileAttributes.Directory);
                            break;
                        // Same steps as <BEF>, using the BILDER folder and the RoeBild entries of
                        // RoeBilder.xml.
                        case "<PIC>": // Röntgenaufnahmen
                            Info = Info.Substring(2);
                            anzahl = (UInt16)rnd.Next(1024, 65535);
                            PRAXIS_Stick.CheckData.DateiKodierenEx(Info, "BILDER\\", anzahl, out gesamtcrc);
                            File.Delete(PRAXIS_Stick.CheckData.GetUserPath() + "BILDER\\" + Info);
                            try
                            {
                                String temp = "RoeBilder.xml";
                                PRAXIS_Stick.CheckData.DateiDekodieren(temp, "");
                                File.SetAttributes(PRAXIS_Stick.CheckData.GetUserPath() + temp, FileAttributes.Normal);
                                XmlDocument BilderDoc = new XmlDocument();
                                BilderDoc.Load(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                XmlNode node = BilderDoc.DocumentElement.SelectNodes("RoeBild").Item(Convert.ToInt32(temp_Info[i].Substring(5, 1)));
                                node.SelectSingleNode("Byte").InnerText = anzahl.ToString();
                                node.SelectSingleNode("CRC").InnerText = gesamtcrc.ToString();
                                BilderDoc.Save(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                PRAXIS_Stick.CheckData.Init_Stick = false;
                                PRAXIS_Stick.CheckData.DateiKodieren(temp, "");
                                PRAXIS_Stick.CheckData.Init_Stick = true;
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message);
                                return;
                            }
                            break;
                        case "<SRC>": // Dateien auf den Stick kopieren
                            // Moves the file to the same relative path on the stick; File.Copy
                            // without overwrite throws if the target exists, and the outer catch
                            // reports it.
                            File.Copy(Info, USB_LW + Info);
                            File.Delete(Info);
                            break;
                        // Same steps as <BEF>, using the UNTERSUCHUNGEN folder and the
                        // Untersuchung entries of Untersuchungen.xml.
                        case "<UNT>": // Untersuchungsdateien in Patientenverzeichnis
                            Info = Info.Substring(2);
                            anzahl = (UInt16)rnd.Next(1024, 65535);
                            PRAXIS_Stick.CheckData.DateiKodierenEx(Info, "UNTERSUCHUNGEN\\", anzahl, out gesamtcrc);
                            File.Delete(PRAXIS_Stick.CheckData.GetUserPath() + "UNTERSUCHUNGEN\\" + Info);
                            try
                            {
                                String temp = "Untersuchungen.xml";
                                PRAXIS_Stick.CheckData.DateiDekodieren(temp, "");
                                File.SetAttributes(PRAXIS_Stick.CheckData.GetUserPath() + temp, FileAttributes.Normal);
                                XmlDocument UntersuchungsDoc = new XmlDocument();
                                UntersuchungsDoc.Load(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                XmlNode node = UntersuchungsDoc.DocumentElement.SelectNodes("Untersuchung").Item(Convert.ToInt32(temp_Info[i].Substring(5, 1)));
                                node.SelectSingleNode("Byte").InnerText = anzahl.ToString();
                                node.SelectSingleNode("CRC").InnerText = gesamtcrc.ToString();
                                UntersuchungsDoc.Save(PRAXIS_Stick.CheckData.GetUserPath() + temp);
                                PRAXIS_Stick.CheckData.Init_Stick = false;
                                PRAXIS_Stick.CheckData.DateiKodieren(temp, "");
                                PRAXIS_Stick.CheckData.Init_Stick = true;
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message);
                                return;
                            }
                            break;
                    } // switch
                } // for
                // These non-recursive deletes throw if a folder still has content, so every file
                // in them must have been consumed by Index.txt lines; QR gets no handling in the
                // loop and must already be empty.
                Directory.Delete("BEFUNDE");
                Directory.Delete("BILDER");
                Directory.Delete("QR");
                Directory.Delete("UNTERSUCHUNGEN");
                // Script and INFO.stick are removed last, so a run that fails earlier leaves
                // Index.txt in place.
                File.Delete("Index.txt");
                File.Delete("INFO.stick");
            } // try
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return;
            }
            // Reached only when every entry and the cleanup succeeded; the message names the test
            // password, then the form closes.
            MessageBox.Show("Installation mit Testdaten erfolgreich durchgeführt\n\nDas Passwort lautet:\n\n\t123", "PRAXISstick", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        } // bInstall_Click

        /// <summary>
        /// A selection in the list replaces the preselected first drive; Text is the drive name as
        /// it was added in Load.
        /// </summary>
        private void lbUSBLW_SelectedIndexChanged(object sender, EventArgs e)
        {
            USB_LW = lbUSBLW.Text;
        } // lbUSBLW_SelectedIndexChanged
    } // Class PRAXISstickInstall
} // Namespace Installation
