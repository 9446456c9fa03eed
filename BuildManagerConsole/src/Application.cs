/*
 * Finds where the studio and its build tools are installed, and which platforms and products have
 * solutions that can be built, by reading the local machine registry and probing folders under the
 * studio path. StudioPath is the root of most of this work. ESStudioPath, PrecompiledAssemblies
 * and ESUserAssembliesFolder call it on every read, and the platform and product methods join
 * folder names straight onto its result with no separator added. Results go into three shared
 * lists: installedPlatforms, installedProducts and platformList. These methods only add to them
 * and never clear them, so entries from earlier calls stay. Candidate platforms come from
 * product.Platform of a fresh ProductList, with duplicates removed in a local list before any
 * folder is checked. Most methods catch any exception, write its message with a timestamp to
 * BuildManager.log in the working folder, and return whatever they had gathered so far.
 */
namespace BuildManagerConsole
{
    #region Using NameSpaces
    using Microsoft.Win32;
    using Syncfusion.Install.Utils;
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;
    #endregion

    /// <summary>
    /// Provides the installation and build environment details used by the BuildManager console application.
    /// </summary>
    internal class Application
    {
        #region Declaration
        /// <summary>
        /// Contains the essential studio installed location.
        /// </summary>
        private string studioLocation = @"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions";

        /// <summary>
        /// Contains the essential studio current version.
        /// </summary>
        private string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// This variable holds the path of essential studio installed location.
        /// </summary>
        private string path = string.Empty;

        /// <summary>
        /// Contains the list installed platform.
        /// </summary>
        internal ArrayList installedPlatforms = new ArrayList();

        /// <summary>
        /// Contains the list installed products.
        /// </summary>
        internal ArrayList installedProducts = new ArrayList();

        /// <summary>
        /// Contains the list platforms.
        /// </summary>
        internal ArrayList platformList = new ArrayList();

        /// <summary>
        /// This variable holds the path of MSBuild installed location. 
        /// </summary>
        private string msBuildPath = string.Empty;

        /// <summary>
        /// This variable holds the path of public assemblies installed location.
        /// </summary>
        private string publicAssemblies = string.Empty;

        /// <summary>
        /// Contains the studio visison.
        /// </summary>
        private string studioVersion = string.Empty;

        /// <summary>
        /// Contain the full OS vesrion in string
        /// </summary>
        private static string osVersion = Environment.OSVersion.ToString();

        /// <summary>
        /// Contain the bool value for is Windows 10 OS or not.
        /// </summary>
        private bool isWin10Version = osVersion.Contains("10");

        #endregion

        #region Public Properties
        /// <summary>
        /// This function helps to get essential studio current version.
        /// </summary>
        public string ESCurrentVersion
        {
            get
            {
                // This is computed on each call from the running assembly, so it always equals the
                // currentVersion field that is used as the registry subkey.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        #endregion

        #region internal Properties

        /// <summary>
        /// This function helps to get essential studio installed path.
        /// </summary>
        internal string ESStudioPath
        {
            get
            {
                // Each read goes back to the registry through StudioPath and nothing is cached.
                // The value is returned exactly as stored, and callers concatenate platform and
                // folder names directly onto it.
                return this.StudioPath();
            }
        }

        /// <summary>
        /// This function helps to get essential studio precompiled assemblies path.
        /// </summary>
        internal string PrecompiledAssemblies
        {
            get
            {
                return this.StudioPath() + "precompiledassemblies\\" + this.ESCurrentVersion;
            }
        }

        /// <summary>
        /// This function helps to get essential studio user assemblies path.
        /// </summary>
        internal string ESUserAssembliesFolder
        {
            get
            {
                string UserAssemblyPath = string.Empty;
                // Both the folder test and the returned value join UserAssemblies directly onto
                // the studio path, so the registry is read twice. When the studio path is empty,
                // the test looks for a UserAssemblies folder relative to the working directory. An
                // empty result means that no folder was found.
                if (Directory.Exists(string.Format("{0}{1}", this.ESStudioPath, "UserAssemblies")))
                {
                    UserAssemblyPath = string.Format("{0}{1}", this.StudioPath(), "UserAssemblies");
                }
                else
                {
                    UserAssemblyPath = string.Empty;
                }

                return UserAssemblyPath;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This method helps to get installed essential studio folder path.
        /// </summary>
        /// <returns>
        /// Return installed essential studio path.
        /// </returns>
        internal string StudioPath()
        {
            RegistryKey regkey;
            RegistryKey regPath;
            try
            {
                // The parent key is opened only to test that it exists. The value is then read
                // from the subkey named after the running assembly version, so an install
                // registered under any other version number is not found.
                regkey = Registry.LocalMachine.OpenSubKey(this.studioLocation);
                if (regkey != null)
                {
                    regPath = Registry.LocalMachine.OpenSubKey(this.studioLocation + "\\" + currentVersion);
                    if (regPath != null)
                    {
                        // The default, unnamed value of the version subkey holds the install
                        // folder. If that value is missing or is not a string, path becomes null.
                        path = regPath.GetValue(string.Empty) as string;
                        regPath.Close();
                    }
                    regkey.Close();
                }
            }
            catch (Exception ex)
            {
                // The log file is in the current working directory. An existing log gets two blank
                // lines before the new entry, a new log starts with the entry, and every entry
                // ends with a row of 65 asterisks. An exception thrown while writing the log is
                // not caught here.
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
            // path is a field. If a key is missing or an exception occurs, it keeps its old value:
            // empty on a first call, or the folder found by an earlier call.
            return path;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// This method helps to get MSBuild locatin.
        /// </summary>
        /// <param name="frameworkVersion">Passing the framework version from ARGS</param>
        /// <returns> Return MSBuild path</returns>
        public string MSBuildPath(string frameworkVersion)
        {
            // Each version is tested in its own if statement, and msBuildPath is a field kept
            // between calls. An unknown version, or one whose tools are not reported installed,
            // therefore returns the path stored by an earlier call, or empty on first use.
            if (frameworkVersion == "2.0")
            {
                if (Framework.IsMSBuild20Installed == true)
                    msBuildPath = Framework.MSBuild20;
            }
            if (frameworkVersion == "3.5")
            {
                if (Framework.IsMSBuild35Installed == true)
                    msBuildPath = Framework.MSBuild35;
            }
            if (frameworkVersion == "4.0")
            {
                if (Framework.IsMSBuild40Installed == true)
                    msBuildPath = Framework.MSBuild40;
            }
            if (frameworkVersion == "4.5")
            {
                // 4.5 and 4.6 update the 4.0 runtime in place. The 4.0 MSBuild is chosen when the
                // installed 4.0 framework version string contains either number.
                if (Framework.Framework40Version.Contains("4.5") || Framework.Framework40Version.Contains("4.6"))
                    msBuildPath = Framework.MSBuild40;
            }
            if (frameworkVersion == "4.5.1")
            {
                // The override folder is null when the 12.0 key or its value is absent, and the
                // 12.0 tool is then not chosen.
                string Msbuild = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MSBuild\12.0")?.GetValue("MSBuildOverrideTasksPath") as string;
                // This local list removes duplicate platform names across all known products, so
                // each platform is tested once. It shadows the installedProducts field, which is
                // left unchanged.
                ArrayList installedProducts = new ArrayList();
                ProductList products = new ProductList();
                foreach (ProductInfo product in products.products)
                {
                    if (!installedProducts.Contains(product.Platform))
                    {
                        installedProducts.Add(product.Platform);
                    }
                }

                foreach (string platform in installedProducts)
                {
                    // The first platform whose lowercased name contains universal or windowsphone
                    // returns the override folder with MSBuild.exe appended and no separator
                    // added. If no platform matches, or the registry value is null, the 4.0 tool
                    // is chosen by the same test as for 4.5.
                    if (Msbuild != null)
                    {
                        if (platform.ToLower().Contains("universal") || platform.ToLower().Contains("windowsphone"))
                        {
                            // This early return skips msBuildPath, so the override path is not
                            // remembered for later calls that fall through.
                            return Msbuild + "MSBuild.exe";
                        }
                    }
                }
                if (Framework.Framework40Version.Contains("4.5") || Framework.Framework40Version.Contains("4.6"))
                    msBuildPath = Framework.MSBuild40;
            }
            if (frameworkVersion == "4.6")
            {
                // The same lookup is done against the 14.0 key.
                string Msbuild = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MSBuild\14.0")?.GetValue("MSBuildOverrideTasksPath") as string;
                ArrayList installedProducts = new ArrayList();
                ProductList products = new ProductList();
                foreach (ProductInfo product in products.products)
                {
                    if (!installedProducts.Contains(product.Platform))
                    {
                        installedProducts.Add(product.Platform);
                    }
                }

                foreach (string platform in installedProducts)
                {
                    if (Msbuild != null)
                    {
                        // Names are compared whole here, not by substring, so only universal or
                        // universalwindows match, in any letter case. A windowsphone platform
                        // never selects the 14.0 tool.
                        if (platform.ToLower().Equals("universal") || platform.ToLower().Equals("universalwindows"))
                        {
                            return Msbuild + "MSBuild.exe";
                        }
                    }
                }
                // Unlike 4.5 and 4.5.1, only a 4.0 version string that contains 4.6 selects the
                // 4.0 tool. Otherwise the value from an earlier call remains.
                if (Framework.Framework40Version.Contains("4.6"))
                    msBuildPath = Framework.MSBuild40;
            }

            return msBuildPath;
        }

        /// <summary>
        /// This method helps to get the visual studio version to use strong named vs version.
        /// </summary>
        /// <param name="frameworkVersion">Get .NET framework version</param>
        /// <returns>
        /// Return the studio version
        /// </returns>
        public string StudioVerison(string frameworkVersion)
        {
            // Maps a framework version to the year suffix used in solution file names. For
            // example, 4.5.1 gives _2013, the same suffix GetPlatformList looks for. studioVersion
            // is a field, so an unrecognised version returns the suffix from the previous call, or
            // empty at first.
            if (frameworkVersion == "2.0")
            {
                studioVersion = "_2005";
            }
            if (frameworkVersion == "3.5")
            {
                studioVersion = "_2008";
            }
            if (frameworkVersion == "4.0")
            {
                studioVersion = "_2010";
            }
            if (frameworkVersion == "4.5")
            {
                studioVersion = "_2012";
            }
            if (frameworkVersion == "4.5.1")
            {
                studioVersion = "_2013";
            }
            if (frameworkVersion == "4.6")
            {
                studioVersion = "_2015";
            }
            return studioVersion;
        }

        /// <summary>
        /// This method helps to get public assemblies folder.
        /// </summary>
        /// <param name="frameworkVersion">Get .NET framework version</param>
        /// <returns>
        /// Return the public assemblies build
        /// </returns>
        public string PublicAssemblies(string frameworkVersion)
        {
            // The framework version is ignored, and the result is the same path under the common
            // files folder that RemovePublicAssemblies cleans, for every version. The
            // publicAssemblies field is shadowed by this local and never set.
            string publicAssemblies = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion").GetValue("CommonFilesDir") + @"\Microsoft Shared\MSEnv\PublicAssemblies";
            // The path is built from the CommonFilesDir value of the current-version key. For
            // example, C:\Program Files\Common Files becomes C:\Program Files\Common
            // Files\Microsoft Shared\MSEnv\PublicAssemblies. If that key is missing, GetValue is
            // called on null and the exception leaves this method, because nothing here catches
            // it.
            return publicAssemblies;
        }

        /// <summary>
        /// This method helps to get path for reference assembly folder.
        /// </summary>
        /// <param name="frameworkVersion">Get .NET framework version</param>
        /// <returns>
        /// Return the reference assemblies build
        /// </returns>
        internal string ReferenceAssemblies(string frameworkVersion)
        {
            string referenceAssembliesPath = string.Empty;
            try
            {
                // frameworkVersion is not read. The folder always comes from the All Assemblies In
                // value of the v3.5 AssemblyFolders key.
                RegistryKey references = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\v3.5");
                if (references != null)
                {
                    // A missing value gives null through the cast. A value that is not a string
                    // throws, the catch logs it, and the result stays empty.
                    referenceAssembliesPath = (string)references.GetValue("All Assemblies In");
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
            return referenceAssembliesPath;
        }

        /// <summary>
        /// This method helps to get public assemblies key for strong name sign
        /// </summary>
        /// <param name="frameworkVersion">Get .NET framework version</param>
        /// <returns>
        /// Return the assembly keyfile.
        /// </returns>
        internal string VisualStudioSDK(string frameworkVersion)
        {
            string PublicKey = string.Empty;
            try
            {
                // For each framework version, a chain of fallbacks takes the first tool path
                // reported as installed. 2.0 tries the 2005 entry, then 2008, then the 2010 2.0
                // entry. 3.5 tries 2008, then the 2010 2.0 entry. 4.0 and later accept only their
                // own release. The result starts as a local empty string, so nothing from an
                // earlier call carries over.
                if (frameworkVersion == "2.0")
                {
                    if (SDK.IsVS2005GACInstalled == true)
                    {
                        PublicKey = SDK.VSGAC2005;
                    }
                    else if (SDK.IsVS2008GACInstalled == true)
                    {
                        PublicKey = SDK.VS2008GAC;
                    }
                    else if (SDK.IsVS2010GAC20Installed == true)
                    {
                        PublicKey = SDK.VS2010GAC20;
                    }
                }
                if (frameworkVersion == "3.5")
                {
                    if (SDK.IsVS2008GACInstalled == true)
                    {
                        PublicKey = SDK.VS2008GAC;
                    }
                    else if (SDK.IsVS2010GAC20Installed == true)
                    {
                        PublicKey = SDK.VS2010GAC20;
                    }
                }
                if (frameworkVersion == "4.0")
                {
                    if (SDK.IsVS2010GAC40Installed == true)
                    {
                        PublicKey = SDK.VS2010GAC40;
                    }
                }
                if (frameworkVersion == "4.5")
                {
                    if (SDK.IsVS2012GACInstalled == true)
                    {
                        PublicKey = SDK.VS2012GAC;
                    }
                }
                if (frameworkVersion == "4.5.1")
                {
                    if (SDK.IsVS2013GACInstalled == true)
                    {
                        PublicKey = SDK.VS2013GAC;
                    }
                }
                if (frameworkVersion == "4.6")
                {
                    if (SDK.IsVS2015GACInstalled == true)
                    {
                        PublicKey = SDK.VS2015GAC;
                    }
                }
                // The chosen value is rewritten by replacing every gacutil with sn, so a path
                // ending in bin\gacutil.exe becomes bin\sn.exe. The replace is case-sensitive, and
                // an empty value stays empty.
                PublicKey = PublicKey.Replace("gacutil", "sn");
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
            return PublicKey;
        }

        /// <summary>
        /// This method helps to get list of installed platform.
        /// </summary>
        /// <param name="productType">Contain list of installed products</param>
        /// <param name="frameworkSelection">Get .Net framework version</param>
        internal void GetPlatformList(string productType, string frameworkSelection)
        {
            try
            {
                // Removes duplicate product platforms, then checks each platform that has a folder
                // under the studio path. The platform needs a product folder, either
                // productType.platform or bare productType, with src inside. It is added to
                // installedPlatforms when the solution for the selected framework exists there.
                ArrayList installedProducts = new ArrayList();
                string platformSourcepath = string.Empty;
                string platformPath = string.Empty;
                string src = string.Empty;
                ProductList products = new ProductList();
                foreach (ProductInfo product in products.products)
                {
                    if (!installedProducts.Contains(product.Platform))
                    {
                        installedProducts.Add(product.Platform);
                    }
                }

                foreach (string platform in installedProducts)
                {
                    if (Directory.Exists(this.ESStudioPath + platform))
                    {
                        platformSourcepath = this.ESStudioPath + platform;

                        if (Directory.Exists(platformSourcepath + "\\" + productType + "." + platform) || Directory.Exists(platformSourcepath + "\\" + productType))
                        {
                            // Either folder form passes the test above. The path used next is the
                            // bare form only for platforms whose name contains windowsphone, in
                            // any case. Other platforms always use productType.platform, so when
                            // only the bare folder exists the src test that follows fails.
                            if (platform.ToLower().Contains("windowsphone"))
                                platformPath = platformSourcepath + "\\" + productType;
                            else
                                platformPath = platformSourcepath + "\\" + productType + "." + platform;

                            if (Directory.Exists(platformPath + "\\src"))
                            {
                                src = platformPath + "\\src";
                                // A solution name is the fixed prefix, productType, a dot, the
                                // platform, and the year suffix that StudioVerison gives for the
                                // framework. For example, productType Grid, platform A and
                                // framework 4.0 look for the prefix followed by Grid.A_2010.sln.
                                if (frameworkSelection == "4.6")
                                {
                                    if (platform.ToLower().Equals("universalwindows"))
                                    {
                                        // For universalwindows at 4.6, the 2015 solution is
                                        // required only when the OS version string contains 10 and
                                        // the 2015 IDE is reported installed. Otherwise the 2013
                                        // solution is accepted instead.
                                        if (this.isWin10Version && IDE.IsVS2015Installed)
                                        {
                                            if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2015.sln"))
                                            {
                                                this.installedPlatforms.Add(platform);
                                            }
                                        }
                                        else
                                        {
                                            if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2013.sln"))
                                            {
                                                this.installedPlatforms.Add(platform);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2015.sln"))
                                        {
                                            this.installedPlatforms.Add(platform);
                                        }
                                    }
                                }
                                else if (frameworkSelection == "4.5.1")
                                {
                                    // At 4.5.1 and 4.5, a platform named exactly windowsphone, in
                                    // any case, drops the platform part from the solution name. At
                                    // 4.6 and at versions below 4.5, windowsphone uses the full
                                    // form like every other platform.
                                    if (platform.ToLower().Equals("windowsphone"))
                                    {
                                        if (File.Exists(src + "\\Syncfusion." + productType + "_2013.sln"))
                                        {
                                            this.installedPlatforms.Add(platform);
                                        }
                                    }
                                    else
                                    {
                                        if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2013.sln"))
                                        {
                                            this.installedPlatforms.Add(platform);
                                        }
                                    }
                                }
                                else if (frameworkSelection == "4.5")
                                {
                                    if (platform.ToLower().Equals("windowsphone"))
                                    {
                                        if (File.Exists(src + "\\Syncfusion." + productType + "_2012.sln"))
                                        {
                                            this.installedPlatforms.Add(platform);
                                        }
                                    }
                                    else
                                    {
                                        if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2012.sln"))
                                        {
                                            this.installedPlatforms.Add(platform);
                                        }
                                    }
                                }
                                else if (frameworkSelection == "4.0")
                                {
                                    if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2010.sln"))
                                    {
                                        this.installedPlatforms.Add(platform);
                                    }
                                }
                                else if (frameworkSelection == "3.5")
                                {
                                    if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2008.sln"))
                                    {
                                        this.installedPlatforms.Add(platform);
                                    }
                                }
                                else if (frameworkSelection == "2.0")
                                {
                                    if (File.Exists(src + "\\Syncfusion." + productType + "." + platform + "_2005.sln"))
                                    {
                                        this.installedPlatforms.Add(platform);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }

        /// <summary>
        /// This method helps to get list all installed platform.
        /// </summary>
        /// <param name="productType">Contain list of installed products</param>
        /// <param name="frameworkSelection">Get .Net framework version</param>
        internal void GetPlatformListForAllPlatform(string productType, string frameworkSelection)
        {
            try
            {
                ArrayList installedProducts = new ArrayList();
                string platformSourcepath = string.Empty;
                // productType is rewritten to productType.platform inside each iteration and
                // restored from backup_productType at its end, so every platform starts from the
                // caller's value.
                string platformPath = productType;
                ProductList products = new ProductList();
                foreach (ProductInfo product in products.products)
                {
                    if (!installedProducts.Contains(product.Platform))
                    {
                        installedProducts.Add(product.Platform);
                    }
                }

                foreach (string platform in installedProducts)
                {
                    string platform_Path = string.Empty;
                    string src = string.Empty;
                    string backup_productType = string.Empty;
                    // The branch is also entered for every platform when only a Windows Phone
                    // folder exists. For a platform without its own folder,
                    // GetPlatformListForProducts then finds no product directory and adds nothing.
                    if (Directory.Exists(this.ESStudioPath + platform) || Directory.Exists(this.ESStudioPath + "Windows Phone"))
                    {
                        platformSourcepath = this.ESStudioPath + platform;

                        backup_productType = productType;
                        productType = productType + "." + platform;
                        // Windows Phone products sit in subfolders chosen by framework. At 4.5
                        // with WP8 reported installed, the WP8 folder is searched and WP8 is
                        // recorded. At 4.5.1 with the 2013 update and 8.1 reported, both the
                        // Silverlight and WinRT folders are searched and WPSilverlight and WP are
                        // recorded. Other frameworks add nothing for this platform, and the
                        // equality test is case-sensitive.
                        if (platform == "WindowsPhone")
                        {
                            if (frameworkSelection.ToLower().Equals("4.5") && Syncfusion.Install.Utils.WindowsPhone.IsWp8Installed)
                            {
                                platformSourcepath = this.ESStudioPath + @"Windows Phone\WP8";
                                platform_Path = backup_productType + ".WP8";
                                this.GetPlatformListForProducts(platformSourcepath, platform_Path, frameworkSelection, "WP8");
                            }
                            else if (IDE.IsVS2013UpdateInstalled && Syncfusion.Install.Utils.WindowsPhone.IsWp81Installed == true && frameworkSelection.ToLower().Equals("4.5.1"))
                            {
                                platformSourcepath = this.ESStudioPath + @"Windows Phone\Silverlight";
                                platform_Path = backup_productType + ".WPSilverlight";
                                this.GetPlatformListForProducts(platformSourcepath, platform_Path, frameworkSelection, "WPSilverlight");

                                platformSourcepath = this.ESStudioPath + @"Windows Phone\WinRT";

                                platform_Path = backup_productType + ".WP";
                                this.GetPlatformListForProducts(platformSourcepath, platform_Path, frameworkSelection, "WP");
                            }
                        }
                        else
                        {
                            // Other platforms are searched at the studio path plus the platform,
                            // inside the productType.platform folder, and recorded under the
                            // platform's own name.
                            this.GetPlatformListForProducts(platformSourcepath, productType, frameworkSelection, platform);
                        }
                        // Without this restore the suffixes would pile up. For example, Grid would
                        // become Grid.A.B when platforms A and B both have folders.
                        productType = backup_productType;
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }

        /// <summary>
        /// This method helps to get order and reference build list for specified platform.
        /// </summary>
        /// <param name="platform">specified platform</param>
        /// <param name="frameworkSelection">Get .Net framework version</param>
        internal void GetProductList(string platform, string frameworkSelection)
        {
            string platformSourcePath;
            try
            {
                // Identifiers without spaces are mapped to folder names with spaces. These
                // comparisons are case-sensitive, so other spellings pass through unchanged and
                // are used as folder names directly.
                if (platform == "UniversalWindows")
                    platform = "Universal Windows";
                if (platform == "MobileWeb")
                {
                    platform = "Mobile Web";
                }
                if (platform == "WindowsPhone")
                {
                    platform = "Windows Phone";
                    // The Windows Phone subfolders are scanned first, under the same conditions as
                    // in GetPlatformListForAllPlatform. Control then continues to the general scan
                    // below, which also passes the Windows Phone folder itself to
                    // GetAllProductList, whatever the framework.
                    if (frameworkSelection.ToLower().Equals("4.5") && Syncfusion.Install.Utils.WindowsPhone.IsWp8Installed)
                    {
                        platformSourcePath = string.Format(this.ESStudioPath + platform + "\\WP8");
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                    }
                    else if (IDE.IsVS2013UpdateInstalled && Syncfusion.Install.Utils.WindowsPhone.IsWp81Installed && frameworkSelection.ToLower().Equals("4.5.1"))
                    {
                        platformSourcePath = string.Format(this.ESStudioPath + platform + "\\Silverlight");
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                        platformSourcePath = string.Format(this.ESStudioPath + platform + "\\WinRT");
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                    }
                }
                // At 4.6, the platforms web and mvc, in any letter case, are read from the EJ.Web
                // and EJ.MVC folders instead of folders named after the platform. Every other case
                // uses the studio path followed by the platform name.
                if (frameworkSelection.Equals("4.6"))
                {
                    if (platform.ToLower().Equals("web"))
                    {
                        platformSourcePath = string.Format(this.ESStudioPath + "EJ.Web");
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                    }
                    else if (platform.ToLower().Equals("mvc"))
                    {
                        platformSourcePath = string.Format(this.ESStudioPath + "EJ.MVC");
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                    }
                    else
                    {
                        platformSourcePath = string.Format(this.ESStudioPath + platform);
                        this.GetAllProductList(platformSourcePath, frameworkSelection);
                    }
                }
                else
                {
                    platformSourcePath = string.Format(this.ESStudioPath + platform);
                    this.GetAllProductList(platformSourcePath, frameworkSelection);
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }

        /// <summary>
        /// This method helps to get installed platform list.
        /// </summary>
        /// <param name="frameworkSelection">Get .Net framework version</param>
        internal void GetInstalledPlatform(string frameworkSelection)
        {
            try
            {
                ArrayList installedProducts = new ArrayList();
                string platformSourcepath = string.Empty;
                string platformPath = string.Empty;
                string src = string.Empty;
                ProductList products = new ProductList();
                foreach (ProductInfo product in products.products)
                {
                    if (!installedProducts.Contains(product.Platform))
                    {
                        installedProducts.Add(product.Platform);
                    }
                }

                // Each product platform whose folder exists under the studio path is added to
                // platformList under its identifier, not its folder name. MobileWeb is matched
                // against the Mobile Web folder. If no folder matches a platform but a Windows
                // Phone folder exists, WindowsPhone is added instead, at most once for the list's
                // lifetime.
                foreach (string platform in installedProducts)
                {
                    if (platform == "MobileWeb" && Directory.Exists(this.ESStudioPath + "Mobile Web"))
                    {
                        this.platformList.Add(platform);
                    }
                    else if (Directory.Exists(this.ESStudioPath + platform))
                    {
                        this.platformList.Add(platform);
                    }
                    else if (Directory.Exists(this.ESStudioPath + "Windows Phone"))
                    {
                        // Only WindowsPhone is guarded against duplicates. The first two branches
                        // add their platform on every call.
                        if (!platformList.Contains("WindowsPhone"))
                        {
                            this.platformList.Add("WindowsPhone");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }

        /// <summary>
        /// This method helps to get Silverlight 3 reference assemblies.
        /// </summary>
        /// <returns> Return Silverlight 3 reference assemblies</returns>
        internal string Silverlight3Reference()
        {
            // The SDK path is kept apart from the studio path that StudioPath keeps in path.
            string referencePath = string.Empty;
            try
            {
                // Reads the runtime install path from the v3.0 SDK reference assemblies key, and
                // the using block closes the key. A missing key leaves the result empty, and a
                // missing or non-string value gives null.
                string subkey = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v3.0\ReferenceAssemblies";
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(subkey))
                {
                    if (regkey != null)
                        referencePath = regkey.GetValue("SLRuntimeInstallPath") as string;
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
            return referencePath;
        }

        /// <summary>
        /// This method helps to get Silverlight 4 reference assemblies.
        /// </summary>
        /// <returns> Return Silverlight 4 reference assemblies</returns>
        internal string Silverlight4Reference()
        {
            // The SDK path is kept apart from the studio path that StudioPath keeps in path.
            string referencePath = string.Empty;
            try
            {
                string subkey = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v4.0\ReferenceAssemblies";
                // Works the same way as Silverlight3Reference, but against the v4.0 key.
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(subkey))
                {
                    if (regkey != null)
                        referencePath = regkey.GetValue("SLRuntimeInstallPath") as string;
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("BuildManager.log"))
                {
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
            return referencePath;
        }

        /// <summary>
        /// This method helps to get list of all products for specified platform.
        /// </summary>
        /// <param name="platformsrcpath">specified platform path</param>
        /// <param name="frameworkversion">Get .Net framework version</param>
        internal void GetAllProductList(string platformsrcpath, string frameworkversion)
        {
            // Each immediate subfolder that contains a Src folder counts as a product, and its
            // name is appended to the installedProducts field. A missing platform folder adds
            // nothing and raises no error, because nothing here catches or throws.
            if (Directory.Exists(platformsrcpath))
            {
                string[] foldername = Directory.GetDirectories(platformsrcpath);
                string srcpath = string.Empty;
                foreach (string Folder in foldername)
                {
                    srcpath = Folder + "\\Src";
                    if (Directory.Exists(srcpath))
                    {
                        // The parent of Src is the product folder itself, so
                        // sourceFolder.Parent.Name is the last segment of Folder.
                        DirectoryInfo sourceFolder = new DirectoryInfo(srcpath);
                        // For every listed framework, names containing legacy in any case are
                        // skipped. A framework value outside the listed ones adds nothing for any
                        // folder.
                        if (frameworkversion == "4.6")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                // At 4.6, a folder whose name contains mvc is kept only when
                                // package.bat sits directly inside it. The path is rebuilt from
                                // platformsrcpath and the folder name, so it points at the same
                                // folder as Folder.
                                if (sourceFolder.Parent.Name.ToLower().Contains("mvc") && File.Exists(platformsrcpath + "\\" + sourceFolder.Parent.Name + "\\package.bat"))
                                {
                                    this.installedProducts.Add(sourceFolder.Parent.Name);
                                }
                                else if (!sourceFolder.Parent.Name.ToLower().Contains("mvc"))
                                {
                                    this.installedProducts.Add(sourceFolder.Parent.Name);
                                }
                            }
                        }
                        else if (frameworkversion == "4.5.1")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                this.installedProducts.Add(sourceFolder.Parent.Name);
                            }
                        }
                        else if (frameworkversion == "4.5")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                this.installedProducts.Add(sourceFolder.Parent.Name);
                            }
                        }
                        else if (frameworkversion == "4.0")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                this.installedProducts.Add(sourceFolder.Parent.Name);
                            }
                        }
                        else if (frameworkversion == "3.5")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                this.installedProducts.Add(sourceFolder.Parent.Name);
                            }
                        }
                        else if (frameworkversion == "2.0")
                        {
                            if (!sourceFolder.Parent.Name.ToLower().Contains("legacy"))
                            {
                                this.installedProducts.Add(sourceFolder.Parent.Name);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// This method helps to get platform path and product nane for specific platform.
        /// </summary>
        /// <param name="platform_Path">specified platform path</param>
        /// <param name="product_Type">Prodcut type</param>
        /// <param name="framework_Selection">Get .Net framework version</param>
        /// <param name="platformname">Contain platform name</param>
        internal void GetPlatformListForProducts(string platform_Path, string product_Type, string framework_Selection, string platformname)
        {
            string platformPath;
            string srcPath;
            // The caller passes the product folder name already joined with its platform part. The
            // solution is looked for as the fixed prefix, then product_Type, then the year suffix.
            // platformname is what gets recorded, and it can differ from the folder: for example,
            // WP is recorded for the WinRT folder. Nothing is caught here, so when
            // GetPlatformListForAllPlatform calls this method, an exception is logged there.
            if (Directory.Exists(platform_Path + "\\" + product_Type))
            {
                platformPath = string.Empty;
                srcPath = string.Empty;
                platformPath = platform_Path + "\\" + product_Type;
                if (Directory.Exists(platformPath + "\\src"))
                {
                    srcPath = platformPath + "\\src";
                    // The framework-to-year mapping matches StudioVerison. For example,
                    // product_Type Grid.A at 4.5 needs src to contain the prefix followed by
                    // Grid.A_2012.sln.
                    if (framework_Selection == "4.6")
                    {
                        // The same OS and IDE test as in GetPlatformList chooses between the 2015
                        // and 2013 solutions. Here it is applied to the platformname argument,
                        // which GetPlatformListForAllPlatform passes as the platform identifier.
                        if (platformname.ToLower().Equals("universalwindows"))
                        {
                            if (this.isWin10Version && IDE.IsVS2015Installed)
                            {
                                if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2015.sln"))
                                {
                                    this.installedPlatforms.Add(platformname);
                                }
                            }
                            else
                            {
                                if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2013.sln"))
                                {
                                    this.installedPlatforms.Add(platformname);
                                }
                            }
                        }
                        else
                        {
                            if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2015.sln"))
                            {
                                this.installedPlatforms.Add(platformname);
                            }
                        }
                    }
                    else if (framework_Selection == "4.5.1")
                    {
                        // At 4.5.1 and below there is no special case for any platform name. Only
                        // the year suffix changes.
                        if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2013.sln"))
                        {
                            this.installedPlatforms.Add(platformname);
                        }
                    }
                    else if (framework_Selection == "4.5")
                    {
                        if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2012.sln"))
                        {
                            this.installedPlatforms.Add(platformname);
                        }
                    }
                    else if (framework_Selection == "4.0")
                    {
                        if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2010.sln"))
                        {
                            this.installedPlatforms.Add(platformname);
                        }
                    }
                    else if (framework_Selection == "3.5")
                    {
                        if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2008.sln"))
                        {
                            this.installedPlatforms.Add(platformname);
                        }
                    }
                    else if (framework_Selection == "2.0")
                    {
                        if (File.Exists(srcPath + "\\Syncfusion." + product_Type + "_2005.sln"))
                        {
                            this.installedPlatforms.Add(platformname);
                        }
                    }
                }
            }
        }
    }
}
