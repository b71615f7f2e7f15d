/*
 * Paddock_GM_PRO turns one device paddock reading into a record holding both metric and imperial
 * figures. The first constructor takes area in hectares and grass in kg/ha, derives acres and
 * lb/ac, and sets the subversion from the version string. The second takes V2 data in either unit
 * system, chosen by V2Units, and always marks it V2. Dry matter and temperature arrive scaled by
 * ten, and a zero kg/ha average marks the record as having no grass value.
 */
using System;

namespace GrassTrack
{
    internal class Paddock_GM_PRO : Paddock_Classes.Paddock_Base
    {
        public string name;
        public float area_ha;
        public float area_ac;
        public float s_cmr;
        public float a_raw;
        public int sampleCount;
        public float g_cmr;
        public int grassType;
        public float dryMatter_percentage;
        public float temperature;
        public float averageGrass_kg_per_ha;
        public float averageGrass_lb_per_ac;
        public float averageGrass_kg;
        public float averageGrass_lb;
        public PaddockEquation equation;

        /// <summary>
        /// Stays NA when no version pattern matches or when the second constructor exits early.
        /// </summary>
        public Device_Subversion GMP_Subversion = Device_Subversion.NA;

        public Paddock_GM_PRO(int a_paddockNumber, string a_name, float a_area, DateTime a_FileDateTime, DateTime a_EntryDateTime, float a_SCMR, float a_ARAW, int a_SampleCount, float a_GCMR, int a_GTYPE, float a_DMPerc, float a_temperature, float a_AVGG, string DownloadDateTimeString, string GMVersion, PaddockEquation a_equation)
        {
            this.PaddockNumber = a_paddockNumber;
            this.name = a_name;
            this.area_ha = a_area;
            this.area_ac = GT_Manager.Convert_Hectares_To_Acres(a_area);
            this.DownloadDateTime = a_FileDateTime;
            this.EntryDateTime = a_EntryDateTime;
            this.s_cmr = a_SCMR;
            this.a_raw = a_ARAW;
            this.sampleCount = a_SampleCount;
            this.g_cmr = a_GCMR;
            this.grassType = a_GTYPE;
            // Scaled inputs are divided by ten, e.g. 185 becomes 18.5.
            this.dryMatter_percentage = a_DMPerc / 10;
            this.temperature = a_temperature / 10;
            this.averageGrass_kg_per_ha = a_AVGG;
            // Rounded to whole units: 2000 kg/ha gives 1784.36, stored as 1784 lb/ac.
            this.averageGrass_lb_per_ac = GT_Manager.Convert_kgperha_To_lbperac(a_AVGG);
            this.averageGrass_kg = averageGrass_kg_per_ha * area_ha;
            // Both totals multiply rounded values, so the lb total need not be the exact
            // conversion of the kg total.
            this.averageGrass_lb = averageGrass_lb_per_ac * area_ac;
            this.DownloadDateTimeString = DownloadDateTimeString;
            this.GrassMasterVersion = GMVersion;


            // The checks are not exclusive and the last match wins: "1.3.0" contains both "1." and
            // "3." and ends as V3. The equation is kept only for V3.
            if (GMVersion.Contains("1."))
            {
                GMP_Subversion = Device_Subversion.V1;
            }
            if (GMVersion.Contains("2."))
            {
                GMP_Subversion = Device_Subversion.V2;
            }
            if (GMVersion.Contains("3."))
            {
                GMP_Subversion = Device_Subversion.V3;
                this.equation = a_equation;
            }

        }

        public Paddock_GM_PRO(int a_paddockNumber, string a_name, float a_area, DateTime a_FileDateTime, DateTime a_EntryDateTime, float a_SCMR, float a_ARAW, int a_SampleCount, float a_GCMR, int a_GTYPE, float a_DMPerc, float a_temperature, float a_AVGG, string DownloadDateTimeString, string GMVersion, UnitsType? V2Units, PaddockEquation a_equation)
        {
            // On null units the object keeps its defaults, so the kg/ha average is zero and
            // GrassValueIsNull reports true.
            if(V2Units == null)
            {
                Console.WriteLine("PaddockManager: V2Units null error - Unable to load data from this file! - Filename: " + a_FileDateTime);
                return;
            }

            //if all good
            if (V2Units == UnitsType.kg_ha)
            {
                this.area_ha = a_area;
                this.area_ac = GT_Manager.Convert_Hectares_To_Acres(a_area);
                this.averageGrass_kg_per_ha = a_AVGG;
                this.averageGrass_lb_per_ac = GT_Manager.Convert_kgperha_To_lbperac(a_AVGG);
            }
            else if (V2Units == UnitsType.lb_ac)
            {
                // Acres are converted back to one decimal, e.g. 10 ac becomes 4.0 ha.
                this.area_ac = a_area;
                this.area_ha = GT_Manager.Convert_Acres_To_Hectares(a_area);
                this.averageGrass_lb_per_ac = a_AVGG;
                this.averageGrass_kg_per_ha = GT_Manager.Convert_lbperac_To_kgperha(a_AVGG);
            }

            // Totals are computed after either branch has filled both unit systems.
            this.averageGrass_kg = averageGrass_kg_per_ha * area_ha;
            this.averageGrass_lb = averageGrass_lb_per_ac * area_ac;

            this.PaddockNumber = a_paddockNumber;
            this.name = a_name;
            this.DownloadDateTime = a_FileDateTime;
            this.EntryDateTime = a_EntryDateTime;
            this.s_cmr = a_SCMR;
            this.a_raw = a_ARAW;
            this.sampleCount = a_SampleCount;
            this.g_cmr = a_GCMR;
            this.grassType = a_GTYPE;
            this.dryMatter_percentage = a_DMPerc / 10;
            this.temperature = a_temperature / 10;
            this.DownloadDateTimeString = DownloadDateTimeString;
            this.GrassMasterVersion = GMVersion;

            // Set to V2 regardless of GMVersion, and the equation argument is never stored.
            this.GMP_Subversion = Device_Subversion.V2;
        }

        public override bool GrassValueIsNull()
        {
            if (averageGrass_kg_per_ha == 0) return true;
            return false;

        }
    }
}
