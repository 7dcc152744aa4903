/*
 * Shared static helpers for the stick programs. Tools empties directory trees and rescales a
 * form's controls from the 1024x768 design size to the primary screen's working area, using
 * factors that Konstanten computes once on first use. Crypt maps strings into printable ASCII 33
 * to 126 with a leading check character and builds random alphanumeric IDs. EmptyDir reports
 * errors in a message box and by returning false, while Crypto reports them through its out
 * parameter.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Timers;
using System.Security.Cryptography;

namespace PRAXIS_Stick
{
    public static class Tools
    { // Beinhaltet wichtige immer wieder benötigte static Hilfsroutinen
        /// <summary>
        /// Deletes everything below dir but keeps dir itself: subfolders first, depth-first by
        /// recursion, then the files of this level.
        /// </summary>
        public static bool EmptyDir(String dir)
        {
            try
            {
                // The trailing backslash lets the names below be appended by plain concatenation.
                if (!dir.EndsWith("\\")) dir += "\\";
                String[] DirPath = Directory.GetDirectories(dir);
                if (DirPath.Length != 0)
                {
                    for (int i = 0; i < DirPath.Length; i++)
                    {
                        String[] Name = DirPath[i].Split('\\');
                        if (Name.Length != 0)
                        {
                            String Dirname = Name[Name.Length - 1];
                            // System Volume Information is skipped, so emptying a drive root
                            // leaves that folder in place.
                            if (Dirname != "System Volume Information")
                            { // recursiv alle Unterverzeichnisse loeschen
                                EmptyDir(dir + Dirname);
                                // Attributes are reset before deleting, because read-only flags
                                // such as the installer sets make the delete fail.
                                File.SetAttributes(dir + Dirname, FileAttributes.Directory | FileAttributes.Normal);
                                Directory.Delete(dir + Dirname);
                            }
                        }
                    }
                }
                // Files löschen
                String[] FilePath = Directory.GetFiles(dir);
                if (FilePath.Length != 0)
                {
                    for (int j = 0; j < FilePath.Length; j++)
                    {
                        String[] Name = FilePath[j].Split('\\');
                        if (Name.Length != 0)
                        {
                            String Filename = Name[Name.Length - 1];
                            // Same reset for files, since File.Delete refuses read-only files.
                            File.SetAttributes(dir + Filename, FileAttributes.Normal);
                            File.Delete(dir + Filename);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure aborts the rest, shows the message and returns false; items deleted
                // so far stay deleted.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        } // EmptyDir

        /// <summary>
        /// Nothing changes when the working area is exactly 1024x768; otherwise the client area
        /// becomes the form's outer size times the factors, and then all controls are scaled.
        /// </summary>
        public static bool Resize(Form f)
        { // Windows-Controls an die Bildschirmauflösung anpassen

            if (Konstanten.BILD_HOEHE == Screen.PrimaryScreen.WorkingArea.Height && Konstanten.BILD_BREITE == Screen.PrimaryScreen.WorkingArea.Width)
                return true;
            f.ClientSize = new Size((int)(f.Width * Konstanten.SKALA_BREITE), (int)(f.Height * Konstanten.SKALA_HOEHE));
            ResizeChild(f.Controls, true);
            return true;
        } // Resize

        public static bool ResizeChild(Control.ControlCollection ctrl, bool txt)
        { // Controls rekursiv an die Bildschirmauflösung anpassen

            foreach (Control ctrl_x in ctrl)
            {
                // Position and size are multiplied and truncated to int. With a 1280x1024 working
                // area the factors are 1.25 and 1.3333, so a control at 304,50 moves to 380,66.
                ctrl_x.Location = new Point((int)(ctrl_x.Location.X * Konstanten.SKALA_BREITE), (int)(ctrl_x.Location.Y * Konstanten.SKALA_HOEHE));
                ctrl_x.ClientSize = new Size((int)(ctrl_x.Width * Konstanten.SKALA_BREITE), (int)(ctrl_x.Height * Konstanten.SKALA_HOEHE));
                // The font is rebuilt with its size times the height factor, so 27.75 pt becomes
                // 37 pt at 1.3333. Recursion passes false, so nested controls get no font of their
                // own and inherit the scaled one from their parent when theirs is not set.
                if (txt)
                {
                    PropertyDescriptorCollection Props = TypeDescriptor.GetProperties(ctrl_x);
                    if (Props.Find("Font", false) != null)
                        ctrl_x.Font = new Font(ctrl_x.Font.Name,
                                               ctrl_x.Font.Size * (float)Konstanten.SKALA_HOEHE, ctrl_x.Font.Style, ctrl_x.Font.Unit);
                }
                if (ctrl_x.HasChildren)
                    ResizeChild(ctrl_x.Controls, false);
            }
            return true;
        } // ResizeChild
    } // Class Tools

    public static class Konstanten
    { // Beinhaltet Konstanten u. Einstellungen wichtig für den PRAXISstick

        /// <summary>
        /// Design resolution the forms are laid out for; the scaling factors are relative to it.
        /// </summary>
        public const int BILD_BREITE = 1024;
        public const int BILD_HOEHE  =  768;
        /// <summary>
        /// Computed once when Konstanten is first used, so a later change of resolution is not
        /// picked up; a 1920x1040 working area gives 1.875 and about 1.354.
        /// </summary>
        public static double SKALA_BREITE = Screen.PrimaryScreen.WorkingArea.Width  / (double)BILD_BREITE;
        public static double SKALA_HOEHE  = Screen.PrimaryScreen.WorkingArea.Height / (double)BILD_HOEHE;

        public const String HILFE  = "PRAXIS-Stick.chm";
        public const String ANWENDUNG = "\\PRAXISstick\\";
        public const UInt16 LG_CID = 255; // Länge des Cookies, Byte-String

    } // class Konstanten

    public static class Crypt
    { // einfache kryptographische Algorithmen

        /// <summary>
        /// Each character code is multiplied by the mask byte at the same position modulo the mask
        /// length and reduced by %94+33 to 33..126. The sum of the output codes gives a check
        /// character put in front, so the result is one longer than src. Example: src "A", mask
        /// "B": 65*66=4290, 4290%94=60, output ']' (93).
        /// </summary>
        public static String Crypto(String src, String maske, out int ergebnis)
        { // Ver/Entschlüsselung

            // Result code: 0 with an empty mask (src returned unchanged), 1 on success, -1 if a
            // step throws, such as Convert.ToByte on a mask character above 255, with the partial
            // output returned.
            ergebnis = 0;
            int len_mask = maske.Length;
            if (len_mask == 0) return src;
            String quelle = "";
            try
            {
                Byte[] masken = new Byte[len_mask];
                for (int i = 0; i < len_mask; i++)
                    masken[i] = Convert.ToByte(maske[i]);
                UInt32 z_CRC = 0;
                Char[] quell = src.ToCharArray();
                for (int i = 0; i < src.Length; i++)
                {
                    UInt32 bina = ((Convert.ToUInt32(quell[i]) * Convert.ToUInt32(masken[i % masken.Length])) % 94 + 33);
                    quelle += Convert.ToChar(bina).ToString();
                    z_CRC += bina;
                }
                Char CRC = Convert.ToChar(z_CRC % 94 + 33);
                // The check character is stepped until it is a letter or digit: its code plus one,
                // wrapped by %94+33. In the "A"/"B" example, 93 gives '~' (126), and the next step
                // 127%94+33=66 gives 'B', so the result is "B]".
                while (!Char.IsLetterOrDigit(CRC))
                { //Prüfziffer muss alphanumerisch sein!
                    UInt16 x = (UInt16)CRC;
                    x++;
                    CRC = (Char)x;
                    CRC = Convert.ToChar(x % 94 + 33);
                }
                quelle = CRC + quelle;
            }
            catch { ergebnis = -1; return quelle; }
            ergebnis = 1;
            return quelle;
        } // Crypto

        /// <summary>
        /// Random length 14 to 29, since the upper bound of Next is exclusive; the characters come
        /// from cryptographic random bytes mapped into 33..126.
        /// </summary>
        public static String IdString() 
        { // Zufalls-String

            String idstr = "";
            try
            {
                Random stringLen = new Random();
                int random_length = stringLen.Next(14, 30);
                byte[] random = new byte[random_length];
                new RNGCryptoServiceProvider().GetBytes(random);
                for (int i = 0; i < random_length; i++)
                {
                    Char idx = Convert.ToChar(random[i] % 94 + 33);
                    // Non-alphanumeric characters are redrawn from the Random until a letter or
                    // digit appears, so the result holds only ASCII letters and digits; any
                    // exception yields an empty string.
                    while (!Char.IsLetterOrDigit(idx))
                        idx = Convert.ToChar((stringLen.Next(0, 255)) % 94 + 33);
                    idstr += idx.ToString();
                }
            }
            catch { idstr = ""; }

            return idstr;
        } // IdString

    } // Crypt
}
