/*
 * Hides the SfMosaicTile, SfPulsingTile and SfSplitMosaicTile controls from the designer toolbox
 * by giving the designer an attribute table that marks each of them with
 * ToolboxBrowsableAttribute(false).
 */
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using Syncfusion.WP.Controls.Notification;

namespace Syncfusion.SfHubTile.WP7.Expression.Design
{
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// Represents the designer table builder
        /// </summary>
        private AttributeTableBuilder builder;

        /// <summary>
        /// Represent the metadata attribute tables from the builder
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // The builder is created on the first read only, and later reads reuse it.
                if (this.builder == null)
                {
                    this.builder = new AttributeTableBuilder();
                }
                // Each read adds these three attributes to the shared builder again, then builds a
                // new table from everything it holds.
                this.builder.AddCustomAttributes(typeof(SfMosaicTile), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(typeof(SfPulsingTile), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(typeof(SfSplitMosaicTile), new ToolboxBrowsableAttribute(false));
                return this.builder.CreateTable();
            }
        }
    }
}
