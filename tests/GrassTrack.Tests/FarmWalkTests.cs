/*
 * Checks how FarmWalk reads meter CSV files and answers queries on them. Each test writes a file
 * through TestFiles.Write, whose name carries a meter prefix and the walk's time and date, builds
 * a FarmWalk on that path and calls Load before reading any field. The PRO, GrassMaster 2 and
 * GrassMaster 1 layouts each come out as their own paddock class. The date, range, mass and area
 * queries are checked against the same PRO test file that the chart and form tests draw.
 */
using System;
using System.Linq;
using GrassTrack.Paddock_Classes;
using Xunit;

namespace GrassTrack.Tests
{
    public class FarmWalkTests
    {
        [Fact]
        public void LoadsProFileWithDatesCoversAndAreas()
        {
            FarmWalk walk = new FarmWalk(TestFiles.Write("GMPDATA#14_30#09_05_2014.csv", TestFiles.ProVersion3));
            walk.Load();

            Assert.Equal(GrassMasterVersion.PRO, walk.GM_Version);
            // The walk's time comes from the file name: 14_30#09_05_2014 gives 14:30 on 9 May
            // 2014.
            Assert.Equal(new DateTime(2014, 5, 9, 14, 30, 0), walk.DateTime);
            Paddock_GM_PRO front = (Paddock_GM_PRO)walk.Paddocks[0];
            Assert.Equal("Front", front.name);
            Assert.Equal(new DateTime(2014, 5, 8, 10, 15, 0), front.EntryDateTime);
            Assert.Equal(4.5f, front.area_ha);
            Assert.Equal(11.1f, front.area_ac);
            Assert.Equal(2, front.grassType);
            Assert.Equal(18.5f, front.dryMatter_percentage);
            Assert.Equal(2400f, front.averageGrass_kg_per_ha);
            Assert.Equal(2141f, front.averageGrass_lb_per_ac);
            // The paddock's mass is cover times area: 2400 kg/ha × 4.5 ha = 10800 kg.
            Assert.Equal(10800f, front.averageGrass_kg);
            Assert.Equal(Device_Subversion.V3, front.GMP_Subversion);
            // Field 14 is the intercept, 15 the slope and 16 the intercept's sign.
            Assert.Equal(3.5f, front.equation.Slope);
            Assert.Equal(-120f, front.equation.Intercept);
            Assert.Equal(Units.lb, ((Paddock_GM_PRO)walk.Paddocks[2]).equation.Units);
            // Paddock 2 has no entry date: it is kept but left out of the date queries.
            Assert.Equal(DateTime.MinValue, walk.Paddocks[1].EntryDateTime);
            // Slots after the last paddock in the file stay null, and the test file ends at
            // paddock 4.
            Assert.Null(walk.Paddocks[4]);
        }

        [Fact]
        public void LoadsProVersion2FileInTheUnitsItWasDownloadedIn()
        {
            // The header of this version 2 file states Imperial units. The line yields both
            // area_ac 10.0 and area_ha 4.0, and the equation stays null for a version 2 line.
            FarmWalk walk = new FarmWalk(TestFiles.Write("GMPDATA#08_05#03_07_2015.csv",
                "H# GrassMaster PRO 2.4,,Units : Imperial",
                "#,Num,Name",
                "1,Front,10.0,02.07.15,08.00,120,80,12,300,2,185,142,1784"));
            walk.Load();

            Paddock_GM_PRO front = (Paddock_GM_PRO)walk.Paddocks[0];
            Assert.Equal(Device_Subversion.V2, front.GMP_Subversion);
            Assert.Equal(10.0f, front.area_ac);
            Assert.Equal(4.0f, front.area_ha);
            Assert.Equal(2000f, front.averageGrass_kg_per_ha);
            Assert.Null(front.equation);
        }

        [Fact]
        public void LoadsGrassMasterTwoAndOneFiles()
        {
            // A GrassMaster 2 file takes its equation, offset and version text from the header
            // line, and each paddock line gives DMT and CMR.
            FarmWalk two = new FarmWalk(TestFiles.Write("GM2DATA#09_15#11_06_2016.csv",
                "GrassMaster 2 V1.3 EQN 2 DM 1500 kg/ha OFFSET= 500 kg/ha",
                "Pad,DMT,CMR",
                "1,1650,230",
                "2,0,0",
                "3,2100,260"));
            two.Load();
            Paddock_GM_2 first = (Paddock_GM_2)two.Paddocks[0];
            Assert.Equal(GrassMasterVersion.TWO, two.GM_Version);
            // The walk has 200 slots for a GrassMaster 2 and 120 for a GrassMaster 1, however many
            // rows the file has.
            Assert.Equal(200, two.Paddocks.Length);
            Assert.Equal(1650, first.DMT);
            Assert.Equal(230, first.CMR);
            Assert.Equal("DM 1500", first.Equation);
            Assert.Equal(500, first.Offset);
            Assert.Equal("GrassMaster 2 V1.3", first.GrassMasterVersion);
            Assert.Null(two.Paddocks[1]); // an empty slot of the meter's dump
            Assert.Equal(2100, ((Paddock_GM_2)two.Paddocks[2]).DMT);
            // The DMT order is highest first and passes over empty slots: 2100 for paddock 3, then
            // 1650 for paddock 1.
            Assert.Equal(new[] { 3, 1 }, two.PaddocksOrderedBy_DMT_GM2().Select(p => p.PaddockNumber));

            FarmWalk one = new FarmWalk(TestFiles.Write("GM1DATA#09_15#11_06_2016.csv",
                "GrassMaster 1 V1.0 DM 1400 kg/ha OFFSET= 450 kg/ha",
                "Pad,DMT,CMR",
                "1,1500,210"));
            one.Load();
            Paddock_GM_1 onlyOne = (Paddock_GM_1)one.Paddocks[0];
            Assert.Equal(120, one.Paddocks.Length);
            Assert.Equal(1500, onlyOne.DMT);
            Assert.Equal(450, onlyOne.Offset);
            Assert.Equal("GrassMaster 1 V1.0", onlyOne.GrassMasterVersion);
            // A GrassMaster 1 line carries no date, so the entry time is the walk's own, taken
            // from 09_15#11_06_2016 in the file name.
            Assert.Equal(new DateTime(2016, 6, 11, 9, 15, 0), onlyOne.EntryDateTime);
            Assert.Same(onlyOne, one.PaddocksOrderedBy_DMT_GM1().Single());
        }

        [Fact]
        public void DateAndPaddockQueriesSkipUnrecordedEntries()
        {
            FarmWalk walk = new FarmWalk(TestFiles.Write("GMPDATA#14_30#09_05_2014.csv", TestFiles.ProVersion3));
            walk.Load();

            // Date order is newest first: paddock 3 on 9 May, paddock 1 on 8 May and paddock 4 on
            // 1 May. Paddock 2 has no date and is left out.
            Assert.Equal(new[] { 3, 1, 4 }, walk.GetDateOrderedPaddocks().Select(p => p.PaddockNumber));
            Assert.Equal(new DateTime(2014, 5, 1, 9, 5, 0), walk.MinDataDate);
            Assert.Equal(new DateTime(2014, 5, 9, 11, 40, 0), walk.MaxDataDate);
            Assert.Equal(1, walk.MinPaddockNumber);
            Assert.Equal(4, walk.MaxPaddockNumber);
            // Both ends of the date range are whole days and inclusive.
            Assert.Equal(new[] { 3, 1 }, walk.GetDateOrderedPaddocksWithinRange(new DateTime(2014, 5, 8), new DateTime(2014, 5, 9)).Select(p => p.PaddockNumber));
            Assert.Equal(new[] { 3 }, walk.GetDateOrderedPaddocksWithinRange(new DateTime(2014, 5, 1), new DateTime(2014, 5, 9), 2, 3).Select(p => p.PaddockNumber));
            // Over the whole range the ryegrass mass is Front's 10800 kg. On 9 May alone it is 0,
            // because Front was entered on 8 May.
            Assert.Equal(10800f, walk.CalculateMass(GrassType.Ryegrass, new DateTime(2014, 5, 1), new DateTime(2014, 5, 9), 1, 800, UnitsType.kg_ha));
            Assert.Equal(0f, walk.CalculateMass(GrassType.Ryegrass, new DateTime(2014, 5, 9), new DateTime(2014, 5, 9), 1, 800, UnitsType.kg_ha));
            // Totals count only dated paddocks: the mass is 10800 + 5400 + 15500 kg and the area
            // is 4.5 + 3 + 5 = 12.5 ha, without paddock 2's 2 ha.
            Assert.Equal(10800f + 5400f + 15500f, walk.TotalFarmwalkMass(UnitsType.kg_ha));
            Assert.Equal(12.5f, walk.TotalFarmwalkArea(UnitsType.kg_ha));
            Assert.False(walk.HasOnlyEmptyPaddockEntries);
        }
    }
}
