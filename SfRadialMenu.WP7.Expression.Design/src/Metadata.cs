/*
 * Supplies design-time metadata that hides the radial menu's part types from a designer toolbox.
 * The AttributeTable getter creates one builder on first use, marks thirteen types with
 * ToolboxBrowsableAttribute(false), and returns the table built from that builder.
 */
namespace Syncfusion.SfRadialMenu.WP7.Expression.Design
{
    #region Namespace
    using System.Windows;
    using System.Windows.Controls;

    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Metadata;

    using Syncfusion.WP.Controls.Navigation;
    #endregion Namespace
    #region ExpressionDesign
     public  class Metadata : IProvideAttributeTable
        {
            #region MemberVariable
            /// <summary>
            /// Kept for the object's lifetime, so every read of AttributeTable adds its attributes
            /// to this same builder again.
            /// </summary>
            AttributeTableBuilder builder;
            #endregion MemberVariable
            #region Property
            public AttributeTable AttributeTable
            {
                get
                {
                    // The builder is created only on the first read; later reads reuse it.
                    if (builder == null)
                    {
                        builder = new AttributeTableBuilder();
                    }
                    // Passing false keeps each listed type out of the toolbox.
                    builder.AddCustomAttributes(typeof(RadialLabel), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(RadialList), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(RadialPanel), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(RadialPointer), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(RadialPreviewPointer), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(RadialTick), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(SfRadialMenuItem), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(SfRadialColorItem), new ToolboxBrowsableAttribute(false));

                    // The layout and rim types below get the same hidden marking as the menu items
                    // above.
                    builder.AddCustomAttributes(typeof(CircularPanel), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(InnerRim), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(OuterRim), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(OuterRimItem), new ToolboxBrowsableAttribute(false));
                    builder.AddCustomAttributes(typeof(OuterRimPanel), new ToolboxBrowsableAttribute(false));
                    // The returned table holds every attribute added to the builder so far.
                    return builder.CreateTable();
                }
            }
            #endregion Property
        }
    #endregion ExpressionDesign
}
