/*
 * Holds one farm walk: the paddock records read from a single GrassMaster CSV dump, kept in a
 * fixed-size array where slot i holds paddock number i+1. The constructor picks the model (PRO, 2
 * or 1) and the array size from a tag in the file name, and it parses the walk's date and time
 * from the last 20 characters of the name. Load then fills the slots from the file, and Unload
 * empties them again. The ordering, charting and totals methods all read that shared array. Many
 * of them go through GetDateOrderedPaddocks, which drops empty and undated slots and lists the
 * rest newest first. Load must run after construction before any query sees data.
 */
using GrassTrack.Chart_Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrassTrack.Paddock_Classes
{
    class FarmWalk
    {
        /// <summary>
        /// Slot index is paddock number minus one. The constructor sizes it at 800, 200 or 120 by
        /// model. It stays null when the file name carries none of the three tags.
        /// </summary>
        Paddock_Base[] paddocks;
        string csv_filename;
        /// <summary>
        /// Parsed from the file name. It is stamped on every paddock Load builds, and it decides
        /// the century of PRO entry dates.
        /// </summary>
        DateTime farmWalk_dateTime;

        /// <summary>
        /// Set by the constructor from the file-name tag. Load's branches follow the header text
        /// instead, while Unload and the queries switch on this field.
        /// </summary>
        public GrassMasterVersion GM_Version;

        #region Constructor(s) / Loader / Unloader Methods
        public FarmWalk(string CSVFileName)
        {
            csv_filename = CSVFileName;

            // The three checks are not exclusive. If a name holds more than one tag, the last
            // match wins: GM1 over GM2, and GM2 over GMP.
            if (CSVFileName.Contains("GMP"))
            {
                paddocks = new Paddock_GM_PRO[800];
                GM_Version = GrassMasterVersion.PRO;
            }
            if (CSVFileName.Contains("GM2"))
            {
                paddocks = new Paddock_GM_2[200];
                GM_Version = GrassMasterVersion.TWO;
            }
            if (CSVFileName.Contains("GM1"))
            {
                paddocks = new Paddock_GM_1[120];
                GM_Version = GrassMasterVersion.ONE;
            }

            // Keeps the last 20 characters, a tail of the form hh_mm_dd_MM_yyyy.csv with '#' or
            // '_' as separators. It drops .csv and splits the rest into five fields: [0] hour, [1]
            // minute, [2] day, [3] month, [4] year. A name shorter than 20 characters makes Remove
            // throw.
            String[] dateTimeString = csv_filename.Remove(0, csv_filename.Length - 20).Replace(".csv", "").Replace('#', '_').Split('_');
            farmWalk_dateTime = new DateTime(int.Parse(dateTimeString[4]), int.Parse(dateTimeString[3]), int.Parse(dateTimeString[2]), int.Parse(dateTimeString[0]), int.Parse(dateTimeString[1]), 0);
        }


        #endregion Constructor(s) / Loader / Unloader Methods

        #region Public Properties

        /// <summary>
        /// Returns the live array itself, so writes into it change this walk.
        /// </summary>
        public Paddock_Base[] Paddocks
        {
            get { return paddocks; }
        }

        public DateTime DateTime
        {
            get { return farmWalk_dateTime; }
        }

        public bool EntryDatesAreAllMinValue()
        {
            // True both when no slot has a real entry date and when GetDateOrderedPaddocks caught
            // an exception, since either gives an empty list.
            return GetDateOrderedPaddocks().Count == 0 ? true : false;
        }

        /// <summary>
        /// Gets a value that indicates whether or not the current FarmWalk holds exclusively empty paddock entry data.
        /// </summary>
        public bool HasOnlyEmptyPaddockEntries
        {
            get
            {
                // Null slots match none of the type tests and are passed over, so an array with no
                // paddocks returns true. A PRO entry counts as filled once it has a real entry
                // date. GM2 and GM1 entries count once either DMT or CMR is non-zero.
                foreach (Paddock_Base p in paddocks)
                {
                    if (p is Paddock_GM_PRO)
                    {
                        if (p.EntryDateTime > DateTime.MinValue)
                        {
                            return false;
                        }
                    }
                    else if (p is Paddock_GM_2)
                    {
                        if ((p as Paddock_GM_2).DMT != 0 || (p as Paddock_GM_2).CMR != 0)
                        {
                            return false;
                        }
                    }
                    else if (p is Paddock_GM_1)
                    {
                        if ((p as Paddock_GM_1).DMT != 0 || (p as Paddock_GM_1).CMR != 0)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        #endregion

        #region Excel-Style Queries

        #region Load / Unload Overloads
        /// <summary>
        /// Reads the file in this order: one header row whose first cell names the model, one
        /// column-header row, then one row per array slot. Each branch reads exactly
        /// paddocks.Length data rows, so the array size chosen from the file name must fit the
        /// file's model.
        /// </summary>
        public void Load()
        {
            Console.WriteLine("*\tLoading CSV File:");
            Console.WriteLine("\t\t" + this.csv_filename);

            CSVFileReader reader = new CSVFileReader(csv_filename);
            CSVRow row = new CSVRow();

            // read H# header
            reader.ReadRow(row);

            // The three branches below test this cell independently, not with else.
            String version = row[0];
            if (version.Contains("GrassMaster PRO"))
            {
                // Stays null unless the third header cell holds 'Units : ' with Metric or
                // Imperial. It is passed only to the 2.x PRO constructor.
                UnitsType? fileUnitsType = null;

                // read CSV# header
                if (row.Count > 2)
                {
                    //units data
                    if (row[2].Contains("Units : "))
                    {
                        if (row[2].Contains("Metric"))
                        {
                            fileUnitsType = UnitsType.kg_ha;
                        }
                        else if (row[2].Contains("Imperial"))
                        {
                            fileUnitsType = UnitsType.lb_ac;
                        }
                    }
                }
                // Consumes the column-header row so the loop starts at the first record.
                reader.ReadRow(row);

                for (int i = 0; i < paddocks.Length; i++)
                {
                    int paddock_number = i; // i : { 0, ..., 799 } paddock_number : { 1, ..., 800 }

                    // read 5# record #. - 5 is arbitrary, not a true value
                    reader.ReadRow(row);
                    // A row whose record number differs from the slot's is consumed without
                    // filling the slot. Records must therefore run in ascending order with no gaps
                    // for all of them to load.
                    if (int.Parse(row[0]) - 1 == paddock_number)                                  //    - 1: (0) CSV record # : { 1, ..., 800 } we need { 0, ..., 799 }
                    {
                        string[] entry_date_parse = row[3].Split('.');                           // (3) Entry Date (dd.mm.yy)
                        string[] entry_time_parse = row[4].Split('.');                           // (4) Entry Time (hh.mm)

                        // The two-digit year becomes 20yy when the walk's year is 2000 or later,
                        // and 19yy otherwise.
                        if (farmWalk_dateTime.Year >= 2000) entry_date_parse[2] = "20" + entry_date_parse[2];
                        if (farmWalk_dateTime.Year < 2000) entry_date_parse[2] = "19" + entry_date_parse[2];

                        DateTime dt = DateTime.MinValue;
                        // A day of 0 or 00 marks an unrecorded entry. It stays MinValue, which the
                        // date queries filter out, and the time cell is not parsed.
                        if (entry_date_parse[0] == "00" || entry_date_parse[0] == "0")
                        {
                            dt = DateTime.MinValue;
                        }
                        else
                        {
                            // Built as year, month, day, hour, minute from dd.mm.yy and hh.mm. An
                            // out-of-range value makes the DateTime constructor throw, which ends
                            // Load.
                            dt = new DateTime(int.Parse(entry_date_parse[2]), int.Parse(entry_date_parse[1]), int.Parse(entry_date_parse[0]), int.Parse(entry_time_parse[0]), int.Parse(entry_time_parse[1]), 0);
                            //(0) yyyy
                            //(1) mm
                            //(2) dd
                            //(3) hh
                            //(4) mm
                        }

                        PaddockEquation paddockEquation = null;
                        // Only 17-cell rows (indices 0 to 16) carry a calibration equation: 13 is
                        // the unit, 14 the intercept, 15 the slope and 16 the sign. Shorter rows
                        // leave the equation null. For example, unit lb, intercept 120, slope 3.5
                        // and sign '-' give an lb equation with intercept -120.
                        if (row.Count == 17)
                        {
                            //equation params
                            float intercept = float.Parse(row[14]);
                            float slope = float.Parse(row[15]);
                            paddockEquation = new PaddockEquation(Units.kg, slope, intercept);
                            if (row[13] == "lb")
                            {
                                paddockEquation.Units = Units.lb;
                            }
                            if (row[16] == "-")
                            {
                                paddockEquation.Intercept *= -1;
                            }
                        }

                        Paddock_GM_PRO new_paddock;
                        // Header text containing '2.' picks the constructor overload that also
                        // takes the units read from the header. Otherwise those units are not
                        // passed on.
                        if (version.Contains("2."))
                        {
                            new_paddock = new Paddock_GM_PRO(              //      GM+ PADDOCK CONSTRUCTOR PARAMS:
                               paddock_number + 1,                         //
                               row[1],                                     //  (1) Paddock Name
                               float.Parse(row[2]),                        //  (2) Paddock Area
                               farmWalk_dateTime,                          //
                               dt,                                         //  (3) & (4) Date & Time 'Recording Was Made On' 
                               float.Parse(row[5]),                        //  (5) Soil CMR
                               float.Parse(row[6]),                        //  (6) Raw Air CMR
                               Int32.Parse(row[7]),                        //  (7) Sample Count
                               float.Parse(row[8]),                        //  (8) Grass CMR
                               Int32.Parse(row[9]),                        //  (9) Grass Type
                               float.Parse(row[10]),                       // (10) Dry Matter %
                               float.Parse(row[11]),                       // (11) Temperature
                               float.Parse(row[12]),                       // (12) Average Dry Matter
                               csv_filename,
                               version,
                               fileUnitsType,
                               paddockEquation
                               );
                            paddocks[paddock_number] = new_paddock;
                        }
                        else
                        {
                            new_paddock = new Paddock_GM_PRO(              //      GM+ PADDOCK CONSTRUCTOR PARAMS:
                               paddock_number + 1,                         //
                               row[1],                                     //  (1) Paddock Name
                               float.Parse(row[2]),                        //  (2) Paddock Area
                               farmWalk_dateTime,                          //
                               dt,                                         //  (3) & (4) Date & Time 'Recording Was Made On' 
                               float.Parse(row[5]),                        //  (5) Soil CMR
                               float.Parse(row[6]),                        //  (6) Raw Air CMR
                               Int32.Parse(row[7]),                        //  (7) Sample Count
                               float.Parse(row[8]),                        //  (8) Grass CMR
                               Int32.Parse(row[9]),                        //  (9) Grass Type
                               float.Parse(row[10]),                       // (10) Dry Matter %
                               float.Parse(row[11]),                       // (11) Temperature
                               float.Parse(row[12]),                       // (12) Average Dry Matter
                               csv_filename,
                               version,
                               paddockEquation
                               );
                            paddocks[paddock_number] = new_paddock;
                        }
                    }
                }
            }

			if (version.Contains("GrassMaster 2"))
			{
				// READ H
				string gm2_info_header = version;
				// The info header is everything before the first 'EQN', trimmed. The header must
				// contain 'EQN', 'DM', ' kg/ha' and 'OFFSET= ', or these index-based cuts throw.
				int index_EQN = version.IndexOf("EQN");
				gm2_info_header = gm2_info_header.Remove(index_EQN).Trim();

				// The foul datum is the text from the first 'DM' up to, but not including, the
				// first ' kg/ha'.
				int index_foulDM_start = version.IndexOf("DM");
				int index_foulDM_end = version.IndexOf(" kg/ha");
				string gm2_foulDM = version.Substring(index_foulDM_start, (index_foulDM_end - index_foulDM_start));

				// Cuts from 'OFFSET= ', then takes that piece from its first space to its first '
				// kg/ha'. For example, 'OFFSET= 150 kg/ha' has its space at 7 and ' kg/ha' at 11,
				// so Substring(7, 4) gives ' 150', which is trimmed and parsed to 150.
				int index_OFFSETValue_start = version.IndexOf("OFFSET= ");
				string OFFSETValue_partial = version.Substring(index_OFFSETValue_start);
				index_OFFSETValue_start = OFFSETValue_partial.IndexOf(" ");
				int index_OFFSETValue_end = OFFSETValue_partial.IndexOf(" kg/ha");
				int OFFSETValue = int.Parse(OFFSETValue_partial.Substring(index_OFFSETValue_start, (index_OFFSETValue_end - index_OFFSETValue_start)).Trim());

				// read CSV# header
				reader.ReadRow(row);

				// read 5# records
				for (int i = 0; i < this.paddocks.Length; i++)
				{
					int paddock_number = i; // i : { 0, ..., 199 } paddock_number : { 1, ..., 200 }

					// read 5# record #. - 5 is arbitrary, not a true value
					reader.ReadRow(row);
					if (int.Parse(row[0]) - 1 == paddock_number)                                       //    - 1: (0) CSV record # : { 1, ..., 200 } we need { 0, ..., 199 }
					{
						// Rows with both readouts zero leave the slot null, so these models store
						// only filled paddocks.
						if (int.Parse(row[1]) != 0 || int.Parse(row[2]) != 0)                           //       empty GrassMaster dump data is ignored
						{
							// The paddock number comes from the row, which here equals slot index
							// plus one. The readable date string is derived from the file name.
							Paddock_GM_2 new_paddock = new Paddock_GM_2(                                //      GM2 PADDOCK CONSTRUCTOR PARAMS:
								int.Parse(row[0]),                                                      //  (0) GrassMaster Paddock #
								int.Parse(row[1]),                                                      //  (1) DM Readout
								int.Parse(row[2]),                                                      //  (2) CM Readout
								gm2_foulDM,                                                             //  (3) Foul Datum
								OFFSETValue,                                                            //  (4) OFFSET Value
								this.farmWalk_dateTime,                                                 //  (5) FarmWalk Date & Time
								CSVFilename_date_to_ReadableString(csv_filename),
								gm2_info_header
															);
							this.paddocks[paddock_number] = new_paddock;
						}
					}
				}
			}

			if (version.Contains("GrassMaster 1"))
			{
				// READ H
				string gm1_info_header = version;
				// GM1 headers are cut without an EQN marker: the info header ends one character
				// before the first 'DM' and is then trimmed. The foul datum and OFFSET cuts below
				// work as in the GrassMaster 2 branch.
				int index_EQN = version.IndexOf("DM") - 1;
				gm1_info_header = gm1_info_header.Remove(index_EQN).Trim();

				int index_foulDM_start = version.IndexOf("DM");
				int index_foulDM_end = version.IndexOf(" kg/ha");
				string gm1_foulDM = version.Substring(index_foulDM_start, (index_foulDM_end - index_foulDM_start));

				int index_OFFSETValue_start = version.IndexOf("OFFSET= ");
				string OFFSETValue_partial = version.Substring(index_OFFSETValue_start);
				index_OFFSETValue_start = OFFSETValue_partial.IndexOf(" ");
				int index_OFFSETValue_end = OFFSETValue_partial.IndexOf(" kg/ha");
				int OFFSETValue = int.Parse(OFFSETValue_partial.Substring(index_OFFSETValue_start, (index_OFFSETValue_end - index_OFFSETValue_start)).Trim());

				// read CSV# header
				reader.ReadRow(row);

				// read 5# records
				for (int i = 0; i < this.paddocks.Length; i++)
				{
					int paddock_number = i; // i : { 0, ..., 119 } paddock_number : { 1, ..., 120 }

					// read 5# record #. - 5 is arbitrary, not a true value
					reader.ReadRow(row);
					if (int.Parse(row[0]) - 1 == paddock_number)                                       //    - 1: (0) CSV record # : { 1, ..., 120 } we need { 0, ..., 119 }
					{
						if (int.Parse(row[1]) != 0 || int.Parse(row[2]) != 0)                           //       empty GrassMaster dump data is ignored
						{
							Paddock_GM_1 new_paddock = new Paddock_GM_1(                                //      GM1 PADDOCK CONSTRUCTOR PARAMS:
								int.Parse(row[0]),                                                      //  (0) GrassMaster Paddock #
								int.Parse(row[1]),                                                      //  (1) DM Readout
								int.Parse(row[2]),                                                      //  (2) CM Readout
								gm1_foulDM,                                                             //  (3) Foul Datum
								OFFSETValue,                                                            //  (4) OFFSET Value
								this.farmWalk_dateTime,                                                 //  (5) FarmWalk Date & Time
								CSVFilename_date_to_ReadableString(csv_filename),
								gm1_info_header
															);
							this.paddocks[paddock_number] = new_paddock;
						}
					}
				}
			}
		}

        /// <summary>
        /// Swaps in a fresh all-null array of the model's size, so Load can be called again to
        /// refill it. The new array's element type is Paddock_Base rather than the model-specific
        /// type the constructor used.
        /// </summary>
        public void Unload()
        {
            if (GM_Version == GrassMasterVersion.PRO)
            {
                paddocks = new Paddock_Base[800];
            }
            if (GM_Version == GrassMasterVersion.TWO)
            {
                paddocks = new Paddock_Base[200];
            }
            if (GM_Version == GrassMasterVersion.ONE)
            {
                paddocks = new Paddock_Base[120];
            }
        }
        #endregion Load / Unload Overloads

        /// <summary>
        /// Converts a .csv FarmWalk file name to a dot-separated human readable date string.
        /// </summary>
        private String CSVFilename_date_to_ReadableString(String csv_filename)
        {
            // Drops the first 13 characters, turns '#' and '_' into '.', and strips '.csv'. For
            // example, a remainder like hh#mm_dd_MM_yyyy.csv becomes hh.mm.dd.MM.yyyy. A name
            // shorter than 13 characters makes Remove throw.
            return csv_filename.Remove(0, 13).Replace("#", ".").Replace("_", ".").Replace(".csv", ""); ;
        }

        #region GrassValue Ordering
        /// <summary>
        /// An ascending sort then Reverse gives largest first, with ties in reverse array order.
        /// Null slots are left out. Other models get null. The three methods below follow the
        /// same rules.
        /// </summary>
        public List<Paddock_GM_PRO> PaddocksOrderedBy_MassPerArea_GMP()
        {
            if (GM_Version == GrassMasterVersion.PRO)
            {
                // Cast passes null slots on to the where clause, which drops them. The sort key is
                // mass per area.
                List<Paddock_GM_PRO> p = (from o in new List<Paddock_GM_PRO>(paddocks.Cast<Paddock_GM_PRO>())
                                          where o != null
                                          orderby o.averageGrass_kg_per_ha
                                          select o).ToList();
                p.Reverse();
                return p;
            }
            return null;
        }
        public List<Paddock_GM_PRO> PaddocksOrderedBy_Mass()
        {
            if (GM_Version == GrassMasterVersion.PRO)
            {
                // Same rules as above, keyed on averageGrass_kg.
                List<Paddock_GM_PRO> p = (from o in new List<Paddock_GM_PRO>(paddocks.Cast<Paddock_GM_PRO>())
                                          where o != null
                                          orderby o.averageGrass_kg
                                          select o).ToList();
                p.Reverse();
                return p;
            }
            return null;
        }
        public List<Paddock_GM_2> PaddocksOrderedBy_DMT_GM2()
        {
            if (GM_Version == GrassMasterVersion.TWO)
            {
                // Keyed on DMT. Equal values end up in reverse slot order after Reverse.
                List<Paddock_GM_2> p = (from o in new List<Paddock_GM_2>(paddocks.Cast<Paddock_GM_2>())
                                          where o != null
                                          orderby o.DMT
                                          select o).ToList();
                p.Reverse();
                return p;
            }
            return null;
        }
        public List<Paddock_GM_1> PaddocksOrderedBy_DMT_GM1()
        {
            if (GM_Version == GrassMasterVersion.ONE)
            {
                // Same as the GM2 query, keyed on DMT of GM1 paddocks.
                List<Paddock_GM_1> p = (from o in new List<Paddock_GM_1>(paddocks.Cast<Paddock_GM_1>())
                                        where o != null
                                        orderby o.DMT
                                        select o).ToList();
                p.Reverse();
                return p;
            }
            return null;
        }
        #endregion
        
        #region Graphing Methods
        /// <summary>
        /// Walks the slots in index order, so points come out by ascending slot, which is
        /// paddock-number order. It skips null slots and those whose GrassValueIsNull is true. Each
        /// slot is passed by ref to DataPointGT.
        /// </summary>
        public List<DataPointGT> PaddocksAsDatapoints()
        {
            List<DataPointGT> p = new List<DataPointGT>();
            for (int i = 0; i < paddocks.Length; i++)                                                        // FarmWalk.PaddocksAsDatapoints is used to provide a Cartesian System plain
            {                                                                                                // of data for a given FarmWalk. We don't need every entry that isn't valid
                if (paddocks[i] != null && !paddocks[i].GrassValueIsNull())                                  // in our plain, we just need records that have non-null grass values
                {
                    p.Add(new DataPointGT(ref paddocks[i]));
                }
            }
            return p;
        }
        #endregion

        #region More Methods
        /// <summary>
        /// Returns the sum of all grassMass_kg/grassMass_lb - GM+ ONLY
        /// </summary>
        public float CalculateMass(GrassType grassType, DateTime startDate, DateTime endDate, int paddockNumberMin, int paddockNumberMax, UnitsType unitsType)
        {
            // Returns -1 for non-PRO models, whereas the totals further down return 0.
            if (GM_Version != GrassMasterVersion.PRO)
            {
                return -1;
            }

            // total (cast to Paddock_GM_PRO b/c we're GM_PRO-specific)
            List<Paddock_GM_PRO> total = 
                (from Paddock_GM_PRO p in GetDateOrderedPaddocksWithinRange(startDate, endDate).Where(p => p.PaddockNumber >= paddockNumberMin && p.PaddockNumber <= paddockNumberMax).Where(p => p is Paddock_GM_PRO)
                where p.grassType == (int) grassType
                select p).ToList<Paddock_GM_PRO>();

            // returns
            float sum = 0;
            // The list holds entries dated within startDate..endDate (inclusive, by calendar day)
            // with paddock numbers in paddockNumberMin..paddockNumberMax inclusive. Each is a PRO
            // entry whose grassType equals the enum's integer value. Undated and null slots never
            // reach it. Units other than kg_ha and lb_ac add nothing, giving 0.
            foreach (Paddock_GM_PRO p in total)
            {
                if (unitsType == UnitsType.kg_ha)
                {
                    sum += p.averageGrass_kg;
                }
                if (unitsType == UnitsType.lb_ac)
                {
                    sum += p.averageGrass_lb;
                }
            }
            return sum;
        }

        #region Sort by Datetime & Paddock Number Methods
        /// <summary>
        /// Results are newest first, leaving out null slots and MinValue (unrecorded) dates. Any
        /// exception gives an empty list, for example when paddocks is null because the file name
        /// matched no model.
        /// </summary>
        public List<Paddock_Base> GetDateOrderedPaddocks()
        {
            // Both filters run before the sort. Orderby is stable, so after Reverse, entries with
            // equal times appear in reverse slot order.
            try
            {

                return
                    (
                    from p in
                        paddocks.Where(p => p != null)
                            .Where(p => p.EntryDateTime != DateTime.MinValue)
                    orderby p.EntryDateTime
                    select p)
                    .Reverse()
                    .ToList();
            }
            catch (Exception e)
            {
                return new List<Paddock_Base>();
            }
        }
        public List<Paddock_Base> GetDateOrderedPaddocksWithinRange(DateTime startDate, DateTime endDate)
        {
            // Compares calendar days only, inclusive at both ends, so any time on endDate's day is
            // kept. If startDate is after endDate the list is empty. Newest-first order is kept.
            return
                (
                from p in
                    GetDateOrderedPaddocks()
                        .Where(p => p.EntryDateTime.Date >= startDate.Date && p.EntryDateTime.Date <= endDate.Date)
                select p)
                .ToList();
                
        }

        /// <summary>
        /// Same function as the one above, but includes restriction for paddock numbers.
        /// </summary>
        public List<Paddock_Base> GetDateOrderedPaddocksWithinRange(DateTime startDate, DateTime endDate, int paddockNumMin, int paddockNumMax)
        {
            // Paddock number bounds are inclusive; for example, 10 and 20 keep paddocks 10 through
            // 20.
            return
                (
                from p in
                    GetDateOrderedPaddocksWithinRange(startDate, endDate).Where(p => p.PaddockNumber >= paddockNumMin && p.PaddockNumber <= paddockNumMax)
                select p)
                .ToList();
        }

        public DateTime MinDataDate
        {
            get
            {
                // The list is newest first, so its last item is the oldest entry date. MinValue
                // means there are no dated entries.
                List<Paddock_Base> p = GetDateOrderedPaddocks();

                if (p.Count == 0)
                {
                    return DateTime.MinValue;
                }
                return p.Last().EntryDateTime;
            }

        }
        public DateTime MaxDataDate
        {
            get
            {
                // The first item of the newest-first list is the latest entry date.
                List<Paddock_Base> p = GetDateOrderedPaddocks();

                if (p.Count == 0)
                {
                    return DateTime.MinValue;
                }
                return p.FirstOrDefault().EntryDateTime;
            }
        }

        public List<Paddock_Base> GetPaddockNumberOrderedPaddocks()
        {
            // Only dated, non-null entries are included. Orderby is stable, so entries sharing a
            // number keep their newest-first order.
            return (from p in GetDateOrderedPaddocks()
                    orderby p.PaddockNumber
                    select p)
                    .ToList();
        }
        public int MinPaddockNumber
        {
            get
            {
                // -1 means no dated entries. Undated paddocks are not counted even when loaded.
                List<Paddock_Base> p = GetPaddockNumberOrderedPaddocks();
                if (p.Count == 0)
                {
                    return -1;
                }
                
                return GetPaddockNumberOrderedPaddocks().First().PaddockNumber;
            }
        }
        public int MaxPaddockNumber
        {
            get
            {
                // Takes the last of the ascending list, or -1 when there are no dated entries.
                List<Paddock_Base> p = GetPaddockNumberOrderedPaddocks();
                if (p.Count == 0)
                {
                    return -1;
                }

                return GetPaddockNumberOrderedPaddocks().Last().PaddockNumber;
            }
        }
        #endregion

        #region *NEW* GM+ Average Mass and Area Statistics
        public float TotalFarmwalkMass(UnitsType unitsType)
        {
            float sum = 0;

            // Unlike CalculateMass, this counts every non-null slot whatever its entry date,
            // undated ones included.
            if (GM_Version != GrassMasterVersion.PRO)
            {
                return 0;
            }

            if (paddocks != null)
            {
                // foreach casts each slot to Paddock_GM_PRO. Null slots pass the cast and are
                // skipped by the check below.
                foreach (Paddock_GM_PRO p in paddocks)
                {
                    if (p != null)
                    {
                        if (unitsType == UnitsType.kg_ha)
                        {
                            sum += p.averageGrass_kg;
                        }
                        if (unitsType == UnitsType.lb_ac)
                        {
                            sum += p.averageGrass_lb;
                        }
                    }
                }
            }

            return sum;
        }
        public float TotalFarmwalkArea(UnitsType unitsType)
        {
            float sum = 0;

            if (GM_Version != GrassMasterVersion.PRO)
            {
                return 0;
            }

            if (paddocks != null)
            {
                foreach (Paddock_GM_PRO p in paddocks)
                {
                    // Only paddocks with non-zero averageGrass_kg add area, whichever unit is
                    // asked for. area_ha is summed for kg_ha and area_ac for lb_ac, and other
                    // units give 0.
                    if (p != null && p.averageGrass_kg != 0)
                    {
                        if (unitsType == UnitsType.kg_ha)
                        {
                            sum += p.area_ha;
                        }
                        if (unitsType == UnitsType.lb_ac)
                        {
                            sum += p.area_ac;
                        }
                    }
                }
            }

            return sum;
        }
        #endregion
        #endregion
        #endregion
    }
}
