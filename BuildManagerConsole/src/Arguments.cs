/*
 * Turns a command-line string array into build settings. The constructor parses once: positions 5
 * and 6 become booleans, and every "/name" or "/name:value" token goes into a dictionary that the
 * string properties read. A parsing failure is printed and logged, and values set before it are
 * kept.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.IO;

namespace BuildManagerConsole
{
    /// <summary>
    /// Arguments class
    /// </summary>
    internal class Arguments
    {
        #region Member(s)

        // Variables to store named arguments
        private StringDictionary argumentDic = new StringDictionary();

        // The regular expression expression for parsing the passed command line arguments
        private Regex expression = new Regex(@"^/(?<name>\w+)(?::(?<value>.+))?$",RegexOptions.Compiled);
        private bool prebuilt = false; 
        private bool isSilverlight5Project = false;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="args">Passed command line arguments</param>
        public Arguments(string[] args)
        {           
            ArgumentParser(args);
        }

        #endregion

        private void ArgumentParser(string[] args)
        {
            try
            {
                // Convert.ToBoolean accepts only "True" or "False" in any case. Fewer than seven
                // arguments, or other text, throws here, and then no named arguments are
                // collected.
                prebuilt = Convert.ToBoolean(args[5]);
                isSilverlight5Project = Convert.ToBoolean(args[6]);
                foreach (string arg in args)
                {
                    // The name stops at the first non-word character, so "/key:a:b" yields name
                    // "key" and value "a:b". Tokens without a leading slash are skipped.
                    Match match = expression.Match(arg);
                    if (match.Success)
                    {
                        // StringDictionary lowercases keys, so lookups ignore case. A repeated
                        // name throws and stops parsing of the later arguments.
                        argumentDic.Add(match.Groups["name"].Value, match.Groups["value"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // The log path is relative to the working directory. An existing log gets the
                // entry appended; otherwise the file is created.
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
        internal string FrameworkVersion
        {
            get { return ArgumentValue("frameworkversion"); }
        }

        internal string Product
        {
            get { return ArgumentValue("productname"); }
        }

        internal string Platform
        {
            get { return ArgumentValue("platformname"); }
        }

        internal string AssemblyType
        {
            get { return ArgumentValue("assemblytype"); }
        }

        internal string StrongName
        {
            get { return ArgumentValue("strongkeyname"); }
        }

        internal bool PreBuilt
        {
            get { return prebuilt; }
        }
        internal bool IsSilverlight5Project
        {
            get { return isSilverlight5Project; }
        }
        /// <summary>
        /// Returns null for a name that was never passed, as the StringDictionary indexer does for
        /// missing keys.
        /// </summary>
        private string ArgumentValue(string argumentName)
        {
            return argumentDic[argumentName];
        }
    }
}
