using System.IO;
using System.Text;
using Xunit;

namespace GrassTrack.Tests
{
    public class CSVFileTests
    {
        [Fact]
        public void ReadsQuotedCellsIntoOneReusedRow()
        {
            string text = "\"Back, north\",\"say \"\"hi\"\"\",3\n1,2\n4,\n\nafter blank\n";
            using (CSVFileReader reader = new CSVFileReader(new MemoryStream(Encoding.UTF8.GetBytes(text))))
            {
                CSVRow row = new CSVRow();
                Assert.True(reader.ReadRow(row));
                Assert.Equal(new[] { "Back, north", "say \"hi\"", "3" }, row);

                // The same row is reused: the shorter line drops the third cell.
                Assert.True(reader.ReadRow(row));
                Assert.Equal(new[] { "1", "2" }, row);
                Assert.Equal("1,2", row.LineText);
                // A comma at the end is followed by an empty last cell.
                Assert.True(reader.ReadRow(row));
                Assert.Equal(new[] { "4", "" }, row);

                // A blank line ends reading, as the end of the file does.
                Assert.False(reader.ReadRow(row));
            }
        }

        [Fact]
        public void WrittenFileStaysAndReplacesAnOlderReadOnlyOne()
        {
            string path = TestFiles.Write("GMPDATA#10_00#01_02_2020.csv", "older");
            File.SetAttributes(path, FileAttributes.ReadOnly);

            using (CSVFileWriter writer = new CSVFileWriter(path))
            {
                writer.WriteRow(new CSVRow { "1", "Back, north", "say \"hi\"" });
            }

            Assert.Equal(new[] { "1,\"Back, north\",\"say \"\"hi\"\"\"" }, File.ReadAllLines(path));
        }
    }
}
