/*
 * Combines search conditions with And or Or. Its Queries may hold Query objects or nested
 * SearchGroups, so groups form a tree. WriteXML emits a "Query" element that carries this class's
 * name and the group type as an integer, with one child element per member. ReadXML reverses that:
 * it creates each child from its "type" attribute and lets that child read its own element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace JalviLia.Business.Base.SearchQuery
{
    public class SearchGroup : ISearchQuery
    {
        public enum SearchGroupTypes
        {
            And = 0,
            Or = 1
        }


        private SearchGroupTypes _searchGroupType;
        private List<ISearchQuery> _queries = new List<ISearchQuery>();

        public SearchGroup()
        {
            this._queries = new List<ISearchQuery>();
        }

        public SearchGroup(List<ISearchQuery> queries, SearchGroupTypes searchGroupType)
        {
            // The list passed in is kept as the same reference, so later changes the caller makes
            // to it show up here.
            this._queries = queries;
            this._searchGroupType = searchGroupType;
        }

        public List<ISearchQuery> Queries { get { return this._queries; } set{ this._queries = value; } }
        public SearchGroupTypes SearchGroupType { get { return this._searchGroupType; } set { this._searchGroupType = value; } }

        public void ReadXML(XElement xElement)
        {
            // Children are appended to the existing Queries, so reading into a group that already
            // has entries keeps those entries.
            SearchGroupType = (SearchGroupTypes)int.Parse(xElement.Attribute("SearchGroupType").Value);

            foreach (var item in xElement.Elements())
            {
                var fullName = item.Attribute("type").Value;
                var type = Type.GetType(fullName);

                //create the query type from the type stored in the elements...
                var queryObject = (ISearchQuery)Activator.CreateInstance(type);

                queryObject.ReadXML(item);

                this.Queries.Add(queryObject);
            }
        }

        public XElement WriteXML()
        {
            XElement root = new XElement("Query",
                new XAttribute("type", this.GetType().FullName),
                new XAttribute(nameof(this.SearchGroupType), (int)this.SearchGroupType));

            foreach (var item in this.Queries)
            {
                root.Add(item.WriteXML());
            }

            return root;
        }
    }
}
