/*
 * Tests share one fixed INI path, which the constructor deletes, so each xUnit test starts without
 * that file. They expect that building an Opperations stores a trial end under UsingTime/Start,
 * ten days ahead when absent and untouched when present. They also check IniFile editing and
 * default rules, and the writing, reading and removal of registration codes.
 */
using System;
using System.IO;
using Xunit;

namespace RegTable.Tests
{
    /// <summary>
    /// 共用本机注册表和工作目录下的 INI 文件，所以都在一个类中依次运行
    /// </summary>
    public class OpperationsTests
    {
        const string IniPath = @"C:\WINDOWS\FCwindowsUse.ini";

        public OpperationsTests()
        {
            File.Delete(IniPath);
        }

        [Fact]
        public void FirstUseWritesTrialEndTenDaysOn()
        {
            Opperations op = new Opperations();
            DateTime end = Convert.ToDateTime(new IniFile(IniPath).ReadIni("UsingTime", "Start", ""));
            // The range covers the one minute before now plus ten days, because the end was stored
            // moments earlier as text without fractional seconds.
            Assert.InRange(end, DateTime.Now.AddDays(10).AddMinutes(-1), DateTime.Now.AddDays(10));
            Assert.False(op.isOutDate());
        }

        [Fact]
        public void PassedTrialEndIsKeptAndOutOfDate()
        {
            string past = DateTime.Now.AddDays(-1).ToString();
            new IniFile(IniPath).WriteIni("UsingTime", "Start", past);
            Opperations op = new Opperations();
            // Exact string equality shows the constructor left an existing Start value as it was.
            Assert.Equal(past, new IniFile(IniPath).ReadIni("UsingTime", "Start", ""));
            Assert.True(op.isOutDate());
        }

        [Fact]
        public void IniFileReplacesKeyInItsSectionAndDefaultsWhenMissing()
        {
            IniFile ini = new IniFile(IniPath);
            Assert.Equal("none", ini.ReadIni("A", "x", "none"));
            ini.WriteIni("A", "x", "1");
            ini.WriteIni("B", "x", "2");
            ini.WriteIni("A", "y", "3");
            ini.WriteIni("a", "X", "4");
            // Writing "a","X" matches [A] x case-insensitively and rewrites it as X=4; y was
            // inserted after x, before [B].
            Assert.Equal(new[] { "[A]", "X=4", "y=3", "[B]", "x=2" }, File.ReadAllLines(IniPath));
            Assert.Equal("4", ini.ReadIni("A", "x", "none"));
            Assert.Equal("none", ini.ReadIni("C", "x", "none"));
            // Section B exists but has no y, so the default comes back.
            Assert.Equal("none", ini.ReadIni("B", "y", "none"));
        }

        [Fact]
        public void RegistrationIsStoredTestedAndRead()
        {
            Opperations op = new Opperations();
            // The RegCode entry is removed first so the test starts unregistered, whatever earlier
            // runs stored.
            new RegTable().DeleteRegist("RegCode");
            Assert.False(op.IsRegited());
            op.WriteRegCode("FIRST");
            // A second write overwrites the first, so only SECOND is read back.
            op.WriteRegCode("SECOND");
            Assert.True(op.IsRegited());
            Assert.Equal("SECOND", op.ReadRegCode());
        }

        [Fact]
        public void DeleteRegistRemovesTheEntryAndTheKeyIsFound()
        {
            Opperations op = new Opperations();
            op.WriteRegCode("CODE");
            RegTable rt = new RegTable();
            rt.DeleteRegist("RegCode");
            Assert.False(op.IsRegited());
            Assert.True(rt.IsDesktopPainterExit());
        }
    }
}
