/*
 * A search query that can be written to and read back from an XElement. ListFilter compares
 * filters by this XML.
 */
using System.Xml.Linq;

namespace JalviLia.Business.Base.SearchQuery
{
    public interface ISearchQuery
    {
        void ReadXML(XElement xElement);
        XElement WriteXML();
    }
}
