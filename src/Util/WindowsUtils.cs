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
            try
            {
                using (var runKey = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (start)
                    {
                        runKey.SetValue(appName, "\"" + executablePath + "\"", RegistryValueKind.String);
                    }
                    else
                    {
                        runKey.DeleteValue(appName, false);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps Windows Update from restarting while a user is logged on. Changes nothing in safe
        /// mode; false when the registry refuses, as it does for a restricted user.
        /// </summary>
        public static bool PreventWindowsUpdateRestart(bool prevent, bool isSafeMode)
        {
            if (isSafeMode)
            {
                return true;
            }

            try
            {
                using (var updateKey = Registry.LocalMachine.CreateSubKey(WindowsUpdateKey))
                {
                    if (prevent)
                    {
                        updateKey.SetValue(NoAutoRebootValue, 1, RegistryValueKind.DWord);
                    }
                    else
                    {
                        updateKey.DeleteValue(NoAutoRebootValue, false);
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
