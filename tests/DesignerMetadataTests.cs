namespace Tests
{
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Xunit;

    public class DesignerMetadataTests
    {
        /// <summary>
        /// Each design assembly, read by the designer example, hides from the toolbox exactly the
        /// control types that its Metadata file names.
        /// </summary>
        [Fact]
        public void EachTableHidesExactlyTheTypesItsFileLists()
        {
            string[] projects = Directory.GetFiles(Machine.Repository, "*.Design.csproj", SearchOption.AllDirectories);
            // The count is fixed, so adding or removing a design project means changing this
            // number.
            Assert.Equal(12, projects.Length);
            using (var machine = new Machine())
            {
                foreach (string project in projects)
                {
                    string name = Path.GetFileNameWithoutExtension(project);
                    string source = string.Concat(Directory.GetFiles(Path.GetDirectoryName(project) + "/src").Select(File.ReadAllText));
                    // Only the last dotted segment of each typeof argument is kept, so qualified
                    // and unqualified names compare alike. Sorting makes file order irrelevant.
                    string[] listed = Regex.Matches(source, @"typeof\(([\w.:]+)\)").Cast<Match>().Select(m => m.Groups[1].Value.Split('.').Last()).OrderBy(n => n).ToArray();

                    string output;
                    Assert.Equal(0, machine.Run(Machine.Built("DesignerHost") + "DesignerHost.exe", out output, Machine.Built(name) + name + ".dll"));

                    // Trim drops the trailing newline; otherwise an empty last line would fail the
                    // EndsWith check.
                    string[] lines = output.Trim().Split('\n');
                    Assert.All(lines, line => Assert.EndsWith(": ToolboxBrowsable(False)", line));
                    // Compared as sorted arrays, so a type listed twice must also be reported
                    // twice.
                    Assert.Equal(listed, lines.Select(line => line.Split(':')[0].Split('.').Last()).OrderBy(n => n).ToArray());
                }
            }
        }
    }
}
