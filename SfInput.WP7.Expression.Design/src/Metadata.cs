/*
 * Supplies the design-time attribute table that hides nine helper control types from the toolbox,
 * by adding ToolboxBrowsableAttribute(false) for each to one shared builder and building a table
 * from it whenever the property is read.
 */
using Syncfusion.WP.Controls.Input;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design;

  
namespace Syncfusion.SfInput.WP7.Expression.Design
{
    public class Metadata : IProvideAttributeTable
    {
        /// <summary>
        /// Created on the first read of AttributeTable and then reused by every later read rather
        /// than replaced.
        /// </summary>
        AttributeTableBuilder builder; 
        public AttributeTable AttributeTable 
        { 
            get 
            {
                if (builder == null)
                {
                    builder = new AttributeTableBuilder();
                }
                // Each read adds these same attributes to the same builder again before the table
                // is built.
                builder.AddCustomAttributes(typeof(TickBar), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(CalendarView), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(CalendarDayButton), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(CalcConstatnts), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(CalculatorButton), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(DisplayPane), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(ExpressionList), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(FunctionsPane), new ToolboxBrowsableAttribute(false));
                builder.AddCustomAttributes(typeof(InputPane), new ToolboxBrowsableAttribute(false));
               
               
                // A new table is created on every read from whatever the builder holds at that
                // point.
                return builder.CreateTable();
            } 
        }
    }
}
