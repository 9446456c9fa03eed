/*
 * Windows Installer custom action that unpacks the zip archives of each feature the user chose to
 * install locally, using an external extractor, and then deletes those archives. ParseXML first
 * fills the static featureList and fileList from an XML resource embedded in the assembly.
 * ExtractZipFiles then matches each requested feature's archive names against fileList to find
 * where each archive sits and where it unpacks. ExtractZipFiles sets the static tempPath from the
 * session before any call to ExtractFiles, which relies on it to find the extractor and to use as
 * its working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Microsoft.Deployment.WindowsInstaller;
using System.Xml;
using System.Diagnostics;

namespace ExtractZipFilesBasedOnFeature
{
    /// <summary>
    /// Links an installer feature name to the archive names from its FileList attribute, kept in
    /// XML order.
    /// </summary>
    public class FeatureDetails
    {
        public String FeatureName { get; set; }
        public String[] ZipFileList { get; set; }
    }

    /// <summary>
    /// Describes one archive: its name without the .zip extension, a keyword that picks the base
    /// folder, and a backslash-separated extraction path relative to that folder.
    /// </summary>
    public class FileDetails
    {
        public String FileName { get; set; }
        public String Path { get; set; }
        public String ExtractionPath { get; set; }
    }

    public class CustomActions
    {
        // Used in the progress of installation of PackageSetup.
        private const uint iTickIncrement = 90;
        private const uint iNumberItems = 3;
        /// <summary>
        /// Three increments of 90 make 270 ticks out of the 1000-tick total set by ResetProgress.
        /// </summary>
        private const uint iTotalTicks = 270;

        /// <summary>
        /// ParseXML fills these lists and ExtractZipFiles reads them; because they are static,
        /// entries stay in place for the life of the process.
        /// </summary>
        public static List<FeatureDetails> featureList = new List<FeatureDetails>();
        /// <summary>
        /// These hold the entry being built while ParseXML reads one element's attributes.
        /// </summary>
        public static FeatureDetails featureDetails = null;
        public static List<FileDetails> fileList = new List<FileDetails>();
        public static FileDetails fileDetails = null;

        public static String tempPath;

        /// <summary>
        /// Returns Success once every feature has been processed; failed extractions and failed
        /// deletions do not change the result.
        /// </summary>
        [CustomAction]
        public static ActionResult ExtractZipFiles(Session session)
        {
            String installedPath;
            String syncfusionPath;
            String productVersion;
            String path = string.Empty;
            String subPath = String.Empty;
            String[] tokens = new String[10];

            installedPath = session["PROGRAMINSTALLEDPATH"];
            syncfusionPath = session["SAMPLESPATH"];
            productVersion = session["ProductVersion"];
            tempPath = session["TempFolder"];

            // Reset progress bar
            ResetProgress(session);

            // Each message advances the bar by i rather than by a fixed step, so i = 0, 90 and 180
            // add up to 270 ticks.
            for (int i = 0; i < iTotalTicks; i += (int)iTickIncrement)
            {
                IncrementProgress(session, i);
            }

            // Parse XML file using XmlTextReader
            ParseXML();

            foreach (FeatureInfo feature in session.Features)
            {
                for (int j = 0; j < featureList.Count; j++)
                {
                    // Only features whose requested state is Local are extracted; features being
                    // removed or left unchanged are passed over.
                    if (featureList[j].FeatureName.Equals(feature.Name) && feature.RequestState.ToString().Equals("Local"))
                    {
                        for (int k = 0; k < featureList[j].ZipFileList.Length; k++)
                        {
                            for (int m = 0; m < fileList.Count; m++)
                            {
                                if (featureList[j].ZipFileList[k].Equals(fileList[m].FileName))
                                {
                                    // If Path is neither keyword, path keeps the value from an
                                    // earlier match, or stays empty if there was none.
                                    if(fileList[m].Path.Equals("studioPath"))
                                        path = installedPath;
                                    if (fileList[m].Path.Equals("samplesPath"))
                                        path = syncfusionPath;

                                    subPath = String.Empty;
                                    // subPath keeps every segment except the last two, each
                                    // followed by a backslash: A\B\C\D becomes A\B\, and a path
                                    // with two or fewer segments gives an empty subPath.
                                    tokens = fileList[m].ExtractionPath.Split('\\');
                                    for (int n = 0; n < tokens.Length - 2; n++)
                                    {
                                        subPath += tokens[n] + "\\";
                                    }

                                    // An archive that was not extracted is kept.
                                    if (!ExtractFiles(fileList[m].FileName, path, fileList[m].ExtractionPath, subPath))
                                        continue;

                                    // Delete the zip file after extraction.
                                    try
                                    {
                                        // Deletion errors are caught and ignored, so a locked or
                                        // missing archive does not fail the install.
                                        File.Delete(path + subPath + fileList[m].FileName + ".zip");
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ActionResult.Success;
        }

        /// <summary>
        /// Progress message type 2 moves the bar forward by the tick count given in field 2.
        /// </summary>
        private static void IncrementProgress(Session session, int ticks)
        {
            // Increments the progress bar.
            Record record = new Record(2);
            record[1] = "2";
            record[2] = ticks.ToString();
            session.Message(InstallMessage.Progress, record);
        }

        /// <summary>
        /// Type 0 resets the bar to a total of 1000 ticks. Field 3 set to 0 makes the bar move
        /// forward, and field 4 set to 0 marks execution rather than script generation.
        /// </summary>
        private static void ResetProgress(Session session)
        {
            // Resets the progress bar.
            Record record = new Record(4);
            record[1] = "0";
            record[2] = "1000";
            record[3] = "0";
            record[4] = "0";
            session.Message(InstallMessage.Progress, record);
        }

        /// <summary>
        /// Starts the extractor from the Install folder under tempPath and blocks until it exits.
        /// The archive is read from the base folder argument plus sourcePath and the file name, and
        /// its contents go into the base folder plus productPath. Returns true only for exit code
        /// 0; any exception, such as a missing executable, returns false, so the caller keeps the
        /// archive.
        /// </summary>
        public static bool ExtractFiles(String zipFileName, String syncfusionPath, String productPath, String sourcePath)
        {
            try
            {
                String workingDirectory = Environment.CurrentDirectory;

                // Create Process for trigger the file
                Process process = new Process();
                process.StartInfo.FileName = tempPath + "\\Install\\7za.exe"; // Call 7za.exe in Temporary Folder.
                // The x command extracts while keeping folder structure, and -aos skips files that
                // already exist instead of overwriting them. The quotes let paths contain spaces.
                process.StartInfo.Arguments = "x \"" + syncfusionPath + sourcePath + "\\" + zipFileName + ".zip\" -o\"" + syncfusionPath + productPath + "\" -aos";
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; // To hide the Command Prompt
                process.StartInfo.WorkingDirectory = tempPath;
                process.Start();
                // The process must exit before ExitCode can be read.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Parse the XML using XMLTextReader
        // Add the details in Feature and File List
        public static void ParseXML()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The XML is read from this assembly's own resources, so it ships inside the custom
            // action binary.
            StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("ExtractZipFilesBasedOnFeature.FeatureInfo.xml"));
            XmlTextReader xmlReader = new XmlTextReader(reader);
            String[] zipFiles = new String[10];

            while (xmlReader.Read())
            {
                switch (xmlReader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element
                        switch (xmlReader.Name)
                        {
                            case "Feature":
                                // Elements without attributes are skipped. Each attribute is
                                // matched by name, so attribute order does not matter.
                                if (xmlReader.HasAttributes)
                                {
                                    featureDetails = new FeatureDetails();
                                    for (int i = 0; i < xmlReader.AttributeCount; i++)
                                    {
                                        xmlReader.MoveToAttribute(i);
                                        if (xmlReader.Name.Equals("Name"))
                                        {
                                            featureDetails.FeatureName = xmlReader.Value;
                                        }

                                        if (xmlReader.Name.Equals("FileList"))
                                        {
                                            int count = -1;
                                            // The split on commas does not trim spaces: "A,B"
                                            // gives A and B, but "A, B" keeps a leading space on
                                            // the second name, and that name then won't equal any
                                            // File name.
                                            zipFiles = xmlReader.Value.ToString().Split(',');
                                            featureDetails.ZipFileList = new String[zipFiles.Length];
                                            foreach (String file in zipFiles)
                                            {
                                                featureDetails.ZipFileList[++count] = file;
                                            }
                                        }
                                    }

                                    // Add the element in Feature List
                                    featureList.Add(featureDetails);
                                }
                                break;

                            case "File":
                                // Any of the three attributes left out stays null on the new
                                // FileDetails.
                                if (xmlReader.HasAttributes)
                                {
                                    fileDetails = new FileDetails();
                                    for (int j = 0; j < xmlReader.AttributeCount; j++)
                                    {
                                        xmlReader.MoveToAttribute(j);
                                        if (xmlReader.Name.Equals("Name"))
                                        {
                                            fileDetails.FileName = xmlReader.Value;
                                        }

                                        if (xmlReader.Name.Equals("Path"))
                                        {
                                            fileDetails.Path = xmlReader.Value;
                                        }

                                        if (xmlReader.Name.Equals("ExtractionPath"))
                                        {
                                            fileDetails.ExtractionPath = xmlReader.Value;
                                        }
                                    }

                                    // Add the element in File List
                                    fileList.Add(fileDetails);
                                }
                                break;
                        }
                        break;
                }
            }
            xmlReader.Close();
        }
    }
}
