/*
 * xUnit tests that pin down how IsolineTestFormat answers by header, XML flag and file name, and
 * how its static tokenizer splits a line.
 */
using System.IO;
using System.Text;
using Xunit;

namespace renvofen.micaps3.Tests
{
    public class IsolineTestFormatTests
    {
        private readonly IsolineTestFormat module = new IsolineTestFormat();

        [Fact]
        public void HeaderReadWithGetNextLineIsDiamond4()
        {
            // The two blank lines before the header must not become the header: the line
            // getNextLine returns has to test "yes", and the next call gives null at the end of
            // the data.
            byte[] data = Encoding.UTF8.GetBytes("\n\nDIAMOND 4 500hPa\n");
            using (StreamReader fileReader = new StreamReader(new MemoryStream(data)))
            {
                Assert.Equal("yes", module.TestFormatByHeader(module.getNextLine(fileReader)));
                Assert.Null(module.getNextLine(fileReader));
            }
        }

        [Fact]
        public void XmlFlagIsTheRegisteredName()
        {
            Assert.Equal("yes", module.TestFormatByXmlFlag(module.registeredName));
            Assert.Equal("no", module.TestFormatByXmlFlag("OTHER"));
        }

        [Fact]
        public void FileNameAloneDoesNotTell()
        {
            Assert.Equal("no", module.TestFormatByFileName("a.000"));
        }

        [Fact]
        public void ToStringArrayPutsTheCountInSlotZero()
        {
            // Slot 0 holds the count, so the five tokens split on spaces and the comma sit in
            // slots 1 to 5, and the slot after them is null.
            string[] tokens = IsolineTestFormat.ToStringArray("diamond 4 -1.5 温度, 20");
            Assert.Equal(new[] { "5", "diamond", "4", "-1.5", "温度", "20" }, tokens[0..6]);
            Assert.Null(tokens[6]);
            // Only two tokens come back here, so the "2026" after 100 spaces is not counted.
            string[] longLineTokens = IsolineTestFormat.ToStringArray("diamond 4" + new string(' ', 100) + "2026");
            Assert.Equal(new[] { "2", "diamond", "4" }, longLineTokens[0..3]);
            Assert.Null(longLineTokens[3]);
        }

        [Theory]
        [InlineData("diamond 4 2026", "yes")]
        [InlineData("Diamond 3 2026", "no")]
        [InlineData("diamond ", "no")]
        [InlineData("", "no")]
        public void HeaderRules(string header, string answer)
        {
            Assert.Equal(answer, module.TestFormatByHeader(header));
        }
    }
}
