using System;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using System.Windows;
using System.Windows.Markup;
using Syncfusion.WP.Controls.Navigation;

namespace Syncfusion.SfTreeNavigator.WP7.VisualStudio.Design
{
    /// <summary>
    /// Represents the SfTreeNavigator Design metadata implementation
    /// </summary>
    public class Metadata : IProvideAttributeTable
    {
        /// <summary> 
        /// Current Attribute Table Builder object. 
        /// </summary> 
        AttributeTableBuilder builder = null;

        /// <summary>
        /// Register metadata of this Control
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // The builder is created on the first read and kept for later reads, so each later
                // read adds to the same builder.
                if(builder == null)
                {
                    builder = new AttributeTableBuilder();
                }
                // To hide Internal items in this control
                builder.AddCustomAttributes(typeof(SfTreeNavigatorItem), new ToolboxBrowsableAttribute(false));
                // ToolboxBrowsable(false) only removes the type from the toolbox; the type can
                // still be used in XAML.
                builder.AddCustomAttributes(typeof(TreeNavigatorItemsHost), new ToolboxBrowsableAttribute(false));
                // Each read builds a new table from every attribute added to the builder so far.
                return builder.CreateTable();
            }
        }

        /// <summary>
        /// Constructor for Metadata
        /// </summary>
        public Metadata()
            : base()
        {

        }

    }

}
