/*
 * Runs the build manager console against a made-up install, one Machine per test, disposed at the
 * end of each. MakeStudio registers the install, the build tools, the common files and the SDK,
 * writes two products through Product, and deploys the console. Build then runs the console with
 * its switches and returns what it printed. The tests check that printout, the assemblies in the
 * version's output folder and, when a key is given, the public keys those assemblies carry.
 */
namespace Tests
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using Xunit;

    /// <summary>
    /// BuildManagerConsole on a made-up install whose products build with xbuild through the
    /// MSBuild stand-in.
    /// </summary>
    public class BuildManagerTests
    {
        private const string Output = "UserAssemblies/" + CustomActionTests.Version + "/4.0/Release/";

        /// <summary>
        /// Every product's AssemblyInfo.cs names no key file; the signing test compares the file
        /// with this text after a keyed build, so that build is expected to leave the source as
        /// written.
        /// </summary>
        private const string KeylessAssemblyInfo = "using System.Reflection;\r\n[assembly: AssemblyKeyFile(\"\")]\r\n";

        private const string Precompiled = "precompiledassemblies/" + CustomActionTests.Version + "/4.0/";

        /// <summary>
        /// Registers the studio, MSBuild, the common files and the Windows SDK, deploys the console
        /// with the MSBuild and sn stand-ins, and writes Shared.Base and Grid.Windows, which
        /// depends on it.
        /// </summary>
        internal static string MakeStudio(Machine machine)
        {
            // Registers this version as installed, with the install folder as the key's value; the
            // window test that skips MakeStudio expects "Version unknown" instead.
            machine.SetKey(CustomActionTests.Suite + @"InstalledVersions\" + CustomActionTests.Version, "", machine.Install);
            // The framework 2.0 test later points its own tools key at this same msbuild folder.
            machine.SetKey(@"HKLM\SOFTWARE\Microsoft\MSBuild\ToolsVersions\4.0", "MSBuildToolsPath", machine.Deploy("MSBuild", "msbuild"));
            machine.SetKey(@"HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion", "CommonFilesDir", machine.Root + "common");
            machine.Folder(@"common\Microsoft Shared\MSEnv\PublicAssemblies");
            machine.SetKey(@"HKLM\SOFTWARE\Microsoft\Microsoft SDKs\Windows\v7.0A", "InstallationFolder", machine.Root + "sdk/");
            machine.Deploy("sn", @"sdk\Bin");
            // Grid.Windows references Shared.Base and its Table derives from Shared.Thing, so it
            // compiles only once Shared.Base has been built and can be found.
            Product(machine, "Base", "Shared.Base", null, "namespace Shared { public class Thing { } }");
            Product(machine, "Windows", "Grid.Windows", "Shared.Base", "namespace Grid { public class Table : Shared.Thing { } }");
            return machine.Deploy("BuildManagerConsole", @"install\Utilities\Build Manager") + "BuildManagerConsole.exe";
        }

        /// <summary>
        /// Writes a product's source as the install has it: its solution and project for a Visual
        /// Studio year (2010 unless given) in
        /// src (with an Src folder beside it, which the discovery looks for), referencing the product it depends on.
        /// </summary>
        internal static void Product(Machine machine, string platform, string name, string dependency, string code, string year = "2010")
        {
            // For platform Windows and name Grid.Windows this is install\Windows\Grid.Windows\src;
            // the returned path serves as a prefix for the file names below.
            string source = machine.Folder(@"install\" + platform + @"\" + name + @"\src");
            // On a case-sensitive file system src and Src are two folders, and the files go only
            // into src.
            machine.Folder(@"install\" + platform + @"\" + name + @"\Src");

            File.WriteAllText(source + "Syncfusion." + name + "_" + year + ".sln", string.Empty);
            // The library is built into ..\bin\$(Configuration)\, which for Release is
            // install\<platform>\<name>\bin\Release\, the bin folder the missing-arguments test
            // checks for. The dependency is referenced by assembly name alone, with no hint path.
            File.WriteAllText(source + "Syncfusion." + name + "_" + year + ".csproj", "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup>"
                + "<OutputType>Library</OutputType><AssemblyName>Syncfusion." + name + "</AssemblyName><TargetFrameworkVersion>v4.0</TargetFrameworkVersion>"
                + "<OutputPath>..\\bin\\$(Configuration)\\</OutputPath></PropertyGroup><ItemGroup><Reference Include=\"System\" />"
                + (dependency == null ? string.Empty : "<Reference Include=\"Syncfusion." + dependency + "\" />")
                + "<Compile Include=\"AssemblyInfo.cs\" /><Compile Include=\"Code.cs\" /></ItemGroup><Import Project=\"$(MSBuildToolsPath)\\Microsoft.CSharp.targets\" /></Project>");
            File.WriteAllText(source + "AssemblyInfo.cs", KeylessAssemblyInfo);
            // Tests rewrite only Code.cs, by calling Product again or by writing the file, when
            // they need a build to fail or to give different bytes.
            File.WriteAllText(source + "Code.cs", code);
        }

        /// <summary>
        /// The key defaults to "False"; the signing test passes a key file path in its place. The
        /// prebuilt flag and the trailing "false" are plain positional arguments, not switches.
        /// </summary>
        private static string Build(Machine machine, string console, string product, string platform, string key = "False", string prebuilt = "false", string framework = "4.0")
        {
            string output;
            // For Grid on Windows the console gets /FrameworkVersion:4.0 /ProductName:Grid
            // /PlatformName:Windows /AssemblyType:Release /StrongKeyName:False false false.
            machine.Run(console, out output, "/FrameworkVersion:" + framework, "/ProductName:" + product, "/PlatformName:" + platform, "/AssemblyType:Release", "/StrongKeyName:" + key, prebuilt, "false");
            return output;
        }

        [Fact]
        public void BuildsAProductAfterItsDependencyAndCopiesBoth()
        {
            using (var machine = new Machine())
            {
                string output = Build(machine, MakeStudio(machine), "Grid", "Windows");

                // The (.|\n)* between the two messages spans any number of lines, so the match
                // also requires Shared.Base to be reported built before Grid.Windows.
                Assert.Matches("Syncfusion.Shared.Base_2010.csproj Built Successfully(.|\n)*Syncfusion.Grid.Windows_2010.csproj Built Successfully", output);
                Assert.True(File.Exists(machine.Install + Output + "Syncfusion.Shared.Base.dll"));
                Assert.True(File.Exists(machine.Install + Output + "Syncfusion.Grid.Windows.dll"));
            }
        }

        [Fact]
        public void WithAKeyTheProductsAreSigned()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                // A fresh 1024-bit RSA pair, exported as a CSP blob with its private key, is the
                // form a strong-name key file takes.
                var rsa = new RSACryptoServiceProvider(1024);
                File.WriteAllBytes(machine.Root + "key.snk", rsa.ExportCspBlob(true));

                Build(machine, console, "Grid", "Windows", machine.Root + "key.snk");

                // The expected public key is read back from the same file; the product and its
                // dependency must both carry it.
                byte[] publicKey = new StrongNameKeyPair(File.ReadAllBytes(machine.Root + "key.snk")).PublicKey;
                Assert.Equal(publicKey, AssemblyName.GetAssemblyName(machine.Install + Output + "Syncfusion.Grid.Windows.dll").GetPublicKey());
                Assert.Equal(publicKey, AssemblyName.GetAssemblyName(machine.Install + Output + "Syncfusion.Shared.Base.dll").GetPublicKey());
                Assert.Equal(KeylessAssemblyInfo, File.ReadAllText(machine.Install + "Windows/Grid.Windows/src/AssemblyInfo.cs"));
            }
        }

        [Fact]
        public void BuildsAllProductsOfAPlatform()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                Product(machine, "Windows", "Chart.Windows", "Shared.Base", "namespace Chart { public class Plot : Shared.Thing { } }");

                Build(machine, console, "All", "Windows");

                // Listing the whole folder, sorted by name, also checks that no assembly beyond
                // these three is copied.
                Assert.Equal(new[] { "Syncfusion.Chart.Windows.dll", "Syncfusion.Grid.Windows.dll", "Syncfusion.Shared.Base.dll" }, Directory.GetFiles(machine.Install + Output).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void ForFramework20AllPlatformsBuildOnlyBaseAndWindows()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                machine.SetKey(@"HKLM\SOFTWARE\Microsoft\MSBuild\ToolsVersions\2.0", "MSBuildToolsPath", machine.Root + "msbuild/");
                // The 2005 projects are written beside the 2010 ones in the same src folders.
                // Grid.WPF gets a folder of its own under the WPF platform and has no dependency.
                Product(machine, "Base", "Shared.Base", null, "namespace Shared { public class Thing { } }", "2005");
                Product(machine, "Windows", "Grid.Windows", "Shared.Base", "namespace Grid { public class Table : Shared.Thing { } }", "2005");
                Product(machine, "WPF", "Grid.WPF", null, "namespace Grid { public class Table { } }", "2005");

                Build(machine, console, "Grid", "All", framework: "2.0");

                string output = machine.Install + "UserAssemblies/" + CustomActionTests.Version + "/2.0/Release/";
                Assert.True(File.Exists(output + "Syncfusion.Grid.Windows.dll"));
                Assert.False(File.Exists(output + "Syncfusion.Grid.WPF.dll"));
            }
        }

        [Theory]
        [InlineData("4.5.1", "4.5.51209", "2013")]
        [InlineData("4.6", "4.6.01055", "2015")]
        public void WithoutTheNewerBuildToolsKeyTheFramework4ToolBuilds(string framework, string runtime, string year)
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                // Only the framework 4.0 tools key is registered, so neither case finds a tools
                // key for its own framework; each case sets the runtime version string it is
                // given.
                machine.SetKey(@"HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", runtime);
                Product(machine, "Base", "Shared.Base", null, "namespace Shared { public class Thing { } }", year);
                Product(machine, "Windows", "Grid.Windows", "Shared.Base", "namespace Grid { public class Table : Shared.Thing { } }", year);

                Build(machine, console, "Grid", "Windows", framework: framework);

                Assert.True(File.Exists(machine.Install + "UserAssemblies/" + CustomActionTests.Version + "/" + framework + "/Release/Syncfusion.Grid.Windows.dll"));
            }
        }

        [Fact]
        public void PrebuiltModeBuildsTheProductAndCopiesItsPrecompiledDependency()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                string precompiled = machine.Folder(@"install\" + Precompiled);
                // A normal first build produces a real Shared.Base assembly, which is then copied
                // into the precompiled folder.
                Build(machine, console, "Grid", "Windows");
                File.Copy(machine.Install + Output + "Syncfusion.Shared.Base.dll", precompiled + "Syncfusion.Shared.Base.dll");
                // After a class is added to the source, a rebuild of Shared.Base would no longer
                // match the precompiled copy, so the byte comparison below shows that the
                // dependency was copied and not built.
                File.WriteAllText(machine.Install + "Base/Shared.Base/src/Code.cs", "namespace Shared { public class Thing { } public class Added { } }");

                string output = Build(machine, console, "Grid", "Windows", prebuilt: "true");

                Assert.Contains("(Syncfusion.Shared.Base.dll) Copied from PreCompiledAssemblies to UserAssembly Folder.", output);
                Assert.Contains("Syncfusion.Grid.Windows_2010.csproj Built Successfully", output);
                Assert.Equal(File.ReadAllBytes(precompiled + "Syncfusion.Shared.Base.dll"), File.ReadAllBytes(machine.Install + Output + "Syncfusion.Shared.Base.dll"));
            }
        }

        [Fact]
        public void AFailedBuildFallsBackToThePrecompiledAssembly()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);
                string precompiled = machine.Folder(@"install\" + Precompiled);
                // The precompiled file holds only the text "precompiled", and the last assertion
                // reads that text back from the output folder.
                File.WriteAllText(precompiled + "Syncfusion.Grid.Windows.dll", "precompiled");
                // Grid.Windows is rewritten to derive from a type that exists nowhere, so its
                // build fails.
                Product(machine, "Windows", "Grid.Windows", "Shared.Base", "namespace Grid { public class Table : Missing { } }");

                string output = Build(machine, console, "Grid", "Windows");

                Assert.Contains("Error occurred during Build Process for Syncfusion.Grid.Windows_2010.csproj", output);
                Assert.Contains("(Syncfusion.Grid.Windows.dll) Copied from PreCompiledAssemblies to UserAssembly Folder.", output);
                Assert.Equal("precompiled", File.ReadAllText(machine.Install + Output + "Syncfusion.Grid.Windows.dll"));
            }
        }

        [Fact]
        public void MissingArgumentsAreReportedAndNothingIsBuilt()
        {
            using (var machine = new Machine())
            {
                string console = MakeStudio(machine);

                string output;
                // Five arguments only: the two positional values that Build always appends are
                // left out.
                machine.Run(console, out output, "/FrameworkVersion:4.0", "/ProductName:Grid", "/PlatformName:Windows", "/AssemblyType:Release", "/StrongKeyName:False");

                // The exception is expected in the printout and its message in BuildManager.log at
                // the machine root. The missing bin folder then shows that nothing was built.
                Assert.Contains("IndexOutOfRangeException", output);
                Assert.Contains("Error Details : Index was outside the bounds of the array.", File.ReadAllText(machine.Root + "BuildManager.log"));
                Assert.False(Directory.Exists(machine.Install + "Windows/Grid.Windows/bin"));
            }
        }
    }
}
