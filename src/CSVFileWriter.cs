using System;
using System.IO;
using System.Text;

namespace GrassTrack
{
    public class CSVFileWriter : StreamWriter
    {
        public CSVFileWriter(string filename) : base(DeleteOldFile(filename))
        {
        }

        // Runs before the base constructor opens the file, so an older file of that name (read-only
        // after a download) is replaced and the file written stays.
        private static string DeleteOldFile(string filename)
        {
            try
            {
                // A read-only file can't be deleted on Windows, and a missing one throws here.
                File.SetAttributes(filename, FileAttributes.Normal);
                File.Delete(filename); // delete it if there is one already
            }
            catch (IOException ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine(filename + " does not exist! Creating new csv file with name: " + filename);
            }
            return filename;
        }

        public void WriteRow(CSVRow row) // Write a CSV row to the CSV file
        {
            StringBuilder builder = new StringBuilder();
            bool firstcolumn = true;
            // Every cell must be non-null, since IndexOfAny is called on each.
            foreach (string value in row)
            {
                // add separator if this isn't the first value
                if (!firstcolumn)
                builder.Append(',');
                
                // implement special handling for values that contain commas or quotes
                if (value.IndexOfAny(new char[] { '"', ',' }) != -1)
                {
                    // Cells containing a quote or comma are wrapped in quotes, with inner quotes
                    // doubled: a"b,c is written as "a""b,c".
                    builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                }
                else
                builder.Append(value);
                firstcolumn = false;
            }

            // save some time by pre-building the line text while setting the row, this way when the row is accessed the line text property is needed it doesn't need to be built, as it's already set, a minor optimisation
            row.LineText = builder.ToString();

            WriteLine(row.LineText); // finally, write the assembled line to the file                                  
        }       
    }
}
