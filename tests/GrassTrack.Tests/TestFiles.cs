using System;
using System.IO;

namespace GrassTrack.Tests
{
    /// <summary>Farm-walk files in the layout that SerialDownloadProcessor writes.</summary>
    static class TestFiles
    {
        public static string CsvFolder
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GrassTrack/CSV/");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>Writes the lines to a file of that name in a new folder and returns its path.</summary>
        public static string Write(string fileName, params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, fileName);
            File.WriteAllLines(path, lines);
            return path;
        }

        // Fields: number, name, area, entry date, entry time, soil CMR, air CMR, samples, grass CMR,
        // grass type, dry matter % x10, temperature x10, cover, then for version 3 the equation's
        // units, intercept, slope and intercept sign.
        public static readonly string[] ProVersion3 =
        {
            "H# GrassMaster PRO 3.1",
            "#,Num,Name,Area,Date,Time,SCMR,ARAW,Count,GCMR,GType,DM,Temp,AVGG,Units,Intercept,Slope,Sign",
            "1,Front,4.5,08.05.14,10.15,120,80,12,300,2,185,142,2400,kg,120,3.5,-",
            "2,Back,2.0,00.00.00,00.00,0,0,0,0,1,0,0,0,kg,0,0,+",
            "3,Creek,3.0,09.05.14,11.40,110,75,9,280,1,170,139,1800,lb,95,2.5,+",
            "4,Hill,5.0,01.05.14,09.05,100,70,10,250,4,160,120,3100,kg,80,3,+",
        };
    }
}
