/*
 * Test helper: for one test, the SQL Server stand-in's data root (with its MD8ETH instance folder)
 * and the program's settings folder in a new temp folder; Dispose puts the variables back and
 * deletes the folder. The variables are process-wide, so the tests using it share one collection.
 */
using System;
using System.IO;

namespace AnalysisMD.Tests
{
    internal sealed class TempDataRoot : IDisposable
    {
        private readonly string m_oldRoot = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_DIR");
        private readonly string m_oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public TempDataRoot(string name)
        {
            p_Path = Path.Combine(Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(p_Path, "MD8ETH"));
            Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DIR", p_Path);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(p_Path, "config"));
        }

        public string p_Path { get; }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SQLSERVER_STANDIN_DIR", m_oldRoot);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_oldConfig);
            Directory.Delete(p_Path, true);
        }
    }
}
