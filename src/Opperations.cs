/*
 * Tracks a trial period and a registration code. Constructing it ensures the CompressFolder
 * registry key exists and, on first run, writes an expiry ten days ahead to an INI file, which
 * isOutDate later checks; the registration methods delegate to RegTable.
 */
using System;

namespace RegTable
{
    public class Opperations
    {
        RegTable rt = new RegTable();
        IniFile inifile = new IniFile(@"C:\WINDOWS\FCwindowsUse.ini");
        public Opperations()
        {
            InitOperation();
        }
        private void InitOperation()
        {
            if (!rt.IsDesktopPainterExit())
            {
                rt.Create_Registry_DesktopPainter();
            }
            if (!isUTINIExits())
            {
                inifile.WriteIni("UsingTime", "Start", DateTime.Now.AddDays(10).ToString());
            }
        }
        public bool IsRegited()
        {
            try
            {
                return rt.IsRegeditExit("RegCode");
            }
            catch
            {
                return false;
            }
        }
        public void WriteRegCode(string value)
        {
            rt.WTRegedit("RegCode", value);
        }
        public string ReadRegCode()
        {
            return rt.GetRegistData("RegCode");
        }
        private bool isUTINIExits()
        {
            if (System.IO.File.Exists(@"C:\WINDOWS\FCwindowsUse.ini")) return true;
            return false;
        }
        public bool isOutDate()
        {
            string stStart = inifile.ReadIni("UsingTime", "Start", "");
            // Still in trial while the stored date is later than now; a date equal to or earlier
            // than now counts as expired.
            if (Convert.ToDateTime(stStart).CompareTo(DateTime.Now) > 0)
            {
                return false;
            }
            return true;
        }
    }
}
