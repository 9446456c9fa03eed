// Stand-in for the assembly manager console (Utilities\Assembly Manager\assemblymanagerconsole.exe),
// which AssemblyManagerRemoveVersion, AssemblyManagerInstall and AssemblyManagerRemoveAll start and
// which is not in this repository. It checks its arguments, prints what it was asked to do and exits
// 0, or 1 on a bad argument; it touches no GAC.
namespace AssemblyManagerConsole
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string argument in args)
            {
                Match match = Regex.Match(argument, @"^/(version|compilemode|action|framework):(.+)$", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    Console.WriteLine("Bad argument: " + argument);
                    return 1;
                }

                options[match.Groups[1].Value] = match.Groups[2].Value;
            }

            string[] required = { "version", "compilemode", "action", "framework" };
            string missing = required.FirstOrDefault(name => !options.ContainsKey(name));
            if (missing != null)
            {
                Console.WriteLine("Missing argument: /" + missing);
                return 1;
            }

            string[] frameworks = options["framework"].Split(',');
            if (!new[] { "install", "remove", "removeall" }.Contains(options["action"].ToLower())
                || frameworks.Any(framework => !new[] { "20", "35", "40", "45" }.Contains(framework)))
            {
                Console.WriteLine("Bad action or framework: " + options["action"] + " " + options["framework"]);
                return 1;
            }

            Console.WriteLine("Assembly manager: " + options["action"] + " the " + options["compilemode"] + " assemblies of version "
                + options["version"] + " for frameworks " + string.Join(", ", frameworks));
            return 0;
        }
    }
}
