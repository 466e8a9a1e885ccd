/*
 * Round-trips an INI file in a fresh temporary directory. It checks that the file appears on the
 * first write, values can be overwritten, missing keys read as empty, long values come back cut,
 * and deleting one section leaves the others alone. The directory is removed in finally even when
 * an assertion fails.
 */
using System.IO;
using Peldenia.Datas;
using Xunit;

namespace Peldenia.Tests
{
    public class IniTests
    {
        [Fact]
        public void WriteReadAndDeleteSection()
        {
            // GetRandomFileName gives each run its own directory.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                var ini = new INI(Path.Combine(dir, "setup.ini"));
                Assert.False(ini.ExistsINI());

                ini.Write("Motor", "Speed", "120");
                ini.Write("Motor", "Dir", "CW");
                ini.Write("Io", "Port", "3");
                Assert.True(ini.ExistsINI());
                Assert.Equal("120", ini.Read("Motor", "Speed"));
                ini.Write("Motor", "Speed", "80");
                Assert.Equal("80", ini.Read("Motor", "Speed"));
                Assert.Equal("", ini.Read("Motor", "Missing"));
                // Read's buffer holds 254 characters.
                ini.Write("Io", "Long", new string('x', 300));
                Assert.Equal(new string('x', 254), ini.Read("Io", "Long"));

                ini.DeleteSection("Motor");
                Assert.Equal("", ini.Read("Motor", "Speed"));
                Assert.Equal("", ini.Read("Motor", "Dir"));
                Assert.Equal("3", ini.Read("Io", "Port"));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
