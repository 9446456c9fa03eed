/*
 * Drives the build manager's window through a C# script that references Windows Forms and the
 * deployed window executable. Each test checks the lines the script prints: the offered
 * frameworks, platforms and products, the build messages, and whether the controls are enabled.
 */
namespace Tests
{
    using Xunit;

    /// <summary>
    /// The build manager's window, run under Xvfb and used by the script BuildManagerWindow.csx.
    /// </summary>
    public class BuildManagerWindowTests
    {
        private static string UseWindow(Machine machine, string window)
        {
            string output;
            machine.Run("/usr/lib/mono/4.5/csharp.exe", out output, "-r:System.Windows.Forms.dll", "-r:" + window + "buildmanagerwindows.exe", Machine.Repository + "tests/BuildManagerWindow.csx");
            return output;
        }

        [Fact]
        public void ABuildFromTheWindowShowsTheConsoleOutputAndGivesTheControlsBack()
        {
            using (var machine = new Machine())
            {
                BuildManagerTests.MakeStudio(machine);
                // With this value set, the framework list is expected to hold only 4.0.
                machine.SetKey(@"HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Install", "1");
                string window = machine.Deploy("BuildManagerWindows", @"install\Utilities\Build Manager");

                string output = UseWindow(machine, window);

                Assert.Contains("Frameworks: 4.0\nPlatforms: All, Base, Windows, WPF\nProducts: All, Grid, Chart", output);
                Assert.Matches("Initialization complete(.|\n)*Syncfusion.Grid.Windows_2010.csproj Built Successfully(.|\n)*Controls enabled: True", output);
            }
        }

        [Fact]
        public void WithNoInstallTheWindowCannotBuild()
        {
            using (var machine = new Machine())
            {
                // No install is registered here, so the window finds no version and is expected to
                // keep its controls disabled.
                string output = UseWindow(machine, machine.Deploy("BuildManagerWindows", "window"));

                Assert.Contains("Version unknown. Install path is probably incorrect\nControls enabled: False", output);
            }
        }
    }
}
