/*
 * Checks the rules that the download processor and the unit helpers follow, without a port.
 * Received builds a SerialDownloadProcessor from given lines, and each test checks its header and
 * model check or its node-numbering check. Other tests check GT_Manager's conversions and unit
 * strings. GrassMasterType and Units are changed per case and set back to PRO and kg/ha for other
 * tests.
 */
using GrassTrack.Properties;
using GrassTrack.Serial_Classes;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>Rules that the download and the unit settings rest on.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Each line gets the two characters backslash and r appended, not a carriage return,
        /// before it is added.
        /// </summary>
        static SerialDownloadProcessor Received(params string[] lines)
        {
            SerialDownloadProcessor processor = new SerialDownloadProcessor();
            foreach (string line in lines)
                processor.AddData(line + "\\r");
            return processor;
        }

        [Fact]
        public void DownloadChecksTheHeaderLineAndTheModel()
        {
            bool headerInvalid, wrongModel;
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
            // As in a real download, an empty line comes before the header.
            Received("", "H#,GrassMaster PRO,3.1").CheckInitialDataIsValid(out headerInvalid, out wrongModel);
            Assert.False(headerInvalid);
            Assert.False(wrongModel);
            // A model 2 header is a valid header, but it is the wrong model while the settings say
            // PRO.
            Received("", "GrassMaster 2 V1.3 EQN 2").CheckInitialDataIsValid(out headerInvalid, out wrongModel);
            Assert.False(headerInvalid);
            Assert.True(wrongModel);
            // "#0" is not a header the processor recognises.
            Received("", "#0").CheckInitialDataIsValid(out headerInvalid, out wrongModel);
            Assert.True(headerInvalid);

            Settings.Default.GrassMasterType = GrassMasterVersion.ONE;
            Received("", "GrassMaster 1 V1.0 DM 1400").CheckInitialDataIsValid(out headerInvalid, out wrongModel);
            Assert.False(wrongModel);
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
        }

        [Fact]
        public void DownloadChecksThatTheNodesAreNumberedInTurn()
        {
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
            // Nodes numbered 1 then 2 pass, 1 then 3 fail, and a bare "5#" with no number fails.
            Assert.True(Received("", "H#,GrassMaster PRO,3.1", "CSV#,No", "5#,1,Front", "5#,2,Back").FinalDataIsValid());
            Assert.False(Received("", "H#,GrassMaster PRO,3.1", "CSV#,No", "5#,1,Front", "5#,3,Back").FinalDataIsValid());
            Assert.False(Received("", "H#,GrassMaster PRO,3.1", "CSV#,No", "5#").FinalDataIsValid());

            Settings.Default.GrassMasterType = GrassMasterVersion.TWO;
            // Model 2 paddocks must also begin at PAD 1 and run in turn. Starting at PAD 2 fails.
            Assert.True(Received("", "GrassMaster 2", "", "PAD 1    DMT 1500    CMR 230", "PAD 2    DMT 0    CMR 0").FinalDataIsValid());
            Assert.False(Received("", "GrassMaster 2", "", "PAD 2    DMT 1500    CMR 230").FinalDataIsValid());
            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
        }

        [Fact]
        public void UnitConversionsRoundCoverToWholeUnitsAndAreasToTenths()
        {
            // 2000 kg/ha gives 1784 lb/ac as a whole number, and 1784 converts back to exactly
            // 2000. Areas round to tenths: 4.0 ha gives 9.9 ac, and 9.9 ac gives back 4.0 ha.
            Assert.Equal(1784f, GT_Manager.Convert_kgperha_To_lbperac(2000));
            Assert.Equal(2000f, GT_Manager.Convert_lbperac_To_kgperha(1784));
            Assert.Equal(9.9f, GT_Manager.Convert_Hectares_To_Acres(4.0f));
            Assert.Equal(4.0f, GT_Manager.Convert_Acres_To_Hectares(9.9f));

            Settings.Default.Units = UnitsType.lb_ac;
            Assert.Equal("lbDM/ac", GT_Manager.UnitsAsString_mass_per_area());
            Assert.Equal("lbDM", GT_Manager.UnitsAsString_mass());
            Settings.Default.Units = UnitsType.kg_ha;
            Assert.Equal("kgDM/ha", GT_Manager.UnitsAsString_mass_per_area());
        }
    }
}
