/*
 * Supplies the Visual Studio designer with an attribute table that hides the tile view panel,
 * items control and item types from the toolbox.
 */
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;
using System.Windows;
using Syncfusion.WP.Controls.Layout;
namespace Syncfusion.SfTileView.WP7.VisualStudio.Design
{
    public class Metadata : IProvideAttributeTable
    {
        AttributeTableBuilder builder;

        public AttributeTable AttributeTable
        {
            get
            {

                // The builder is created on first access and reused, so each later get adds the
                // same three attributes to it again.
                if (builder == null)
                {
                    builder = new AttributeTableBuilder();
                }
                builder.AddCustomAttributes(typeof(TileViewPanel), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(TileItemsControl), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(SfTileViewItem), new ToolboxBrowsableAttribute(false));
                // A new table is built on every get.
                return builder.CreateTable();
            }
        }
    }
}
