/*
 * Prepares a build machine and runs one build driven by three positional command-line arguments.
 * Main parses them into the shared arg field and checks them against a set of framework, product
 * and platform rules. When the build is not skipped, it rewrites signing and reference text in
 * project sources, resets the user assembly and log folders, clears matching assemblies from
 * registry-named reference folders and stages two client assemblies. It then passes the parsed
 * options to BuildManager.BuildProcess, and afterwards it clears the reference folders again,
 * prunes the output folder and moves design assemblies into a design subfolder. Most helpers catch
 * their own exceptions and record the message in BuildManager.log in the working directory, so a
 * failing step is logged and the next step still runs.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Syncfusion.Install.Utils;
using System.Reflection;


namespace BuildManagerConsole
{
    /// <summary>
    /// Holds the entry point and the static helpers it calls in a fixed order; the helpers that
    /// build output paths read the parsed options from the shared arg field.
    /// </summary>
    class Program
    {

        /// <summary>
        /// Parsed options, assigned once at the start of Main. RemoveOtherPublicAssemblies and
        /// CopyDesignAssemblies read it to build their folder paths, so they depend on Main having
        /// set it first; while it is null they would throw, and the exception would be caught and
        /// logged.
        /// </summary>
        static Arguments arg = null;
        static void Main(string[] args)
        {
            // Stays empty when the build is skipped; otherwise it holds the log folder handed to
            // BuildProcess.
            string logfilepath = string.Empty;
            // The skip tests below read the raw args array by position, while every later step
            // uses the parsed properties of arg.
            arg = new Arguments(args);
            // With fewer arguments than the positional tests below read, the parser has already
            // printed and logged the error, and there is nothing to build.
            if (args.Length < 3)
                return;
            // Its StudioPath and ESCurrentVersion values are the base of the folder paths built in
            // Main; each helper creates its own instance.
            Application api = new Application();

            // Worked example: for "4.6", "grid", "silverlight" the outer test passes on "4.6". The
            // next passes because "4.6" lacks "4.5", the third because it lacks "3.5", the fourth
            // because the platform contains "silverlight" and the fifth because the platform is
            // not mvc. The last sets skipBuild to true because the platform lacks "web", so
            // nothing is built. With "4.5", "grid", "wpf" the second test fails, skipBuild stays
            // false and the build runs.
            bool skipBuild = false;
            // The build is skipped only when every nested test below holds. args[0] is matched as
            // the framework, args[1] as the product and args[2] as the platform.
            if (args[0].Contains("4.6") || args[0].Contains("4.5.1") || args[0].Contains("4.5") || args[0].Contains("3.5") || args[1].ToLower().Contains("dll.design"))
            {
                // Passes when the framework has no "4.5" (which also covers "4.5.1"), or the
                // product is Silverlight but not wpsilverlight, or mentions theming or dll.design;
                // 4.5 builds of any other product are therefore always built.
                if ((!args[0].Contains("4.5") && !args[0].Contains("4.5.1")) || (args[1].ToLower().Contains("silverlight") && !args[1].ToLower().Contains("wpsilverlight")) || (args[1].ToLower().Contains("theming") || args[1].ToLower().Contains("dll.design")))
                {
                    // For 3.5, only mvc and dll.design products reach the next test; any other 3.5
                    // product is built.
                    if ((!args[0].Contains("3.5")) || (args[1].ToLower().Contains("mvc") || args[1].ToLower().Contains("dll.design")))
                    {
                        // For 4.6, only silverlight, windowsphone or winrt platforms, a platform
                        // exactly equal to "mvc", or a dll.design product reach the next test;
                        // every other 4.6 platform is built.
                        if (!(args[0].Contains("4.6")) || (args[2].ToLower().Contains("silverlight") || args[2].ToLower().Contains("windowsphone") || args[2].ToLower().Contains("winrt") || args[2].ToLower().Equals("mvc") || args[1].ToLower().Contains("dll.design")))
                        {
                            // Blocks the skip for a 4.6 mvc platform whose product contains all,
                            // ej.mvc or one of the listed .mvc names, so those are built.
                            if (!(args[0].Contains("4.6") && args[2].ToLower().Contains("mvc") && (args[1].ToLower().Contains("all") || args[1].ToLower().Contains("ej.mvc") ||  args[1].ToLower().Contains("compression.mvc") ||  args[1].ToLower().Contains("officechart.mvc") ||  args[1].ToLower().Contains("docio.mvc")  || args[1].ToLower().Contains("xlsio.mvc")  || args[1].ToLower().Contains("pdf.mvc")  || args[1].ToLower().Contains("presentation.mvc"))))
                            {
                                // Last exception: a 4.6 web platform with product all or ej.web is
                                // built, and every other combination that gets this far is
                                // skipped.
                                skipBuild = !(args[0].Contains("4.6") && args[2].ToLower().Contains("web") && (args[1].ToLower().Contains("all") || args[1].ToLower().Contains("ej.web")));
                            }
                        }
                    }
                }
            }

            // All steps below run only when the build is not skipped; a skipped run returns
            // without touching any file or folder.
            if (!skipBuild)
            {
                // Runs outside any try block, so an exception while scanning or rewriting
                // AssemblyInfo files ends Main before the folders are prepared.
                checkKeyFilepath();
                // Per-file errors are logged inside the method, but a failure while listing the
                // project files also escapes Main.
                removeMicrosoftAssemblyVersion();
                // Root for this run's user copies; it is deleted and recreated below so that no
                // assemblies from an earlier run remain.
                string usercopy = api.StudioPath() + "UserAssemblies";
                try
                {
                    if (Directory.Exists(usercopy))
                    {
                        Directory.Delete(usercopy, true);
                    }
                    // When StudioPath ends with a separator, GetParent of usercopy is the studio
                    // folder and its Parent is the folder above it, so the MVC6 folder removed
                    // here sits beside the studio folder, not inside it.
                    if (Directory.Exists(Directory.GetParent(usercopy).Parent.FullName + "\\MVC6"))
                    {
                        Directory.Delete(Directory.GetParent(usercopy).Parent.FullName + "\\MVC6", true);
                    }
                    // Creates the whole version, framework and assembly type chain in one call,
                    // because CreateDirectory also makes missing parents; the design DLLs below
                    // are copied into this leaf.
                    Directory.CreateDirectory(usercopy + "\\" + api.ESCurrentVersion + "\\" + arg.FrameworkVersion + "\\" + arg.AssemblyType);

                    // Only frameworks 3.5 and 4.6 take design DLLs from an installed Visual
                    // Studio. 3.5 reads the 9.0 registry key and 4.6 reads the 14.0 key, and a
                    // missing key skips the copy silently.
                    if (arg.FrameworkVersion == "3.5" || arg.FrameworkVersion == "4.6")
                    {
                        RegistryKey regkey;
                        if (arg.FrameworkVersion == "3.5")
                            regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\9.0");//for 3.5
                        else
                            regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0");//for 4.6
                        if (regkey != null)
                        {
                            {
                                // PublicAssemblies is appended to the InstallDir value by plain
                                // concatenation, and apipath repeats the leaf folder created
                                // above.
                                string path = regkey.GetValue("InstallDir") as string;
                                string copypath = path + @"PublicAssemblies";
                                string apipath = usercopy + "\\" + api.ESCurrentVersion + "\\" + arg.FrameworkVersion + "\\" + arg.AssemblyType;

                                // Each of the three DLLs is copied only if it exists, overwriting
                                // any earlier copy in the leaf; missing DLLs are skipped without
                                // error.
                                if (Directory.Exists(copypath))
                                {
                                    if (File.Exists(copypath + "\\Microsoft.Windows.Design.dll"))
                                    {
                                        File.Copy(copypath + "\\Microsoft.Windows.Design.dll", Path.Combine(apipath, "Microsoft.Windows.Design.dll"), true);
                                    }
                                    if (File.Exists(copypath + "\\Microsoft.Windows.Design.Extensibility.dll"))
                                    {
                                        File.Copy(copypath + "\\Microsoft.Windows.Design.Extensibility.dll", Path.Combine(apipath, "Microsoft.Windows.Design.Extensibility.dll"), true);
                                    }
                                    if (File.Exists(copypath + "\\Microsoft.Windows.Design.Interaction.dll"))
                                    {
                                        File.Copy(copypath + "\\Microsoft.Windows.Design.Interaction.dll", Path.Combine(apipath, "Microsoft.Windows.Design.Interaction.dll"), true);
                                    }
                                }

                            }
                        }
                    }
                }

                catch (Exception e)
                {
                    // Log format shared by every handler in this file: a timestamp, the exception
                    // message and a row of 65 asterisks. The entry is appended after blank lines
                    // when the log exists, or written as a new file otherwise, and the relative
                    // name puts it in the current working directory.
                    if (File.Exists("BuildManager.log"))
                    {
                        string file = "BuildManager.log";
                        File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        string file = "BuildManager.log";
                        File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                }

                // Log folder under the studio path, deleted and recreated so BuildProcess starts
                // with an empty folder; if this fails, the failure is logged and the build still
                // runs with this path.
                logfilepath = api.StudioPath() + @"Utilities\Build Manager\Logfiles";
                try
                {
                    if (Directory.Exists(logfilepath))
                    {
                        Directory.Delete(logfilepath, true);
                    }
                    Directory.CreateDirectory(logfilepath);
                }
                catch (Exception e)
                {
                    if (File.Exists("BuildManager.log"))
                    {
                        string file = "BuildManager.log";
                        File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        string file = "BuildManager.log";
                        File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                }
                try
                {
                    // Order matters: matching assemblies are cleared from the reference folders,
                    // each client assembly is removed and then staged again, and the build runs.
                    // After that, the reference folders are cleared again, the output folder is
                    // pruned and design assemblies are moved. An exception escaping any call here
                    // skips every step after it in this block.
                    RemovePublicAssemblies();
                    MSSilverlightAssemblies("System.Windows.Controls.dll", arg.FrameworkVersion, "D");
                    MSSilverlightAssemblies("System.Windows.Data.dll", arg.FrameworkVersion, "D");
                    // Status "I" runs after the "D" calls for both assemblies, so each build
                    // starts from a fresh copy of them.
                    MSSilverlightAssemblies("System.Windows.Controls.dll", arg.FrameworkVersion, "I");
                    MSSilverlightAssemblies("System.Windows.Data.dll", arg.FrameworkVersion, "I");
                    BuildManager buildmanager = new BuildManager();
                    // Passes every parsed option and the fresh log folder; the Silverlight 5 flag
                    // also decides which Silverlight folder CopyDesignAssemblies visits
                    // afterwards.
                    buildmanager.BuildProcess(arg.FrameworkVersion, arg.Platform, arg.Product, arg.AssemblyType, arg.PreBuilt, arg.StrongName, logfilepath, arg.IsSilverlight5Project);
                    RemovePublicAssemblies();
                    // Runs before CopyDesignAssemblies, so the folder is pruned first and the
                    // remaining design assemblies are moved afterwards; DeleteFolders spares a
                    // folder named design.
                    RemoveOtherPublicAssemblies();
                    CopyDesignAssemblies();
                }
                catch (Exception e)
                {
                    if (File.Exists("BuildManager.log"))
                    {
                        string file = "BuildManager.log";
                        File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        string file = "BuildManager.log";
                        File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    }
                }
            }
        }


        /// <summary>
        /// Changes every file ending in AssemblyInfo.cs under the studio folder from the sf.snk key
        /// file to sf.publicsnk and turns AssemblyDelaySign(false) into true. Only direct
        /// subfolders whose full path lacks "Android" (case-sensitive) are searched, recursively,
        /// and files directly in the studio folder are not searched. Files without "sf.snk" are
        /// never written, and because "sf.publicsnk" does not contain "sf.snk", a second run leaves
        /// already rewritten files alone.
        /// </summary>
        private static void checkKeyFilepath()
        {
            Application api = new Application();
            string path = string.Empty;
            path = api.StudioPath();
            string[] folders = Directory.GetDirectories(path, "*");
            for (int i = 0; i < folders.Length; i++)
            {
                string MyFolder = folders[i];
                if (!MyFolder.Contains("Android"))
                {
                    string[] MyFiles = Directory.GetFiles(MyFolder, "*AssemblyInfo.cs", SearchOption.AllDirectories);
                    foreach (string MyFile in MyFiles)
                    {
                        string filePath = MyFile;
                        string fileText = File.ReadAllText(filePath);
                        if (fileText.Contains("sf.snk"))
                        {
                            string newText = fileText.Replace("sf.snk", "sf.publicsnk");
                            // Delay signing is switched on only in files that also named sf.snk,
                            // and Replace changes every occurrence in the file.
                            if (newText.Contains("AssemblyDelaySign(false)"))
                            {
                                newText = newText.Replace("AssemblyDelaySign(false)", "AssemblyDelaySign(true)");
                            }
                            File.WriteAllText(filePath, newText);
                        }
                    }
                }
            }

        }

        private static void removeMicrosoftAssemblyVersion()
        {
            Application api = new Application();
            string path = string.Empty;
            path = api.StudioPath();
            // The file listing is outside the per-file try, so an unreadable folder throws out of
            // this method.
            string[] Files = System.IO.Directory.GetFiles(path, "*.csproj", SearchOption.AllDirectories);

            foreach (string File in Files)
            {
                try
                {
                    string filePath = File;
                    string fileText = System.IO.File.ReadAllText(filePath);
                    if (fileText.Contains("Microsoft.Windows.Design.Extensibility, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL"))
                    {
                        string newText = fileText.Replace(@"Microsoft.Windows.Design.Extensibility, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL", "Microsoft.Windows.Design.Extensibility");
                        if (newText.Contains("Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL"))
                        {
                            newText = newText.Replace(@"Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL", "Microsoft.Windows.Design.Interaction");
                        }
                        System.IO.File.WriteAllText(filePath, newText);
                    }
                    else if (fileText.Contains("Microsoft.Windows.Design.Extensibility, Version=4.1.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86"))
                    {
                        string newText = fileText.Replace(@"Microsoft.Windows.Design.Extensibility, Version=4.1.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86", "Microsoft.Windows.Design.Extensibility");
                        if (newText.Contains("Microsoft.Windows.Design.Interaction, Version=4.1.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86"))
                        {
                            newText = newText.Replace(@"Microsoft.Windows.Design.Interaction, Version=4.1.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86", "Microsoft.Windows.Design.Interaction");
                        }
                        System.IO.File.WriteAllText(filePath, newText);
                    }
                    else if (fileText.Contains("Microsoft.Windows.Design.Extensibility, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL"))
                    {
                        string newText = fileText.Replace(@"Microsoft.Windows.Design.Extensibility, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL", "Microsoft.Windows.Design.Extensibility");
                        if (newText.Contains("Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL"))
                        {
                            newText = newText.Replace(@"Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=MSIL", "Microsoft.Windows.Design.Interaction");
                        }
                        System.IO.File.WriteAllText(filePath, newText);
                    }
                    else if (fileText.Contains("Microsoft.Windows.Design.Extensibility, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86"))
                    {
                        string newText = fileText.Replace(@"Microsoft.Windows.Design.Extensibility, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86", "Microsoft.Windows.Design.Extensibility");
                        if (newText.Contains("Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86"))
                        {
                            newText = newText.Replace(@"Microsoft.Windows.Design.Interaction, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a, processorArchitecture=x86", "Microsoft.Windows.Design.Interaction");
                        }
                        System.IO.File.WriteAllText(filePath, newText);
                    }
                    else if (fileText.Contains(@"..\..\..\Phone\"))
                    {
                        // "..\..\..\Windows Phone\" does not contain "..\..\..\Phone\", so already
                        // rewritten files are left unchanged on later runs.
                        string newText = fileText.Replace(@"..\..\..\Phone\", @"..\..\..\Windows Phone\");
                        System.IO.File.WriteAllText(filePath, newText);
                    }
                }
                catch (Exception e)
                {
                    // A file that cannot be read or written is logged and skipped, so the other
                    // project files are still rewritten.
                    if (System.IO.File.Exists("BuildManager.log"))
                        System.IO.File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                    else
                        System.IO.File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }


        }
        /// <summary>
        /// Deletes matching assemblies from up to four reference folders: MSEnv\PublicAssemblies
        /// under the common files folder, the folder in the v3.5 AssemblyFolders "All Assemblies
        /// In" value, and the folders returned by Silverlight4Reference and Silverlight3Reference.
        /// Each DeleteAssemblies call logs its own failures, so one missing folder does not stop
        /// the others, and Main calls this method before and after the build.
        /// </summary>
        private static void RemovePublicAssemblies()
        {
            try
            {
                string path = string.Empty;
                Application api = new Application();
                string comPath = string.Empty;
                RegistryKey keyserver = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
                if (keyserver != null)
                {
                    comPath = (string)keyserver.GetValue("CommonFilesDir");
                    if (comPath != null)
                    {
                        if (Directory.Exists(string.Format(@"{0}\Microsoft Shared\MSEnv\PublicAssemblies", comPath)))
                        {
                            DeleteAssemblies((string.Format(@"{0}\Microsoft Shared\MSEnv\PublicAssemblies", comPath)));
                        }
                    }
                }

                string topath = string.Empty;
                keyserver = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\v3.5");
                if (keyserver != null)
                {
                    // Unlike the common files folder, this path is not checked for existence; a
                    // null or missing path makes GetFiles throw inside DeleteAssemblies, where the
                    // error is logged.
                    topath = (string)keyserver.GetValue("All Assemblies In");
                    DeleteAssemblies(topath);

                }



                path = api.Silverlight4Reference();
                if (path != string.Empty && path != null)
                {
                    DeleteAssemblies(path);
                }
                path = api.Silverlight3Reference();
                if (path != string.Empty && path != null)
                {
                    DeleteAssemblies(path);
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        /// <summary>
        /// Deletes top-level files of path (subfolders are left alone) whose lower-cased full path
        /// contains the tested name; the test covers the whole path, not only the file name as in
        /// DeleteOtherAssemblies. The first failed delete ends the loop, and the remaining files
        /// stay.
        /// </summary>
        private static void DeleteAssemblies(string path)
        {
            try
            {
                string[] assemblies = Directory.GetFiles(path);
                foreach (string assembly in assemblies)
                {
                    if (assembly.ToLower().Contains("syncfusion"))
                    {
                        File.Delete(assembly);
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }


        /// <summary>
        /// Prunes the output folder ESUserAssembliesFolder\version\framework\assembly type: files
        /// whose names lack the tested name are deleted, then every subfolder except design, mvc3
        /// and mvc4. Nothing happens when the folder does not exist.
        /// </summary>
        private static void RemoveOtherPublicAssemblies()
        {
            try
            {
                Application api = new Application();
                string path = api.ESUserAssembliesFolder + "\\" + api.ESCurrentVersion + "\\" + arg.FrameworkVersion + "\\" + arg.AssemblyType;
                if (Directory.Exists(path))
                {
                    DeleteOtherAssemblies(path);
                    DeleteFolders(path);
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        /// <summary>
        /// The inverse of DeleteAssemblies: it keeps top-level files whose name contains the tested
        /// string and deletes the rest, testing only the file name. One failed delete stops the
        /// loop.
        /// </summary>
        private static void DeleteOtherAssemblies(string path)
        {
            try
            {
                string[] assemblies = Directory.GetFiles(path);
                foreach (string assembly in assemblies)
                {
                    FileInfo assemblyFile = new FileInfo(assembly);
                    if (!assemblyFile.Name.ToLower().Contains("syncfusion"))
                    {
                        System.IO.File.Delete(assembly);
                    }
                }
            }
            catch (Exception e)
            {
                if (System.IO.File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    System.IO.File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    System.IO.File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }



        }
        /// <summary>
        /// Deletes each subfolder of path with all its contents unless it is named design, mvc3 or
        /// mvc4 in any letter case. For example, a subfolder "Design" stays and "Samples" is
        /// removed.
        /// </summary>
        private static void DeleteFolders(string path)
        {
            try
            {
                string[] folders = Directory.GetDirectories(path);
                foreach (string folder in folders)
                {
                    DirectoryInfo MyFolder = new DirectoryInfo(folder);
                    if ((MyFolder.Name.ToLower() != "design") && (MyFolder.Name.ToLower() != "mvc3") && (MyFolder.Name.ToLower() != "mvc4"))
                    {
                        Directory.Delete(folder, true);
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }



        }

        ////Move Design Assemblies to Design folder
        private static void CopyDesignAssemblies()
        {
            try
            {
                Application api = new Application();
                // Visits two folders: the framework output folder, then a Silverlight folder under
                // ESUserAssembliesFolder that uses version 5.0 when IsSilverlight5Project is set
                // and the framework version otherwise. The paths use forward slashes, which
                // Windows file APIs accept as separators, and a missing folder is skipped.
                string path = api.ESUserAssembliesFolder + "/" + api.ESCurrentVersion + "/" + arg.FrameworkVersion + "/" + arg.AssemblyType;

                if (Directory.Exists(path))
                {
                    CopytoDesignFolderAssemblies(path);
                }
                if (arg.IsSilverlight5Project)
                {
                    path = api.ESUserAssembliesFolder + "/" + api.ESCurrentVersion + "/Silverlight/5.0/" + arg.AssemblyType;

                }
                else
                {
                    path = api.ESUserAssembliesFolder + "/" + api.ESCurrentVersion + "/Silverlight/" + arg.FrameworkVersion + "/" + arg.AssemblyType;
                }
                if (Directory.Exists(path))
                {
                    CopytoDesignFolderAssemblies(path);
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        /// <summary>
        /// Creates path\design when needed and moves each top-level file whose name contains
        /// "design" in any case into it, which also matches "designer". The one report designer WPF
        /// assembly named in the test stays put. File.Move throws when the target already exists,
        /// so a leftover copy in design stops the loop and the remaining files keep their place.
        /// </summary>
        private static void CopytoDesignFolderAssemblies(string path)
        {
            try
            {
                string pathdesign = path + "\\design";
                if ((!Directory.Exists(pathdesign)))
                {
                    Directory.CreateDirectory(pathdesign);
                }
                string[] assemblies = Directory.GetFiles(path);
                foreach (string assembly in assemblies)
                {
                    FileInfo myFile = new FileInfo(assembly);
                    if (myFile.Name.ToLower().Contains("design"))
                    {
                        if (!myFile.Name.ToLower().Contains("syncfusion.reportdesigner.wpf"))
                            System.IO.File.Move(assembly, pathdesign + "\\" + myFile.Name);
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        ////Move Design Assemblies to Design folder

        private void WriteTextFile(string filePath, string message)
        {
            // Appends message as one line to filePath, creating the file when it is absent. On
            // failure it prints the full exception to the console and also logs its message like
            // the other helpers.
            try
            {
                if (File.Exists(filePath))
                {
                    StreamWriter sw = System.IO.File.AppendText(filePath);
                    sw.WriteLine(message);
                    sw.Close();
                }
                else
                {
                    // create the file if it doesn't exist 
                    StreamWriter sw = System.IO.File.CreateText(filePath);
                    sw.WriteLine(message);
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        private void ReadTextFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                }
                else
                {
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }
        /// <summary>
        /// Stages (status "I") or removes (status "D") one Silverlight client assembly together
        /// with System.Windows.dll in the folder given by the v3.5 AssemblyFolders "All Assemblies
        /// In" value; any other status does nothing. The registry key is closed as soon as the
        /// value is read. Both actions need the client assembly to exist in the SDK's
        /// Libraries\Client folder, so nothing changes when that SDK is absent.
        /// </summary>
        private static void MSSilverlightAssemblies(string assemblyName, string frameworkVersion, string status)
        {
            try
            {
                Application api = new Application();
                string path = string.Empty;
                string assemblyPath = string.Empty;
                string clientAssemblyPath = string.Empty;
                RegistryKey keyserver = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\v3.5");
                if (keyserver != null)
                {
                    path = (string)keyserver.GetValue("All Assemblies In");
                    keyserver.Close();
                    if (path != null && path != string.Empty)
                    {
                        // Only framework 4.0 with the Silverlight 4 SDK, or 3.5 with the
                        // Silverlight 3 SDK, gives a source. For any other framework,
                        // clientAssemblyPath stays empty, File.Exists returns false and nothing
                        // changes.
                        if (frameworkVersion == "4.0" && SDK.IsSilverlightSDK4Installed)
                        {
                            assemblyPath = SDK.SilverlightSDK4;
                        }
                        else if (frameworkVersion == "3.5" && SDK.IsSilverlightSDK3Installed)
                        {
                            assemblyPath = SDK.SilverlightSDK3;
                        }
                        if (assemblyPath != string.Empty && assemblyPath != null)
                        {
                            clientAssemblyPath = assemblyPath + @"Libraries\Client\" + assemblyName;
                        }
                        if (File.Exists(clientAssemblyPath))
                        {
                            if (status == "I")
                            {
                                File.Copy(clientAssemblyPath, path + assemblyName, true);
                                // For both framework versions, System.Windows.dll comes from the
                                // folder returned by Silverlight3Reference and overwrites any copy
                                // already in the target.
                                File.Copy(api.Silverlight3Reference() + "System.Windows.dll", path + "System.Windows.dll", true);
                            }
                            else if (status == "D")
                            {
                                File.Delete(path + "\\" + assemblyName);
                                File.Delete(path + "System.Windows.dll");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                {
                    string file = "BuildManager.log";
                    File.AppendAllText(file, "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    string file = "BuildManager.log";
                    File.WriteAllText(file, "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                }
            }
        }


    }
}
