/*
 * Supplies Visual Studio designer metadata that hides the SfBarcode control from the toolbox by
 * attaching ToolboxBrowsableAttribute(false) to it.
 */
namespace Syncfusion.SfBarcode.WP7.VisualStudio.Design
{
    using Microsoft.Windows.Design.Metadata;
    using Syncfusion.WP.Controls.Barcode;
    using Microsoft.Windows.Design;
    public class Metadata : IProvideAttributeTable
    {
        AttributeTableBuilder builder;

        public AttributeTable AttributeTable
        {
            get
            {
                if (builder == null)
                    builder = new AttributeTableBuilder();

                // This runs on every read, adding the attribute again to the reused builder before
                // building a new table.
                builder.AddCustomAttributes(typeof(Syncfusion.WP.Controls.Barcode.SfBarcode), new ToolboxBrowsableAttribute(false));
                return builder.CreateTable();               
            }
        }
    }
}
