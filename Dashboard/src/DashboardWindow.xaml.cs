/*
 * Builds the window's menu bar at run time from the dashboard model in dashBoard, appending items
 * to the File, Help, Tools and Edition menus declared elsewhere in the partial class. CreateMenus
 * adds a fixed Exit and Support item, then walks EditionCollection twice: first to fill Tools from
 * the Add-ons, Utilities and Documentation editions, then to fill Edition from the WEB, DESKTOP
 * and PHONE AND TABLET editions. Header text gets underscores so WPF shows access keys, and every
 * item is styled from source["FirstLevelMenuItem"] and wired to menuItem_Click.
 * SetToolTipForMenuItem attaches tooltips, and since Items.Add only appends, each call of
 * CreateMenus adds another full set.
 */
namespace Dashboard
{
    using DashBoardGenerator;
    using Syncfusion.Windows.Tools.Controls;
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for DashboardWindow.xaml
    /// </summary>
    public partial class DashboardWindow : ChromelessWindow, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Create menus from dashboard xml file
        /// </summary>
        private void CreateMenus()
        {
            //Create Exit Menu
            MenuItem menuItemExit = new MenuItem()
            {
                Header = "E_xit",
                InputGestureText = "  Alt+F4",
                Cursor = Cursors.Hand,
                IsCheckable = false,
                ItemContainerStyle = source["FirstLevelMenuItem"] as Style,
            };
            // Exit uses the same menuItem_Click handler as every other item built here.
            // InputGestureText only displays "Alt+F4" beside the header and binds no key; the
            // leading spaces just pad the shown text.
            menuItemExit.Click += menuItem_Click;
            // Going through SetToolTipForMenuItem gives this fixed tooltip the same white and gray
            // look as the tooltips taken from link data.
            SetToolTipForMenuItem(menuItemExit, "Click to close");
            this.menuItemFile.Items.Add(menuItemExit);
           
            //Create Support Menu
            MenuItem menuItemSupport = new MenuItem()
            {
                Header = "_Support",
                Cursor = Cursors.Hand,
                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
            };
            menuItemSupport.Click += menuItem_Click;
            SetToolTipForMenuItem(menuItemSupport, "Contact our support team");
            // Exit and Support are appended after whatever File and Help already hold from the
            // XAML, and before any item built from the model.
            this.menuItemHelp.Items.Add(menuItemSupport);

            //Create Tools and Help menus
            foreach (DashBoardGenerator.Edition edition in this.dashBoard.EditionCollection)
            {
                // Only three edition names reach the Tools menu, and the continue below skips
                // every other edition. The tests use string.Equals, so matching is exact and
                // case-sensitive: "utilities" would be skipped.
                string editionName = edition.Name;

                //If the edition is "Add-ons" rename it as "Add-_ons" otherwise it considered 'o' as access key
                if (editionName.Equals("Add-ons"))
                {
                    editionName = "Add-_ons";
                }

                //If the edition is "Utilities" rename it as "_Utilities" otherwise
                //It will conflict with "Documentation" as access key
                else if (editionName.Equals("Utilities"))
                {
                    editionName = "_Utilities";
                }

                //rename the Documentation menu
                else if (editionName.Equals("Documentation"))
                {
                    editionName = "_Documentation";
                }
                else
                {
                    // Editions such as WEB or DESKTOP are skipped here; the second loop places
                    // them under Edition instead.
                    continue;
                }

                // The edition item has no Click handler or hand cursor because it only opens the
                // submenu of platforms. The "as Style" cast yields null when the resource is not a
                // Style, which leaves WPF's default container style in place.
                MenuItem parentMenuItem = new MenuItem()
                {
                    Header = editionName,
                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                };

                // Every platform of a matched edition becomes a submenu item, even one whose links
                // add no children, and the edition item is added to Tools even when it has no
                // platforms at all.
                foreach (DashBoardGenerator.Platform platform in edition.Platforms)
                {
                    // platformName is renamed in place, and the link loop below compares against
                    // the renamed values such as "_CAB and QTP", so a rename here and the matching
                    // test below must be changed together.
                    string platformName = platform.Name;
                    string platformToopTipContent = string.Empty;

                    //If the platform is "CAB and QTP" rename it as "_CAB and QTP" to set the access key
                    if (platformName.Equals("CAB and QTP"))
                    {
                        // A recognized platform gets an underscore, mostly before its first
                        // letter. An unrecognized name keeps its text, so it has no access key,
                        // and since it matches none of the link branches below it also gets no
                        // children.
                        platformName = "_CAB and QTP";
                    }

                    //If the platform is "Report Add-ons" rename it as "_Report Add-ons" to set the access key
                    if (platformName.Equals("Report Add-ons"))
                    {
                        platformName = "_Report Add-ons";
                    }
                    
                    // From here the tests are separate if statements rather than one chain. Each
                    // compares with a different literal that no earlier rename produces, so at
                    // most one of them changes platformName.
                    if (platformName.Equals("OLAP Add-ons"))
                    {
                        platformName = "_OLAP Add-ons";
                    }

                    if (platformName.Equals("Web Sample Creator"))
                    {
                        platformName = "_Web Sample Creator";
                    }

                    if (platformName.Equals("Toolbox Configuration"))
                    {
                        platformName = "_Toolbox Configuration";
                    }
                    if (platformName.Equals("Project Migration"))
                    {
                        platformName = "_Project Migration";
                    }
                    if (platformName.Equals("Assembly Management"))
                    {
                        platformName = "_Assembly Management";
                    }
                    if (platformName.Equals("Build Management"))
                    {
                        platformName = "_Build Management";
                    }

                    //If the platform is "License Management" rename it as "_License Management" to set the access key
                    else if (platformName.Equals("License Management"))
                    {
                        platformName = "_License Management";
                        
                    }

                    //rename the Documentation menu
                    else if (platformName.Equals("OfflineDocumentation"))
                    {
                        platformName = "_OfflineDocumentation";
                    }
                    else if (platformName.Equals("OnlineDocumentation"))
                    {
                        // The underscore after the first letter makes "n" the access key, so this
                        // item does not share "O" with "_OfflineDocumentation".
                        platformName = "O_nlineDocumentation";
                    }
                    // Platform-level item; which children it receives depends on the renamed
                    // platformName it carries as its header.
                    MenuItem menuItem = new MenuItem()
                    {
                        Header = platformName,
                        Cursor = Cursors.Hand,
                        ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                    };

                     //Check if the menu is "_License Manager" or "License _Agreement"
                    if (platformName.Equals("_License Manager") || platformName.Equals("License _Agreement"))
                    {
                        this.SetToolTipForMenuItem(menuItem, platformToopTipContent);
                    }

                    // Platform items get a Click handler even when they also receive children.
                    // MenuItem.Click is a bubbling routed event, so a click on a child also
                    // reaches this handler on its way up, with the child as OriginalSource.
                    menuItem.Click += menuItem_Click;

                    // Each link adds at most one child, because the branches below test
                    // platformName against distinct literals. Links of a platform that none of
                    // them match add nothing, and null entries in Links are skipped.
                    foreach (DashBoardGenerator.Link link in platform.Links)
                    {
                        if (link != null)
                        {
                            // displayName is rewritten only inside the branch that matches
                            // platformName. Branches that call Equals or Contains on it need it
                            // non-null, or a NullReferenceException stops the whole menu build
                            // partway.
                            string displayName = link.DisplayName;
                            string argument = link.Argument;

                            //Get sub menu Based on the Parent
                            if (platformName == "_CAB and QTP")
                            {
                                // Only the two known CAB and QTP names get an access key; any
                                // other link here shows its name as given, with the tooltip from
                                // the link.
                                if (displayName.Equals("CAB (Windows Forms)"))
                                {
                                    displayName = "_CAB (Windows Forms)";
                                }
                                else if (displayName.Equals("QTP (Windows Forms and WPF)"))
                                {
                                    displayName = "_QTP (Windows Forms and WPF)";
                                }

                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                // The tooltip text comes from the link itself; a null or empty
                                // ToolTip leaves the child with no tooltip.
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                subMenuItem.Click += menuItem_Click;
                                menuItem.Items.Add(subMenuItem);
                            }
                           
                            if (platformName == "_OfflineDocumentation")
                            {
                                // The studio install path is read for each offline documentation
                                // link; the test below appends Utilities\StartDexplore to it.
                                string clickOncePath = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.StudioPath;

                                // Contains rather than Equals is used, so any name holding the
                                // phrase is replaced by the short header in full; for example
                                // "Download User Guide PDF" becomes "_User Guide PDF".
                                if (displayName.Contains("VS2005/VS2008 Class Reference"))
                                {
                                    displayName = "_VS2005/VS2008 Class Reference";
                                }
                                else if (displayName.Contains("VS2010/VS2012/VS2013/VS2015 Class Reference"))
                                {
                                    // This class reference underlines the "C" of "Class", while
                                    // the other one underlines its leading "V", so the two stay
                                    // apart.
                                    displayName = "VS2010/VS2012/VS2013/VS2015 _Class Reference";
                                }
                                else if (displayName.Contains("User Guide PDF"))
                                {
                                    displayName = "_User Guide PDF";
                                }

                                // The rename happens before this test, so it compares with the
                                // renamed "_User Guide PDF". The PDF item is always added; any
                                // other link, including the two class references and unmatched
                                // names, appears only when the StartDexplore folder exists under
                                // the studio path.
                                if (Directory.Exists(clickOncePath + @"\Utilities\StartDexplore") || displayName.Equals("_User Guide PDF"))
                                {
                                    MenuItem subMenuItem = new MenuItem()
                                    {
                                        Header = displayName,
                                        Cursor = Cursors.Hand,
                                        ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                    };
                                    this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                    subMenuItem.Click += menuItem_Click;
                                    menuItem.Items.Add(subMenuItem);
                                }
                            }
                            if (platformName == "O_nlineDocumentation")
                            {
                                string clickOncePath = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.StudioPath;

                                // Online documentation links are added with no folder test; the
                                // two known names get "U" and "R" as access keys, and any other
                                // name shows as given.
                                if (displayName.Equals("User Guide"))
                                {
                                    displayName = "_User Guide";
                                }
                                else if (displayName.Equals("Class Reference"))
                                {
                                    displayName = "Class _Reference";
                                }

                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                subMenuItem.Click += menuItem_Click;
                                menuItem.Items.Add(subMenuItem);
                            }

                            if (platformName == "_Web Sample Creator")
                            {
                                if (displayName.Equals("ASP.NET MVC Sample Creator"))
                                {
                                    displayName = "ASP.NET MVC Sample Creator";
                                }
                                else if (displayName.Equals("ASP.NET Web Forms Sample Creator"))
                                {
                                    displayName = "ASP.NET Web Forms Sample Creator";
                                }
                                // Web Sample Creator links are added with their names as given, so
                                // no underscore marks an access key for them.
                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                subMenuItem.Click += menuItem_Click;
                                menuItem.Items.Add(subMenuItem);
                            }
                            if (platformName == "_Report Add-ons")
                            {
                                // These two tests are separate ifs rather than a chain; a renamed
                                // value matches neither test, so at most one rename applies.
                                if (displayName.Equals("XlsIO Code Generator"))
                                {
                                    displayName = "_XlsIO Code Generator";
                                }
                                if (displayName.Equals("Report Designer"))
                                {
                                    displayName = "_Report Designer";
                                }

                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                subMenuItem.Click += menuItem_Click;
                                menuItem.Items.Add(subMenuItem);
                            }
                            if (platformName == "_OLAP Add-ons")
                            {
                                // OLAP Add-ons: Report Builder takes "R" and Configure Sample Data
                                // Source takes "C"; other names appear as given.
                                if (displayName.Equals("Report Builder"))
                                {
                                    displayName = "_Report Builder";
                                }
                                else if (displayName.Equals("Configure Sample Data Source"))
                                {
                                    displayName = "_Configure Sample Data Source";
                                }

                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                menuItem.Items.Add(subMenuItem);
                            }
                            if (platformName == "_Toolbox Configuration")
                            {
                                // Each Install entry puts the underscore on a digit that differs
                                // from its neighbours: "Install VS200_5" uses "5", "Install
                                // VS200_8" uses "8", "Install VS20_10" uses "1" and "Install
                                // VS201_2" uses "2". The three "Controls in" entries use "I", "n"
                                // and "s" so they also stay distinct.
                                if (displayName.Equals("Toolbox Installer"))
                                {
                                    displayName = "_Toolbox Installer";
                                }
                                else if (displayName.Equals("Install VS2005"))
                                {
                                    displayName = "Install VS200_5";
                                }
                                else if (displayName.Equals("Install VS2008"))
                                {
                                    displayName = "Install VS200_8";
                                }
                                else if (displayName.Equals("Install VS2010"))
                                {
                                    displayName = "Install VS20_10";
                                }
                                else if (displayName.Equals("Install VS2012"))
                                {
                                    displayName = "Install VS201_2";
                                }
                                else if (displayName.Equals("Install VS2005 Controls in VS2008"))
                                {
                                    displayName = "_Install VS2005 Controls in VS2008";
                                }
                                else if (displayName.Equals("Install VS2005 Controls in VS2010"))
                                {
                                    displayName = "I_nstall VS2005 Controls in VS2010";
                                }
                                else if (displayName.Equals("Install VS2008 Controls in VS2010"))
                                {
                                    displayName = "In_stall VS2008 Controls in VS2010";
                                }

                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                menuItem.Items.Add(subMenuItem);
                            }
                            if (platformName == "_Project Migration")
                            {
                                // Project Migration links keep their names as given, with the
                                // tooltip from the link.
                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                menuItem.Items.Add(subMenuItem);
                            }

                            // Assembly, License and Build Management headers put an underscore
                            // before displayName, so each link's first character becomes its
                            // access key: "Upgrade" would show with "U" underlined. A name already
                            // starting with "_" would give "__", which WPF shows as a literal
                            // underscore.
                            if (platformName == "_Assembly Management")
                            {
                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = "_" + displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                menuItem.Items.Add(subMenuItem);
                            }
                            
                            if (platformName == "_License Management")
                            {
                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = "_" + displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                menuItem.Items.Add(subMenuItem);
                            }
                            if (platformName == "_Build Management")
                            {
                                MenuItem subMenuItem = new MenuItem()
                                {
                                    Header = "_" + displayName,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                subMenuItem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(subMenuItem, link.ToolTip);
                                // After its links are processed, the platform item is added to its
                                // edition item and the edition item to Tools, whether or not
                                // either gained children.
                                menuItem.Items.Add(subMenuItem);
                            }
                        }
                    }
                    //Add menu
                    parentMenuItem.Items.Add(menuItem);
                }

                //Add menu in menubar
                this.menuItemTools.Items.Add(parentMenuItem);
            }

            //Create Editions specific menu
            foreach (DashBoardGenerator.Edition edition in this.dashBoard.EditionCollection)
            {
                // The second pass fills the Edition menu. An edition is kept only when its name is
                // one of three exact values and it has at least one platform, so an empty WEB
                // edition is skipped instead of showing as an empty submenu.
                string editionName = edition.Name;
                //Only the WEB, DESKTOP and PHONE AND TABLET editions with platforms are listed, other editions are ignored
                if (editionName.Equals("WEB"))
                {
                    if (edition.Platforms.Count <= 0)
                    {
                        continue;
                    }

                    // The three kept editions are underlined on their first letter, giving W, D
                    // and P.
                    editionName = "_WEB";
                }
                else if (editionName.Equals("DESKTOP" ))
                {
                    if (edition.Platforms.Count <= 0)
                    {
                        continue;
                    }

                    editionName = "_DESKTOP";
                }
                else if (editionName.Equals("PHONE AND TABLET"))
                {
                    if (edition.Platforms.Count <= 0)
                    {
                        continue;
                    }

                    editionName = "_PHONE AND TABLET";
                }
                else
                {
                    continue;
                }

                // Like the Tools editions, this item only opens a submenu, but it is added to
                // Edition only if editionHeader is set by the loop below.
                MenuItem parentMenuItem = new MenuItem()
                {
                    Header = editionName,
                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                };

                // editionHeader takes the TitleName of each platform that has a Title, so after
                // the loop it holds the last one; it decides at the end whether this edition's
                // item is added at all.
                string editionHeader = string.Empty;
                foreach (DashBoardGenerator.Platform platform in edition.Platforms)
                {
                    if (platform.Title != null)
                    {
                        editionHeader = platform.Title.TitleName;
                    }

                    // Platforms without a Title are left out of the menu entirely, though they
                    // count toward the non-empty test above. Example: a WEB edition with two
                    // untitled platforms passes the Count test, adds no items, and keeps
                    // editionHeader empty, so the edition item is dropped.
                    if (platform.Title != null)
                    {
                        // Unlike the Tools loop, the tests that choose children below compare
                        // platform.Name, the original name, so these header renames can change
                        // without touching them.
                        string platformName = platform.Name;

                        //Rename the menu
                        if (platformName.Equals("JavaScript"))
                        {
                            // Names sharing a first letter put the underscore later in the word,
                            // such as "ASP.NET W_eb Forms" with "e" and "ASP.NET M_VC" with "V";
                            // names not listed appear with no access key.
                            platformName = "_JavaScript";
                        }
                        else if (platformName.Equals("Angular 2"))
                        {
                            platformName = "_Angular 2";
                        }
                        else if (platformName.Equals("TypeScript"))
                        {
                            platformName = "_TypeScript";
                        }
                        else if (platformName.Equals("Angular JS"))
                        {
                            platformName = "Ang_ular JS";
                        }
                        else if (platformName.Equals("ReactJS"))
                        {
                            platformName = "_ReactJS";
                        }
                        else if (platformName.Equals("PHP"))
                        {
                            platformName = "P_HP";
                        }
                        else if (platformName.Equals("Aurelia"))
                        {
                            platformName = "A_urelia";
                        }
                        else if (platformName.Equals("ASP.NET Web Forms"))
                        {
                            platformName = "ASP.NET W_eb Forms";
                        }
                        else if (platformName.Equals("ASP.NET MVC"))
                        {
                            platformName = "ASP.NET M_VC";
                        }
                        else if (platformName.Equals("ASP.NET Core"))
                        {
                            platformName = "A_SP.NET Core";
                        }
                        else if (platformName.Equals("Silverlight"))
                        {
                            platformName = "S_ilverlight";
                        }
                        else if (platformName.Equals("LightSwitch"))
                        {
                            platformName = "_LightSwitch";
                        }
                        else if (platformName.Equals("ASP.NET (Classic)"))
                        {
                            platformName = "AS_P.NET (Classic)";
                        }
                        else if (platformName.Equals("ASP.NET MVC (Classic)"))
                        {
                            platformName = "ASP.NET MVC (_Classic)";
                        }
                        else if (platformName.Equals("Electron"))
                        {
                            platformName = "_Electron";
                        }
                        else if (platformName.Equals("Windows Forms"))
                        {
                            platformName = "_Windows Forms";
                        }
                        else if (platformName.Equals("WPF"))
                        {
                            platformName = "W_PF";
                        }
                        else if (platformName.Equals("UWP"))
                        {
                            platformName = "_UWP";
                        }
                        else if (platformName.Equals("Xamarin"))
                        {
                            platformName = "_Xamarin";
                        }
                        else if (platformName.Equals("Ionic"))
                        {
                            platformName = "_Ionic";
                        }
                        else if (platformName.Equals("Android"))
                        {
                            platformName = "_Android";
                        }
                        else if (platformName.Equals("WinRT"))
                        {
                            platformName = "_WinRT";
                        }
                        else if (platformName.Equals("Windows Phone"))
                        {
                            platformName = "Win_dows Phone";
                        }


                        // Children are appended in the order of the tests below, so sample entries
                        // come first and Online Documentation, Read Me, Release Notes and What's
                        // New close every platform's list.
                        MenuItem menuItem = new MenuItem()
                        {
                            Header = platformName,
                            Cursor = Cursors.Hand,
                            ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                        };

                        // These headers are shared by every platform item, and each underscore
                        // marks the letter WPF uses as the access key inside one platform submenu.
                        // "Explore _Source" and "Download _Source" both use "S", but the if/else
                        // below adds at most one of them.
                        string runLocallyInstalledSamples = "Run Locally _Installed Samples";
                        string wpfThemeStudioToolName = "Run _WPF Theme Studio application";
                        string sampleBrowerToolName = "Sample _Creator";
                        string runOnlineSamples = "Run _Online Samples";
                        string locateOnDiskToolName = "E_xplore Samples";
                        string sourceCode = "Explore _Source";
                        string downloadSource = "Download _Source";
                        string documentation = "Online _Documentation";
                        string readMe = "Read _Me";
                        string releaseNotes = "_Release Notes";
                        string whatsNew = "_What's New";
                        string runLocallyWindowsPhone8Samples = "Run _Locally Installed Windows Phone 8 Samples";
                        string runLocallyWindowsPhone81Samples = "Run Locally Installed Windows _Phone 8.1 Silverlight Samples";
                        string runLocallyInstalledWindowsPhone81Samples = "Run Locally Installed _Windows Phone 8.1 Samples";

                        //Get Menu Bar
                        if (platform.Name == "Windows Phone")
                        {
                            // Major * 100 + Minor packs the OS version into one number: version
                            // 6.1 gives 601, which fails the test, and 6.2 gives 602, which
                            // passes. Windows Phone gets these three sample items only on the
                            // newer OS and only when LocalSamples is set.
                            if (Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor > 601 && platform.LocalSamples != null)
                            {
                                // The three items take their tooltips from three different links:
                                // LocalOlapSamples for the first, LocalSamples for the second and
                                // UtilityLink for the third, so all three must be non-null in the
                                // model for this platform.
                                DashBoardGenerator.Link locaOlapSampleslLink = platform.LocalOlapSamples.Link;
                                MenuItem runLocallyInstalledWindowsPhone81SamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runLocallyInstalledWindowsPhone81Samples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                runLocallyInstalledWindowsPhone81SamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(runLocallyInstalledWindowsPhone81SamplesSubMenuitem, locaOlapSampleslLink.ToolTip);
                                menuItem.Items.Add(runLocallyInstalledWindowsPhone81SamplesSubMenuitem);
                                DashBoardGenerator.Link localSampleslink = platform.LocalSamples.Link;
                                MenuItem RunLocallyInstalledWindowsPhone81SilverlightSamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runLocallyWindowsPhone81Samples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                RunLocallyInstalledWindowsPhone81SilverlightSamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(RunLocallyInstalledWindowsPhone81SilverlightSamplesSubMenuitem, localSampleslink.ToolTip);
                                menuItem.Items.Add(RunLocallyInstalledWindowsPhone81SilverlightSamplesSubMenuitem);
                                DashBoardGenerator.Link locateOnDisklink = platform.UtilityLink.Link;
                                MenuItem RunLocallyWindowsPhone8SamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runLocallyWindowsPhone8Samples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };

                                RunLocallyWindowsPhone8SamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(RunLocallyWindowsPhone8SamplesSubMenuitem, locateOnDisklink.ToolTip);
                                menuItem.Items.Add(RunLocallyWindowsPhone8SamplesSubMenuitem);
                            }
                        }
                        else if (platform.Name != "LightSwitch" && platform.Name != "Android" && platform.Name != "Xamarin")
                        {
                            if (platform.LocalSamples != null)
                            {
                                DashBoardGenerator.Link localSampleslink = platform.LocalSamples.Link;
                                // The tooltip for Run Locally Installed Samples comes from the
                                // LocalSamples link.
                                MenuItem runLocallyInstalledSamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runLocallyInstalledSamples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                runLocallyInstalledSamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(runLocallyInstalledSamplesSubMenuitem, localSampleslink.ToolTip);
                                menuItem.Items.Add(runLocallyInstalledSamplesSubMenuitem);
                            }
                        }

                        // The WPF Theme Studio item needs both a LocalOlapSamples link and a WPF
                        // platform that EssentialStudio.IsPlatformInstalled reports as installed;
                        // its tooltip comes from LocalOlapSamples.
                        if (platform.Name == "WPF" && platform.LocalOlapSamples != null && Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.WPF))
                        {
                            DashBoardGenerator.Link localOlapSampleslink = platform.LocalOlapSamples.Link;
                            MenuItem wpfThemeStudioToolNameSubMenuitem = new MenuItem()
                            {
                                Header = wpfThemeStudioToolName,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            wpfThemeStudioToolNameSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(wpfThemeStudioToolNameSubMenuitem, localOlapSampleslink.ToolTip);
                            menuItem.Items.Add(wpfThemeStudioToolNameSubMenuitem);
                        }

                        // Sample Creator is offered for three web platforms, each only when its
                        // own platform value is reported installed; "ASP.NET Web Forms" is paired
                        // with PlatformsName.ASPNET_Classic. The tooltip comes from UtilityLink,
                        // which must then be non-null.
                        if ((platform.Name == "ASP.NET MVC (Classic)" && Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.ASPNETMVC_Classic)) || ((platform.Name == "ASP.NET MVC" && Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.ASPNETMVC)) ||
                            (platform.Name == "ASP.NET Web Forms" && Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.ASPNET_Classic))))
                        {
                            DashBoardGenerator.Link sampleBrowserlink = platform.UtilityLink.Link;
                            MenuItem sampleBrowerToolNameSubMenuitem = new MenuItem()
                            {
                                Header = sampleBrowerToolName,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            sampleBrowerToolNameSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(sampleBrowerToolNameSubMenuitem, sampleBrowserlink.ToolTip);
                            menuItem.Items.Add(sampleBrowerToolNameSubMenuitem);
                        }

                        // LightSwitch gets each sample item only when that link's Location is not
                        // the empty string, and its local item uses a fixed tooltip instead of the
                        // link's.
                        if (platform.Name == "LightSwitch")
                        {
                            if (platform.LocalSamples != null && platform.LocalSamples.Link.Location != string.Empty)
                            {
                                DashBoardGenerator.Link localSampleslink = platform.LocalSamples.Link;
                                MenuItem runLocallyInstalledSamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runLocallyInstalledSamples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                runLocallyInstalledSamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(runLocallyInstalledSamplesSubMenuitem, "Click to view locally installed HTML Samples");
                                menuItem.Items.Add(runLocallyInstalledSamplesSubMenuitem);
                            }
                            if (platform.OnlineSamples != null && platform.OnlineSamples.Link.Location != string.Empty)
                            {
                                DashBoardGenerator.Link onlinelink = platform.OnlineSamples.Link;
                                MenuItem runOnlineSamplesSubMenuitem = new MenuItem()
                                {
                                    Header = runOnlineSamples,
                                    Cursor = Cursors.Hand,
                                    ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                                };
                                runOnlineSamplesSubMenuitem.Click += menuItem_Click;
                                this.SetToolTipForMenuItem(runOnlineSamplesSubMenuitem, onlinelink.ToolTip);
                                menuItem.Items.Add(runOnlineSamplesSubMenuitem);
                            }
                        }

                        // Excluding LightSwitch keeps it from receiving a second Run Online
                        // Samples item after the block above, and Android never receives one. A
                        // Location equal to string.Empty hides the item, while a null Location
                        // still passes this test.
                        if (platform.OnlineSamples != null && platform.OnlineSamples.Link.Location != string.Empty && !platform.Name.Equals("LightSwitch") && !platform.Name.Equals("Android"))
                        {
                            DashBoardGenerator.Link onlinelink = platform.OnlineSamples.Link;
                            MenuItem runOnlineSamplesSubMenuitem = new MenuItem()
                            {
                                Header = runOnlineSamples,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            runOnlineSamplesSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(runOnlineSamplesSubMenuitem, onlinelink.ToolTip);
                            menuItem.Items.Add(runOnlineSamplesSubMenuitem);
                        }

                        // "Explore Samples" needs LocateOnDisk. LightSwitch, JavaScript and Xamarin
                        // get it even without LocalSamples.
                        if ((platform.LocalSamples != null || platform.Name == "LightSwitch" || platform.Name == "JavaScript" || platform.Name == "Xamarin") && platform.LocateOnDisk != null)
                        {
                            DashBoardGenerator.Link locateOnDisklink = platform.LocateOnDisk.Link;
                            MenuItem locateOnDiskToolNameSubMenuitem = new MenuItem()
                            {
                                Header = locateOnDiskToolName,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            locateOnDiskToolNameSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(locateOnDiskToolNameSubMenuitem, locateOnDisklink.ToolTip);
                            menuItem.Items.Add(locateOnDiskToolNameSubMenuitem);
                        }
                        // PHP gets Explore Samples whenever LocateOnDisk exists, with no
                        // LocalSamples requirement.
                        if (platform.Name == "PHP" && platform.LocateOnDisk != null)
                        {
                            DashBoardGenerator.Link locateOnDisklink = platform.LocateOnDisk.Link;
                            MenuItem locateOnDiskToolNameSubMenuitem = new MenuItem()
                            {
                                Header = locateOnDiskToolName,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            locateOnDiskToolNameSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(locateOnDiskToolNameSubMenuitem, locateOnDisklink.ToolTip);
                            menuItem.Items.Add(locateOnDiskToolNameSubMenuitem);
                        }

                        // Because && short-circuits, LocateSource.Link is read only for platforms
                        // outside the excluded list, and for them LocateSource must be non-null. A
                        // CanSourceBtnVisible of 1 adds Explore Source; any other value, or an
                        // excluded platform, falls through to the Download Source test.
                        if (platform.Name != "ReactJS" && platform.Name != "Angular 2" && platform.Name != "Aurelia" && platform.Name != "ASP.NET Core" && platform.Name != "Angular JS" && platform.Name != "TypeScript" && platform.Name != "Ionic" && platform.Name != "Electron" && platform.LocateSource.Link.CanSourceBtnVisible == 1)
                        {
                            MenuItem sourceCodeSubMenuitem = new MenuItem()
                            {
                                Header = sourceCode,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            sourceCodeSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(sourceCodeSubMenuitem, platform.LocateSource.Link.ToolTip);
                            menuItem.Items.Add(sourceCodeSubMenuitem);
                        }
                        else if ((this.isSourceKeyInstalled && platform.Name != "LightSwitch") || (platform.Name == "JavaScript" && validKey == true))
                        {
                            MenuItem sourceCodeSubMenuitem = new MenuItem()
                            {
                                Header = downloadSource,
                                Cursor = Cursors.Hand,
                                ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                            };
                            sourceCodeSubMenuitem.Click += menuItem_Click;
                            this.SetToolTipForMenuItem(sourceCodeSubMenuitem, "Click to download the source code add-on setup");
                            menuItem.Items.Add(sourceCodeSubMenuitem);
                        }
                        // These four items are added for every titled platform without any test,
                        // so OnlineDocumentation, ReadMe, ReleaseNotes and WhatsNew must be
                        // non-null on each, or a NullReferenceException stops the menu build
                        // partway.
                        DashBoardGenerator.Link onlineDoclink = platform.OnlineDocumentation.Link;
                        MenuItem onlineDocToolNameSubMenuitem = new MenuItem()
                        {
                            Header = documentation,
                            Cursor = Cursors.Hand,
                            ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                        };
                        onlineDocToolNameSubMenuitem.Click += menuItem_Click;
                        this.SetToolTipForMenuItem(onlineDocToolNameSubMenuitem, onlineDoclink.ToolTip);
                        menuItem.Items.Add(onlineDocToolNameSubMenuitem);
                        
                        DashBoardGenerator.Link readMedlink = platform.ReadMe.Link;
                        MenuItem readMeSubMenuitem = new MenuItem()
                        {
                            Header = readMe,
                            Cursor = Cursors.Hand,
                            ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                        };
                        readMeSubMenuitem.Click += menuItem_Click;
                        this.SetToolTipForMenuItem(readMeSubMenuitem, readMedlink.ToolTip);
                        menuItem.Items.Add(readMeSubMenuitem);
                        DashBoardGenerator.Link releaseNoteslink = platform.ReleaseNotes.Link;
                        MenuItem releaseNotesSubMenuitem = new MenuItem()
                        {
                            Header = releaseNotes,
                            Cursor = Cursors.Hand,
                            ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                        };
                        releaseNotesSubMenuitem.Click += menuItem_Click;
                        this.SetToolTipForMenuItem(releaseNotesSubMenuitem, releaseNoteslink.ToolTip);
                        menuItem.Items.Add(releaseNotesSubMenuitem);
                        DashBoardGenerator.Link whatsNewlink = platform.WhatsNew.Link;
                        MenuItem whatsNewSubMenuitem = new MenuItem()
                        {
                            Header = whatsNew,
                            Cursor = Cursors.Hand,
                            ItemContainerStyle = source["FirstLevelMenuItem"] as Style
                        };
                        whatsNewSubMenuitem.Click += menuItem_Click;

                        // What's New uses a fixed tooltip text rather than one taken from a link.
                        this.SetToolTipForMenuItem(whatsNewSubMenuitem, "Click to view the What's New content");
                        menuItem.Items.Add(whatsNewSubMenuitem);
                        // The platform item is added only after all its children, so it joins the
                        // edition submenu complete.
                        parentMenuItem.Items.Add(menuItem);
                    }
                }

                //Add menu in menubar
                if (!string.IsNullOrEmpty(editionHeader))
                {
                    // editionHeader is non-empty only when some titled platform had a non-empty
                    // TitleName, so an edition whose titles are all missing or empty is not shown,
                    // even when platform items were built for it.
                    this.menuItemEdition.Items.Add(parentMenuItem);
                }
            }
        }

        /// <summary>
        /// Set the tool tip for menu items
        /// </summary>
        /// <param name="menuItem">Menu Items to set tool tip</param>
        /// <param name="tooltipContent"> Tool tip value</param>
        private void SetToolTipForMenuItem(MenuItem menuItem, string tooltipContent)
        {
            // Null or empty text leaves the item's existing ToolTip as it was rather than clearing
            // it, while whitespace-only text still passes and shows a blank-looking tooltip.
            // String's != operator accepts null, so the order of the two tests does not matter.
            if (tooltipContent != string.Empty && tooltipContent != null)
            {
                // A new ToolTip is built on each call, so no two items share one tooltip instance,
                // and every tooltip made here gets a white background with gray text.
                System.Windows.Controls.ToolTip menuTooltip = new System.Windows.Controls.ToolTip();
                menuTooltip.Content = tooltipContent;
                menuTooltip.Background = System.Windows.Media.Brushes.White;
                menuTooltip.Foreground = System.Windows.Media.Brushes.Gray;
                menuItem.ToolTip = menuTooltip;
            }
        }
    }
}
