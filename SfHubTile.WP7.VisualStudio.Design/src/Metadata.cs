/*
 * Gives the Visual Studio designer an attribute table that hides three tile control types from the
 * toolbox. The table is rebuilt from the shared builder on every read of AttributeTable.
 */
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;

namespace Syncfusion.SfHubTile.WP7.VisualStudio.Design
{
      public class Metadata : IProvideAttributeTable
      {
            /// <summary>
            /// Created on the first read and reused by every later read.
            /// </summary>
            AttributeTableBuilder builder;
            public AttributeTable AttributeTable
            {
                  get
                  {
                        if ((this.builder == null))
                        {
                              this.builder = new AttributeTableBuilder();
                        }
                        // ToolboxBrowsable(false) keeps the type out of the toolbox list.
                        this.builder.AddCustomAttributes(typeof(Syncfusion.WP.Controls.Notification.SfMosaicTile), new ToolboxBrowsableAttribute(false));
                        this.builder.AddCustomAttributes(typeof(Syncfusion.WP.Controls.Notification.SfPulsingTile), new ToolboxBrowsableAttribute(false));
                        this.builder.AddCustomAttributes(typeof(Syncfusion.WP.Controls.Notification.SfSplitMosaicTile), new ToolboxBrowsableAttribute(false));
                        // The table holds every attribute added to the builder so far.
                        return this.builder.CreateTable();
                  }
            }
      }
}
