/*
 * Reads the antivirus products registered with Windows Security Center through WMI on the local
 * machine and joins each product's display name and file version into one string. That string goes
 * to XMLParser under the AntiVirus node. The query runs against root\SecurityCenter2 and falls
 * back to root\SecurityCenter only when that returns no objects. AntiVirusInformation runs the
 * query before XMLParse, which reads AntiVirusProduct. Every WMI or version failure is swallowed,
 * so the field may stay empty or only partly filled.
 */
using System;
using System.Management;
using System.Diagnostics;
using System.IO;

namespace InstallInfoGenerator
{
    class CheckAntiVirus
    {
        /// <summary>
        /// Accumulates across calls: it is never reset, so running the check twice appends the
        /// products again.
        /// </summary>
        private string AntiVirusProduct = string.Empty;
        private string AntiVirusVersion = string.Empty;
        private string AntiVirusPath =string.Empty;
        public void AntiVirusInformation()
        {
            CheckInstalledAntiVirusProduct();
            XMLParse();
        }
        
        public void CheckInstalledAntiVirusProduct()
        {    
            try
            {
                string WmiPath = "\\\\" + Environment.MachineName + @"\root\SecurityCenter2";
                ConnectionOptions objConn = new ConnectionOptions();
                // Connects with privileges enabled while impersonating the caller.
                objConn.EnablePrivileges = true;
                objConn.Impersonation = ImpersonationLevel.Impersonate;
                ManagementScope objManagementScope = new ManagementScope(WmiPath, objConn);
                objManagementScope.Connect();
                ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM AntivirusProduct");
                ManagementObjectSearcher objManagementObjectSearcher = new ManagementObjectSearcher(objManagementScope, objectQuery);
                ManagementObjectCollection objManagementObjectCollection = objManagementObjectSearcher.Get();
                // If the fallback connection throws, the empty first collection is kept and
                // nothing is added.
                if (objManagementObjectCollection.Count < 1)
                {
                    try
                    {
                        WmiPath = "\\\\" + Environment.MachineName + @"\root\SecurityCenter";
                        objManagementScope = new ManagementScope(WmiPath, objConn);
                        objManagementScope.Connect();
                        objManagementObjectSearcher = new ManagementObjectSearcher(objManagementScope, objectQuery);
                        objManagementObjectCollection = objManagementObjectSearcher.Get();
                    }
                    catch { }
                }
                try
                {
                    string displayName=string.Empty;
                    string pathToSignedProductExe = string.Empty;
                    if (objManagementObjectCollection.Count > 0)
                    {
                        foreach (ManagementObject managementObject in objManagementObjectCollection)
                        {
                            // The first product sets the string and each later one is appended
                            // after a comma, so products A at 1.0 and B at 2.0 give "A 1.0, B
                            // 2.0". A product whose version cannot be read ends with a bare
                            // trailing space.
                            if (!string.IsNullOrEmpty(AntiVirusProduct))
                            {
                                displayName = Convert.ToString(managementObject["displayName"]);
                                pathToSignedProductExe = Convert.ToString(managementObject["pathToSignedProductExe"]);
                                // Overwritten for each product, so it ends up holding the last
                                // product's version.
                                AntiVirusVersion = GetAntiVirusVersion(pathToSignedProductExe);
                                displayName = displayName + " " + AntiVirusVersion;
                                AntiVirusProduct = AntiVirusProduct + ", " + displayName;
                            }
                            else
                            {
                                AntiVirusProduct = Convert.ToString(managementObject["displayName"]);
                                pathToSignedProductExe = Convert.ToString(managementObject["pathToSignedProductExe"]);
                                AntiVirusVersion = GetAntiVirusVersion(pathToSignedProductExe);
                                AntiVirusProduct = AntiVirusProduct + " " + AntiVirusVersion;
                            }
                        }
                    }
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Returns the ProductVersion of the product's executable. It returns null when no file
        /// exists at the given path or under a resolved Program Files folder, and on any exception.
        /// </summary>
        public string GetAntiVirusVersion(string AntiVirusFilePath)
        {
            try
            {
                string ProductVersion=string.Empty;
                string filePath=string.Empty;
                if (File.Exists(AntiVirusFilePath))
                {
                    filePath = AntiVirusFilePath;
                }
                else if (AntiVirusFilePath.Contains("%ProgramFiles%"))
                {
                    // For "%ProgramFiles%\Vendor\av.exe" the last % is the closing one, which
                    // leaves "\Vendor\av.exe". That is tried under the system drive's Program
                    // Files folder and then under Program Files (x86).
                    int index = AntiVirusFilePath.LastIndexOf('%');
                    AntiVirusFilePath = AntiVirusFilePath.Substring(index + 1);
                    string x32 = Environment.ExpandEnvironmentVariables("%systemdrive%") + "\\Program Files" + AntiVirusFilePath;
                    if (File.Exists(x32))
                    {
                        filePath = x32;
                    }
                    else
                    {
                        // This candidate is not checked here; the File.Exists test below decides.
                        string x64 = Environment.ExpandEnvironmentVariables("%systemdrive%") + "\\Program Files (x86)" + AntiVirusFilePath;
                        filePath = x64;
                    }
                }
                // filePath is still empty when neither branch matched, so the test fails and null
                // is returned.
                if (File.Exists(filePath))
                {
                    FileVersionInfo objFileVersionInfo = FileVersionInfo.GetVersionInfo(filePath);
                    ProductVersion = objFileVersionInfo.ProductVersion;
                    return ProductVersion;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
       
        public void XMLParse()
        {
            XMLParser parser = new XMLParser();
            string node = "AntiVirus";
            parser.XMLParses(node, "AntiVirusName", AntiVirusProduct);
        }
    }
}
