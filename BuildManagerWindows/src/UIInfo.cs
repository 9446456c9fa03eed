/*
 * Holds fixed UI strings and looks up installation details for the build manager. StudioPath reads
 * a registry path keyed by the running assembly's version. Each Frameworkversion property turns a
 * check on the Framework helper into a short version tag or an empty string.
 */
using Syncfusion.Install.Utils;
using Microsoft.Win32;
using System;
using System.Reflection;

namespace BuildManagerWindows
{
	internal class UIInfo
	{
		public string Description=
			"Build Manager builds Syncfusion assemblies (along with dependencies) if source code is installed for the assembly.";

		public string Caption="Syncfusion Build Manager  ";
		/// <summary>
		/// OutputReader sends this value as its final notification, after all process output.
		/// </summary>
		public string ExitCookie="6789";
		public string InvalidInstallPath="Version unknown. Install path is probably incorrect";
        public string StatusMessageWaiting = "Syncfusion Build Manager. Copyright, Syncfusion, Inc. 2001-2016.\r\nInitialization complete. Ready.\r\n\r\n ";
        string studioLocation = @"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions";
        string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Returns the same text as currentVersion, but reads it again on every access.
        /// </summary>
        internal string ESCurrentVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }

        internal string ESStudioPath { get { return StudioPath(); } }

        /// <summary>
        /// Kept between calls: if a later lookup finds no key, StudioPath returns the path found
        /// earlier, or an empty string if none was ever found.
        /// </summary>
        string path = string.Empty;

        internal string StudioPath()
        {
            RegistryKey studioKey = Registry.LocalMachine.OpenSubKey(studioLocation);
            if (studioKey != null)
            {
                var versionKey = Registry.LocalMachine.OpenSubKey(studioLocation+"\\" + currentVersion);
                if(versionKey != null)
                {
                    path = versionKey.GetValue("") as string;
                    versionKey.Close();
                }
                studioKey.Close();
            }
            return path;
        }

        /// <summary>
        /// Returns "46" when Framework reports that version installed, otherwise an empty string.
        /// The properties below follow the same pattern for their own versions.
        /// </summary>
        internal string Frameworkversion46
        {
            get
            {
                if (Framework.IsFramework46Installed)
                    return "46";
                return string.Empty;
            }
        }

        internal string Frameworkversion451
        {
            get
            {
                if (Framework.IsFramework451Installed)
                    return "451";
                return string.Empty;
            }
        }

        internal string Frameworkversion45
        {
            get
            {
                if (Framework.IsFramework45Installed)
                    return "45";
                return string.Empty;
            }
        }

        internal string Frameworkversion40
        {
            get
            {
                if (Framework.IsFramework40Installed)
                    return "40";
                return string.Empty;
            }
        }

        internal string Frameworkversion35
        {
            get
            {
                if (Framework.IsFramework35Installed)
                    return "35";
                return string.Empty;
            }
        }

        internal string Frameworkversion20
        {
            get
            {
                if (Framework.IsFramework20Installed)
                    return "20";
                return string.Empty;
            }
        }
    }
}
