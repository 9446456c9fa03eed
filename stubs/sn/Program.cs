// Stand-in for the Windows SDK's strong-name tool sn.exe, which BuildManagerConsole starts to read a
// key's public key. It hands on to Mono's sn with the same arguments and prints its output in the
// SDK's wording ("Public key (hash algorithm: sha1):", "Public key token is <token>"), and returns
// its exit code.
namespace StrongName
{
    using System;
    using System.Diagnostics;
    using System.Linq;

    public static class Program
    {
        public static int Main(string[] args)
        {
            var start = new ProcessStartInfo("sn", string.Join(" ", args.Select(argument => "\"" + argument + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process sn = Process.Start(start))
            {
                string line;
                while ((line = sn.StandardOutput.ReadLine()) != null)
                {
                    Console.WriteLine(line == "Public Key:" ? "Public key (hash algorithm: sha1):" : line.Replace("Public Key Token: ", "Public key token is "));
                }

                sn.WaitForExit();
                return sn.ExitCode;
            }
        }
    }
}
