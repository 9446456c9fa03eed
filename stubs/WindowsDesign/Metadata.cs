// Stand-in for the visual designer's Microsoft.Windows.Design assemblies, which ship only with the
// designer host programs. It holds only what the design-metadata folders use; the attribute table
// keeps what was registered, type by type, so that a host (DesignerHost) can read it back.
namespace Microsoft.Windows.Design
{
    using System;

    /// <summary>
    /// Tells the designer whether a type is offered in its toolbox.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute
    {
        public ToolboxBrowsableAttribute(bool browsable)
        {
            this.Browsable = browsable;
        }

        public bool Browsable { get; private set; }

        public override string ToString()
        {
            return "ToolboxBrowsable(" + this.Browsable + ")";
        }
    }
}

namespace Microsoft.Windows.Design.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Implemented by a design assembly to hand its attribute table to the designer.
    /// </summary>
    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>
    /// The design-time attributes of each type, in the order they were registered.
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly IDictionary<Type, List<Attribute>> attributes;

        internal AttributeTable(IDictionary<Type, List<Attribute>> attributes)
        {
            this.attributes = attributes;
        }

        public IEnumerable<Type> AttributedTypes
        {
            get { return this.attributes.Keys; }
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            List<Attribute> registered;
            return this.attributes.TryGetValue(type, out registered) ? registered : Enumerable.Empty<Attribute>();
        }
    }

    /// <summary>
    /// Collects attributes for types and creates attribute tables from them.
    /// </summary>
    public sealed class AttributeTableBuilder
    {
        private readonly Dictionary<Type, List<Attribute>> attributes = new Dictionary<Type, List<Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            List<Attribute> registered;
            if (!this.attributes.TryGetValue(type, out registered))
            {
                registered = this.attributes[type] = new List<Attribute>();
            }

            registered.AddRange(attributes);
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(this.attributes.ToDictionary(entry => entry.Key, entry => new List<Attribute>(entry.Value)));
        }
    }
}
