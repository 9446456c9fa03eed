using Microsoft.Win32;
using Microsoft.Deployment.WindowsInstaller;
using System;
 
 
namespace Syncfusion.DeleteRegistryKeys
{
    //CustomActions class defines the custom methods that return ActionResult
    public class CustomActions
    {
        [CustomAction]
         
        //DeleteKeys function -  launched from the MSI file when uninstalling the Essential Studio product
        //                       Reading registry keys
        //                       Deleteing matching registry keys and product version
        public static ActionResult DeleteKeys(Session session)
        {
            RegistryKey rk;

            //"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\Keys" is the native registry path
            string reg64Msi = "SOFTWARE\\Syncfusion\\Essential Suite\\InstalledVersions\\Keys";

            //"SOFTWARE\Wow6432Node\Syncfusion\Essential Suite\InstalledVersions\Keys" is the path of 32 bit entries on a 64 bit OS
            string reg32Msi = "SOFTWARE\\Wow6432Node\\Syncfusion\\Essential Suite\\InstalledVersions\\Keys";

            ////Get the productVersion value from the MSI file
            string currentVersion = session["ProductVersion"];
            // Separate counters per hive; each starts at zero so an absent Keys key counts as
            // empty.
            int rkCountCU = 0, rkCountLM = 0;

            //Remove the  Version From Registry Keys
            RemoveRegistryEntry("SamplesFolder", currentVersion);
            // Both folders are cleaned before the Keys list, and each call carries its own try, so
            // a failure there does not stop the Keys cleanup.
            RemoveRegistryEntry("InstalledVersions", currentVersion);

            // Errors in user settings are swallowed here so the machine settings below are still
            // processed.
            try
            {
                //Open the reg64 path in HKEY_CURRENT_USER if the registry key exist 
                rk = Registry.CurrentUser.OpenSubKey(reg64Msi, true);
                if (rk != null)
                {
                    //Get all value names and add into array
                    string[] keys = rk.GetValueNames();

                    //Foreach loop is used for retrieving all the values
                    foreach (string subKey in keys)
                    {
                        //Check if value name is not null and not empty
                        if (subKey != null && subKey != string.Empty)
                        {
                            //Retrieve the value from the registry key with respect to the value name
                            string value = rk.GetValue(subKey).ToString();

                            //Check if the current version is equal to the value in the registry key
                            if (currentVersion.Equals(value))
                            {
                                //Delete the value if the above condition is true
                                rk.DeleteValue(subKey);
                            }
                            else
                            {
                                // Counts only values naming another version; the Keys tree is
                                // removed only when this stays zero, so values whose text is empty
                                // are kept and counted as other versions.
                                rkCountCU++;
                            }
                        }
                    }
                }
                // Zero means every non-empty value in Keys matched the version being removed, so
                // the whole Keys key goes.
                if (rkCountCU == 0)
                {
                    RegistryKey currentUserVersions = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Syncfusion\\Essential Suite\\InstalledVersions", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.Delete);
                    // Reached even when the Keys key could not be opened, since the count stays 0;
                    // currentUserVersions is then null or lacks Keys, and the throw is swallowed by the
                    // catch below.
                    currentUserVersions.DeleteSubKeyTree("Keys");
                }
            }
            catch (System.Exception)
            {
            }

            // For example, if Keys holds values "a"="17.1" and "b"="17.2" and 17.1 is uninstalled,
            // "a" is deleted, the count becomes 1, and Keys survives.
            try
            {
                //Open the reg32 path in HKEY_LOCAL_MACHINE, falling back to the reg64 path
                rk = Registry.LocalMachine.OpenSubKey(reg32Msi, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                // The Wow6432Node path is preferred; the native path is used only when that key
                // does not exist, so at most one machine location is cleaned.
                if (rk == null)
                {
                    rk = Registry.LocalMachine.OpenSubKey(reg64Msi, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                }
                if (rk != null)
                {
                    //Get all value names and add into array
                    string[] keys = rk.GetValueNames();

                    //Foreach loop is used for retrieving all the values
                    foreach (string subKey in keys)
                    {
                        //Check if value name is not null and not empty
                        if (subKey != null && subKey != string.Empty)
                        {
                            //Retrieve the value from the registry key with respect to the value name
                            string value = rk.GetValue(subKey).ToString();

                            //Check if the current version is equal to the value in the registry key
                            if (currentVersion.Equals(value))
                            {
                                //Delete the value if the above condition is true
                                rk.DeleteValue(subKey);
                            }
                            else
                            {
                                // Same rule as the user count, but for machine settings; the two
                                // counts are kept apart so each hive is pruned on its own.
                                rkCountLM++;
                            }
                        }
                    }
                }
                if (rkCountLM == 0)
                {
                    // Tries the 32-bit view first and falls back to the native path, matching the
                    // order used to open Keys above.
                    RegistryKey localMachineVersions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Syncfusion\\Essential Suite\\InstalledVersions", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.Delete);
                    if (localMachineVersions == null)
                    {
                        localMachineVersions = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Syncfusion\\Essential Suite\\InstalledVersions", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.Delete);
                    }
                    // If neither InstalledVersions path opens, localMachineVersions is null and the
                    // throw is absorbed by the catch, which still reports success.
                    localMachineVersions.DeleteSubKeyTree("Keys");
                }
            }
            catch (System.Exception)
            {
                // Any registry failure is swallowed so the uninstall never fails because of this
                // cleanup; both paths return Success.
                return ActionResult.Success;
            }
            return ActionResult.Success;
        }

        /// <summary> 
        /// Remove Keys Version from  registry
        /// </summary>
        /// <param name="removeFolder">it should be SamplesFolder and InstalledVersions</param>
        /// <param name="currentVersion">currentVersion = the product version which we will get from the msi </param>
        public static void RemoveRegistryEntry(String removeFolder, String currentVersion)
        {
            // One try covers both hives, so an exception in user settings skips the machine
            // settings.
            try
            {
                RegistryKey rk;
                String reg64Msi = "SOFTWARE\\Syncfusion\\Essential Suite\\" + removeFolder;
                String reg32Msi = "SOFTWARE\\Wow6432Node\\Syncfusion\\Essential Suite\\" + removeFolder;

                // Only the native path is checked in user settings; the Wow6432Node path is used
                // for machine settings alone.
                rk = Registry.CurrentUser.OpenSubKey(reg64Msi, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                if (rk != null)
                {
                    String[] list = rk.GetSubKeyNames();

                    //Find the specified file version in the registry key and delete
                    foreach (String s in list)
                    {
                        // Comparison is exact and case-sensitive against ProductVersion, so a
                        // subkey written in another format is left in place.
                        if (s == currentVersion)
                        {
                            rk.DeleteSubKeyTree(currentVersion);
                            // A key holds at most one subkey with a given name, so the loop can
                            // stop after the first match.
                            break;
                        }
                    }
                }

                //HKEY_LOCAL_MACHINE Registry Code
                rk = Registry.LocalMachine.OpenSubKey(reg32Msi, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                // As in DeleteKeys, the 32-bit machine path wins and the native one is a fallback.
                if (rk == null)
                {
                    rk = Registry.LocalMachine.OpenSubKey(reg64Msi, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                }
                if (rk != null)
                {
                    String[] list = rk.GetSubKeyNames();

                    //Find the specified file version in the registry key and delete
                    foreach (String s in list)
                    {
                        if (s == currentVersion)
                        {
                            rk.DeleteSubKeyTree(currentVersion);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
