/*
 * Tests of clsIni, the settings file reader/writer. Under Mono on Linux its KERNEL32.DLL calls go to
 * the Win32 stand-in libwin32stub.so (stubs/win32).
 */
using System;
using System.IO;
using Xunit;

namespace AnalysisMD.Tests
{
    public class ClsIniTests
    {
        [Fact]
        public void WriteThenRead_KeepsKeysAndSectionsApart()
        {
            // A GUID folder keeps runs apart, and the finally removes it with the file even when
            // an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "ClsIniTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The path is written with a backslash, and the check that follows requires the
                // file to exist at Path.Combine(dir, "settings.ini").
                string path = dir + "\\settings.ini";
                clsIni ini = new clsIni();

                Assert.True(ini.Write("st", "db", "abc==", path));
                Assert.True(File.Exists(Path.Combine(dir, "settings.ini")));
                Assert.Equal("abc==", ini.Read("st", "db", path));
                // A key that was never written reads back as an empty string.
                Assert.Equal("", ini.Read("st", "none", path));

                ini.Write("st", "sd", "2024/01/02 03:04:05", path);
                ini.Write("gr", "db", "other", path);
                // The key db is overwritten in st after db was also written in gr; the reads below
                // show the value was replaced and the two sections stayed apart.
                ini.Write("st", "db", "xyz", path);
                Assert.Equal("xyz", ini.Read("st", "db", path));
                Assert.Equal("2024/01/02 03:04:05", ini.Read("st", "sd", path));
                Assert.Equal("other", ini.Read("gr", "db", path));
                // Keys come back in the order first written, and rewriting db neither repeats it
                // nor moves it.
                Assert.Equal(new[] { "db", "sd" }, ini.GetKeys("st", path));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
