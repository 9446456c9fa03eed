/*
 * Removes installed product folders when the product is uninstalled, as a Windows Installer custom
 * action. It reads the install path and product version from session properties, and finds the
 * samples folder through a registry key for that version, falling back to the SAMPLESPATH
 * property. It then deletes a fixed list of subfolders under each root and removes the Utilities
 * folder again if its generator executable is still present. Deletion errors are ignored, and the
 * action reports success in every case.
 */
namespace Syncfusion.InstallInfoLibraryUninstall
{
    using System.IO;
    using Microsoft.Deployment.WindowsInstaller;

    using Microsoft.Win32;

    /// <summary>
    ///  Syncfusion.InstallInfoLibraryUninstall uninstall class.
    /// </summary>
    public class CustomActions
    {
        /// <summary>
        /// Install Info Library uninstall action.
        /// </summary>
        /// <param name="session">The InstallInfoLibrary uninstall session.</param>
        /// <returns>The uninstall action result.</returns>
        [CustomAction]
        public static ActionResult InstallInfoLibraryUninstall(Session session)
        {
            RegistryKey reg;

            string path;

            string productversion = null;

            string SamplesFolderpath = null;

            path = session["PROGRAMINSTALLEDPATH"];

            productversion = session["ProductVersion"];

            string RegPathx86 = @"Software\Syncfusion\Essential Suite\SamplesFolder\";

            string RegPathx64 = @"Software\Wow6432Node\Syncfusion\Essential Suite\SamplesFolder\";

            // The version is appended to the key path, so each product version has its own subkey;
            // the key is tried first without Wow6432Node, then with it.
            reg = Registry.LocalMachine.OpenSubKey(RegPathx86 + productversion, true);

            if (reg == null)
            {
                reg = Registry.LocalMachine.OpenSubKey(RegPathx64 + productversion, true);
            }
            if (reg != null)
            {
                // Passing string.Empty reads the key's default value; a missing or non-string
                // value gives null here.
                string value = reg.GetValue(string.Empty) as string;

                if (value != null)
                {
                    SamplesFolderpath = value;
                }
                else
                {
                    SamplesFolderpath = session["SAMPLESPATH"];
                }
            }

            // Together with the else branch above, SAMPLESPATH is used whenever the key is absent
            // or has no string default value.
            if (reg == null)
            {
                SamplesFolderpath = session["SAMPLESPATH"];
            }


            // Folder names are joined to the root by plain concatenation, so path must end with a
            // separator: "...\Suite\" + "Base" gives "...\Suite\Base", while "...\Suite" + "Base"
            // would give "...\SuiteBase".
            string[] dependentFolders = new string[]
                                       { 
                                            "Assemblies", 
                                              "Assemblies for Silverlight4",
                                              "Assemblies for Silverlight5",
                                              "Base", 	
                                              "Common",
                                              "Infrastructure",
                                              "MVC", 
                                              "precompiledassemblies",
                                              "Samples",
                                              "Web",
                                              "Windows",
                                              "WPF",
                                              "UserAssemblies",
                                              "Utilities",
                                              "OCRProcessor",
                                              "XulRunner-2.0.sdk",
                                              "SDK",
                                              "Assemblies for WinRT",
                                         };

            string[] samplesFolders = new string[]
                                       { 
                                              "Common",
                                              "Config",
                                              "Mobile Web",
                                              "MVC",
                                              "WinRT",
                                              "Silverlight",
                                              "Web",
                                              "Windows",
                                              "Windows Phone",
                                              "WPF",
                                              null,
                                        };

            for (int i = 0; i < dependentFolders.Length; i++)
            {
                if (Directory.Exists(path + dependentFolders[i]))
                {
                    try
                    {
                        // Deletion is recursive, and any exception is swallowed, so a locked or
                        // protected folder is left in place and the loop goes on to the next name.
                        Directory.Delete(path + dependentFolders[i], true);
                    }
                    catch (System.Exception)
                    { 
                    }
                }

            }

            for (int i = 0; i < samplesFolders.Length; i++)
            {
                if (Directory.Exists(SamplesFolderpath + samplesFolders[i]))
                {
                    try
                    {
                        Directory.Delete(SamplesFolderpath + samplesFolders[i], true);
                    }
                    catch (System.Exception)
                    { 
                    }
                }

            }

            // Utilities is already in the first list, so the executable exists here only if that
            // delete failed; this makes one more attempt.
            System.IO.FileInfo fi = new FileInfo(path + @"Utilities\InstallInfoGenerator\InstallInfoGenerator.exe");

            if (fi.Exists)
            {
                try
                {
                    if (Directory.Exists(path + "Utilities"))
                    {
                        Directory.Delete(path + "Utilities", true);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            // Success is returned even when folders remain, so the uninstall is never stopped by
            // this action.
            return ActionResult.Success;
        }
    }
}
