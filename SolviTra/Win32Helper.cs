using System;
using System.Drawing;

namespace SolviTra
{
    /// <summary>
    /// Legge l'icona associata a un file.
    /// </summary>
    public class Win32Helper
    {
        /// <summary>
        /// Returns the file's icon, or null when none can be read.
        /// </summary>
        public Icon getIcon(string nomeFile)
        {
            try
            {
                return Icon.ExtractAssociatedIcon(nomeFile);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the file's icon; ExtractAssociatedIcon gives the large icon whatever grande says.
        /// </summary>
        public Icon getIcon(string nomeFile, bool grande)
        {
            return Icon.ExtractAssociatedIcon(nomeFile);
        }
    }
}
