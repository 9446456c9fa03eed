/*
 * Hides the SfTreeNavigatorItem and TreeNavigatorItemsHost types from the designer toolbox by
 * returning an attribute table that marks both as not browsable.
 */
using Microsoft.Windows.Design.Metadata;
using Syncfusion.WP.Controls.Navigation;
using Microsoft.Windows.Design;
using System.Resources;
using System.Windows;

namespace Syncfusion.SfTreeNavigator.WP7.Expression.Design
{
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// Created on the first read and kept afterwards, so each read of AttributeTable adds both
        /// attributes to this builder again before creating a table.
        /// </summary>
        AttributeTableBuilder builder;
        public AttributeTable AttributeTable
        {
            get 
            {
                if (builder == null)
                    builder = new AttributeTableBuilder();

                builder.AddCustomAttributes(typeof(SfTreeNavigatorItem), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(TreeNavigatorItemsHost), new ToolboxBrowsableAttribute(false));
                return builder.CreateTable();
            }
        }
    }
}
