using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Verschiedene Hilfklassen
    /// </summary>
    public static class CheckData
    {
        /// <summary>
		/// Initialisierung des Sticks. Nur fuer den USB-Stick.
		/// </summary>
		public static bool Init_Stick { get; set; } = false;
        private static string cid = ""; //CardID
        private static string anwender_pfad = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + Konstanten.ANWENDUNG;
        private static string pfad = "";

		/// <summary>
		/// CardID des Sticks. "" wenn nicht vorhanden.
		/// </summary>
		public static string card_id
        {
            get
            {
                if (!ExistCID()) return "";
                return cid;
            }
        }

        /// <summary>
        /// Prueft, ob eine ID gueltig ist
        /// </summary>
        /// <param name="id">Zu pruefende ID</param>
        /// <returns>true, wen die ID gueltig ist</returns>
        public static bool CheckId(string id)
        {
            // The first character is a check character: it must equal the sum of the codes of all
            // later characters, modulo 94, plus 33, so it lies between '!' and '~'. Example: for
            // the tail "AB" the sum is 65+66 = 131, 131 % 94 = 37, 37+33 = 70, so only "FAB"
            // passes.
            int len = id.Length, ii = 1;
            char[] data = new char[len]; data = id.ToCharArray();
            int cs = 0;
            while (ii < len) cs += data[ii++];
            if (data[0] != (cs % 94) + 33) return false;
            return true;
        }

        /// <summary>
        /// Entschluesselt den Inhalt einer Datei. Nur fuer den USB-Stick.
        /// </summary>
        /// <param name="dDatei">Dateiname ohne Verzeichnis</param>
        /// <param name="dPfad">Verzeichnis</param>
        /// <returns>true, wenn der USB-Stick die neue Datei enth&auml;lt</returns>
        public static bool DateiDekodieren(string dDatei, string dPfad)
        {
            // DateiKodieren and DateiKodierenEx do not add this separator, so callers there must
            // pass dPfad empty or ending in a backslash.
            if ((dPfad.Length > 0) && (!dPfad.EndsWith(@"\"))) dPfad += @"\";
            if (!Directory.Exists(GetUserPath() + dPfad)) Directory.CreateDirectory(GetUserPath() + dPfad);
            // An existing user-path copy counts as already decoded, even without a loaded CID; its
            // content is not checked.
            if (File.Exists(GetUserPath() + dPfad + dDatei)) return true;
            // cid is only filled by ExistCID (also through card_id); until then this returns
            // false. GetCIDEnc needs all 255 characters.
            if (cid.Length < 255) return false;
            try
            {
                string Ausgabe = string.Empty;
                // The key is chosen by the stick file's last-write time, which the encoding
                // methods set to the instant the key was taken from. A copy that does not keep
                // that timestamp is decoded with a different key.
                char[] Passwort = GetCIDEnc(File.GetLastWriteTimeUtc(GetPath() + dPfad + dDatei)).ToCharArray();
                int pwlen = Passwort.Length;
                char[] Zeichen = File.ReadAllText(GetPath() + dPfad + dDatei).ToCharArray();
                for (int i = 0; i < Zeichen.Length; i++)
                    Ausgabe += ((char)(Zeichen[i] - Passwort[i % pwlen])).ToString();
                File.WriteAllText(GetUserPath() + dPfad + dDatei, Ausgabe);
                return true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Entschluesselt den Inhalt einer Datei. Nur fuer den USB-Stick.
        /// </summary>
        /// <param name="dDatei">Dateiname ohne Verzeichnis</param>
        /// <param name="dPfad">Verzeichnis</param>
        /// <param name="cryptBytes">Die ersten Byte, die verschl&uuml;sselt werden sollen</param>
        /// <param name="crc">Checksumme &uuml;ber die verschl&uuml;sselten Daten</param>    
        /// <returns>true, wenn der USB-Stick die neue Datei enth&auml;lt</returns>
        public static bool DateiDekodierenEx(string dDatei, string dPfad, ushort cryptBytes, out ushort crc)
        {
            // crc stays 0 on every early return, including the return of true for an existing
            // copy.
            crc = 0;
            if ((dPfad.Length > 0) && (!dPfad.EndsWith(@"\"))) dPfad += @"\";
            if (!Directory.Exists(GetUserPath() + dPfad)) Directory.CreateDirectory(GetUserPath() + dPfad);
            if (File.Exists(GetUserPath() + dPfad + dDatei)) return true;
            if (cid.Length < 255) return false;
            try
            {
                char[] Passwort = GetCIDEnc(File.GetLastWriteTimeUtc(GetPath() + dPfad + dDatei)).ToCharArray();
                int pwlen = Passwort.Length;
                byte[] buffer = File.ReadAllBytes(GetPath() + dPfad + dDatei);
                int len = buffer.Length;
                byte[] NBuffer = new byte[len];
                // Only the first cryptBytes bytes are keyed. A value of 0 leaves every byte as it
                // is; a value above the file length keys the whole file.
                len = cryptBytes < len ? cryptBytes : len;
                long sum = 0;
                int i;
                for (i = 0; i < len; i++)
                {
                    // Both the stored and the decoded byte are summed, the same pair
                    // DateiKodierenEx adds. So encoding and decoding reach the same checksum for
                    // one file.
                    sum += buffer[i];
                    // The byte cast keeps only the low 8 bits of each key character and wraps, so
                    // this inverts the addition in DateiKodierenEx.
                    NBuffer[i] = (byte)(buffer[i] - Passwort[i % pwlen]);
                    sum += NBuffer[i];
                }
                for (; i < buffer.Length; i++) { sum += NBuffer[i] = buffer[i]; }
                // A remainder of 0 is reported as 0xFFFF on the next line, so a computed checksum
                // is never 0. Example: a sum of 0x1FFFE leaves remainder 0 and yields 0xFFFF.
                crc = (ushort)(sum % 0xFFFF);
                if (crc == 0) crc = 0xFFFF;
                // The decoded bytes form a GZip stream, which is unpacked from this temporary file
                // into the target name.
                File.WriteAllBytes(GetUserPath() + dPfad + dDatei + ".ZIP", NBuffer);
                using (var FSOriginal = new FileStream(GetUserPath() + dPfad + dDatei + ".ZIP", FileMode.Open))
                using (var brSt = new BinaryReader(new GZipStream(FSOriginal, CompressionMode.Decompress)))
                using (var FSAusgabe = new FileStream(GetUserPath() + dPfad + dDatei, FileMode.Append, FileAccess.Write))
                {
                    byte[] buf = new byte[0x8000];
                    do
                    {
                        buf = brSt.ReadBytes(0x8000);
                        FSAusgabe.Write(buf, 0, buf.Length);
                    } while (buf.Length >= 0x8000);
                    brSt.Close(); FSOriginal.Close(); FSAusgabe.Close();
                }
                File.Delete(GetUserPath() + dPfad + dDatei + ".ZIP");
                return true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
                // A half-written copy would count as decoded on the next call.
                try { File.Delete(GetUserPath() + dPfad + dDatei); } catch { }
            }
            return false;
        }

        /// <summary>
        /// Verschluesselt den Inhalt einer Datei. Nur fuer den USB-Stick.
        /// </summary>
        /// <param name="dDatei">Dateiname ohne Verzeichnis</param>
        /// <param name="dPfad">Verzeichnis</param>
        /// <returns>true, wenn der USB-Stick die neue Datei enth&auml;lt</returns>
        public static bool DateiKodieren(string dDatei, string dPfad)
        {
            if (!File.Exists(GetUserPath() + dPfad + dDatei)) return false;
            if (cid.Length < 255) return false;
            try
            {
                string Ausgabe = string.Empty;
                char[] Zeichen = File.ReadAllText(GetUserPath() + dPfad + dDatei).ToCharArray();
                var now = System.DateTime.UtcNow;
                char[] PassWort = GetCIDEnc(now).ToCharArray();
                int PassLen = PassWort.Length;
                for (int i = 0; i < Zeichen.Length; i++)
                    Ausgabe += ((char)(Zeichen[i] + PassWort[i % PassLen])).ToString();
                // Attributes are cleared first because the previous stick copy was left read-only,
                // hidden and system, and overwriting it in that state is refused.
                if (File.Exists(GetPath() + dPfad + dDatei)) File.SetAttributes(GetPath() + dPfad + dDatei, FileAttributes.Normal);
                File.WriteAllText(GetPath() + dPfad + dDatei, Ausgabe);
                // The timestamp must equal the time given to GetCIDEnc, because decoding rebuilds
                // the key from it. It is set while the file is still writable, before the
                // read-only attribute goes on.
                File.SetLastWriteTimeUtc(GetPath() + dPfad + dDatei, now);
                File.SetAttributes(GetPath() + dPfad + dDatei, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
                // The plain user-path copy is removed after encoding, except while the stick is
                // initialised. It is also kept when both paths are the same, since deleting it
                // would remove the file just written.
                if ((!Init_Stick) && (GetUserPath() != GetPath())) File.Delete(GetUserPath() + dPfad + dDatei);
                return true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Verschlueselt den Inhalt einer Datei. Nur fuer den USB-Stick
        /// </summary>
        /// <param name="dDatei">Dateiname ohne Verzeichnis</param>
        /// <param name="dPfad">Verzeichnis</param>
        /// <param name="cryptBytes">Die ersten Byte, die verschl&uuml;sselt werden sollen</param>
        /// <param name="crc">Checksumme &uuml;ber die verschl&uuml;sselten Daten</param>
        /// <returns>true, wenn der USB-Stick die neue Datei enth&auml;lt</returns>
        public static bool DateiKodierenEx(string dDatei, string dPfad, ushort cryptBytes, out ushort crc)
        {
            crc = 0;
            if (!File.Exists(GetUserPath() + dPfad + dDatei)) return false;
            if (cid.Length < 255) return false;
            try
            {
                byte[] res;
                using (var stream = new FileStream(GetUserPath() + dPfad + dDatei, FileMode.Open, FileAccess.Read))
                {
                    res = new byte[stream.Length];
                    stream.Read(res, 0, res.Length);
                    stream.Close();
                }
                // Compression comes before keying. The result replaces the user-path file, so from
                // here on that file holds the GZip data rather than the original.
                using (var zstream = new FileStream(GetUserPath() + dPfad + dDatei + ".ZIP", FileMode.Create))
                using (var bw = new GZipStream(zstream, CompressionMode.Compress))
                {
                    bw.Write(res, 0, res.Length);
                    bw.Flush();
                    bw.Close();
                    zstream.Close();
                }
                File.Delete(GetUserPath() + dPfad + dDatei);
                File.Move(GetUserPath() + dPfad + dDatei + ".ZIP", GetUserPath() + dPfad + dDatei);
                var now = System.DateTime.UtcNow;
                char[] Passwort = GetCIDEnc(now).ToCharArray();
                int pwlen = Passwort.Length;
                byte[] buffer = File.ReadAllBytes(GetUserPath() + dPfad + dDatei);
                int len = buffer.Length;
                byte[] NBuffer = new byte[len];
                len = cryptBytes < len ? cryptBytes : len;
                long sum = 0;
                int i;
                for (i = 0; i < len; i++)
                {
                    sum += buffer[i];
                    NBuffer[i] = (byte)(buffer[i] + Passwort[i % pwlen]);
                    sum += NBuffer[i];
                }
                for (; i < buffer.Length; i++) { sum += NBuffer[i] = buffer[i]; }
                crc = (ushort)(sum % 0xFFFF);
                if (crc == 0) crc = 0xFFFF;
                if (File.Exists(GetPath() + dPfad + dDatei)) File.SetAttributes(GetPath() + dPfad + dDatei, FileAttributes.Normal);
                File.WriteAllBytes(GetPath() + dPfad + dDatei, NBuffer);
                File.SetLastWriteTimeUtc(GetPath() + dPfad + dDatei, now);
                File.SetAttributes(GetPath() + dPfad + dDatei, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
                if ((!Init_Stick) && (GetUserPath() != GetPath())) File.Delete(GetUserPath() + dPfad + dDatei);
                return true;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Ueberprueft, ob der USB-Stick CID enthaelt.
        /// Die Karten-ID kann dann an card_id abgeholt werden.
        /// </summary>
        /// <returns>true, wenn der USB-Stick CID enthaelt</returns>
        public static bool ExistCID()
        {
            var pfad = GetPath() + "CID";
            if (!File.Exists(pfad)) return false;
            // cid keeps whatever was read even when the length check fails, so the encode and
            // decode methods check the length themselves.
            cid = File.ReadAllText(pfad);
            return (cid.Length == 255);
        }

        /// <summary>
        /// Berechnet aus der Karten-ID und einem DateTime-Wert ein
        /// 54 Zeichen langes Passwort.
        /// </summary>
        /// <param name="dt">DateTime-Wert</param>
        /// <returns>Passwort</returns>
        public static string GetCIDEnc(System.DateTime dt)
        {
            // The offsets keep every slice inside the 255-character CID. The slice ends are at
            // most 30*8+8 = 248, 11*21+21 = 252 and 9*25+25 = 250, so the key is always 8+21+25 =
            // 54 characters. Example: day 15, month 3 and a year ending in 4 take slices starting
            // at 120, 63 and 100. Two dates with the same day, month and last year digit give the
            // same key.
            return cid.Substring((dt.Day % 31) * 8, 8) + cid.Substring((dt.Month % 12) * 21, 21) + cid.Substring((dt.Year % 10) * 25, 25);
        }

        /// <summary>
        /// Holt aus der Karten-ID den ISO 3166-1 zweistelliges Laendercode
        /// </summary>
        /// <returns>Laendercode</returns>
        public static string GetCountry()
        {
            // Indices 253 and 254 lie outside every slice GetCIDEnc reads, so the country code
            // never feeds into a file key.
            if (cid.Length == 255) return cid.Substring(253, 2).ToUpper();
            return "";
        }

        /// <summary>
        /// Holt den Dateipfad des USB-Sticks 
        /// </summary>
        /// <returns>Datei</returns>
        public static string GetPath()
        {
            return pfad;
        }

        /// <summary>
        /// Holt das Codierwort aus der PW.xml des
        /// Anwender-Verzeichnisses. Nur fuer den USB-Stick.
        /// </summary>
        /// <returns>Codierwort</returns>
        public static string GetPW()
        {
            // This value is returned when PW.xml cannot be loaded.
            string Result = "DEFAULT_CODE_PLACEHOLDER";
            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.Load(GetUserPath() + "PW.xml");
                XmlNode node = XmlDoc.DocumentElement;
                try
                {
                    // Without a Code child, SelectSingleNode yields null, and the resulting
                    // exception falls back to the whole root text.
                    Result = node.SelectSingleNode("Code").InnerText;
                }
                catch
                {
                    Result = node.InnerText;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return Result;
        }

        /// <summary>
        /// Holt den Namen des Anwenders und generiert ihn ggf. neu.
        /// Nur fuer den USB-Stick.
        /// </summary>
        /// <returns>Anwender</returns>
        public static string GetUser()
        {
            string Result = "";
            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                string path = GetUserPath() + "PW.xml";
                XmlDoc.Load(path);
                XmlNode node = XmlDoc.DocumentElement;
                try
                {
                    Result = node.SelectSingleNode("Anwender").InnerText;
                }
                catch { };
                if (Result == "")
                {
                    try
                    {
                        Result = Crypt.IdString();
                        try { node.SelectSingleNode("Anwender").InnerText = Result; }
                        catch { node.AppendChild(XmlDoc.CreateElement("Anwender")).InnerText = Result; }
                        XmlDoc.Save(path);
                        // Init_Stick is forced true so that DateiKodieren keeps the user-path
                        // PW.xml just saved. DateiKodieren catches its own exceptions, so the old
                        // value is always restored.
                        bool init = Init_Stick;
                        Init_Stick = true;
                        DateiKodieren("PW.xml", "");
                        Init_Stick = init;

                    }
                    catch (System.Exception e)
                    {
                        MessageBox.Show(e.Message);
                    };
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return Result;
        }

        /// <summary>
        /// Holt den Dateipfad des Anwender-Verzeichnisses
        /// </summary>
        /// <returns>Datei</returns>
        public static string GetUserPath()
        {
            return anwender_pfad;
        }

        /// <summary>
        /// Setzt den Pfad des USB-Sticks
        /// </summary>
        /// <param name="verzeichnis">Dateipfad</param>
        public static void SetPath(string verzeichnis)
        {
            // Every path in this class is built by plain concatenation, so the stored path must
            // carry a trailing backslash. Until SetPath is called, pfad is empty and stick files
            // resolve relative to the working directory.
            pfad = verzeichnis + (verzeichnis.EndsWith(@"\") ? "" : @"\");
        }

        /// <summary>
        /// Setzt den Pfad des Anwender-Verzeichnisses
        /// </summary>
        /// <param name="verzeichnis">Dateipfad</param>
        public static void SetUserPath(string verzeichnis)
        {
            anwender_pfad = verzeichnis + (verzeichnis.EndsWith(@"\") ? "" : @"\");
        }
    }
}
