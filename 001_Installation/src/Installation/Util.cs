using System.IO;

namespace Hauptmenu
{
    public static class Util
    {
        /// <summary>
        /// Prueft, ob ein Laufwerk weder Dateien noch Verzeichnisse enthaelt.
        /// </summary>
        /// <param name="laufwerk">Laufwerk des USB-Sticks</param>
        /// <returns>true, wenn das Laufwerk leer ist</returns>
        public static bool StickLeer(string laufwerk)
        {
            return Directory.GetFileSystemEntries(laufwerk).Length == 0;
        }
    }
}
