using System.Collections.Generic;
using System.Xml.Serialization;

namespace DashBoardGenerator
{
    /// <summary>
    /// The dashboard that DashboardGeneratorUtility writes to Dashboard.xml and the dashboard
    /// window reads back: the editions with their platforms and links. The selections are the
    /// window's own and are not written.
    /// </summary>
    public class DashBoard
    {
        public Editions EditionCollection { get; set; }

        [XmlIgnore]
        public Edition SelectedEdition { get; set; }
    }

    public class Editions : List<Edition>
    {
    }

    public class Edition
    {
        public string Name { get; set; }

        public Platforms Platforms { get; set; }

        [XmlIgnore]
        public Platform SelectedPlatform { get; set; }
    }

    public class Platforms : List<Platform>
    {
    }

    /// <summary>
    /// A platform of an edition (or a tool group of the Add-ons, Utilities and Documentation
    /// editions) with its links: the named slots of a platform and the Links list of a tool group.
    /// </summary>
    public class Platform
    {
        public string Name { get; set; }

        public Title Title { get; set; }

        public List<Link> Links { get; set; }

        public LinkSlot LocalSamples { get; set; }

        public LinkSlot LocalOlapSamples { get; set; }

        public LinkSlot LocateOnDisk { get; set; }

        public LinkSlot LocateSource { get; set; }

        public LinkSlot OnlineSamples { get; set; }

        public LinkSlot OnlineDocumentation { get; set; }

        public LinkSlot ReadMe { get; set; }

        public LinkSlot ReleaseNotes { get; set; }

        public LinkSlot UtilityLink { get; set; }

        public LinkSlot WhatsNew { get; set; }

        public UrlSlot OnlineProducts { get; set; }

        public UrlSlot DownloadTrial { get; set; }
    }

    public class Title
    {
        public string TitleName { get; set; }
    }

    public class LinkSlot
    {
        public Link Link { get; set; }
    }

    public class UrlSlot
    {
        public string Link { get; set; }
    }

    /// <summary>
    /// What the window starts for a button or menu item: a program, folder or address with its
    /// arguments.
    /// </summary>
    public class Link
    {
        public string Location { get; set; }

        public string Argument { get; set; }

        public string DisplayName { get; set; }

        public string ToolTip { get; set; }

        public bool CreateNoWindow { get; set; }

        /// <summary>
        /// Gets or sets 1 when the platform's source is installed, so its Explore Source button
        /// shows.
        /// </summary>
        public int CanSourceBtnVisible { get; set; }
    }
}
