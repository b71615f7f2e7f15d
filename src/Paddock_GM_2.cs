/*
 * Paddock_GM_2 stores the integer readings, equation text and offset of one paddock from a
 * download file, using the file time as both download and entry time.
 */
using System;

namespace GrassTrack
{
    internal class Paddock_GM_2 : Paddock_Classes.Paddock_Base
    {
        public int DMT;
        public int CMR;
        public string Equation;
        public int Offset;

        public Paddock_GM_2(int PaddockNumber, int dmt, int cmr, string EQU, int offset, DateTime FileDateTime, string DownloadDateTimeString, string GMVersion)
        {
            this.GrassMasterVersion = GMVersion;
            this.PaddockNumber = PaddockNumber;
            DMT = dmt;
            CMR = cmr;
            Equation = EQU;
            Offset = offset;
            DownloadDateTime = FileDateTime;
            this.DownloadDateTimeString = DownloadDateTimeString;
            EntryDateTime = FileDateTime;
        }

        public override bool GrassValueIsNull()
        {
            // Only a zero DMT counts as no grass value; the other fields are not checked.
            if (DMT == 0) return true;
            return false;
        }
    }
}
