using Microsoft.Win32;

namespace BeldaLia.Util
{
    public static class WindowsUtils
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string WindowsUpdateKey = @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU";
        private const string NoAutoRebootValue = "NoAutoRebootWithLoggedOnUsers";

        /// <summary>
        /// Adds or removes the user's startup entry; false when the registry refuses.
        /// </summary>
        public static bool StartWithWindows(bool start, string appName, string executablePath)
        {
            return SetOrDeleteValue(Registry.CurrentUser, RunKey, appName, start, "\"" + executablePath + "\"", RegistryValueKind.String);
        }

        /// <summary>
        /// Keeps Windows Update from restarting while a user is logged on. Changes nothing in safe
        /// mode; false when the registry refuses, as it does for a restricted user.
        /// </summary>
        public static bool PreventWindowsUpdateRestart(bool prevent, bool isSafeMode)
        {
            return isSafeMode || SetOrDeleteValue(Registry.LocalMachine, WindowsUpdateKey, NoAutoRebootValue, prevent, 1, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Writes the value when set is true, else deletes it if present; false when the registry refuses.
        /// </summary>
        private static bool SetOrDeleteValue(RegistryKey root, string keyPath, string name, bool set, object value, RegistryValueKind kind)
        {
            try
            {
                using (var key = root.CreateSubKey(keyPath))
                {
                    if (set)
                    {
                        key.SetValue(name, value, kind);
                    }
                    else
                    {
                        key.DeleteValue(name, false);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
