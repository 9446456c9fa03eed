/*
 * Gives the Visual Studio designer an attribute table that marks thirteen radial menu part types
 * as not browsable in the toolbox. The AttributeTable getter fills one shared builder and turns it
 * into a table, so the designer reads the metadata through that property.
 */
#pragma warning disable 1591

namespace Syncfusion.SfRadialMenu.WP7.VisualStudio.Design
{
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Metadata;
    using Syncfusion.WP.Controls.Navigation;

    /// <summary>
    /// The designer finds this class through IProvideAttributeTable and reads its AttributeTable
    /// property.
    /// </summary>
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// Built lazily on the first read of AttributeTable and kept for later reads.
        /// </summary>
        AttributeTableBuilder builder;

        public AttributeTable AttributeTable
        {
            get
            {
                if (builder == null) builder = new AttributeTableBuilder();
                // ToolboxBrowsableAttribute(false) keeps each listed type out of the toolbox while
                // leaving it usable in code and XAML.
                builder.AddCustomAttributes(typeof(RadialLabel), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(RadialList), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(RadialPanel), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(RadialPointer), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(RadialPreviewPointer), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(RadialTick), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(SfRadialMenuItem), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(SfRadialColorItem), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(CircularPanel), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(InnerRim), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(OuterRim), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(OuterRimItem), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(OuterRimPanel), new ToolboxBrowsableAttribute(false));

                // The table is created from the builder's current contents after all thirteen
                // registrations.
                return builder.CreateTable();
            }
        }
    }
}
