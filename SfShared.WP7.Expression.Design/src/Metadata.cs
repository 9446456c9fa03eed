/*
 * Hides six control types from the designer toolbox by publishing a design-time attribute table.
 * The designer reads the table through the IProvideAttributeTable property, whose getter registers
 * ToolboxBrowsableAttribute(false) for each type on a cached builder and returns a table built
 * from it.
 */
namespace Syncfusion.SfShared.WP7.Expression.Design
{
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Metadata;
    using Syncfusion.WP.Controls;
    using Syncfusion.WP.Primitives;

    /// <summary>
    /// Provides access to this assembly's metadata table.
    /// </summary>
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// The attribute table builder for the current assembly.
        /// </summary>
        private AttributeTableBuilder builder;

        /// <summary>
        /// Gets the AttributeTable for the current design-time assembly.
        /// </summary>
        public AttributeTable AttributeTable
        {
            // The builder is created on the first read and kept in the field, so every later read
            // adds the same six registrations to that builder again before building.
            get
            {
                if (this.builder == null)
                {
                    this.builder = new AttributeTableBuilder();
                }

                // Passing false keeps each listed type from appearing in the toolbox.
                this.builder.AddCustomAttributes(
                typeof(Syncfusion.WP.Primitives.HeaderedContentControl), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(
                typeof(Syncfusion.WP.Primitives.HeaderedItemsControl), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(
                typeof(Syncfusion.WP.Primitives.Selector), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(
                typeof(Syncfusion.WP.Controls.TransitionContentControl), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(
                typeof(SfNavigator), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(
                typeof(SfUpDown), new ToolboxBrowsableAttribute(false));
                // The table holds every registration added to the builder so far.
                return this.builder.CreateTable();
            }
        }
    }
}
