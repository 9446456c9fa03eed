/*
 * Rebuilds product assemblies from installed source and places the results, or shipped precompiled
 * copies, into the public, reference and user-assembly folders. BuildProcess expands the platform,
 * product and framework choice into product names. FindDependency looks each name up in
 * ProductList, recurses into its dependencies first, then calls BuildProject or
 * CopyDependencyAssemblies. BuildProject runs MSBuild, or batch files for MVC at 4.6, and sends
 * success to changeAssemblyPath and failure to buildFailureLog plus a precompiled copy.
 * BuildProcess must set the shared per-run fields first, and the hashtables hashproducts and
 * dependency stop repeat builds and copies across the recursion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using Syncfusion.Install.Utils;
namespace BuildManagerConsole
{
    /// <summary>
    /// One instance carries the state of a build run in its fields. BuildProcess overwrites the
    /// scalar settings on each call but never clears hashproducts or dependency. A second call on
    /// the same instance therefore skips every product the first call already recorded.
    /// </summary>
    class BuildManager
    {
        /// <summary>
        /// Executable that BuildProject launches for each project. It comes from app.MSBuildPath by
        /// framework, except that EJ products other than MVC at 4.6 use the 4.5 entry.
        /// </summary>
        string msBuildPath = string.Empty; 
        System.IO.FileInfo slnFile;
        /// <summary>
        /// Holds the public-assemblies folder after BuildProject and the full target DLL path after
        /// CopyDependencyAssemblies, which recomputes it before each copy.
        /// </summary>
        string publicAssembliesPath = string.Empty;
        /// <summary>
        /// Suffix placed after the product name in the project file name. MVC platforms get _MVC3
        /// or _MVC4 at 4.0 and _MVC5 at 4.5; everything else gets whatever app.StudioVerison
        /// returns. At 4.0 with neither MVC version reported installed, it keeps its previous
        /// value.
        /// </summary>
        string studioVersion = string.Empty;
        /// <summary>
        /// Project or solution file name that BuildProject builds from a fixed prefix, the product
        /// name, studioVersion and an extension. SolutionName joins it onto the product's src
        /// folder.
        /// </summary>
        string fullproductName = string.Empty;
        string essentialStudioPath = string.Empty;
        /// <summary>
        /// Per-framework log file name from builgLogPath; for example, 4.5 gives
        /// BuildManager_2012.log. Every Logger.LogWriter call writes to bmPath joined with this
        /// name.
        /// </summary>
        string bmLogFileName = string.Empty;
        /// <summary>
        /// Build Manager utility folder under app.StudioPath(), set at the start of BuildProcess
        /// before any logging.
        /// </summary>
        string bmPath = string.Empty;

        /// <summary>
        /// Full project path for the current BuildProject call. Once the file is found, it is
        /// wrapped in double quotes for the MSBuild command line, and later uses in that call see
        /// the quoted form.
        /// </summary>
        string solutionFileName = string.Empty;        
        /// <summary>
        /// Target path in the user-assemblies tree, written by CopyDependencyAssemblies.
        /// CopyAssemblies declares a local of the same name that hides this field.
        /// </summary>
        string userAssemblies = string.Empty;
        /// <summary>
        /// Path of a shipped fallback DLL. CopyAssemblies and CopyDependencyAssemblies recompute
        /// it, and both switch to the design-folder variant when the file name contains design.
        /// </summary>
        string precompiledAssembliesPath = string.Empty;
    
        string referenceAssembliesPath = string.Empty;
        /// <summary>
        /// Framework version string from the caller, such as 4.0 or 4.6. PrecompiledAssemblies,
        /// UserAssemblies, ReferencePath and the design variants read this field directly rather
        /// than taking it as an argument.
        /// </summary>
        string frameworkVersion = string.Empty;
        /// <summary>
        /// When true, FindDependency compiles only the product equal to buildProductName and copies
        /// every other product it reaches from the precompiled folders. When false, dependencies
        /// are compiled too.
        /// </summary>
        bool preBuilt = false;
        /// <summary>
        /// Key file path, or the literal text False to turn signing off. BuildProject signs only
        /// when the value is not False and the file exists, and ChangeAssemblyInfo writes this same
        /// path into the AssemblyKeyFile attribute.
        /// </summary>
        string strongNameKey = string.Empty;
        /// <summary>
        /// Build configuration name passed as MSBuild's Configuration and used as a folder name in
        /// every output path. The value debug, in any case, also makes CopyAssemblies copy the .pdb
        /// file.
        /// </summary>
        string assemblyType = string.Empty;
        /// <summary>
        /// Configuration used for MVC builds. It equals assemblyType at 4.0 and 4.5, and is
        /// assemblyType plus -MVC6 at 4.6. The path and log helpers pick MVC folders from its
        /// ending (mvc6, mvc5, mvc4, else mvc3), and the field keeps its last value for later
        /// products.
        /// </summary>
        string assemblyTypeMVC = string.Empty;
        
        /// <summary>
        /// Folder that receives each project's MSBuild file-logger output and the MVC6 batch output
        /// logs.
        /// </summary>
        string logFilePath=string.Empty;
        /// <summary>
        /// The product the run was asked for. FindDependency compares each visited name with it,
        /// and in prebuilt mode only this name is compiled while the rest are copied from
        /// precompiled folders.
        /// </summary>
        string buildProductName = string.Empty;
        /// <summary>
        /// Reused as the line buffer while BuildProject reads sn output, and as the extracted key
        /// in PublicKeyChangeAssemblyInfo.
        /// </summary>
        string publickey = string.Empty;
        /// <summary>
        /// Maps product name to bool. FindDependency tests only whether the key is present, so a
        /// product stored as false (failed copy or missing output) is still not built again.
        /// BuildProject sets the entry to true after every attempt on an existing project file.
        /// </summary>
        Hashtable hashproducts = new Hashtable();
        /// <summary>
        /// Maps product name to true once CopyDependencyAssemblies has placed its precompiled DLL.
        /// It is checked before the core-product copy and before the fallback copies, so the same
        /// DLL is not copied twice.
        /// </summary>
        Hashtable dependency = new Hashtable();
        /// <summary>
        /// Selects Silverlight 5.0 paths, project names and version blocks instead of the 4.0 ones,
        /// both in the path helpers and in BuildProject.
        /// </summary>
        bool isSL5Projects = false;
        /// <summary>
        /// Installation helper that supplies install roots, platform and product lists, MSBuild
        /// paths and folder paths. Its list properties are filled by the Get... calls in
        /// BuildProcess and read immediately after each call.
        /// </summary>
        Application app = new Application();       

        /// <summary>
        /// BuildProcess method to compile assemblies
        /// </summary>
        /// <param name="frameworkVersions"></param>
        /// <param name="platform"></param>
        /// <param name="productType"></param>
        /// <param name="assemblyTypes"></param>
        /// <param name="preBuilts"></param>
        /// <param name="strongNameKeys"></param>
        /// <param name="logfiles"></param>
        internal void BuildProcess(string frameworkVersions, string platform, string productType, string assemblyTypes, bool preBuilts,string strongNameKeys,string logfiles, bool isSL5Project)
        {          
            // Four branches cover the combinations of platform and productType being all or
            // specific (case-insensitive). Each branch also needs a specific framework, so a
            // frameworkVersion of all reaches no branch and nothing is built. Any exception ends
            // the whole run and is appended to BuildManager.log.
            try
            {   
                // These fields must be set before FindDependency runs, because BuildProject and
                // every path helper read them instead of taking parameters.
                isSL5Projects =isSL5Project;
                assemblyType = assemblyTypes;
                frameworkVersion = frameworkVersions;
                bmPath = buildManagerPath();
                // The per-framework log is deleted so each run starts a new one. bmPath must be
                // computed first because the delete path is built from it.
                bmLogFileName = builgLogPath(frameworkVersion);
                Logger.FileDelete(bmPath + "\\" + bmLogFileName);
                preBuilt = preBuilts;
                strongNameKey = strongNameKeys;
                string productNames = string.Empty;
                logFilePath = logfiles;
                if (platform.ToLower() == "all" && productType.ToLower() == "all" && frameworkVersion.ToLower() != "all")
                {
                    // GetInstalledPlatform fills app.platformList, which the loop below reads.
                    app.GetInstalledPlatform(frameworkVersion);
                    foreach (string platformName in app.platformList)
                    {

                        // At framework 2.0, only platforms whose names contain base or windows are
                        // processed. For example, a platform named WPF is skipped while Windows is
                        // kept.
                        if (frameworkVersion == "2.0" && !platformName.ToLower().Contains("base") && !platformName.ToLower().Contains("windows"))
                            continue;

                        // GetProductList refills app.installedProducts for this platform and
                        // framework.
                        app.GetProductList(platformName, frameworkVersion);
                        foreach (string product in app.installedProducts)
                        {
                            // buildProductName is set to the bare product name because
                            // FindDependency receives that same bare name below. In prebuilt mode,
                            // the comparison therefore treats it as the requested product.
                            buildProductName = product;
                            if (productType.ToLower().Contains("design") && buildProductName == "design.wpf")
                            {
                                productNames = product;
                            }
                            else
							{
								productNames = product + "." + platformName;
							}	
                            FindDependency(product, platformName, isSL5Project);
                            
                        }
                    }
                }
                else if (platform.ToLower() == "all" && productType.ToLower() != "all" && frameworkVersion.ToLower() != "all")
                {
                    // Fills app.installedPlatforms with the platforms that carry this product at
                    // this framework.
                    app.GetPlatformListForAllPlatform(productType, frameworkVersion);
                    foreach (string platformName in app.installedPlatforms)
                    {

                        if (frameworkVersion == "2.0" && !platformName.ToLower().Contains("base") && !platformName.ToLower().Contains("windows"))
                            continue;
                        // Unless productType is a design name with no dot, only the text before
                        // the first dot is kept; for example, Grid.Windows becomes Grid.
                        // productType is the parameter itself, so the shortened value carries into
                        // later iterations, where the split finds no dot and changes nothing.
                        if (!(productType.ToLower().Contains("design") && !productType.Contains(".")))
                        {
                            string[] productTypes = productType.Split('.');
                            productType = productTypes[0];

                        }
                        
                        // The requested name is product plus platform; for example, Grid and WPF
                        // give Grid.WPF.
                        buildProductName = productType + "." + platformName;
                        if (productType.ToLower().Contains("design") && buildProductName == "design.wpf")
                        {
                            productNames =  productType;
                        }
                        else
                        {
                            productNames = productType + "." + platformName;
                        }
                        // Windows Phone platforms are passed on under the platform name
                        // WindowsPhone. This happens only when the matching phone SDK flag is set,
                        // and for the non-WP8 kinds also the IDE update flag. Otherwise the
                        // platform is skipped without any log line.
                        if (platformName.ToLower().Contains("wp8"))
                        {
                            if (WindowsPhone.IsWp8Installed)
                            {
                                FindDependency(productNames, "WindowsPhone", isSL5Project);
                            }
                        }
                        else if (platformName.ToLower().Contains("wpsilverlight") || (platformName.ToLower().Contains("wp") && !platformName.ToLower().Contains("wpf")))
                        {
                            if (WindowsPhone.IsWp81Installed && IDE.IsVS2013UpdateInstalled)
                            {
                                FindDependency(productNames, "WindowsPhone", isSL5Project);
                            }
                        }
                        else
                        {
                            FindDependency(productNames, platformName, isSL5Project);
                        }
                    }
                }
                else if (platform.ToLower() != "all" && productType.ToLower() == "all" && frameworkVersion.ToLower() != "all")
                {
                    // Single platform with every installed product: each product is passed bare
                    // and paired with the chosen platform.
                    app.GetProductList(platform, frameworkVersion);
                    foreach (string product in app.installedProducts)
                    {
                        buildProductName = product + "." + platform;
                        if (productType.ToLower().Contains("design") && buildProductName == "design.wpf")
                        {
                            productNames = product;
                        }
                        else
                        {
                            if (platform.ToLower().Contains("universalwindows"))
                            {
                                productNames = product;
                            }
                            else
                            {
                                productNames = product + "." + platform;
                            }
                        }
                        // Overrides the product-plus-platform value set above. The name compared
                        // in FindDependency is then the bare product that is passed to it.
                        buildProductName = product;
                        FindDependency(product, platform, isSL5Project);
                    }
                }
                else if (platform.ToLower() != "all" && productType.ToLower() != "all" && frameworkVersion.ToLower() != "all")
                {
                    // One fixed platform and one fixed product. The chain below decides the final
                    // product name, and the first matching rule wins.
                    if (productType.ToLower().Contains("design") && buildProductName != "design.wpf")
                    {
                        productNames = productType;
                    }
                    else if (platform.ToLower() != "base" && productType.ToLower().Contains("clientprofile"))
                    {
                        productNames = productType.Insert(productType.IndexOf('.'), "." + platform);
                    }
                    else if (platform.ToLower() == "base" && productType.ToLower().Contains("clientprofile"))
                    {
                        productNames = productType;
                    }
                    else if (productType.Equals("OlapSilverlightWrapper"))
                    {
                        // Turns OlapSilverlightWrapper into OlapSilverlight.BaseWrapper.
                        productNames = productType.Replace("Wrapper", ".BaseWrapper");
                    }
                    else if (productType.Contains("Theming."))
                    {
                        productNames = productType;
                    }
                    else if(productType.ToLower().Contains("ej"))
                    {
                        productNames = productType;
                    }
                    else if (platform.ToLower().Contains("windowsphone"))
                    {
                        if (frameworkVersion.ToLower().Equals("4.5") || frameworkVersion.ToLower().Equals("4.5.1"))
                        {
                            if (WindowsPhone.IsWp8Installed)
                            {
                                productNames = productType;
                                buildProductName = productNames;
                                FindDependency(productNames, platform, isSL5Project);
                            }
                            if (WindowsPhone.IsWp81Installed && IDE.IsVS2013UpdateInstalled && frameworkVersion.ToLower().Equals("4.5.1"))
                            {
                                productNames = productType;
                                buildProductName = productNames;
                                FindDependency(productNames, platform, isSL5Project);
                                productNames = productType;
                                buildProductName = productNames;
                                FindDependency(productNames, platform, isSL5Project);
                            }
                        }
                    }
                    else if (platform.ToLower().Contains("universalwindows"))
                    {
                        // Universal Windows products take the fixed .UWP ending instead of the
                        // platform name; for example, Grid becomes Grid.UWP.
                        productNames = productType + ".UWP";
                    }
                    else if (platform.ToLower().Contains("windowsphone"))
                    {
                       productNames = productType;
                    }
                    else if (platform.ToLower().Contains("wpf") && (productType.ToLower() == "samplelayout" || productType.ToLower() == "samplelayout.wpf"))
                    {
                        productNames = productType;
                    }
                    else
                    {
                        // Default rule: product plus platform; for example, Chart and Windows give
                        // Chart.Windows.
                        productNames = productType + "." + platform;
                    }
                    // The final name becomes the requested product, so FindDependency compiles it
                    // even in prebuilt mode.
                    buildProductName = productNames;
                    // For WindowsPhone platforms, this call runs only when the lower-cased product
                    // contains wp8. or wpsilverlight., each with the trailing dot. Otherwise, the
                    // calls inside the Windows Phone branch above are the only ones made.
                    if (!(platform.ToLower().Contains("windowsphone") && !productType.ToLower().Contains("wp8.") && !productType.ToLower().Contains("wpsilverlight.")))
                    {
                        FindDependency(productNames, platform, isSL5Project);
                    }
                   
                }
            }

            catch (Exception e)
            {              

                // The path is relative, so the log lands in the process's current directory.
                // RunBatchFiles may have changed that directory during the MVC6 pipeline.
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
           
        }

        /// <summary>
        /// FindDependency method to find dependency products
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="platform"></param>
        private void FindDependency(string productName, string platform,bool isSL5Project)
        {
            // Resolves one product: it finds the product's ProductList entry, handles its
            // dependencies depth-first, then builds or copies the product itself. Recursion stops
            // at entries with no dependencies. hashproducts guards the build step, not the
            // descent, so a shared dependency is visited again on each path but built once.
            string dependentAssemblies = string.Empty;
            string dependentPlatform = string.Empty;
            // A fresh ProductList is created on every call, including each recursive one.
            ProductList product = new ProductList();
            
            // Every entry is checked, so several entries with the same platform and name would
            // each be processed.
            foreach (ProductInfo productInfo in product.products)
            {
                // These overrides replace the platform parameter before matching and stay in
                // effect for the rest of the loop. tools.wpf.resources always matches under WPF,
                // and client-profile names without wpf always match under Base.
                if (productName.ToLower().Contains("tools.wpf.resources"))
                {
                    platform = "WPF";
                }
                else if (productName.ToLower().Contains("clientprofile")&&!productName.ToLower().Contains("wpf"))
                {
                    platform = "Base";
                }
                // The platform match is case-sensitive while the name match ignores case. For
                // example, platform windows would not match an entry whose Platform is Windows.
                if ((productInfo.Platform == platform) && productInfo.ProductName.ToLower() == productName.ToLower())
                {
                    // For MVC at any framework other than 4.6, the two named MVC products take
                    // Compression.Base as their only dependency instead of the listed ones.
                    if (frameworkVersion != "4.6" && platform.ToLower() == "mvc")
                    {
                        if ((productInfo.ProductName.ToLower() == "xlsio.mvc") || (productInfo.ProductName.ToLower() == "pdf.mvc"))
                        {
                            dependentAssemblies = "Compression.Base";
                        }
                        else
                            dependentAssemblies = productInfo.Dependency;
                    }
                   else
                        dependentAssemblies = productInfo.Dependency;
                    // Build mode: dependencies are resolved first, and then the product is built
                    // from source.
                    if (!preBuilt)
                    {
                        // Core products first get their precompiled DLL copied in, unless
                        // dependency already records it as copied.
                        if (productName.ToLower().Contains("core"))
						{
							if (!dependency.Contains(productName) || dependency[productName].ToString().ToLower() == "false")
							{
								CopyDependencyAssemblies(productName, frameworkVersion);
							}
						}
                        // With no dependencies, the product is built directly unless hashproducts
                        // already has the name, whatever the stored value.
                        if (dependentAssemblies == string.Empty || dependentAssemblies == null)
                        {
                            if(!hashproducts.Contains(productName))
                                BuildProject(productName, platform, frameworkVersion, assemblyType, isSL5Project);
                        }
                        else
                        {
                            // Dependencies form a comma-separated list. Entries are not trimmed,
                            // so a space after a comma stays part of the next name.
                            string[] DependentProduct = dependentAssemblies.Split(',');
           
                            for (int i = 0; i < DependentProduct.Length; i++)
                            {
                                string dependencyProduct = DependentProduct[i];
                                // Each dependency's platform is derived from its name, and the
                                // first rule that matches wins. The fallback takes the text after
                                // the last dot: Shared.WPF gives WPF, and a name with no dot gives
                                // the whole name.
                                if (dependencyProduct.ToLower() == "edit.windows.legacy")
                                {
                                    dependentPlatform = "Windows";
                                }
                                else if (dependencyProduct.ToLower().Contains("mobile"))
                                {
                                    dependentPlatform = "MobileWeb";
                                }
                                else if (dependencyProduct.ToLower().Contains("tools.wpf.resources"))
                                {
                                    dependentPlatform = "WPF";
                                }
                                else if (dependencyProduct.ToLower().Contains("uwp"))
                                {
                                    dependentPlatform = "UniversalWindows";
                                }
                                else if (dependencyProduct.ToLower().Contains("clientprofile") && !dependencyProduct.ToLower().Contains("wpf"))
                                    dependentPlatform = "Base";
                                else  if (dependencyProduct.Contains("Grid.Silverlight.Design.Editors"))
                                    dependentPlatform = "Silverlight";
                                else
                                    dependentPlatform = dependencyProduct.Substring(dependencyProduct.LastIndexOf('.') + 1);
                                // An ej ending maps to Base, and the phone endings WP8,
                                // WPSilverlight and WP map to WindowsPhone before recursing.
                                if (dependentPlatform.ToLower().Equals("ej"))
                                    dependentPlatform = "Base";
                                if (dependentPlatform == "WP8" || dependentPlatform == "WPSilverlight" || dependentPlatform == "WP")
                                {
                                    dependentPlatform = "WindowsPhone";
                                }
                                // The recursion runs before this product's own build, so its
                                // dependencies are built or copied ahead of its MSBuild run.
                                FindDependency(dependencyProduct, dependentPlatform, isSL5Project);
                            }
                            if (!hashproducts.Contains(productName))
                                BuildProject(productName, platform, frameworkVersion, assemblyType, isSL5Project);
                        }
                    }
                    else
                    {                        
                        if (dependentAssemblies != "")
                        {
                            // This branch uses a shorter set of platform rules than the build
                            // branch, with no resources, client-profile, design-editor or ej
                            // rules. The overrides at the top of the recursive call still force
                            // WPF or Base for the first two.
                            string[] DependentProduct = dependentAssemblies.Split(',');

                            for (int i = 0; i < DependentProduct.Length; i++)
                            {
                                string dependencyProduct = DependentProduct[i];
                                if (dependencyProduct.ToLower() == "edit.windows.legacy")
                                {
                                    dependentPlatform = "Windows";
                                }
                                else if (dependencyProduct.ToLower().Contains("mobile"))
                                {
                                    dependentPlatform = "MobileWeb";
                                }
                                else if (dependencyProduct.ToLower().Contains("uwp"))
                                {
                                    dependentPlatform = "UniversalWindows";
                                }
                                else
                                    dependentPlatform = dependencyProduct.Substring(dependencyProduct.LastIndexOf('.') + 1);
                                if (dependentPlatform == "WP8" || dependentPlatform == "WPSilverlight" || dependentPlatform == "WP")
                                {
                                    dependentPlatform = "WindowsPhone";
                                }
                                FindDependency(dependencyProduct, dependentPlatform, isSL5Project);
                            }
                            if (!hashproducts.Contains(productName))
                            {
                                // The requested product is compiled, and any other product
                                // reaching this point is copied from the precompiled folders.
                                if (productName != buildProductName)
                                {
                                    CopyDependencyAssemblies(productName, frameworkVersion);                                    
                                }
                                else
                                {
                                    BuildProject(productName, platform, frameworkVersion, assemblyType, isSL5Project);
                                }
                                
                            }

                        }
                        else
                        {                            
                            // With no dependencies the same split applies, and the copy is skipped
                            // when dependency already records the product.
                            if (productName != buildProductName)
                            {
                                if (!dependency.Contains(productName) || dependency[productName].ToString().ToLower() == "false")
                                {
                                    CopyDependencyAssemblies(productName, frameworkVersion);
                                }
                            }
                            else
                                BuildProject(productName, platform, frameworkVersion, assemblyType, isSL5Project);
                        }
                    }

                }
                
            }
        }


        /// <summary>
        /// BuildProject method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="platform"></param>
        /// <param name="frameworkVersion"></param>
        /// <param name="assemblyType"></param>
        private void BuildProject(string productName, string platform, string frameworkVersion, string assemblyType,bool isSL5Project)
        {
            // Builds one product from its installed source. A gate first skips combinations not
            // built here. The method then fixes up folder names, locates the project file,
            // optionally rewrites AssemblyInfo for signing or versioning, runs MSBuild once per
            // required MVC variant, copies outputs and restores the AssemblyInfo backup.
            try
            {
                #region


                // The product is skipped when all four parts hold. Traced by framework: at 2.0 and
                // 4.0 everything is built. At 4.5 and 4.5.1, Silverlight (not WPSilverlight) and
                // theming products are skipped. At 3.5, MVC products are skipped. At 4.6, the
                // Silverlight, WindowsPhone and WinRT platforms and any product containing
                // dll.design are skipped. Skipped products get no precompiled copy either.
                if (!((frameworkVersion == "4.6" || frameworkVersion == "4.5.1" || frameworkVersion == "4.5" || frameworkVersion == "3.5")
                    && (!(frameworkVersion == "4.5" || frameworkVersion == "4.5.1") || ((productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight")) || productName.ToLower().Contains("theming")))
                    && (!(frameworkVersion == "3.5") || productName.ToLower().Contains("mvc"))
                    && (!(frameworkVersion == "4.6" && !platform.ToLower().Equals("silverlight") && !platform.ToLower().Equals("windowsphone") && !platform.ToLower().Equals("winrt")) || productName.ToLower().Contains("dll.design"))))
                {
                                string source = string.Empty;
                                string logFile = string.Empty;
                                string outputPath = string.Empty;
                                string referencePath = string.Empty;
                                // Platform identifiers are mapped to the folder names used under
                                // ESStudioPath, which contain spaces; for example,
                                // UniversalWindows becomes Universal Windows.
                                if (platform == "UniversalWindows")
                                    platform = "Universal Windows";
                                if (platform == "MobileWeb")
                                {
                                    platform = "Mobile Web";
                                }
                                // Phone products live in subfolders chosen by the product name:
                                // WP8, WPSilverlight, or WinRT for any other name containing WP.
                                // These Contains checks are case-sensitive.
                                if (platform == "WindowsPhone")
                                {
                                    if (productName.Contains("WP8"))
                                    {
                                        platform = @"Windows Phone\WP8";
                                    }
                                    else if (productName.Contains("WPSilverlight"))
                                    {
                                        platform = @"Windows Phone\Silverlight";
                                    }
                                    else if (productName.Contains("WP") && !productName.Contains("WP8") && !productName.Contains("WPSilverlight"))
                                    {
                                        platform = @"Windows Phone\WinRT";
                                    }
                                }
                                // At 4.6, the web and MVC platforms build from the EJ.Web and
                                // EJ.MVC folders. The product names listed below are sent there at
                                // any framework.
                                if (frameworkVersion.Equals("4.6"))
                                {
                                    if (platform.ToLower().Equals("web"))
                                    {
                                        platform = "EJ.Web";
                                    }
                                    else if (platform.ToLower().Equals("mvc"))
                                    {
                                        platform = "EJ.MVC";
                                    }
                                }
                                if (productName.ToLower().Equals("ej.web"))
                                    platform = "EJ.Web";
                                if (productName.ToLower().Equals("ej.mvc") || productName.ToLower().Equals("compression.mvc") || productName.ToLower().Equals("officechart.mvc") || productName.ToLower().Equals("docio.mvc") || productName.ToLower().Equals("xlsio.mvc") || productName.ToLower().Equals("pdf.mvc") || productName.ToLower().Equals("presentation.mvc"))
                                    platform = "EJ.MVC";

                                // ScheduleSL.Base builds from the Schedule.Base folder. The
                                // renamed value is also what later paths, logs and the
                                // hashproducts entry use.
                                if (productName == "ScheduleSL.Base")
                                {
                                    productName = "Schedule.Base";
                                }
                                // The source folder is install root, platform, product, then src.
                                // Client-profile products without wpf use the Base folder; for
                                // example, platform Windows with Tools.ClientProfile gives
                                // ...\Windows\Tools.Base\src\.
                                if (productName.ToLower().Contains("clientprofile") && !productName.ToLower().Contains("wpf"))
                                    source = app.ESStudioPath + platform + "\\" + productName.Replace("ClientProfile", "Base") + "\\src\\";
                                else
                                    source = app.ESStudioPath + platform + "\\" + productName + "\\src\\";
                                // MVC at 4.6 bypasses MSBuild. The listed products go through
                                // MVC6ProjectsCompilation when the ASP.NET Core tooling flag is
                                // set and the source folder exists. Other products on this path
                                // are neither built nor copied.
                                if (frameworkVersion == "4.6" && platform.ToLower().Contains("mvc"))
                                {
                                    try
                                    {
                                        if (productName.ToLower().Equals("ej.mvc") || productName.ToLower().Equals("compression.mvc") || productName.ToLower().Equals("officechart.mvc") || productName.ToLower().Equals("docio.mvc") || productName.ToLower().Equals("xlsio.mvc") || productName.ToLower().Equals("pdf.mvc") || productName.ToLower().Equals("presentation.mvc"))
                                        {
                                            string userprofile = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                                            string  profilePath= Directory.GetParent(userprofile).FullName;
                                            if (SDK.IsASPNETCore2015RC2orHigherInstalled) 
                                            {
                                                if (Directory.Exists(source))
                                                {
                                                    // Passes the product folder with a trailing
                                                    // backslash, not its src folder, because
                                                    // MVC6ProjectsCompilation navigates upward from
                                                    // there.
                                                    MVC6ProjectsCompilation(app.ESStudioPath + platform + "\\" + productName + "\\",productName,profilePath); 
                                                }
                                            }
                                            else
                                            {
                                                if (File.Exists("BuildManager.log"))
                                                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + "ASP.NET core Preview-2 not installed for MVC 6 Compilation" + "\r\n\r\n" + new string('*', 65));
                                                else
                                                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + "ASP.NET core Preview-2 not installed for MVC 6 Compilation" + "\r\n\r\n" + new string('*', 65));
                                            }
                                        }                                        
                                    }
                                    catch (Exception e)
                                    {                                        

                                        if (File.Exists("BuildManager.log"))
                                            File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                                        else
                                            File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                                    }

                                }
                                else
                                {
                                    // EJ products other than MVC at 4.6 use the 4.5 MSBuild; every
                                    // other product uses its own framework's MSBuild.
                                    if (productName.ToLower().Contains("ej") && !productName.ToLower().Contains("mvc") && frameworkVersion.Equals("4.6"))
                                        msBuildPath = app.MSBuildPath("4.5");
                                    else
                                        msBuildPath = app.MSBuildPath(frameworkVersion);
                                    publicAssembliesPath = app.PublicAssemblies(frameworkVersion);
                                    // MVC project names carry the MVC version. At 4.0 the suffix
                                    // is _MVC3 if MVC3 is installed, else _MVC4 if MVC4 is; at 4.5
                                    // it is _MVC5. All other cases ask app.StudioVerison.
                                    if ((platform.ToLower().Equals("mvc") || platform.ToLower().Equals("ej.mvc")) && (frameworkVersion.Equals("4.0") || frameworkVersion.Equals("4.5")))
                                    {
                                        if (frameworkVersion.Equals("4.0"))
                                        {
                                            if (Syncfusion.Install.Utils.ASPMVC.IsMVC3Installed)
                                                studioVersion = "_MVC3";
                                            else if (Syncfusion.Install.Utils.ASPMVC.IsMVC4Installed)
                                                studioVersion = "_MVC4";
                                        }
                                        else
                                        {
                                            if (frameworkVersion.Equals("4.5"))
                                                studioVersion = "_MVC5";
                                        }
                                    }
                                    else
                                        studioVersion = app.StudioVerison(frameworkVersion);
                                    essentialStudioPath = app.ESStudioPath;
                                    // EJ and MVC products build a solution file and all others a
                                    // project file. The name is the fixed prefix, the product,
                                    // studioVersion and the extension, joined with no separators.
                                    if (productName.ToLower().Equals("ej") || productName.ToLower().Contains("mvc"))
                                        fullproductName = "Syncfusion." + productName + studioVersion + ".sln";
                                    else
                                        fullproductName = "Syncfusion." + productName + studioVersion + ".csproj";

                                    // Silverlight 5 runs of non-design Silverlight products place
                                    // 5 between the product name and studioVersion.
                                    if (isSL5Project && platform.ToLower() == "silverlight" && !productName.ToLower().Contains("design"))
                                    {
                                        fullproductName = "Syncfusion." + productName + "5" + studioVersion + ".csproj";
                                    }

                                    solutionFileName = SolutionName(platform, productName, fullproductName);
                                    string assemblyToCheck = AssemblyPath(platform, productName);
                                    // Old bin and obj output is deleted first, so the DLL
                                    // existence checks after the build see only this build's
                                    // output.
                                    DeleteBinObjFolders(source);
                                    FileInfo file = new FileInfo(solutionFileName);
                                    FileInfo assemblyInfo = new FileInfo(assemblyToCheck);
                                    // A missing project file means the source is not installed,
                                    // and the else branch falls back to the precompiled DLL.
                                    if (file.Exists)
                                    {
                                        // Signing runs only when strongNameKey is not the text
                                        // False and names an existing file.
                                        if (strongNameKey != "False")
                                        {
                                            if (File.Exists(strongNameKey))
                                            {
                                                // The SDK install folder comes from the registry.
                                                // Each subkey starting with v is read in enumeration
                                                // order, and the last one's InstallationFolder wins.
                                                string registrypath = "SOFTWARE\\Microsoft\\Microsoft SDKs\\Windows";
                                                RegistryKey sdksKey = Registry.LocalMachine.OpenSubKey(registrypath);
                                                string[] subkeys = sdksKey?.GetSubKeyNames();
                                                string installedFolderPath = string.Empty;
                                                if (sdksKey != null)
                                                {
                                                    foreach (string name in subkeys)
                                                    {
                                                        if (name[0] == 'v')
                                                        {
                                                            RegistryKey sdkKey = Registry.LocalMachine.OpenSubKey(registrypath + "\\" + name);
                                                            installedFolderPath = (string)sdkKey.GetValue("InstallationFolder");
                                                        }
                                                    }
                                                }
                                                string pubKey = string.Empty;
                                                ProcessStartInfo process = new ProcessStartInfo();
                                                // sn.exe is first looked for directly under Bin. If
                                                // it is missing, the NETFX tools subfolder is chosen
                                                // by whether the SDK path contains v8.0, v8.1 or
                                                // v10.0.
                                                process.FileName = installedFolderPath + "Bin\\sn.exe";
                                                if (!System.IO.File.Exists(process.FileName) && installedFolderPath.Contains("v8.0"))
                                                {
                                                    process.FileName = installedFolderPath + "Bin\\NETFX 4.0 Tools\\sn.exe";
                                                }
                                                else if (!System.IO.File.Exists(process.FileName) && installedFolderPath.Contains("v8.1"))
                                                {
                                                    process.FileName = installedFolderPath + "Bin\\NETFX 4.5.1 Tools\\sn.exe";
                                                }
                                                else if (!System.IO.File.Exists(process.FileName) && installedFolderPath.Contains("v10.0"))
                                                {
                                                    process.FileName = installedFolderPath + "Bin\\NETFX 4.6 Tools\\sn.exe";
                                                }
                                                // Output redirection requires UseShellExecute to be
                                                // off, and the output of the second run is parsed
                                                // for the key.
                                                process.UseShellExecute = false;
                                                process.CreateNoWindow = false;
                                                process.WindowStyle = ProcessWindowStyle.Hidden;
                                                process.RedirectStandardOutput = true;
                                                // The temporary public-key file name has 1 inserted
                                                // before the last four characters, so C:\keys\k.snk
                                                // becomes C:\keys\k1.snk. A key path shorter than
                                                // four characters makes Insert throw.
                                                string tempKey = strongNameKey.Insert((strongNameKey.Length - 4), "1");
                                                // The first sn run (-p) extracts the public key from
                                                // the key pair into the temporary file. The second
                                                // run (-tp) reads that file back, so it starts only
                                                // once the first run has written the file.
                                                process.Arguments = "-p \"" + strongNameKey + "\" \"" + tempKey + "\"";
                                                using (Process extract = Process.Start(process))
                                                    extract.WaitForExit();

                                                process.Arguments = "-tp \"" + tempKey + "\"";
                                                Process p = Process.Start(process);

                                                p.WaitForExit();
                                                using (StreamReader SN_output = p.StandardOutput)
                                                {
                                                    // A small state machine reads the output. A line
                                                    // containing Public key but not Public key token is
                                                    // turns collection on for the lines after it; the
                                                    // header line itself is tested before the flag is
                                                    // set. The token line turns collection off, so only
                                                    // the lines between them are joined into pubKey.
                                                    bool isPublicKey = false;
                                                    while ((publickey = SN_output.ReadLine()) != null)
                                                    {
                                                        if (publickey.Contains("Public key token is"))
                                                            isPublicKey = false;
                                                        if (isPublicKey)
                                                        {
                                                            // A leading Public key...: label, if a collected
                                                            // line has one, is stripped before the text is
                                                            // appended.
                                                            publickey = Regex.Replace(publickey, "Public key*.?:", "");
                                                            pubKey += publickey;
                                                        }
                                                        if (publickey.Contains("Public key") && !publickey.Contains("Public key token is"))
                                                            isPublicKey = true;
                                                    }
                                                }
                                                // AssemblyInfo is rewritten with the key file and
                                                // the extracted key. The original is kept as
                                                // tempAssemblyInfo.cs and put back after the build.
                                                ChangeAssemblyInfo(source, pubKey);
                                            }
                                        }

                                        // Silverlight and BI design projects have hard-coded
                                        // Program Files paths in HintPath elements rewritten to
                                        // this machine's folder, preferring ProgramFiles(x86) when
                                        // that variable is set. For example, <HintPath>C:\Program
                                        // Files\Reference Assemblies becomes <HintPath> plus the
                                        // machine's folder plus \Reference Assemblies. The file is
                                        // written back after each pass.
                                        if ((platform.ToLower() == "silverlight" || platform.ToLower() == "bi") && productName.ToLower().Contains("design"))
                                        {
                                            string findMatch = "<HintPath>C.*?Program Files.*?Reference Assemblies";
                                            string input = File.ReadAllText(solutionFileName);
                                            Regex regularExp = new Regex(findMatch);
                                            string programFilesDir = System.Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                                            if (programFilesDir == null)
                                                programFilesDir = Environment.GetEnvironmentVariable("ProgramFiles");
                                            string replaceWith = "<HintPath>" + programFilesDir + "\\Reference Assemblies";
                                            MatchCollection matches = regularExp.Matches(input);
                                            input = regularExp.Replace(input, replaceWith);
                                            File.WriteAllText(solutionFileName, input);
                                            findMatch = "<HintPath>C.*?Program Files.*?Microsoft SDKs";
                                            regularExp = new Regex(findMatch);
                                            replaceWith = "<HintPath>" + programFilesDir + "\\Microsoft SDKs";
                                            matches = regularExp.Matches(input);
                                            input = regularExp.Replace(input, replaceWith);
                                            File.WriteAllText(solutionFileName, input);

                                            string fwVersion = string.Empty;

                                            // The Silverlight framework folder is then switched to
                                            // match isSL5Projects. For SL5 runs, text from
                                            // Silverlight up to v4.0 becomes Silverlight\v5.0;
                                            // otherwise text up to v5.0 becomes Silverlight\v4.0.
                                            if (isSL5Project)
                                            {
                                                findMatch = @"[S|s]ilverlight.*?v4.0";
                                                regularExp = new Regex(findMatch);
                                                fwVersion = @"Silverlight\v5.0";
                                                matches = regularExp.Matches(input);
                                                input = regularExp.Replace(input, fwVersion);
                                                File.WriteAllText(solutionFileName, input);
                                            }
                                            else
                                            {
                                                findMatch = @"[S|s]ilverlight.*?v5.0";
                                                regularExp = new Regex(findMatch);
                                                fwVersion = @"Silverlight\v4.0";
                                                matches = regularExp.Matches(input);
                                                input = regularExp.Replace(input, fwVersion);
                                                File.WriteAllText(solutionFileName, input);
                                            }

                                        }
                                        // Quoted for the command line; from here on,
                                        // solutionFileName includes the quotes.
                                        solutionFileName = "\"" + solutionFileName + "\"";


                                        // With UseShellExecute on, output is not captured. Success
                                        // is judged from the exit code and from the DLL existence
                                        // checks that follow.
                                        ProcessStartInfo startInfo = new ProcessStartInfo();
                                        startInfo.FileName = msBuildPath;
                                        startInfo.ErrorDialog = true;
                                        startInfo.UseShellExecute = true;
                                        startInfo.CreateNoWindow = false;
                                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        Process proc = new Process();
                                        proc.StartInfo = startInfo;
                                        // MVC source gets its AssemblyVersion block regenerated,
                                        // and Silverlight design source gets the Silverlight
                                        // variant. These edits stay in AssemblyInfo unless the
                                        // signing backup is restored below, which overwrites them.
                                        if (productName.Contains("MVC") || productName.Contains("Mvc"))
                                        {

                                            ChangeAssemblyVersion(source);

                                        }

                                        if (productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight") && productName.ToLower().Contains("design"))
                                        {
                                            ChangeAssemblyVersionSL(source);
                                        }

                                        // MVC and mobile platforms build one variant per
                                        // framework. At 4.0 there is one build for each installed
                                        // MVC version (3 and 4), at 4.5 the MVC5 build, and at 4.6
                                        // the MVC6 build. Other frameworks run no MSBuild here.
                                        if ((platform.ToLower().Contains("mvc") || platform.ToLower().Contains("mobile")))
                                        {
                                            if (frameworkVersion == "4.0")
                                            {

                                                
                                                if (Syncfusion.Install.Utils.ASPMVC.IsMVC3Installed)
                                                {
                                                    // Each variant logs to its own file; for example,
                                                    // product Grid.MVC gives
                                                    // logFilePath\Grid.MVC3_S.log, where S is
                                                    // app.StudioVerison. The path is quoted for the
                                                    // command line.
                                                    logFile = "\"" + logFilePath + "\\" + productName + "3_" + app.StudioVerison(frameworkVersion) + ".log\"";
                                                    assemblyTypeMVC = assemblyType;
                                                    assemblyToCheck = AssemblyPath(platform, productName);
                                                    referencePath = ReferencePath(productName);
                                                    outputPath = OutputPath();
                                                    // MSBuild receives the project file, the file
                                                    // logger, the Configuration and the
                                                    // semicolon-separated list from ReferencePath. That
                                                    // list lets dependencies already placed in
                                                    // user-assembly folders resolve.
                                                    startInfo.Arguments = solutionFileName + " /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                           + logFile + " /p:Configuration=" + assemblyTypeMVC + " /p:ReferencePath=\"" + referencePath + "\"";
                                                    proc.Start();
                                                    proc.WaitForExit();
                                                    // Exit code 0 hands over to changeAssemblyPath to
                                                    // locate and copy the DLL. Any other code logs the
                                                    // failure and copies the precompiled DLL in its
                                                    // place.
                                                    if (proc.ExitCode == 0)
                                                        changeAssemblyPath(assemblyToCheck, frameworkVersion, productName, solutionFileName, platform, file);
                                                    else
                                                    {
                                                        buildFailureLog(file, assemblyInfo, productName);
                                                        CopyDependencyAssemblies(productName, frameworkVersion);
                                                    }
                                                }
                                                // With both MVC3 and MVC4 installed, the same
                                                // project is built twice with different log files.
                                                // Both runs share assemblyTypeMVC and therefore the
                                                // same output and copy paths.
                                                if (Syncfusion.Install.Utils.ASPMVC.IsMVC4Installed)
                                                {
                                                    logFile = "\"" + logFilePath + "\\" + productName + "4_" + app.StudioVerison(frameworkVersion) + ".log\"";
                                                    assemblyTypeMVC = assemblyType;
                                                    assemblyToCheck = AssemblyPath(platform, productName);
                                                    referencePath = ReferencePath(productName);
                                                    outputPath = OutputPath();
                                                    startInfo.Arguments = solutionFileName + " /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                           + logFile + " /p:Configuration=" + assemblyTypeMVC + " /p:ReferencePath=\"" + referencePath + "\"";
                                                    proc.Start();
                                                    proc.WaitForExit();
                                                    if (proc.ExitCode == 0)
                                                        changeAssemblyPath(assemblyToCheck, frameworkVersion, productName, solutionFileName, platform, file);
                                                    else
                                                    {
                                                        buildFailureLog(file, assemblyInfo, productName);
                                                        CopyDependencyAssemblies(productName, frameworkVersion);
                                                    }
                                                }

                                            }
                                            if (frameworkVersion.Equals("4.5"))
                                            {                                                   
                                                logFile = "\"" + logFilePath + "\\" + productName + "5_" + app.StudioVerison(frameworkVersion) + ".log\"";
                                                assemblyTypeMVC = assemblyType;
                                                assemblyToCheck = AssemblyPath(platform, productName);
                                                referencePath = ReferencePath(productName);
                                                outputPath = OutputPath();
                                                startInfo.Arguments = solutionFileName + " /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                       + logFile + " /p:Configuration=" + assemblyTypeMVC + " /p:ReferencePath=\"" + referencePath + "\"";
                                                proc.Start();
                                                proc.WaitForExit();
                                                if (proc.ExitCode == 0)                                                    
                                                    changeAssemblyPath(assemblyToCheck, frameworkVersion, productName, solutionFileName, platform, file);
                                                else
                                                {
                                                    buildFailureLog(file, assemblyInfo, productName);
                                                    CopyDependencyAssemblies(productName, frameworkVersion);
                                                }
                                            }
                                        
                                            if (frameworkVersion.Equals("4.6"))
                                            {
                                            logFile = "\"" + logFilePath + "\\" + productName + "6_" + app.StudioVerison(frameworkVersion) + ".log\"";
                                            // The -MVC6 suffix serves as both the MSBuild
                                            // configuration and the marker the path helpers test
                                            // with EndsWith. For example, Release gives
                                            // Release-MVC6, which selects the MVC6 folders.
                                            assemblyTypeMVC = assemblyType + "-MVC6";
                                            assemblyToCheck = AssemblyPath(platform, productName);
                                            referencePath = ReferencePath(productName);
                                            outputPath = OutputPath();
                                            // Framework 4.6 forces a full Rebuild target and the
                                            // AnyCPU platform.
                                            startInfo.Arguments = solutionFileName + " /t:Rebuild /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                      + logFile + " /p:Configuration=" + assemblyTypeMVC + " /p:ReferencePath=\"" + referencePath + "\" /p:Platform=AnyCPU";
                                            
                                            proc.Start();
                                           proc.WaitForExit();
                                            if (proc.ExitCode == 0)
                                           {
                                                changeAssemblyPath(assemblyToCheck, frameworkVersion, productName, solutionFileName, platform, file);
                                            }
                                            else
                                            {
                                                    buildFailureLog(file, assemblyInfo, productName);
                                                    CopyDependencyAssemblies(productName, frameworkVersion);
                                                }     
                                            }
                                        }
                                        else
                                        {
                                            // Other platforms build once. EJ products omit the
                                            // Rebuild target and the Platform property, and every
                                            // other product gets both.
                                            logFile = "\"" + logFilePath + "\\" + productName + "_" + app.StudioVerison(frameworkVersion) + ".log\"";
                                            referencePath = ReferencePath(productName);
                                            outputPath = OutputPath();
                                            if (productName.ToLower().Contains("ej"))
                                            {
                                                startInfo.Arguments = solutionFileName + " /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                       + logFile + " /p:Configuration=" + assemblyType + " /p:ReferencePath=\"" + referencePath + "\"";
                                            }
                                            else
                                            {
                                                startInfo.Arguments = solutionFileName + " /t:Rebuild /l:FileLogger,Microsoft.Build.Engine;logfile="
                                                         + logFile + " /p:Configuration=" + assemblyType + " /p:ReferencePath=\"" + referencePath + "\" /p:Platform=AnyCPU";
                                            }
                                            proc.Start();                                           
                                            proc.WaitForExit();
                                            if (proc.ExitCode == 0)
                                            {
                                                changeAssemblyPath(assemblyToCheck, frameworkVersion, productName, solutionFileName, platform, file);
                                            }
                                            else
                                            {
                                                buildFailureLog(file, assemblyInfo, productName);
                                                CopyDependencyAssemblies(productName, frameworkVersion);
                                            }
                                        }
                                        string assemblyTempSourcePath = source + "tempAssemblyInfo.cs";
                                        if (File.Exists(assemblyTempSourcePath) || File.Exists(assemblyTempSourcePath.ToLower()))
                                        {
                                            if (File.Exists(source + "Properties\\AssemblyInfo.cs"))
                                            {
                                                File.Copy(assemblyTempSourcePath, source + "Properties\\AssemblyInfo.cs", true);
                                            }
                                            else
                                            {
                                                File.Copy(assemblyTempSourcePath, source + "AssemblyInfo.cs", true);
                                            }
                                            File.Delete(assemblyTempSourcePath);
                                        }
                                        // Marks the product as handled after any attempt,
                                        // overwriting a false set by a failed copy, so
                                        // FindDependency does not build it again in this run.
                                        hashproducts[productName] = true;
                                        proc.Close();
                                    }
                                    else
                                    {
                                        // Missing source is logged and replaced with the
                                        // precompiled DLL, at most once per product.
                                        if (!dependency.Contains(productName) || dependency[productName].ToString().ToLower() == "false")
                                        {
                                            Logger.LogWriter(solutionFileName + " does not exist. Source does not appear installed for this product.", bmPath + "\\" + bmLogFileName);
                                            Logger.LogWriter(assemblyInfo.Name + " Using precompiled assembly instead.", bmPath + "\\" + bmLogFileName);
                                            CopyDependencyAssemblies(productName, frameworkVersion);
                                        }
                                    }
                                }
                }

                #endregion
            }
            catch (Exception e)
            {
                // An exception here abandons only this product, and control returns to
                // FindDependency. hashproducts is not set on this path, so a later visit of the
                // same product tries again.
                Console.WriteLine("Error - Build Failure", solutionFileName);
                Console.WriteLine("Error occurred during Build Process for {0} \r\n\r\n", solutionFileName);
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }

        }

        /// <summary>
        /// ChangeAssemblyInfo method to change AssemblyInfo.cs for sign assenblies
        /// </summary>
        /// <param name="srcPath"></param>
        private void ChangeAssemblyInfo(string srcPath,string publickey)
        {
            // Rewrites AssemblyInfo.cs in srcPath for signing. It moves the file to
            // tempAssemblyInfo.cs and writes a new copy line by line with delay signing off and
            // the key file set. It then replaces PublicKey= values with the extracted key.
            // BuildProject restores the backup after MSBuild.
            try
            {
                if (Directory.Exists(srcPath))
                {
                    // Builds a verbatim C# string literal, so key C:\keys\k.snk becomes
                    // @"C:\keys\k.snk" and its backslashes need no escaping in the generated
                    // attribute.
                    string strongName="@\""+strongNameKey+"\"";

                    // The root AssemblyInfo.cs is used when present, otherwise the one under
                    // Properties.
                    string AssemblyInfoPath = srcPath + "AssemblyInfo.cs";

                    if (!File.Exists(AssemblyInfoPath))
                        AssemblyInfoPath = srcPath + "Properties\\AssemblyInfo.cs";

                    string tempPath = srcPath + "tempAssemblyInfo.cs";
                    string backupSrcPath = AssemblyInfoPath;
                    StringBuilder assemblyBuilder = new StringBuilder();
                    string assemblyInfoLine = string.Empty;
                    StreamWriter sw;
                    if (File.Exists(AssemblyInfoPath) || File.Exists(AssemblyInfoPath.ToLower()))
                    {
                        // The backup is taken before the original is deleted, and
                        // tempAssemblyInfo.cs is the file BuildProject later copies back.
                        File.Copy(AssemblyInfoPath, tempPath, true);
                        File.Delete(AssemblyInfoPath);
                    }
                    if (File.Exists(backupSrcPath) || File.Exists(backupSrcPath.ToLower()))                   
                    {
                        File.Delete(backupSrcPath);
                        sw = File.CreateText(backupSrcPath);
                    }
                    else
                    {
                        sw = File.CreateText(backupSrcPath);
                    }
                    // The backup is read with the system default encoding, while the replacement
                    // file is written by File.CreateText as UTF-8.
                    using (sw)
                    using (StreamReader sr = new StreamReader(tempPath, System.Text.Encoding.Default))
                    {
                        while ((assemblyInfoLine = sr.ReadLine()) != null)
                        {
                            // Delay signing is switched off so the build signs with the given key
                            // file.
                            if (assemblyInfoLine.Contains("[assembly: AssemblyDelaySign(true)]"))
                            {
                                assemblyInfoLine = "[assembly: AssemblyDelaySign(false)]";
                            }
                            // Any line containing [assembly: AssemblyKeyFile is replaced whole
                            // with the new key-file attribute. Lines that also mention attribute,
                            // such as the AssemblyKeyFileAttribute spelling, are left as they are.
                            if (assemblyInfoLine.Contains("[assembly: AssemblyKeyFile"))
                            {
                                if (!(assemblyInfoLine.ToLower().Contains("attribute")))
                                {
                                    assemblyInfoLine = "[assembly: AssemblyKeyFile("+strongName+")]";
                                }
                            }
                            assemblyBuilder.Append(assemblyInfoLine).AppendLine();
                        }
                        // The whole text is written at once, and WriteLine adds one extra line
                        // break at the end.
                        sw.WriteLine(assemblyBuilder.ToString());
                    }
                    Regex rex = new Regex(@"\r\n");
                    // CR LF pairs are removed so a key split over several output lines becomes one
                    // string.
                    publickey = rex.Replace(publickey, "");
                    string updatedpubKey = File.ReadAllText(AssemblyInfoPath);
                    // The pattern matches PublicKey= followed by a digit, lazily up to the next ],
                    // and the replacement adds back the quote, parenthesis and bracket it
                    // consumed. For example, PublicKey=0024ab")] becomes PublicKey= plus the new
                    // key plus ")].
                    Regex rgx = new Regex("[P|p]ublic[K|k]ey\\s*=\\s*[\\d](.*?)]");
                    MatchCollection matches = rgx.Matches(updatedpubKey);
                    updatedpubKey = rgx.Replace(updatedpubKey, "PublicKey="+ publickey + "\")]");
                    File.WriteAllText(AssemblyInfoPath, updatedpubKey);
                }
            }
            catch (Exception e)
            {

                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }

        #region Changing assemblypath

        /// <summary>
        /// Called after an MSBuild exit code of 0. It uses the product's bin folder when the DLL is
        /// there, otherwise its src\bin folder, copies the DLL through CopyAssemblies and logs
        /// success tagged with the MVC version taken from assemblyTypeMVC.
        /// </summary>
        public void changeAssemblyPath(string assemblyPath, string frameworkVersion, string productName, string solutionFileName, string platform, FileInfo solutionFile)
        {
            FileInfo assemblyInfo = new FileInfo(assemblyPath);
            if (assemblyInfo.Exists)
            {
                // The path is recomputed from the current fields rather than taken from the
                // argument.
                assemblyPath = AssemblyPath(platform, productName);
            }
            else
            {
                assemblyPath = AnotherAssemblyPath(platform, productName);
                // For non-MVC project files, MVC configuration suffixes are stripped from the
                // fallback path; for example, ...\src\bin\Release-MVC4\X.dll becomes
                // ...\src\bin\Release\X.dll.
                if (!solutionFileName.ToLower().Contains("mvc"))
                {
                    assemblyPath = assemblyPath.Replace("-MVC3", "");
                    assemblyPath = assemblyPath.Replace("-MVC4", "");

                }
            }
            CopyAssemblies(assemblyPath, frameworkVersion, productName, solutionFileName);
            // Tags are tested from mvc6 down to mvc3 and applied only to products whose name
            // contains mvc. Because assemblyTypeMVC persists across products, its ending picks the
            // tag, not the current framework.
            if (assemblyTypeMVC.ToLower().EndsWith("mvc6") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC6) Built Successfully", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("{0}(MVC6) Built Successfully \r\n\r\n", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc5") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC5) Built Successfully", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("{0}(MVC5) Built Successfully \r\n\r\n", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc4") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC4) Built Successfully", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("{0}(MVC4) Built Successfully \r\n\r\n", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc3") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC3) Built Successfully", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("{0}(MVC3) Built Successfully \r\n\r\n", solutionFile.Name);
            }
            else
            {
                Logger.LogWriter(solutionFile.Name + " Built Successfully", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("{0} Built Successfully \r\n\r\n", solutionFile.Name);
            }
        }

        /// <summary>
        /// Logs a failed MSBuild run with the same MVC tagging as changeAssemblyPath, then notes
        /// that the precompiled DLL named by fi is used instead. BuildProject performs that copy
        /// right after.
        /// </summary>
        public void buildFailureLog(FileInfo solutionFile, FileInfo fi, string productName)
        {

            if (assemblyTypeMVC.ToLower().EndsWith("mvc6") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC6) Build Failure", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("Error - Build Failure", solutionFile.Name);
                Console.WriteLine("Error occurred during Build Process for {0}(MVC6)", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc5") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC5) Build Failure", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("Error - Build Failure", solutionFile.Name);
                Console.WriteLine("Error occurred during Build Process for {0}(MVC5)", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc4") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC4) Build Failure", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("Error - Build Failure", solutionFile.Name);
                Console.WriteLine("Error occurred during Build Process for {0}(MVC4)", solutionFile.Name);
            }
            else
            if (assemblyTypeMVC.ToLower().EndsWith("mvc3") && productName.ToLower().Contains("mvc"))
            {
                Logger.LogWriter(solutionFile.Name + "(MVC3) Build Failure", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("Error - Build Failure", solutionFile.Name);
                Console.WriteLine("Error occurred during Build Process for {0}(MVC3)", solutionFile.Name);
            }
            else
            {
                Logger.LogWriter(solutionFile.Name + " Build Failure", bmPath + "\\" + bmLogFileName);
                Console.WriteLine("Error - Build Failure", solutionFile.Name);
                Console.WriteLine("Error occurred during Build Process for {0}", solutionFile.Name);
            }
            Console.WriteLine("\r\n");
            Logger.LogWriter(fi.Name + " Using precompiled assembly instead.", bmPath + "\\" + bmLogFileName);
        }

        #endregion

        #region Deleting bin and obj folders

        /// <summary>
        /// Expects the product's src folder with a trailing backslash. For example,
        /// X\Windows\Grid\src\ loses the trailing backslash and then src, giving X\Windows\Grid.
        /// obj is deleted at X\Windows\Grid\src\obj and bin at X\Windows\Grid\bin, the folder
        /// AssemblyPath checks.
        /// </summary>
        private void DeleteBinObjFolders(string solutionPath)
        {
            string objPath = string.Empty;
            string binPath = string.Empty;
            // These Substring calls run outside the try. A path with fewer than two backslashes
            // throws to BuildProject's catch, and the product is not built.
            string solutionDir = solutionPath.Substring(0, solutionPath.LastIndexOf("\\"));
            solutionDir =solutionDir.Substring(0, solutionDir.LastIndexOf("\\"));

            try
            {
                objPath = string.Format(@"{0}obj", solutionPath);
                binPath = string.Format(@"{0}\bin", solutionDir);

                if (System.IO.Directory.Exists(@objPath))
                    System.IO.Directory.Delete(@objPath, true);
                if (System.IO.Directory.Exists(@binPath))
                    System.IO.Directory.Delete(@binPath, true);

            }
            catch (Exception e)
            {

                // A folder that cannot be deleted produces only a warning; the build still runs,
                // and old output may remain.
                Logger.LogWriter("Warning: Unable to delete temp output folder " + objPath, bmPath + "\\" + bmLogFileName);
                Logger.LogWriter("\r\n", bmPath + "\\" + bmLogFileName);

                Console.WriteLine(e.Message);
                Console.WriteLine("Warning: Unable to delete temp output folder {0}", objPath);

                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        #endregion

        #region methods for Copying Dependency Assemblies


        /// <summary>
        /// Places a freshly built DLL into public assemblies, user assemblies and, when app defines
        /// one, the reference folder, plus the Silverlight reference folders for Silverlight paths.
        /// A missing DLL marks the product false in hashproducts and logs a build failure.
        /// </summary>
        private void CopyAssemblies(string assemblyPath, string frameworkVersion, string productName,string solutionFileName)
        {
            try
            {
                string design = string.Empty;
                string publicAssemblies = string.Empty;
                // This local hides the userAssemblies field, which CopyDependencyAssemblies uses
                // instead.
                string userAssemblies = string.Empty;
                string referenceAssemblies = string.Empty;
                string debugSourcePath = string.Empty;
                string debugTargetPath = string.Empty;
                if (File.Exists(assemblyPath))
                {
                    userAssemblies = UserAssemblies(productName);
                    publicAssemblies = PublicAssemblies(frameworkVersion, productName);
                    referenceAssemblies = ReferenceAssemblies(frameworkVersion, productName);
                    FileInfo file = new FileInfo(assemblyPath);
                    if (file.Exists)
                    {
                        precompiledAssembliesPath = PrecompiledAssemblies(productName);
                        // Design DLLs go to the design subfolders, while the public and reference
                        // targets keep the names computed above.
                        if (file.Name.ToLower().Contains("design"))
                        {
                            precompiledAssembliesPath = PrecompiledAssembliesDesign(productName);
                            userAssemblies = UserAssembliesDesign(productName);
                        }
                        file.CopyTo(publicAssemblies, true);
                        file.CopyTo(userAssemblies, true);
                        if (!string.IsNullOrEmpty(app.ReferenceAssemblies(frameworkVersion)))
                        {
                            file.CopyTo(referenceAssemblies, true);
                        }
                        // For Silverlight paths, the Silverlight reference folders receive the
                        // file at precompiledAssembliesPath under the built DLL's file name.
                        if (file.ToString().ToLower().Contains("silverlight"))
                        {
                            design = app.Silverlight4Reference();
                            if (design != string.Empty && design != null)
                            {
                                File.Copy(precompiledAssembliesPath, design + file.Name, true);
                            }
                            design = app.Silverlight3Reference();
                            if (design != string.Empty && design != null)
                            {
                                File.Copy(precompiledAssembliesPath, design + file.Name, true);
                            }
                        }
                        // Debug builds also copy the symbol file, whose path is derived by
                        // replacing dll with pdb; for example, ...\Debug\P.Grid.dll gives
                        // ...\Debug\P.Grid.pdb.
                        if (assemblyType.ToLower() == "debug")
                        {
                            debugSourcePath = assemblyPath.Replace("dll", "pdb");
                            debugTargetPath = userAssemblies.Replace("dll", "pdb");
                            if (File.Exists(debugSourcePath))
                            {
                                File.Copy(debugSourcePath, debugTargetPath, true);
                            }
                        }


                        Logger.LogWriter(file.Name + " Copied to UserAssembly Folder", bmPath + "\\" + bmLogFileName);
                        Logger.LogWriter("\r\n", bmPath + "\\" + bmLogFileName);
                        Console.WriteLine("{0} Copied to UserAssembly Folder . \r\n\r\n", file);
                    }
                }
                else
                {
                    // Missing output is recorded as false, but BuildProject sets the entry to true
                    // after this call returns.
                    hashproducts[productName] = false;
                    Logger.LogWriter("Build Failed for " + assemblyPath, bmPath + "\\" + bmLogFileName);
                    Console.WriteLine("Build Failed for {0}", assemblyPath);
                    Console.WriteLine("\r\n");
                }

            }
            catch (Exception e)
            {

                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        #endregion
       
        /// <summary>
        /// CopyDependencyAssemblies method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        #region This method copies the dependency assemblies
        private void CopyDependencyAssemblies(string productName, string frameworkVersion)
        {
            // Fallback for products that are not built: copies the shipped DLL to the public,
            // reference, Silverlight and user-assembly folders. It tries the normal precompiled
            // path first, then the design variant. Success records the product as true in both
            // dependency and hashproducts; failure records false in hashproducts.
            try
            {
                string design = string.Empty;
                publicAssembliesPath = PublicAssemblies(frameworkVersion, productName);
                precompiledAssembliesPath = PrecompiledAssemblies(productName);
                referenceAssembliesPath = ReferenceAssemblies(frameworkVersion, productName);
                userAssemblies = UserAssemblies(productName);
                FileInfo file;
                if (File.Exists(precompiledAssembliesPath))
                    file = new FileInfo(precompiledAssembliesPath);
                else
                {
                    precompiledAssembliesPath = PrecompiledAssembliesDesign(productName);
                    file = new FileInfo(precompiledAssembliesPath);
                }
                if (file.Exists)
                {
                    // Recorded before the copies, so a copy that throws still leaves the product
                    // marked as copied.
                    dependency[productName] = true;
                    hashproducts[productName] = true;
                    if (file.Name.ToLower().Contains("design"))
                    {
                        precompiledAssembliesPath = PrecompiledAssembliesDesign(productName);
                    }
                    // Targets were computed up front from the product name using the non-design
                    // helpers.
                    File.Copy(precompiledAssembliesPath, publicAssembliesPath, true);
                    if (!string.IsNullOrEmpty(app.ReferenceAssemblies(frameworkVersion)))
                    {
                        File.Copy(precompiledAssembliesPath, referenceAssembliesPath, true);
                    }

                    if (file.ToString().ToLower().Contains("silverlight"))
                    {
                        design = app.Silverlight4Reference();
                        if (design != string.Empty && design != null)
                        {
                            File.Copy(precompiledAssembliesPath, design + file.Name, true);
                        }
                        design = app.Silverlight3Reference();
                        if (design != string.Empty && design != null)
                        {
                            File.Copy(precompiledAssembliesPath, design + file.Name, true);
                        }

                    }

                    if (productName.ToLower().Contains("core") && !preBuilt)
                        File.Copy(precompiledAssembliesPath, userAssemblies, true);

                    if (preBuilt)
                        File.Copy(precompiledAssembliesPath, userAssemblies, true);

                    // Every successful call ends with the precompiled file in the user-assemblies
                    // path.
                    File.Copy(precompiledAssembliesPath, userAssemblies, true);

                    Logger.LogWriter(file.Name + " Copied from PreCompiledAssemblies to UserAssembly Folder.", bmPath + "\\" + bmLogFileName);
                    Logger.LogWriter("\r\n", bmPath + "\\" + bmLogFileName);
                    Console.WriteLine("({0}) Copied from PreCompiledAssemblies to UserAssembly Folder.", file.Name);
                    Console.WriteLine("\r\n");

                }
                else
                {
                    hashproducts[productName] = false;
                    // Framework 3.5 with a Silverlight file name fails without any message; every
                    // other miss is logged and printed.
                    if (frameworkVersion == "3.5" && file.Name.ToLower().Contains("silverlight"))
                    {
                        // do not do anything
                    }
                    else
                    {
                        Logger.LogWriter(file.Name + " does not exist in PreCompiledAssemblies.", bmPath + "\\" + bmLogFileName);
                        Logger.LogWriter("\r\n", bmPath + "\\" + bmLogFileName);
                        Console.WriteLine("({0}) does not exist in PreCompiledAssemblies.", file.Name);
                        Console.WriteLine("\r\n");
                    }
                }
            }
            catch (Exception e)
            {              

                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        #endregion

        #region Methods for source file location , target location , reference location for dependency assemblies
        /// <summary>
        /// SolutionName method
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="productName"></param>
        /// <param name="fullproductName"></param>
        /// <returns>string</returns>
        private string SolutionName(string platform, string productName, string fullproductName)
        {
            // Full project path: install root, platform, product folder, src, then the file name.
            // Client-profile products without wpf use the Base folder, so Tools.ClientProfile
            // under Windows resolves to ...\Windows\Tools.Base\src\ plus the file name.
            if (productName.ToLower().Contains("clientprofile")&&!productName.ToLower().Contains("wpf"))
                return app.ESStudioPath + platform + "\\" + productName.Replace("ClientProfile", "Base") + "\\src\\" + fullproductName;
            else
                return app.ESStudioPath + platform + "\\" + productName + "\\src\\" + fullproductName;
        }

        /// <summary>
        /// AssemblyPath Method to get Built assembly path
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="productName"></param>
        /// <returns>string</returns>
        private string AssemblyPath(string platform, string productName)
        {
            // Expected build output under the product's bin\<configuration> folder. For
            // client-profile products only the folder uses Base and the file keeps ClientProfile,
            // giving ...\Tools.Base\bin\Debug\ plus the prefixed Tools.ClientProfile.dll. MVC
            // products use assemblyTypeMVC as the folder once it is set.
            if (productName.ToLower().Contains("clientprofile") && !productName.ToLower().Contains("wpf"))
                return app.ESStudioPath + platform + "\\" + productName.Replace("ClientProfile", "Base") + "\\bin\\" + assemblyType + "\\Syncfusion." + productName + ".dll";
            else if (productName.ToLower().Contains("mvc") && !string.IsNullOrEmpty(assemblyTypeMVC))
                return app.ESStudioPath + platform + "\\" + productName + "\\bin\\" + assemblyTypeMVC + "\\Syncfusion." + productName + ".dll";
            else
                return app.ESStudioPath + platform + "\\" + productName + "\\bin\\" + assemblyType + "\\Syncfusion." + productName + ".dll";

        }
        /// <summary>
        /// AnotherAssemblyPath method to get another Built assembly path
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="productName"></param>
        /// <returns>string</returns>
        private string AnotherAssemblyPath(string platform, string productName)
        {

            // Second location that changeAssemblyPath tries: src\bin\<configuration> inside the
            // product folder.
            if (productName.ToLower().Contains("mvc") && !string.IsNullOrEmpty(assemblyTypeMVC))
                return app.ESStudioPath + platform + "\\" + productName + "\\src\\bin\\" + assemblyTypeMVC + "\\Syncfusion." + productName + ".dll";
            else
                return app.ESStudioPath + platform + "\\" + productName + "\\src\\bin\\" + assemblyType + "\\Syncfusion." + productName + ".dll";
        }

        private string AnotherAssemblyPathObj(string platform, string productName)
        {
            if (productName.ToLower().Contains("mvc") && !string.IsNullOrEmpty(assemblyTypeMVC))
                return app.ESStudioPath + platform + "\\" + productName + "\\src\\obj\\" + assemblyTypeMVC + "\\Syncfusion." + productName + ".dll";
            else
                return app.ESStudioPath + platform + "\\" + productName + "\\src\\obj\\" + assemblyType + "\\Syncfusion." + productName + ".dll";
        }


        /// <summary>
        /// PrecompiledAssemblies method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string PrecompiledAssemblies(string productName)
        {
            // Returns the location of a shipped DLL; the rules are tested top to bottom and the
            // first match wins. MVC names, matched case-sensitively as MVC or Mvc, pick MVC6,
            // MVC5, MVC4 or else MVC3 from the ending of assemblyTypeMVC. For example, an
            // assemblyTypeMVC of Release falls through to MVC3.
            if (productName.Contains("MVC") || productName.Contains("Mvc"))
            {
                if (assemblyTypeMVC.ToLower().EndsWith("mvc6"))
                {
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\MVC\MVC6\Syncfusion." + productName + ".dll";
                }
               else
                if (assemblyTypeMVC.ToLower().EndsWith("mvc5"))
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\MVC\MVC5\Syncfusion." + productName + ".dll";
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc4"))
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\MVC\MVC4\Syncfusion." + productName + ".dll";
                else
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\MVC\MVC3\Syncfusion." + productName + ".dll";
            }
            else if ((productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight")) || productName.ToLower().Contains("theming"))
            {
                // Silverlight (not WPSilverlight) and theming products use the 5.0 or 4.0 folder
                // according to isSL5Projects.
                if (isSL5Projects)
                {
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\Syncfusion." + productName + ".dll";
                }
                else
                {
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\Syncfusion." + productName + ".dll";
                }
               
            }
            else if (productName.ToLower().Contains("winrt"))
            {
                // WinRT DLLs come from the SDK references folder: 8.1 at framework 4.5.1 and 8.0
                // otherwise.
                if (frameworkVersion.Equals("4.5.1"))
                    return app.StudioPath() + @"WinRT\8.1\SDK\References\CommonConfiguration\neutral\Syncfusion." + productName + ".dll";
                else
                    return app.StudioPath() + @"WinRT\8.0\SDK\References\CommonConfiguration\neutral\Syncfusion." + productName + ".dll";
            }
            else if (productName.ToLower().Contains("wp8"))
            {
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.0\Syncfusion." + productName + ".dll";
            }
            else if (productName.ToLower().Contains("wpsilverlight"))
            {
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.1\Silverlight\Syncfusion." + productName + ".dll";
            }
             else if (productName.ToLower().Contains("uwp") && frameworkVersion.Equals("4.6"))
                    return app.StudioPath() + @"Universal Windows\10.0\SDK\References\CommonConfiguration\neutral\Syncfusion." + productName + ".dll";
            else if ((productName.ToLower().Contains("wp") && !productName.ToLower().Contains("wpf") && !productName.ToLower().Contains("wpsilverlight")) || productName.ToLower().Contains("wp8"))
            {
                return app.StudioPath() + @"Assemblies for Windows Phone\8.1\Syncfusion." + productName + ".dll";
            }
           
            else
            {
                
                // Default rule: the precompiled folder for the current version and framework. For
                // example, framework 4.0 gives precompiledassemblies\<version>\4.0\ plus the
                // prefixed DLL name under app.StudioPath().
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\Syncfusion." + productName + ".dll";
            }
                
        }


        /// <summary>
        /// PrecompiledAssembliesDesign method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string PrecompiledAssembliesDesign(string productName)
        {
            // Design-time counterpart of PrecompiledAssemblies, used when the normal file is
            // missing or the file name contains design. It applies the same test order without the
            // MVC, WinRT and UWP rules and ends in the framework's design folder.
            if (productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight"))
            {
                if (isSL5Projects)
                {
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\design\Syncfusion." + productName + ".dll";
                }
                else
                {
                    return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\design\Syncfusion." + productName + ".dll";
                }
            }
            else if (productName.ToLower().Contains("wp8"))
            {
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.0\Design\Syncfusion." + productName + ".dll";
            }
            else if (productName.ToLower().Contains("wpsilverlight"))
            {
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.1\Silverlight\Design\Syncfusion." + productName + ".dll";
            }
            else
            {
                return app.StudioPath() + @"precompiledassemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\design\Syncfusion." + productName + ".dll";

            }          
        }

        /// <summary>
        /// UserAssemblies method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string UserAssemblies(string productName)
        {

            // As a side effect, this creates the framework\configuration folder on every call,
            // plus a design subfolder for design names, before choosing the target. It returns the
            // full DLL path.
            if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType))
            {
                System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType);
            }
            if (productName.ToLower().Contains("design"))
            {

                System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType + @"\design");
            }
            // MVC names go to MVC\<configuration>\MVC6 through MVC3 according to the ending of
            // assemblyTypeMVC, creating the folder if needed. If no ending matches, the name falls
            // through to the Silverlight and default rules.
            if (productName.Contains("MVC") || productName.Contains("Mvc"))
            {
                if (assemblyTypeMVC.ToLower().EndsWith("mvc6"))
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC6"))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC6");
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC6\Syncfusion." + productName + ".dll";

                }
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc5"))
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC5"))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC5");
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC5\Syncfusion." + productName + ".dll";
                }
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc4"))
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC4"))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC4");
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC4\Syncfusion." + productName + ".dll";
                }
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc3"))
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC3"))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC3");
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\MVC\" + assemblyType + @"\MVC3\Syncfusion." + productName + ".dll";
                }
            }
            // Silverlight (not WPSilverlight) and theming products go under Silverlight\5.0 or
            // Silverlight\4.0 according to isSL5Projects.
            if ((productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight")) || productName.ToLower().Contains("theming"))
            {
                if (isSL5Projects)
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\" + assemblyType))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\" + assemblyType);
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\" + assemblyType + @"\Syncfusion." + productName + ".dll";
                }
                else
                {
                    if (!System.IO.Directory.Exists(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\" + assemblyType))
                    {
                        System.IO.Directory.CreateDirectory(app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\" + assemblyType);
                    }
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\" + assemblyType + @"\Syncfusion." + productName + ".dll";
                }
            }
            else
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType + @"\Syncfusion." + productName + ".dll";
           
        }

        /// <summary>
        /// UserAssembliesDesign method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string UserAssembliesDesign(string productName)
        {

            // Returns design target paths. Unlike UserAssemblies it creates no folders, so a copy
            // into a missing folder throws, and the caller's catch logs it.
            if (productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight"))
            {
                if (isSL5Projects)
                {
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\5.0\" + assemblyType + @"\design\Syncfusion." + productName + ".dll";
                }
                else
                {
                    return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Silverlight\4.0\" + assemblyType + @"\design\Syncfusion." + productName + ".dll";
                }
            }
            else if (productName.ToLower().Contains("wp8"))
            {
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.0\" + assemblyType + @"\Design\Syncfusion." + productName + ".dll";
            }
            else if (productName.ToLower().Contains("wpsilverlight"))
            {
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\Windows Phone\8.1\" + assemblyType + @"\Silverlight\Design\Syncfusion." + productName + ".dll";
            }
            else
            {
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType + @"\design\Syncfusion." + productName + ".dll";

            }      
          
        }

        /// <summary>
        /// ReferencePath method
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string ReferencePath(string productName)
        {
            // Builds the MSBuild ReferencePath value, a semicolon-separated list that always
            // starts with the framework's user-assemblies folder so earlier-built dependencies
            // resolve. MVC, Silverlight and olap.base products get one more folder. For example,
            // MVC5 with Debug gives
            // <root>UserAssemblies\<ver>\4.5\Debug;<root>UserAssemblies\<ver>\MVC\Debug\MVC5.
            if (productName.Contains("MVC") || productName.Contains("Mvc"))
            {
                if (assemblyTypeMVC.ToLower().EndsWith("mvc6"))
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\MVC\"
                 + assemblyType
                 + @"\MVC6";
                }
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc5"))
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\MVC\"
                 + assemblyType
                 + @"\MVC5";
                }
                else if (assemblyTypeMVC.ToLower().EndsWith("mvc4"))
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\MVC\"
                 + assemblyType
                 + @"\MVC4";
                }
                else
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\MVC\"
                 + assemblyType
                 + @"\MVC3";
                }
            }
            else if ((productName.ToLower().Contains("silverlight") && !productName.ToLower().Contains("wpsilverlight")) || productName.ToLower().Contains("theming"))
            {
                if (isSL5Projects)
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\Silverlight\5.0\"
                 + assemblyType;
                }
                else
                {
                    return app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                   + @"\" + frameworkVersion
                   + @"\" + assemblyType
                   + @";"
                   + app.StudioPath()
                   + @"UserAssemblies\"
                   + app.ESCurrentVersion
                 + @"\Silverlight\4.0\"
                 + assemblyType;
                }
            }
            else if (productName.ToLower().Contains("olap.base") && !frameworkVersion.Equals("3.5"))
            {

                // olap.base at any framework other than 3.5 also searches the ADOMD.NET folder
                // under Program Files.
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType + @";" + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Microsoft.NET\\ADOMD.NET\\100";
            }
            else
                return app.StudioPath() + @"UserAssemblies\" + app.ESCurrentVersion + @"\" + frameworkVersion + @"\" + assemblyType;

            
        }


        /// <summary>
        /// OutputPath method
        /// </summary>
        /// <param name="frameworkVersion"></param>
        /// <returns></returns>
        private string OutputPath()
        {
            return app.StudioPath()
                    + @"UserAssemblies/"
                    + app.ESCurrentVersion
                    + @"/" + frameworkVersion
                    + @"/" + assemblyType + @"/";
        }

        /// <summary>
        /// PublicAssemblies method
        /// </summary>
        /// <param name="frameworkVersion"></param>
        /// <param name="productName"></param>
        /// <returns></returns>
        private string PublicAssemblies(string frameworkVersion, string productName)
        {
            // Joins the app's public-assemblies folder, a backslash and the DLL file name.
            return app.PublicAssemblies(frameworkVersion) + "\\Syncfusion." + productName + ".dll";
        }


        /// <summary>
        /// ReferenceAssemblies method
        /// </summary>
        /// <param name="frameworkVersion"></param>
        /// <param name="productName"></param>
        /// <returns></returns> 
        private string ReferenceAssemblies(string frameworkVersion, string productName)
        {
            // No separator is inserted here, so the folder value from app.ReferenceAssemblies is
            // joined directly to the file name.
            return app.ReferenceAssemblies(frameworkVersion) + @"Syncfusion." + productName + ".dll";
        }
        #endregion Methods for source file location , target location , reference location

        #region common For Log File
        private string buildManagerPath()
        {
            return app.StudioPath() + @"Utilities\Build Manager";
        }
        /// <summary>
        /// Maps each supported framework version to its own log file name; any unlisted version,
        /// including all, returns an empty string.
        /// </summary>
        public string builgLogPath(string frameworkVersion)
        {
            string bmLogFileName = string.Empty;
            if (frameworkVersion == "2.0")
            {
                bmLogFileName = @"BuildManager_2005.log";
            }

            if (frameworkVersion == "3.5")
            {
                bmLogFileName = @"BuildManager_2008.log";
            }
            if (frameworkVersion == "4.0")
            {
                bmLogFileName = @"BuildManager_2010.log";
            }

            if (frameworkVersion == "4.5")
            {
                bmLogFileName = @"BuildManager_2012.log";
            }
            if (frameworkVersion == "4.5.1")
            {
                bmLogFileName = @"BuildManager_2013.log";
            }
            if (frameworkVersion == "4.6")
            {
                bmLogFileName = @"BuildManager_2015.log";
            }
            return bmLogFileName;
        }
        #endregion
        /// <summary>
        /// To Get Public Key.
        /// </summary>      

        #region Get Public key

        #region for public key change
        public void PublicKeyChangeAssemblyInfo()
        {
            // Extracts the public key of strongNameKey with sn.exe, like the signing step in
            // BuildProject but without the tools-subfolder fallbacks, and stores it in the
            // publickey field. The method has no try block, so registry, process and file errors
            // reach the caller.
            string registrypath = "SOFTWARE\\Microsoft\\Microsoft SDKs\\Windows";
            RegistryKey sdksKey = Registry.LocalMachine.OpenSubKey(registrypath);
            string[] subkeys = sdksKey?.GetSubKeyNames();
            string installedFolderPath = string.Empty;
            if (sdksKey != null)
            {
                foreach (string name in subkeys)
                {
                    if (name[0] == 'v')
                    {
                        RegistryKey sdkKey = Registry.LocalMachine.OpenSubKey(registrypath + "\\" + name);
                        installedFolderPath = (string)sdkKey.GetValue("InstallationFolder");
                    }
                }
            }
            ProcessStartInfo process = new ProcessStartInfo();
            process.FileName = installedFolderPath + "Bin\\sn.exe";
            process.UseShellExecute = false;
            process.CreateNoWindow = false;
            process.WindowStyle = ProcessWindowStyle.Hidden;
            process.RedirectStandardOutput = true;
            // Needs strongNameKey to be set and at least four characters long; the temporary file
            // name is built the same way as in BuildProject.
            string tempKey = strongNameKey.Insert((strongNameKey.Length - 4), "1");
            process.Arguments = "-p \"" + strongNameKey + "\" \"" + tempKey + "\"";
            using (Process extract = Process.Start(process))
                extract.WaitForExit();

            process.Arguments = "-tp \"" + tempKey + "\"";
            Process p = Process.Start(process);
            
            p.WaitForExit();
            using (StreamReader SN_output = p.StandardOutput)
            {
                var output = SN_output.ReadToEnd();
                // Captures runs of lines that start with a digit after a line break. When there
                // are several matches, the last one is kept.
                Regex rex = new Regex("\\r\\n[\\d]\\w+((.*?)\\r*\\n+[\\d]\\w+)*");
                MatchCollection mcollection = rex.Matches(output);
                foreach (Match m in mcollection)
                {
                    publickey = m.ToString();
                }
            }
            // The temporary public-key file is removed once its output has been read.
            File.Delete(tempKey);
        }
        #endregion
        #endregion

        /// <summary>
        /// Rewrites the version block in an MVC project's AssemblyInfo.cs. AssemblyFileVersion
        /// attributes are removed, and an existing #if ... #endif version block is replaced by one
        /// that chooses AssemblyVersion by framework and MVC symbols. The root file is used when
        /// present, otherwise the Properties one.
        /// </summary>
        private void ChangeAssemblyVersion(string srcPath)
        {
            try
            {
                string versionText = null;          
                string assemblyInfoText = string.Empty;
                if (File.Exists(srcPath + "AssemblyInfo.cs"))
                    assemblyInfoText = File.ReadAllText(srcPath + "AssemblyInfo.cs");
                else
                    assemblyInfoText = File.ReadAllText(srcPath + "Properties\\AssemblyInfo.cs");

                StringBuilder assemblyVersionText = new StringBuilder();
                // The current version must have four dot-separated parts. With fewer, the indexing
                // below throws and the catch logs it, leaving the file unchanged.
                string[] EssentialStudioVersion = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber.Split('.');
                assemblyVersionText.AppendLine("#if (SyncfusionFramework4_6 && MVC6)");
                assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "600." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                assemblyVersionText.AppendLine("#elif (SyncfusionFramework4_5 && MVC5)");
                assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "500." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                assemblyVersionText.AppendLine("#elif (SyncfusionFramework4_0 && MVC4)");
                assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "400." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                assemblyVersionText.AppendLine("#elif (SyncfusionFramework4_0 && MVC3)");
                assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "300." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                assemblyVersionText.AppendLine("#else");
                assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "400." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                assemblyVersionText.AppendLine("#endif");
                // The inner pattern drops AssemblyFileVersion attributes whose parts have up to
                // three digits each (nine for the last). The outer pattern replaces a whole #if
                // ... #endif block only when everything between the two markers is drawn from the
                // listed tokens, so a block holding other text, such as a comment, is left as it
                // is.
                assemblyInfoText = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(assemblyInfoText, @"\s*\[assembly\s*\:\s*AssemblyFileVersion\s*\(\s*\""[\d]{0,3}\.[\d]{0,3}\.[\d]{0,3}\.[\d]{0,9}\""\s*\)\s*\]", "", System.Text.RegularExpressions.RegexOptions.Singleline),
                    @"#if(\s|\()*SyncfusionFramework\d_\d(\s|&&|\)|MVC4|Mvc4|mvc4|\d)(\[|\n|\s|assembly|:|AssemblyVersion|\(|\)|\""|\.|\d|\]|#elif|\(|SyncfusionFramework\d_\d|&&|MVC|Mvc|mvc|#else)*#endif", assemblyVersionText.ToString(), System.Text.RegularExpressions.RegexOptions.Singleline);
                if (File.Exists(srcPath + "AssemblyInfo.cs"))
                    File.WriteAllText(srcPath + "AssemblyInfo.cs", assemblyInfoText);
                else
                   File.WriteAllText(srcPath + "Properties\\AssemblyInfo.cs", assemblyInfoText);
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }

        /// <summary>
        /// Silverlight counterpart of ChangeAssemblyVersion, used for Silverlight design projects.
        /// It writes a Silverlight5/Silverlight4 block whose #else falls back to the 500 variant in
        /// SL5 runs and to the 400 variant otherwise.
        /// </summary>
        private void ChangeAssemblyVersionSL(string srcPath)
        {
            try
            {
                string versionText = null;
                string assemblyInfoText = string.Empty;
                if (File.Exists(srcPath + "AssemblyInfo.cs"))
                    assemblyInfoText = File.ReadAllText(srcPath + "AssemblyInfo.cs");
                else
                    assemblyInfoText = File.ReadAllText(srcPath + "Properties\\AssemblyInfo.cs");
                StringBuilder assemblyVersionText = new StringBuilder();
                string[] EssentialStudioVersion = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber.Split('.');

                if (isSL5Projects)
                {
                    assemblyVersionText.AppendLine("#if (SyncfusionFramework4_0 && Silverlight5)");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "500." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#elif (SyncfusionFramework4_0 && Silverlight4)");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "400." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#else");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "500." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#endif");
                }
                else
                {
                    assemblyVersionText.AppendLine("#if (SyncfusionFramework4_0 && Silverlight5)");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "500." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#elif (SyncfusionFramework4_0 && Silverlight4)");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "400." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#else");
                    assemblyVersionText.AppendLine("[assembly: AssemblyVersion(\"" + (EssentialStudioVersion[0] + "." + EssentialStudioVersion[1] + "400." + EssentialStudioVersion[2] + "." + EssentialStudioVersion[3] + "\")]"));
                    assemblyVersionText.AppendLine("#endif");
                }
                // Uses the same two-stage replacement as ChangeAssemblyVersion, with Silverlight
                // tokens allowed inside the block instead of MVC ones.
                assemblyInfoText = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(assemblyInfoText, @"\s*\[assembly\s*\:\s*AssemblyFileVersion\s*\(\s*\""[\d]{0,3}\.[\d]{0,3}\.[\d]{0,3}\.[\d]{0,9}\""\s*\)\s*\]", "", System.Text.RegularExpressions.RegexOptions.Singleline),
                    @"#if(\s|\()*SyncfusionFramework\d_\d(\s|&&|\)|Silverlight5|silverlight5|\d)(\[|\n|\s|assembly|:|AssemblyVersion|\(|\)|\""|\.|\d|\]|#elif|\(|SyncfusionFramework\d_\d|&&|Silverlight|silverlight|#else)*#endif", assemblyVersionText.ToString(), System.Text.RegularExpressions.RegexOptions.Singleline);

                if (File.Exists(srcPath + "AssemblyInfo.cs"))
                    File.WriteAllText(srcPath + "AssemblyInfo.cs", assemblyInfoText);
                else
                    File.WriteAllText(srcPath + "Properties\\AssemblyInfo.cs", assemblyInfoText);
            }
            catch (Exception e)
            {
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }
        }

        /// <summary>
        /// Builds an MVC product for 4.6 with batch files instead of MSBuild. sourcePath is the
        /// product folder with a trailing backslash, and Directory.GetParent returns that same
        /// folder for such a path. One .Parent therefore reaches the platform folder, where
        /// IOBuild.BAT is looked for, and the MVC6 staging folder lands beside the install root.
        /// For example, X\Src\EJ.MVC\EJ.MVC\ gives X\Src\EJ.MVC\IOBuild.BAT and X\MVC6.
        /// </summary>
        public void MVC6ProjectsCompilation(string sourcePath, string productName,string userProfile)
        {
            if (File.Exists(Directory.GetParent(sourcePath).Parent.FullName + "\\IOBuild.BAT"))
            {
                RunBatchFiles(Directory.GetParent(sourcePath).Parent.FullName + "\\IOBuild.BAT", productName);
            }
            // All three batch files must be present; otherwise nothing more happens, and no
            // success or failure is logged.
            if (File.Exists(sourcePath + "restore.bat") && File.Exists(sourcePath + "package.bat") && File.Exists(sourcePath + "copy-package.bat"))
            {
                string sourceEjPath = string.Empty;
                string targetEjPath = string.Empty;
                // The project's files go into the staging folder, the three batch files run there
                // in order, and then everything is moved back into sourcePath.
                DirectoryCopy(sourcePath, Directory.GetParent(Directory.GetParent(sourcePath).Parent.FullName).Parent.FullName + "\\MVC6", true);
                RunBatchFiles(Directory.GetParent(Directory.GetParent(sourcePath).Parent.FullName).Parent.FullName + "\\MVC6\\restore.bat", productName);
                RunBatchFiles(Directory.GetParent(Directory.GetParent(sourcePath).Parent.FullName).Parent.FullName + "\\MVC6\\package.bat", productName);
                RunBatchFiles(Directory.GetParent(Directory.GetParent(sourcePath).Parent.FullName).Parent.FullName + "\\MVC6\\copy-package.bat", productName);
                DirectoryCopy(Directory.GetParent(Directory.GetParent(sourcePath).Parent.FullName).Parent.FullName + "\\MVC6", sourcePath, true);
                // Any cached NuGet package folder for this product under the user profile is
                // deleted before the new output is copied in.
                string nugetPackagePath = userProfile + "\\.nuget\\packages\\Syncfusion." + productName;
                if (Directory.Exists(nugetPackagePath))
                {
                    Directory.Delete(nugetPackagePath, true);
                }
                // Success is judged by the bin\<prefix>.<product> folder existing with at least
                // one subfolder. Its files are then copied, keeping their relative folders, into
                // the NuGet cache and into UserAssemblies\<version>\4.6\MVC6 Packages.
                if (Directory.Exists(sourcePath + "bin\\Syncfusion." + productName) && Directory.GetDirectories(sourcePath + "bin\\Syncfusion." + productName, "*.*").Length>0)
                {
                    DirectoryInfo d = new DirectoryInfo(sourcePath + "bin\\Syncfusion." + productName);
                    FileInfo[] Files = d.GetFiles("*.*", System.IO.SearchOption.AllDirectories);
                    string destinationPath = string.Empty;
                    foreach (FileInfo file in Files)
                    {
                        // Each file's folder is mapped onto the cache by replacing the bin prefix;
                        // for example, ...\bin\P.Grid.MVC\lib\x becomes <cache>\lib\x.
                        destinationPath = file.Directory.ToString().Replace(sourcePath + "bin\\Syncfusion." + productName, nugetPackagePath);
                        if (!Directory.Exists(destinationPath))
                        {
                            Directory.CreateDirectory(destinationPath);
                        }
                        File.Copy(file.FullName, destinationPath + "\\" + file.Name, true);
                    }
                    destinationPath = app.StudioPath()
                    + @"UserAssemblies\"
                    + app.ESCurrentVersion
                    + @"\4.6\MVC6 Packages\Syncfusion."
                    + productName;
                    
                    // The folder tree is created first, and then every file is copied into it with
                    // overwrite.
                    string[] dirs = Directory.GetDirectories(sourcePath + "bin\\Syncfusion."+productName, "*", SearchOption.AllDirectories);
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        string dir = dirs[i];
                        sourceEjPath = dir.Replace(sourcePath + "bin\\Syncfusion." + productName, destinationPath);
                        Directory.CreateDirectory(sourceEjPath);
                    }
                    dirs = Directory.GetFiles(sourcePath + "bin\\Syncfusion." + productName, "*.*", SearchOption.AllDirectories);
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        string file = dirs[i];
                        sourceEjPath = file.Replace(sourcePath + "bin\\Syncfusion." + productName, destinationPath);
                        File.Copy(file, sourceEjPath, true);
                    }

                    Logger.LogWriter("Syncfusion." + productName + " Copied to UserAssembly Folder", bmPath + "\\" + bmLogFileName);
                    Console.WriteLine("{0} Copied to UserAssembly Folder . \r\n\r\n", sourcePath + "bin\\Syncfusion." + productName);

                    Logger.LogWriter("Syncfusion." + productName + "(MVC6) Built Successfully", bmPath + "\\" + bmLogFileName);
                    Console.WriteLine("{0}(MVC6) Built Successfully \r\n\r\n", "Syncfusion." + productName);
                }
                else
                {
                    Logger.LogWriter("Syncfusion." + productName + "(MVC6) Build Failure", bmPath + "\\" + bmLogFileName);
                    Console.WriteLine("Error - Build Failure", "Syncfusion." + productName);
                    Console.WriteLine("Error occurred during Build Process for {0}(MVC6)", "Syncfusion." + productName);
                }
                
            } 
        }

        /// <summary>
        /// FileInfo.MoveTo is used, so after a run the source keeps only empty folders, and the
        /// method recurses when copySubDirs is true. MoveTo throws if a target file already exists;
        /// the catch logs it, and that folder's remaining files and subfolders are not processed.
        /// </summary>
        private void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            try
            {
                // Get the subdirectories for the specified directory.
                DirectoryInfo dir = new DirectoryInfo(sourceDirName);
                DirectoryInfo[] dirs = dir.GetDirectories();
                // If the destination directory doesn't exist, create it. 
                if (!Directory.Exists(destDirName))
                {
                    Directory.CreateDirectory(destDirName);
                }

                // Get the files in the directory and move them to the new location.
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    string temppath = System.IO.Path.Combine(destDirName, file.Name);
                    file.MoveTo(temppath);
                }

                // If copying subdirectories, move them and their contents to new location. 
                if (copySubDirs)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string temppath = System.IO.Path.Combine(destDirName, subdir.Name);
                        DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                    }
                }
            }
            catch (Exception e)
            {

                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + e.Message + "\r\n\r\n" + new string('*', 65));
            }

        }

        /// <summary>
        /// Runs one batch file with its own folder as the working directory and appends its
        /// standard output to logFilePath\&lt;product&gt;(MVC6).log. A missing batch file is
        /// skipped without any message.
        /// </summary>
        public void RunBatchFiles(string batchFile, string product)
        {
            if (File.Exists(batchFile))
            {
                string LogFile = logFilePath + "\\" + product + "(MVC6).log";
                // Set up the ProcessStartInfo class properties
                var start = new ProcessStartInfo(batchFile);

                // Create the process
                Process process = new Process();
                process.StartInfo = start;

                start.UseShellExecute = false;
                start.CreateNoWindow = false;
                start.RedirectStandardOutput = true;
                start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                // Environment.CurrentDirectory is process-wide and is not restored, so later
                // relative paths such as BuildManager.log resolve against the batch file's folder.
                Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(start.FileName);

                // start the process
                process.Start();

                // pull the contents of its STDOUT into a string
                string output = process.StandardOutput.ReadToEnd();

                // append the STDOUT contents to the log file
                System.IO.File.AppendAllText(LogFile, output);
                // Reading all output before WaitForExit keeps a full output pipe from blocking the
                // batch file.
                process.WaitForExit();
            }
        }
    }

}
