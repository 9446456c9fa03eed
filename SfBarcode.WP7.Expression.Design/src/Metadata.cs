/*
 * Supplies a design-time attribute table that hides the SfBarcode control from the designer
 * toolbox.
 */
using System.Windows;
using Microsoft.Windows.Design;
using Microsoft.Windows.Design.Metadata;

namespace Syncfusion.SfBarcode.WP7.Expression.Design
{
    public class Metadata : IProvideAttributeTable
    {
        AttributeTableBuilder builder;

        public AttributeTable AttributeTable
        {
            get
            {
                // The builder is created on first read and kept, so each later read adds the
                // attribute again to the same builder before a new table is created.
                if (builder == null)
                    builder = new AttributeTableBuilder();

                builder.AddCustomAttributes(typeof(global::Syncfusion.WP.Controls.Barcode.SfBarcode), new ToolboxBrowsableAttribute(false));

                return builder.CreateTable();
            }
        }
    }
}
