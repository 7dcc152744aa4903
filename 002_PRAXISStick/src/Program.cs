/*
 * Starts the Windows Forms application as a single instance, finds the drive it runs from and
 * stops unless CheckData confirms card data there. It then prepares a working folder under local
 * application data and reads a two-letter country code before showing the PRAXISstick form.
 * CheckData is configured in order: SetPath before ExistCID, and SetUserPath before
 * DateiDekodieren and GetUserPath. The country code stays in a static field exposed through Land.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Threading;

namespace PRAXIS_Stick
{
    static class Program
    {
        private static string land = "";

        /// <summary>
        /// Held in a static field so the mutex stays referenced until Main returns.
        /// </summary>
        private static Mutex m;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {

            m = new Mutex(false, "0e02e672-3488-480d-a416-1fb530a3bed8");

            // Waits at most 10 ms; if another process holds the named mutex, only the message
            // below is shown.
            if (m.WaitOne(10, false) == true) {

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The stick is the drive that holds the current directory: the longest drive name
                // the current directory starts with.
                string laufwerk = "";
                // For example, with the current directory at E:\Daten and drives C:\ and E:\, only
                // E:\ matches, so laufwerk becomes E:\.
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                    if (Directory.GetCurrentDirectory().StartsWith(drive.Name) && drive.Name.Length > laufwerk.Length) laufwerk = drive.Name;
                CheckData.SetPath(laufwerk);

                if (!CheckData.ExistCID())
                {
                    MessageBox.Show("Kein Patienten-Stick", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(0);
                }

                // Konstanten.ANWENDUNG is appended directly, so the subfolder names below are
                // concatenated onto the same string.
                string strPfad = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Konstanten.ANWENDUNG;

                if (!Directory.Exists(strPfad))
                {
                    Directory.CreateDirectory(strPfad);
                }
                else
                {
                    Tools.EmptyDir(strPfad);
                }

                if (!Directory.Exists(strPfad + "BEFUNDE\\"))
                {
                    Directory.CreateDirectory(strPfad + "BEFUNDE\\");
                }

                if (!Directory.Exists(strPfad + "BILDER\\"))
                {
                    Directory.CreateDirectory(strPfad + "BILDER\\");
                }

                if (!Directory.Exists(strPfad + "UNTERSUCHUNGEN\\"))
                {
                    Directory.CreateDirectory(strPfad + "UNTERSUCHUNGEN\\");
                }

                CheckData.SetUserPath(strPfad);

                CheckData.DateiDekodieren("Einstellungen.xml", "");
                // The empty catch lets start-up continue when Add throws, for example when the key
                // is already present.
                try
                {
                    PRAXISstick.htLoeschen.Add("Einstellungen.xml", null);
                }
                catch
                {

                }

                #region Einstellungen einlesen

                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(CheckData.GetUserPath() + "Einstellungen.xml");

                    XmlNode root = doc.DocumentElement;

                    // Only a LandCode of exactly two characters is taken: "DE" is used, while ""
                    // or "DEU" falls back to the card data.
                    if (root.SelectSingleNode("LandCode").InnerText.Length == 2)
                    {
                        land = root.SelectSingleNode("LandCode").InnerText;
                    }
                    else
                    {
                        land = CheckData.card_id.Substring(253, 2).ToUpper();

                    }


                }
                catch
                {
                    land = CheckData.card_id.Substring(253, 2).ToUpper();

                }

                #endregion Einstellungen einlesen

                // Run blocks until the main form closes, so the mutex is released only after that.
                Application.Run( new PRAXISstick());
                m.ReleaseMutex();
            }
            else {
                MessageBox.Show("Anwendung wird bereits ausgeführt!");
            }
        }

        public static string Land
        {
            get { return Program.land; }
            set { Program.land = value; }
        }
    }
}
