/*
 * Holds one field condition in a search: a field name, a comparison type and its operands. Value
 * serves single or list comparisons, and Low/High serve ranges. GetJoins turns a dotted field path
 * into the table joins needed to reach its last segment, following the RelationshipAttribute on
 * each segment's "ID" property. WriteXML and ReadXML round-trip the condition through an XElement.
 * Each operand's type name is stored next to its text so that ReadXML can rebuild the typed value.
 * The "type" attribute written here lets SearchGroup recreate the right class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using JalviLia.Base.Attributes;
using JalviLia.Data.Parts;

namespace JalviLia.Business.Base.SearchQuery
{
    public class Query : ISearchQuery
    {
        public enum QueryTypes
        {
            Equal = 0,
            List = 1,
            Null = 2,
            NotNull = 3,
            Between = 4,
            Greater = 5,
            NotEqual = 6
        }

        public string FieldName { get; set; }
        public object Value { get; set; }
        public QueryTypes QueryType { get; set; }
        public object Low { get; set; }
        public object High { get; set; }

        /// <summary>
        /// Gets the joins required if the fieldName is a dotted name.
        /// </summary>
        /// <param name="baseObject">The base class of the querying object, IE Order, or OrderDetail.</param>
        /// <returns></returns>
        public List<Join> GetJoins(Type baseObject)
        {
            // Only dotted paths need joins, because a plain field lives on the base object itself.
            if (!this.FieldName.Contains("."))
                throw new InvalidOperationException("Cannot get joins without a dotted path");

            List<Join> joins = new List<Join>();
            var parts = this.FieldName.Split('.');
            DataObject current = null;
            // The last segment is the compared field, so only the segments before it make joins.
            // For example, "Order.Customer.Name" on OrderDetail gives two joins, to Order and then
            // to Customer, and Name is read on Customer.
            for (int i = 0; i < parts.Length - 1; i++)
            {
                DataObject dataObject = null;
                if (i == 0)
                {
                    //first pass, just get blank object
                    dataObject = (DataObject)Activator.CreateInstance(baseObject);
                }
                else
                {
                    //otherwise we want to use the record from the last pass
                    dataObject = current;
                }

                // Segment X is reached through a property named XID on the current object, for
                // example Order through OrderID.
                var pi = dataObject.GetType().GetProperty(parts[i] + "ID");

                if (pi.GetCustomAttribute<RelationshipAttribute>() == null)
                    throw new InvalidOperationException("Part " + parts[i] + " is missing the relationship attribute");
                var attribute = pi.GetCustomAttribute<RelationshipAttribute>();
                
                // A blank instance of the related type is created just to read its schema and
                // table name and to walk to the next segment.
                var relatedObject = (DataObject)Activator.CreateInstance(attribute.RelationshipTo);

                // The join matches the current table's XID column to the related table's
                // ForeignKeyName column, or to XID when the attribute leaves ForeignKeyName null.
                joins.Add(new Join(new Table(relatedObject.GetSchema(), relatedObject.GetName()),
                        new Field(dataObject.GetName(), parts[i] + "ID"),
                        new Field(relatedObject.GetName(), attribute.ForeignKeyName ?? parts[i] + "ID")
                    ));

                // The next segment is resolved against the related type, so the chain walks from
                // table to table.
                current = relatedObject;
            }


            return joins;
        }


        public void ReadXML(XElement xElement)
        {
            // QueryType is stored as its integer value, which matches the (int) cast in WriteXML.
            this.FieldName = xElement.Attribute(nameof(this.FieldName)).Value;
            this.QueryType = (QueryTypes)int.Parse(xElement.Attribute(nameof(this.QueryType)).Value);

            // Each operand is optional; its type attribute exists only when WriteXML had a
            // non-null value to write.
            if (xElement.Attribute("ValueType") != null)
                this.ReadValue(xElement);

            if (xElement.Attribute("LowType") != null)
            {
                var type = Type.GetType(xElement.Attribute("LowType").Value);
                // Type.GetType needs the full name that WriteXML wrote; Convert.ChangeType
                // rebuilds the value from its ToString text, which suits types such as numbers,
                // strings and DateTime.
                this.Low = Convert.ChangeType(xElement.Attribute(nameof(this.Low)).Value, type);
            }
            if(xElement.Attribute("HighType") != null)
            {
                var type = Type.GetType(xElement.Attribute("HighType").Value);
                this.High = Convert.ChangeType(xElement.Attribute(nameof(this.High)).Value, type);
            }
        }

        public XElement WriteXML()
        {
            // The type attribute holds this class's full name so that SearchGroup.ReadXML can
            // recreate it with Activator.
            var element = new XElement("Query",
                    new XAttribute("type", this.GetType().FullName),
                    new XAttribute(nameof(this.FieldName), this.FieldName),
                    new XAttribute(nameof(this.QueryType), (int)this.QueryType)
                    );

            // Null operands are left out entirely, so ReadXML leaves them null.
            if (this.Value != null)
                this.WriteValue(element);

            if (this.Low != null)
            {
                element.Add(
                    new XAttribute("LowType", this.Low.GetType().FullName),
                    new XAttribute("Low", this.Low.ToString())
                    );
            }
            if (this.High != null)
            {
                element.Add(
                    new XAttribute("HighType", this.High.GetType().FullName),
                    new XAttribute("High", this.High.ToString())
                    );
            }

            return element;
        }

        private void ReadValue(XElement element)
        {
            var type = Type.GetType(element.Attribute("ValueType").Value);
            // A list value is stored as child elements, each with its own type attribute, so items
            // of mixed types survive the round trip.
            if (type == typeof(List<object>))
            {
                List<object> items = new List<object>();
                foreach (var item in element.Elements())
                {
                    var itemType = Type.GetType(item.Attribute("type").Value);
                    // Enums go through Enum.Parse because ToString wrote them by name; other items
                    // are converted from their text.
                    items.Add(itemType.BaseType == typeof(Enum) ? Enum.Parse(itemType, item.Value) : Convert.ChangeType(item.Value, itemType));
                }

                this.Value = items;
            }
            else
            {
                // This is the same enum check as for list items; BaseType equals Enum for every
                // enum type.
                if (type.BaseType == typeof(Enum))
                {
                    this.Value = Enum.Parse(type, element.Attribute(nameof(Value)).Value);
                }
                else
                {
                    this.Value = Convert.ChangeType(element.Attribute(nameof(Value)).Value, type);
                }
            }
        }

        private void WriteValue(XElement element)
        {
            if (this.Value is List<object>)
            {
                // Only a List<object> is written as a list; any other collection falls to the
                // scalar branch and is written through ToString.
                element.Add(new XAttribute("ValueType", typeof(List<object>).FullName));
                foreach (var item in (List<object>)this.Value)
                {
                    element.Add(new XElement(nameof(Value),
                        new XAttribute("type", item.GetType().FullName),
                        item.ToString()
                        ));
                }
            }
            else
            {
                // XAttribute stores the Type's ToString text, which for ordinary types is the full
                // name that Type.GetType expects on read.
                element.Add(new XAttribute("ValueType", this.Value.GetType()),
                    new XAttribute("Value", this.Value.ToString()));
            }
        }
    }
}
