using System.Collections.Generic;

namespace GrassTrack
{
    /// <summary>
    /// ReadRow resizes and reuses the same instance across lines.
    /// </summary>
    public class CSVRow : List<string> // a list of csv cells
    {
        /// <summary>
        /// Set by ReadRow and WriteRow to the full line read or written.
        /// </summary>
        public string LineText { get; set; } // the whole row as a comma separated string
    }
}
