using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.Data;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace JalviLia.Business.Customization
{
    /// <summary>
    /// A user's saved search for one list (Schema, Object and list name in ScreenName). The search
    /// is stored as XML text in SearchFilterXml and used through SearchFilter.
    /// </summary>
    public class Filter : DataObject
    {
        public Filter() { }

        #region Fields
        private Nullable<long> _filterID = null;
        public Nullable<long> FilterID
        {
            get
            {
                CheckGet("FilterID");
                return _filterID;
            }
            set
            {
                CheckSet("FilterID");
                _filterID = value;
            }
        }

        /// <summary>
        /// The owner. User.Filters lists by this key.
        /// </summary>
        private Nullable<long> _userID = null;
        [Relationship(typeof(User), "11C8EC10-65EE-4006-88D8-EDCA692F72C6")]
        public Nullable<long> UserID
        {
            get
            {
                CheckGet("UserID");
                return _userID;
            }
            set
            {
                CheckSet("UserID");
                _userID = value;
            }
        }

        private User _user = null;
        [RelationshipNavigation()]
        public User User
        {
            get
            {
                CheckGet("User");
                return this._user;
            }
        }

        private string _schema = null;
        public string Schema
        {
            get
            {
                CheckGet("Schema");
                return _schema;
            }
            set
            {
                CheckSet("Schema");
                _schema = value;
            }
        }

        private string _object = null;
        public string Object
        {
            get
            {
                CheckGet("Object");
                return _object;
            }
            set
            {
                CheckSet("Object");
                _object = value;
            }
        }

        /// <summary>
        /// The list set's Name, such as "List".
        /// </summary>
        private string _screenName = null;
        public string ScreenName
        {
            get
            {
                CheckGet("ScreenName");
                return _screenName;
            }
            set
            {
                CheckSet("ScreenName");
                _screenName = value;
            }
        }

        private string _filterName = null;
        public string FilterName
        {
            get
            {
                CheckGet("FilterName");
                return _filterName;
            }
            set
            {
                CheckSet("FilterName");
                _filterName = value;
            }
        }

        /// <summary>
        /// The filter a list opens with; at most one per user and list is meant to be set.
        /// </summary>
        private bool _isLastUsed;
        public bool IsLastUsed
        {
            get
            {
                CheckGet("IsLastUsed");
                return _isLastUsed;
            }
            set
            {
                CheckSet("IsLastUsed");
                _isLastUsed = value;
            }
        }

        /// <summary>
        /// The search as written by ISearchQuery.WriteXML. Use SearchFilter to read or set it.
        /// </summary>
        private string _searchFilterXml = null;
        public string SearchFilterXml
        {
            get
            {
                CheckGet("SearchFilterXml");
                return _searchFilterXml;
            }
            set
            {
                CheckSet("SearchFilterXml");
                _searchFilterXml = value;
            }
        }

        /// <summary>
        /// The stored search, rebuilt from SearchFilterXml on every get; null when none is stored.
        /// Setting it writes SearchFilterXml, so change a query and set it again to store the change.
        /// </summary>
        [NonDataField]
        public ISearchQuery SearchFilter
        {
            get
            {
                return ReadSearchFilter(this.SearchFilterXml);
            }
            set
            {
                this.SearchFilterXml = WriteSearchFilter(value);
            }
        }

        #endregion

        /// <summary>
        /// A filter saved with IsLastUsed set takes the mark from the user's other filters of the list.
        /// </summary>
        public override bool PreSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            return !this.IsLastUsed || LastMark.ClearOthers(this, nameof(this.IsLastUsed), transaction);
        }

        /// <summary>
        /// Rebuilds a search from the XML that WriteSearchFilter gives: the root's "type" attribute
        /// names the ISearchQuery class (Query or SearchGroup), which then reads the rest. Null or
        /// empty text gives null.
        /// </summary>
        public static ISearchQuery ReadSearchFilter(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return null;
            }

            XElement root = XElement.Parse(xml);
            string typeName = (string)root.Attribute("type");
            if (typeName == null)
            {
                throw new FormatException("The stored search filter has no type attribute.");
            }

            // The query classes live beside ISearchQuery, so their full names resolve there.
            Type queryType = Type.GetType(typeName) ?? typeof(ISearchQuery).Assembly.GetType(typeName);
            if (queryType == null || !typeof(ISearchQuery).IsAssignableFrom(queryType))
            {
                throw new FormatException("The stored search filter has an unknown type: " + typeName);
            }

            ISearchQuery query = (ISearchQuery)Activator.CreateInstance(queryType);
            query.ReadXML(root);
            return query;
        }

        /// <summary>
        /// The XML text of a search, or null for no search.
        /// </summary>
        public static string WriteSearchFilter(ISearchQuery query)
        {
            if (query == null)
            {
                return null;
            }

            return query.WriteXML().ToString(SaveOptions.DisableFormatting);
        }
    }
}
