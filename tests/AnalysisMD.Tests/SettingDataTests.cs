/*
 * Tests of the viewer's settings at start (Program.Main): SettingData keeps the server name and the
 * alarm settings encrypted in MD8ViwerEth.enc under the user's application data, through clsIni and
 * the Win32 stand-in.
 */
using System;
using System.IO;
using Xunit;

namespace AnalysisMD.Tests
{
    /// <summary>
    /// On Unix, .NET takes the user's application-data folder from XDG_CONFIG_HOME, so pointing it
    /// at a fresh temp folder gives each test its own settings file.
    /// </summary>
    public class SettingDataTests : IDisposable
    {
        private readonly string m_home;
        private readonly string m_oldConfig;

        public SettingDataTests()
        {
            // Environment variables are process-wide, so the old value is kept and Dispose
            // restores it.
            m_oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            m_home = Path.Combine(Path.GetTempPath(), "SettingDataTests_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_oldConfig);
            // The folder exists only if something was written, which the no-file test never does.
            if (Directory.Exists(m_home)) Directory.Delete(m_home, true);
        }

        [Fact]
        public void NoSettingsFile_GivesEmptyServerName()
        {
            SettingData settingdata = new SettingData();
            // With no file, the server name reads as empty and both alarm flags stay false.
            Assert.Equal(string.Empty, settingdata.ReadSettingData());
            PCData pc = settingdata.ReadAlarmSetting();
            Assert.False(pc.IsWarningFlush);
            Assert.False(pc.IsWarningSound);
        }

        [Fact]
        public void ServerNameAndAlarmSettings_ComeBackFromTheEncryptedFile()
        {
            SettingData settingdata = new SettingData();
            settingdata.FolderCheck();
            settingdata.WriteSettingData(@"PC01\MD8ETH");
            settingdata.WriteAlarmSetting(new PCData { IsWarningFlush = true, IsWarningSound = false });

            string file = Path.Combine(m_home, "JALVALOR", "MDSeries8", "MD8ViwerEth.enc");
            Assert.True(File.Exists(file));
            // The server name must not show as plain text, which shows the file is encrypted.
            Assert.DoesNotContain("MD8ETH", File.ReadAllText(file));

            // A new instance proves that the values come from the file and not from the writer's
            // state.
            SettingData again = new SettingData();
            Assert.Equal(@"PC01\MD8ETH", again.ReadSettingData());
            PCData pc = again.ReadAlarmSetting();
            Assert.True(pc.IsWarningFlush);
            Assert.False(pc.IsWarningSound);
        }
    }
}
