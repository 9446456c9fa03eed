/*
 * Supplies design-time metadata that hides three tile view types from the designer toolbox. The
 * designer reads AttributeTable, which registers a non-browsable toolbox attribute on each type
 * and returns the resulting table.
 */
namespace Syncfusion.SfTileView.WP7.Expression.Design
{
    using System.ComponentModel.Design;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Metadata;
    using System.Windows.Controls.Primitives;
    using Syncfusion.WP.Controls.Layout;

    public class Metadata : IProvideAttributeTable
    {      
        /// <summary>
        /// Created on the first read of AttributeTable and reused by every later read.
        /// </summary>
        private AttributeTableBuilder builder;
      
		/// <summary>
        /// Gets the attribute table
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                if (this.builder == null)
                {
                    this.builder = new AttributeTableBuilder();
                }

                // ToolboxBrowsableAttribute(false) marks each type as not shown in the designer
                // toolbox.
                this.builder.AddCustomAttributes(typeof(TileViewPanel), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(typeof(TileItemsControl), new ToolboxBrowsableAttribute(false));
                this.builder.AddCustomAttributes(typeof(SfTileViewItem), new ToolboxBrowsableAttribute(false));
              
                
                // CreateTable builds the table from every attribute added to the builder so far.
                return builder.CreateTable();
            }         
        }
    }
}
