/*
 * Builds an HTML report from the installer's XML action log and then rewrites that XML log with
 * its formatting markers stripped, as one Windows Installer custom action. The install folder
 * comes from a session property, and all files sit under its Infrastructure\Install Log subfolder.
 * A first pass over the log's Action elements appends one table row per action to a growing HTML
 * string and saves it as Installationlog.htm. A second pass writes each action into a temporary
 * InstallationlogModified.xml, which is then copied over Installationlog.xml and deleted. Any
 * exception stops the work silently, and the action reports success either way.
 */
using System;
using System.Linq;
using Microsoft.Deployment.WindowsInstaller;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;



namespace Syncfusion.XMLToHTMLParser
{
   public class CustomActions
    {
        /// <summary>
        /// Marks the method as a custom action the installer can call; the Session gives access to
        /// installer properties by name.
        /// </summary>
        [CustomAction]
       public static ActionResult GenerateHtmlLogFile(Session session)
        {
            // Page header, styles, intro text and the table's header row; the table is left open
            // so that each action can append a row, and it is closed once the loop ends.
            string hTMLPageStr =
"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01//EN\" \"http://www.w3.org/TR/html4/strict.dtd\"><Html><Head><Title>Syncfusion Installation Log</Title></Head>" +
"<style type=\"text/css\">h1.light {font-weight:lighter;}th,td,table{\tborder:1px solid #d4d4d4;\tborder-collapse:collapse;}td{\tvertical-align:top;\tpadding:20px;}th{\tfont-weight: lighter;    padding: 10px;}</style>" +
"<Body style=\"font-family:Segoe UI;\"><div style=\"margin:0 auto;\"><div style=\"100%;margin-left:0px; padding:10px; padding-left:10px !important; background-color: rgb(51, 51, 51);\"><div style=\"width:1105px;\"><img style=\"float:left;margin-top:-1px; padding-right:10px;margin-left:100px;\" src=\"Logo.png\"/>" + "<span align=\"left\" style=\"font-size:36px;font-weight:lighter;margin-top:10px; color: #ffffff; padding-left:10px; padding-top:3px;\">| Installer Log</span>" +
"</div></div><div style=\"margin-left:110px; margin-right:110px; font-size:18px; line-height:1.9em;width:1105px;\">" +
"<p>This installer log describes the status of each action that runs during installation. If any actions have a status of &quot;Failed&quot;, you can follow the suggestions provided to resolve the issue. If you are unable to resolve an issue, please make use of our <a href=\"http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac\">Direct-Trac Support System</a> to create a support incident under <b>Install and Configuration</b>. Please send the following files when creating a support incident. " +
"<ol><li> <b>InstallationLog.xml</b> under <b>Infrastructure\\Install Log\\</b> </li><li><b>InstallInfo.xml</b> under <b>Utilities\\InstallInfoGenerator\\</b></li></ol> " +
"<b>Note:</b>&nbsp;If any of the actions fail, it does not mean your product installed incorrectly; the failure could be related to other products.</p>" +
"</div><br></div>" +
"<div><table cellpadding=\"5\" cellspacing=\"0\" bgcolor=\"white\" style=\" margin-left:110px; margin-right:110px;\" width=\"1105\">" +
"<tr bgcolor=\"#00a2e2\"><th width=\"10%\"><font color=\"white\" style=\"font-weight:lighter; font-size:25px\">Action Name</font></th>" +
    "<th width=\"15%\"><font color=\"white\" style=\"font-weight:lighter; font-size:25px\">Description</font></th>" +
    "<th width=\"15%\"><font color=\"white\" style=\"font-weight:lighter;font-size:25px\">Status</font></th>" +
    "<th width=\"30%\"><font color=\"white\" style=\"font-weight:lighter;font-size:25px\">Suggestions</font></th></tr>";
            // Drives the row striping: the first row is plain, the second gets the grey #f4f4f4
            // background, and so on alternately.
            bool isEvenRow = false;

            // The value is joined directly to "Infrastructure\\...", so it must end with a
            // backslash for the paths to resolve.
            string installPath = session["PROGRAMINSTALLEDPATH"];
            string version = session["ProductVersion"];

            XmlDocument outputDoc = new XmlDocument();
            // A null resolver stops loading from fetching external DTDs or entities named in the
            // file.
            outputDoc.XmlResolver = null;
             
            try
            {

                outputDoc.Load(installPath + "Infrastructure\\Install Log\\" + "Installationlog.xml");
                // A modified log left by an earlier run that stopped part way is removed first.
                File.Delete(installPath + "Infrastructure\\Install Log\\" + "InstallationlogModified.xml");
                
                //Get all the action elements in an array
                XmlNodeList actionNames = outputDoc.SelectNodes("/Actions/Action");

                //Get all status elements
                XmlNodeList actionStatus = outputDoc.SelectNodes("/Actions/Action/Status");

                //Get all log component to access FailedLog in an array
                XmlNodeList logComponent = outputDoc.SelectNodes("/Actions/Action/Failedlog");

                //Get all suggestions 
                XmlNodeList suggestions = outputDoc.SelectNodes("/Actions/Action/Suggestions");

                //Get all descriptions 
                XmlNodeList actionDescription = outputDoc.SelectNodes("/Actions/Action/Description");

                // The five node lists are read by the same index, so each Action must have exactly
                // one Status, Failedlog, Suggestions and Description, in order. If a child is
                // missing, the lookup gives no node, reading InnerText throws, and the catch ends
                // the whole run before the HTML file is written.
                for (int i = 0; i < actionNames.Count; i++)
                {
                    // Takes the first attribute of the Action as its name, whatever that attribute
                    // is called.
                    string actionName = actionNames[i].Attributes[0].Value;

                    string status = actionStatus[i].InnerText;

                    string failedlog = logComponent[i].InnerText;

                    string suggestion = suggestions[i].InnerText;

                    string actionDes = actionDescription[i].InnerText;
                    // Curly quotes become &quot; so they survive the raw HTML concatenation.
                    suggestion = Regex.Replace(suggestion, @"“", "&quot;");
                    suggestion = Regex.Replace(suggestion, @"”", "&quot;");
                    // Longer markers are replaced before their prefixes. For example,
                    // "tagboldclose" is turned into "</b>" first; if "tagbold" ran first, the text
                    // would become "<b>close".
                    suggestion = Regex.Replace(suggestion, @"tagboldclose", "</b>");
                    suggestion = Regex.Replace(suggestion, @"tagbold", "<b>");
                    suggestion = Regex.Replace(suggestion, "listitemclose", "</li>");
                    suggestion = Regex.Replace(suggestion, "orderlistclose", "</ol>");

                    // "orderlistroman" must come before "orderlist", just as "listitemclose" comes
                    // before "listitem" above; otherwise the shorter marker would match inside the
                    // longer one.
                    suggestion = Regex.Replace(suggestion, "orderlistroman", "<ol type=\"i\">");
                    suggestion = Regex.Replace(suggestion, "orderlist", "<ol>");
                    suggestion = Regex.Replace(suggestion, "listitem", "<li>");
                    suggestion = Regex.Replace(suggestion, "breakline", "<br>");

                    // An empty cell gets a non-breaking space so the table still draws it with its
                    // border.
                    if (suggestion == "")
                    {
                        suggestion = "&nbsp;";
                    }
                    if (failedlog == "")
                    {
                        failedlog = "&nbsp;";
                    }
                    if (!isEvenRow)
                    {
                        // Values go into the HTML as they are, so any markup in the log text is
                        // rendered as markup.
                        hTMLPageStr = hTMLPageStr + "<tr><td width=\"20%\">" + actionName + "</td><td width=\"20%\">" + actionDes + "</td><td  width=\"10%\" align=\"center\">" + status + "</td><td  width=\"40%\">" + suggestion + "</td></tr>";
                        isEvenRow = true;
                    }
                    else
                    {
                        hTMLPageStr = hTMLPageStr + "<tr bgcolor=\"#f4f4f4\"><td width=\"20%\">" + actionName + "</td><td width=\"20%\">" + actionDes + "</td><td  width=\"10%\" align=\"center\">" + status + "</td><td  width=\"40%\">" + suggestion + "</td></tr>";
                        isEvenRow = false;
                    }

                }
                // Closes the table, div, body and html opened in the header string.
                hTMLPageStr = hTMLPageStr + "</Table></div></Body></Html>";
                // Overwrites any report left by an earlier run.
                File.WriteAllText(installPath + "Infrastructure\\Install Log\\" + "Installationlog.htm", hTMLPageStr);

                // Second pass over the same node lists; it reads the original InnerText again, so
                // none of the HTML conversions from the first loop carry over.
                for (int i = 0; i < actionNames.Count; i++)
                {
                    string actionName = actionNames[i].Attributes[0].Value;

                    string status = actionStatus[i].InnerText;

                    string failedlog = logComponent[i].InnerText;

                    string suggestion = suggestions[i].InnerText;

                    string actionDes = actionDescription[i].InnerText;
                    // Each formatting marker becomes a single space, in the same longest-first
                    // order, so the stored text has no marker words left.
                    suggestion = Regex.Replace(suggestion, @"listitemclose", " ");
                    suggestion = Regex.Replace(suggestion, @"orderlistclose", " ");
                    suggestion = Regex.Replace(suggestion, @"orderlistroman", " ");
                    suggestion = Regex.Replace(suggestion, @"tagboldclose", " ");
                    suggestion = Regex.Replace(suggestion, @"tagbold", " ");
                    suggestion = Regex.Replace(suggestion, "orderlist", " ");
                    suggestion = Regex.Replace(suggestion, "listitem", " ");
                    suggestion = Regex.Replace(suggestion, "breakline", " ");
                    // This turns &quot; back into straight quotes. It runs on text that never went
                    // through the curly-quote replacement above, so it only affects literal &quot;
                    // already in the log.
                    suggestion = Regex.Replace(suggestion, @"&quot;", @"""");
                  

                    //Check whether log file exists if not create the file and add root element
                    string logOutputXml = installPath + "Infrastructure\\Install Log\\" + "InstallationlogModified.xml";
                    // The modified log is created with an empty Actions root when it is absent,
                    // that is for the first action.
                    if (!File.Exists(logOutputXml))
                    {
                        // Creates the temporary file with an empty Actions root, so the code below
                        // always finds a root to append to.
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml("<Actions></Actions>");
                        doc.Save(logOutputXml);
                    }

                    //Load log file to xml document
                    XmlDocument currentDoc = new XmlDocument();
                    currentDoc.XmlResolver = null;
                    // The file is loaded and saved again for every action. After N actions it
                    // holds N Action elements in source order.
                    currentDoc.Load(logOutputXml);

                    // Get root element
                    XmlElement root = currentDoc.SelectSingleNode("Actions") as XmlElement;

                    // Add root's first element
                    XmlElement child = root.AppendChild(currentDoc.CreateElement("Action")) as XmlElement;

                    // Set attribute
                    child.Attributes.Append(currentDoc.CreateAttribute("Name")).Value = actionName;
                    // Add first element's child
                    child.AppendChild(currentDoc.CreateElement("Status")).InnerText = status;
                    // Stores the original failed-log text; the non-breaking space from the first
                    // loop applies only to that loop's own variable.
                    child.AppendChild(currentDoc.CreateElement("Failedlog")).InnerText = failedlog;
                    // Description is written after Failedlog, so the rewritten log orders the
                    // children Status, Failedlog, Description, Suggestions.
                    child.AppendChild(currentDoc.CreateElement("Description")).InnerText = actionDes;

                    // The InnerText setter escapes characters such as < and &, so any markup left
                    // here is saved as plain text.
                    child.AppendChild(currentDoc.CreateElement("Suggestions")).InnerText = suggestion;
                   
                    // Save the xml
                    currentDoc.Save(logOutputXml);

                }
                // Replaces the original log with the rewritten one; the overwrite flag allows the
                // copy even though the target exists.
                File.Copy(installPath + "Infrastructure\\Install Log\\" + "InstallationlogModified.xml", installPath + "Infrastructure\\Install Log\\" + "Installationlog.xml", true);
                File.Delete(installPath + "Infrastructure\\Install Log\\" + "InstallationlogModified.xml");
                     
            }
            catch (Exception)
            {
            }

             
            // Returns Success even when the catch has absorbed a failure, so the installation
            // carries on regardless.
            return ActionResult.Success;
        }
    }
}
