using System;
using System.IO;
using System.Linq;

namespace GrassTrack
{
    public class CSVFileReader : StreamReader
    {
        public CSVFileReader(Stream stream)
            : base(stream)
        {
        }

        public CSVFileReader(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// A blank line in the middle of a file stops reading just as end of file does.
        /// </summary>
        public bool ReadRow(CSVRow row) // read a csv line from the file and parse the CSV cells, also set the LineText property of the row at the same time
        {
            row.LineText = ReadLine(); // read a line from the csv file       
            if (String.IsNullOrEmpty(row.LineText)) // if the line extracted is null or empty, return false, which indicates we are at the end of the file
                return false;
           
            int currentChar = 0; // character pointer that indicates where we are parsing the current line    
            int currentcolumn = 0; // set the column to 0 , the first column, this is the same as the array index numbers
            // Every comma is followed by a cell, so "a," gives "a" and "", and ",b" gives "" and
            // "b".
            bool cellLeft = true;
            while (cellLeft) // while a cell is left to read, even an empty one after a last comma
            {
                string cellvalue;
                if (currentChar < row.LineText.Length && row.LineText[currentChar] == '"') // if the current character is a quote, assume we are parsing a quoted whole csv cell
                {
                    currentChar++; // skip to the next char, or the actual returncell value
                    int fromchar = currentChar; // the start of the csv return cell
                    for (; currentChar < row.LineText.Length; currentChar++) // seek to the end of the returncell below
                    {
                        // A doubled quote is an escaped quote and scanning continues; a single
                        // quote ends the cell, and currentChar is stepped back onto it.
                        if (row.LineText[currentChar] == '"') 
                        {
                            currentChar++;
                            if (currentChar >= row.LineText.Length || row.LineText[currentChar] != '"')
                            {
                                currentChar--;
                                break;
                            }
                        }                        
                    }
                    // With no closing quote, the cell runs to the end of the line.
                    cellvalue = row.LineText.Substring(fromchar, currentChar - fromchar); // returncell is the substring within the quotes
                    cellvalue = cellvalue.Replace("\"\"", "\"");                    
                }
                else // the returncell is not within quotes, so it can be extracted withut external characters
                {
                    int fromchar = currentChar;
                    for (; currentChar < row.LineText.Length && row.LineText[currentChar] != ','; currentChar++) ;
                    cellvalue = row.LineText.Substring(fromchar, currentChar - fromchar);
                }
                // The same row can be passed in for every line; existing entries are overwritten
                // rather than reallocated.
                if (currentcolumn < row.Count) // reuse a column the row already has
                {
                    row[currentcolumn] = cellvalue;
                }
                else // create a new column if we need one
                {
                    row.Add(cellvalue);
                }
                currentcolumn++;
                                              
                // Skips the closing quote and anything after it up to the comma, so in "ab"x,c the
                // first cell reads ab.
                for (; currentChar < row.LineText.Length && row.LineText[currentChar] != ',';currentChar++); //seek to the next comma                
                cellLeft = currentChar < row.LineText.Length;
                if (cellLeft) // skip past the comma
                    currentChar++;
            }
            while (row.Count > currentcolumn) // remove columns left over from an earlier, longer row
            {
                row.RemoveAt(currentcolumn);
            }            
            // A non-empty line always yields at least one cell.
            return row.Count > 0;
        }
       
    }
}
