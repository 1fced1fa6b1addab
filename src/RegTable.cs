/*
 * Reads and writes HKEY_LOCAL_MACHINE\SOFTWARE\CompressFolder, where each entry is a subkey
 * holding a string value with the same name as the subkey. Every method reopens the path from the
 * LocalMachine root and opens SOFTWARE writable, so even queries need permission to write there.
 * The existence checks scan subkey names case-insensitively; GetRegistData and DeleteRegist assume
 * the key exists, so callers test first with IsRegeditExit or IsDesktopPainterExit.
 */
namespace RegTable
{
    public class RegTable
    {
        //在HKEY_LOCAL_MACHINE\SOFTWARE 下建子键 CompressFolder
        public  void Create_Registry_DesktopPainter()
        {
            Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey soft = root.OpenSubKey("SOFTWARE", true);
            // Creates the key if absent and leaves an existing one and its entries untouched.
            soft.CreateSubKey("CompressFolder");
        }
        /// <summary>
        /// 获取键值对
        /// </summary>
        public  string GetRegistData(string name)
        {
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("SOFTWARE", true);
            Microsoft.Win32.RegistryKey aimdir = software.OpenSubKey("CompressFolder", true);
            // OpenSubKey returns null for a missing entry, and the next line then throws, so this
            // only works after something with this name was stored.
            Microsoft.Win32.RegistryKey aimKey = aimdir.OpenSubKey(name);
            return aimKey.GetValue(name).ToString();
        }
        public  void WTRegedit(string name, string tovalue)
        {
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("SOFTWARE", true);
            // CreateSubKey opens existing keys or creates them, so writing needs no earlier
            // Create_Registry_DesktopPainter call; e.g. name RegCode yields CompressFolder\RegCode
            // holding value RegCode.
            Microsoft.Win32.RegistryKey aimdir = software.CreateSubKey("CompressFolder");
            Microsoft.Win32.RegistryKey aimKey = aimdir.CreateSubKey(name);
            aimKey.SetValue(name, tovalue);
        }

        /// <summary>
        /// 删除注册表中的信息
        /// </summary>
        public  void DeleteRegist(string name)
        {
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("SOFTWARE", true);
            Microsoft.Win32.RegistryKey aimdir = software.OpenSubKey("CompressFolder", true);
            string[] keyNames = aimdir.GetSubKeyNames();
            foreach (string keyName in keyNames)
            {
                // The third argument true ignores case, so deleting "regcode" removes the key
                // RegCode together with its whole subtree.
                if (string.Compare(keyName, name, true) == 0)
                {
                    aimdir.DeleteSubKeyTree(name);
                }
            }
        }

        /// <summary>
        /// 查询是否存在注册表的信息，用来判断是否注册
        /// </summary>
        public  bool IsRegeditExit(string name)
        {
            bool _exit = false;
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("SOFTWARE", true);
            Microsoft.Win32.RegistryKey aimdir = software.OpenSubKey("CompressFolder", true);
            // A missing CompressFolder returns false instead of throwing, unlike GetRegistData and
            // DeleteRegist.
            if (aimdir != null)
            {
                string[] keyNames = aimdir.GetSubKeyNames();
                foreach (string keyName in keyNames)
                {
                    if (string.Compare(keyName, name, true) == 0)
                    {
                        _exit = true;
                        return _exit;
                    }
                }
            }
            return _exit;
        }
        /// <summary>
        /// 判断是否存在 CompressFolder 注册表
        /// </summary>
        public  bool IsDesktopPainterExit()
        {
            bool _exit = false;
            Microsoft.Win32.RegistryKey hkml = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey software = hkml.OpenSubKey("SOFTWARE", true);
            if (software != null)
            {
                // Only direct children of SOFTWARE are scanned; deeper keys named CompressFolder
                // are not matched.
                string[] keyNames = software.GetSubKeyNames();
                foreach (string keyName in keyNames)
                {
                    if (string.Compare(keyName, "CompressFolder", true) == 0)
                    {
                        _exit = true;
                        return _exit;
                    }
                }
            }
            return _exit;
        }
    }
}
