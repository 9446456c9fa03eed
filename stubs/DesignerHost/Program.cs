// Example that plays the visual designer's part: it loads a design assembly, creates its
// IProvideAttributeTable, reads the AttributeTable and prints each type with the attributes
// registered for it.
namespace DesignerHost
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Windows.Design.Metadata;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: DesignerHost.exe <design assembly>");
                return 2;
            }

            Type provider = Assembly.LoadFrom(args[0]).GetTypes().First(type => typeof(IProvideAttributeTable).IsAssignableFrom(type));
            AttributeTable table = ((IProvideAttributeTable)Activator.CreateInstance(provider)).AttributeTable;
            foreach (Type type in table.AttributedTypes)
            {
                Console.WriteLine(type.FullName + ": " + string.Join(", ", table.GetCustomAttributes(type)));
            }

            return 0;
        }
    }
}
