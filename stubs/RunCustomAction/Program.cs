// Example that plays the Windows Installer's part for one custom action: it loads the custom-action
// assembly, builds a Session from NAME=VALUE arguments (the features named in ADDLOCAL are to be
// installed locally), calls the [CustomAction] method, and prints each progress message it sent and
// the ActionResult.
namespace RunCustomAction
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Deployment.WindowsInstaller;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: RunCustomAction.exe <custom action assembly> <action name> [NAME=VALUE ...]");
                return 2;
            }

            MethodInfo action = Assembly.LoadFrom(args[0]).GetTypes()
                .SelectMany(type => type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(method => method.Name == args[1] && method.IsDefined(typeof(CustomActionAttribute), false));
            if (action == null)
            {
                Console.WriteLine("No custom action named " + args[1] + " in " + args[0]);
                return 2;
            }

            var properties = new Dictionary<string, string>();
            foreach (string argument in args.Skip(2))
            {
                int equals = argument.IndexOf('=');
                properties[argument.Substring(0, equals)] = argument.Substring(equals + 1);
            }

            string addLocal;
            properties.TryGetValue("ADDLOCAL", out addLocal);
            List<FeatureInfo> features = (addLocal ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => new FeatureInfo(name, InstallState.Local)).ToList();

            var session = new Session(properties, features, (type, record) =>
                Console.WriteLine(type + ": " + string.Join(" ", Enumerable.Range(1, record.FieldCount).Select(field => record[field]))));
            var result = (ActionResult)action.Invoke(null, new object[] { session });
            Console.WriteLine("ActionResult: " + result);
            return 0;
        }
    }
}
