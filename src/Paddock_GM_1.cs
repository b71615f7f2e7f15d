/*
 * Holds one paddock's DMT, CMR, equation text and offset for this device type. It uses the file's
 * date and time as both download and entry time, and treats a DMT of zero as having no grass
 * value.
 */
using System;
using GrassTrack.Paddock_Classes;

namespace GrassTrack {
	class Paddock_GM_1 : Paddock_Base {
		public int DMT;
		public int CMR;
		public string Equation;
		public int Offset;

		public Paddock_GM_1(int PaddockNumber, int dmt, int cmr, string EQU, int offset, DateTime FileDateTime, string DownloadDateTimeString, string GMVersion) {
			GrassMasterVersion = GMVersion;
			this.PaddockNumber = PaddockNumber;
			DMT = dmt;
			CMR = cmr;
			Equation = EQU;
			Offset = offset;

			DownloadDateTime = FileDateTime;
			this.DownloadDateTimeString = DownloadDateTimeString;
			EntryDateTime = FileDateTime;
		}

		public override bool GrassValueIsNull() {
			if (this.DMT == 0) {
				return true;
			}
			return false;
		}
    }
}
