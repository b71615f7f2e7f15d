/*
 * Common fields for a paddock record of any model; each subclass decides when its grass value is
 * empty.
 */
using System;

namespace GrassTrack.Paddock_Classes
{
    abstract class Paddock_Base
    {
        public int PaddockNumber;
        public String GrassMasterVersion;

        public DateTime EntryDateTime;
        public DateTime DownloadDateTime;
        public String DownloadDateTimeString;

        public abstract bool GrassValueIsNull();
    }
}
