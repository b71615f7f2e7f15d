using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GrassTrack.Serial_Classes
{
    class SerialDownloadProcessor
    {
        /// <summary>
        /// Shared by every method here and changed in place by FinalDataIsValid and both writers.
        /// </summary>
        List<string> downloadedLines = new List<string>();

        /// <summary>
        /// Line 1 carries the device model string. At least 2 lines must be present, or the index
        /// throws.
        /// </summary>
        public void CheckInitialDataIsValid(out bool headerLineInvalid, out bool dataGMTypeInvalid)
        {
            // The expected model comes from saved settings, not from the download.
            GrassMasterVersion ConnectedGMType = Properties.Settings.Default.GrassMasterType;

            if (downloadedLines[1].Contains("Grass"))
            {
                headerLineInvalid = false;
            }
            else
            {
                headerLineInvalid = true;
            }
            
            if (ConnectedGMType == GrassMasterVersion.PRO && downloadedLines[1].Contains("GrassMaster PRO"))
            {
                dataGMTypeInvalid = false;
            }           
            else if (ConnectedGMType == GrassMasterVersion.TWO && downloadedLines[1].Contains("GrassMaster 2"))
            {
                dataGMTypeInvalid = false;
            }
            else if (ConnectedGMType == GrassMasterVersion.ONE && downloadedLines[1].Contains("GrassMaster 1"))
            {
                dataGMTypeInvalid = false;
            }            
            else
            {
                dataGMTypeInvalid = true;
            }
        }

        public bool DataIs_GMP_V2()
        {
            if (downloadedLines[1].Contains("PRO,2"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Replaced by each write call and closed at its end.
        /// </summary>
        private CSVFileWriter csvWriter;
        /// <summary>
        /// Returns false when no file could be written, so the caller does not report the
        /// download as stored.
        /// </summary>
        public bool WriteInputDataToCSVFile()
        {
            string gmVersion = "";
            string _fileName = "";
            // Independent checks, so a later match wins: a line holding both "GrassMaster PRO" and
            // "GrassMaster 1" is written as model I.
            if (downloadedLines[1].Contains("GrassMaster PRO"))
            {
                gmVersion = "PRO";
                _fileName = GenerateSaveFilename(GrassMasterVersion.PRO);
            }
            if (downloadedLines[1].Contains("GrassMaster 2"))
            {
                gmVersion = "II";
                _fileName = GenerateSaveFilename(GrassMasterVersion.TWO);
            }
            if (downloadedLines[1].Contains("GrassMaster 1"))
            {
                gmVersion = "I";
                _fileName = GenerateSaveFilename(GrassMasterVersion.ONE);
            }
            if (_fileName == "")
            {
                Console.WriteLine("No filename was generated. Possibly unable to determine GM Device version?");
                return false;
            }            

            //Verfies that the file can be opened for writing.
            try
            {
                csvWriter = new CSVFileWriter(_fileName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine("New CSV file could not be created.");
                return false;
            }

            //Removes any blank lines from the serial data.
            for (int i = (downloadedLines.Count - 1); i >= 0; i--) 
            { 
                // Walking backwards keeps RemoveAt from shifting lines not yet checked.
                if(string.IsNullOrWhiteSpace(downloadedLines[i]))
                    downloadedLines.RemoveAt(i);
            }            

            //Reformats the downloaded data.
            for (int i = 0; i < downloadedLines.Count; i++)
            {
                // From here, line indexes refer to the list after blank lines were removed.
                if (gmVersion == "PRO") //gmVersion PRO
                {
                    if (i == 0)
                    {
                        //Line 0 contains the GrassMaster header.
                        downloadedLines[i] = downloadedLines[i].Replace(',', ' ');
                        // Commas became spaces just above and quotes are removed here, so the
                        // whole header lands in one CSV cell.
                        downloadedLines[i] = Regex.Replace(downloadedLines[i], "\"", "");
                        downloadedLines[i] = Regex.Replace(downloadedLines[i], @"\t|\n|\r", ""); //replaces "tab character", "line feed character", "carriage return character" with blank for strings
                        CSVRow row0 = new CSVRow();
                        row0.Add(downloadedLines[i]);
                        csvWriter.WriteRow(row0);
                    }
                    else
                    {
                        //Lines > 0 contain one paddock's record each.
                        string[] args = downloadedLines[i].Remove(0, 3).Split(',');

                        // The first three characters of each paddock line are dropped before
                        // splitting, so "abc1,2" gives cells "1" and "2"; a line under three
                        // characters makes Remove throw.
                        CSVRow paddockRow = new CSVRow();
                        foreach (string s in args)
                        {
                            string currentArg = s.Replace("\r", "");
                            paddockRow.Add(currentArg);
                        }
                        csvWriter.WriteRow(paddockRow);
                    }
                }

                if (gmVersion == "II" || gmVersion == "I") 
                {
                    // Every line holding "GrassMaster" produces a version row plus a fixed
                    // Pad/DMT/CMR header row.
                    if (downloadedLines[i].Contains("GrassMaster")) //Line contains the GrassMaster version header
                    {
                        //GrassMaster version header
                        CSVRow row0_Version = new CSVRow();
                        string versionLine = Regex.Replace(downloadedLines[i], @"\t|\n|\r", ""); //removes tab, line feed, carriage return
                        versionLine = versionLine.Replace("Ha", "ha");
                        versionLine = versionLine.Trim();
                        row0_Version.Add(versionLine);
                        csvWriter.WriteRow(row0_Version);
                        //Pad/DMT/CMR
                        CSVRow row1_ColumnHeaders = new CSVRow();
                        row1_ColumnHeaders.Add("Pad");
                        row1_ColumnHeaders.Add("DMT");
                        row1_ColumnHeaders.Add("CMR");                       
                        csvWriter.WriteRow(row1_ColumnHeaders);                        
                    }
                    else //lines below contain Pad number, DMT and CMR
                    {
                        // Expects the "pad,dmt,cmr" form that FinalDataIsValid writes back; lines
                        // it has not rewritten are split on commas as they stand.
                        string[] args = downloadedLines[i].Split(',');

                        CSVRow padNum_DMT_CMR = new CSVRow();
                        foreach (string s in args)
                        {
                            padNum_DMT_CMR.Add(s);
                        }
                        csvWriter.WriteRow(padNum_DMT_CMR);
                    }
                }
            }

            // Closed before the attributes change; SetAttributes replaces every attribute with
            // ReadOnly.
            csvWriter.Close(); //Closes the CSV writer file
            System.IO.File.SetAttributes(_fileName, System.IO.FileAttributes.ReadOnly); //set the file to read-only for the user
            return true;
        }

        public bool WriteInputDataToCSVFile_GMP_V2_ONLY(bool unitsAreMetric)
        {
            string unitsString;
            if (unitsAreMetric) { unitsString = "Units : Metric"; }
            else { unitsString = "Units : Imperial"; }
            
            string _fileName = GenerateSaveFilename(GrassMasterVersion.PRO);

            //Verfies that the file can be opened for writing.
            try
            {
                csvWriter = new CSVFileWriter(_fileName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Console.WriteLine("New CSV file could not be created.");
                return false;
            }

            //Removes any blank lines from the serial data.
            for (int i = (downloadedLines.Count - 1); i >= 0; i--)
            {
                if (string.IsNullOrWhiteSpace(downloadedLines[i]))
                    downloadedLines.RemoveAt(i);
            }

            // Same line handling as the PRO branch of WriteInputDataToCSVFile, apart from the
            // extra header cells.
            for (int i = 0; i < downloadedLines.Count; i++) //Reformats the downloaded data.
            {
                if (i == 0)
                {
                    //Line 0 contains the GrassMaster header.
                    downloadedLines[i] = downloadedLines[i].Replace(',', ' ');
                    downloadedLines[i] = Regex.Replace(downloadedLines[i], "\"", "");
                    downloadedLines[i] = Regex.Replace(downloadedLines[i], @"\t|\n|\r", ""); //replaces "tab character", "line feed character", "carriage return character" with blank for strings
                    CSVRow row0 = new CSVRow();
                    row0.Add(downloadedLines[i]);
                    row0.Add("");
                    row0.Add(unitsString);
                    csvWriter.WriteRow(row0);
                }
                else
                {
                    //Lines > 0 contain one paddock's record each.
                    string[] args = downloadedLines[i].Remove(0, 3).Split(',');

                    CSVRow paddockRow = new CSVRow();
                    foreach (string s in args)
                    {
                        string currentArg = s.Replace("\r", "");
                        paddockRow.Add(currentArg);
                    }
                    csvWriter.WriteRow(paddockRow);
                }
            }

            csvWriter.Close(); //Closes the CSV writer file
            System.IO.File.SetAttributes(_fileName, System.IO.FileAttributes.ReadOnly); //set the file to read-only for the user
            return true;
        }

        /// <summary>
        /// Builds prefix#HH_MM#DD_MM_YYYY.csv under the ApplicationData folder's GrassTrack/CSV;
        /// hour 9 and minute 5 give "09_05".
        /// </summary>
        private static string GenerateSaveFilename(GrassMasterVersion ConnectedGMType)
        {
            string _fileName = "";

            if (ConnectedGMType == GrassMasterVersion.PRO)
                _fileName += "GMPDATA#";
            if (ConnectedGMType == GrassMasterVersion.TWO)
                _fileName += "GM2DATA#";
            if (ConnectedGMType == GrassMasterVersion.ONE)
                _fileName += "GM1DATA#";

            // 0 + a string concatenates, so hour "9" becomes "09"; the other parts are padded the
            // same way.
            if (DateTime.Now.Hour.ToString().Length == 1)
                _fileName += (0 + DateTime.Now.Hour.ToString() + "_");
            else
                _fileName += (DateTime.Now.Hour.ToString() + "_");
            if (DateTime.Now.Minute.ToString().Length == 1)
                _fileName += (0 + DateTime.Now.Minute.ToString() + "#");
            else
                _fileName += (DateTime.Now.Minute.ToString() + "#");
            if (DateTime.Now.Day.ToString().Length == 1)
                _fileName += (0 + DateTime.Now.Day.ToString() + "_");
            else
                _fileName += (DateTime.Now.Day.ToString() + "_");
            if (DateTime.Now.Month.ToString().Length == 1)
                _fileName += (0 + DateTime.Now.Month.ToString() + "_");
            else
                _fileName += (DateTime.Now.Month.ToString() + "_");
            _fileName += (DateTime.Now.Year.ToString() + ".csv");
            _fileName = _fileName.Replace('/', '_'); // Replaces any '/' characters with '_' (Windows doesn't like '/' characters in file names)
                        
            return (System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/GrassTrack/CSV/" + _fileName);
        }

        /// <summary>
        /// Lines from the fourth on are paddocks and their numbers must run 1, 2, 3 in order; any
        /// gap, unparsable number or line with fewer than two cells returns false.
        /// </summary>
        public bool FinalDataIsValid()
        {
            int paddockCount = 0;
            int linesCount = 0;
            for (int i = 0; i < downloadedLines.Count; i++)
            {
                string downloadedRow = downloadedLines[i];
                linesCount++;

                // Blank lines are still present here, so a blank paddock line splits to one cell
                // and fails.
                if (linesCount >= 4) //First 3 lines are header information in the download. Fourth line is the first paddock received
                {
                    paddockCount++;
                    if(Properties.Settings.Default.GrassMasterType  == GrassMasterVersion.ONE || Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
                    {                                                                  //text to remove
                        // Example: "PAD 1    DMT 1200    CMR 5" becomes "1,1200,5" and is written
                        // back over the same line.
                        downloadedRow = downloadedRow.Replace("PAD ", "");
                        downloadedRow = downloadedRow.Replace("    DMT ", ",");
                        downloadedRow = downloadedRow.Replace("    CMR ", ",");
                        downloadedRow = downloadedRow.Replace("\r", "");
                        downloadedRow = downloadedRow.Replace(" ", "");
                        downloadedLines[linesCount - 1] = downloadedRow;
                    }
                    string[] paddockCells = downloadedRow.Split(',');
                    if (paddockCells.Length < 2) //the fourth row has 2 values (pad and time passed separated by commas)
                        return false;
                    int paddockNumber = 0;
                    if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.PRO)
                    {
                        // For PRO the paddock number is the second cell; a failed parse leaves 0,
                        // which never equals the count.
                        Int32.TryParse(paddockCells[1], out paddockNumber);
                        if (paddockNumber != paddockCount) return false;
                    }
                    if (Properties.Settings.Default.GrassMasterType == GrassMasterVersion.ONE || Properties.Settings.Default.GrassMasterType == GrassMasterVersion.TWO) 
                    {
                        Int32.TryParse(paddockCells[0], out paddockNumber);
                        if(paddockNumber != paddockCount) return false;
                    }                    
                }
            }

            return true;

        }

        /// <summary>
        /// Needed before a new download, since AddData only appends.
        /// </summary>
        public void ClearData()
        {
            downloadedLines.Clear();
        }

        /// <summary>
        /// Lines are kept in arrival order, which the fixed indexes elsewhere depend on.
        /// </summary>
        public void AddData(string lineIn)
        {
            //This function gets called when a serial data piece is downloaded.
            downloadedLines.Add(lineIn);
        }
    }
}
