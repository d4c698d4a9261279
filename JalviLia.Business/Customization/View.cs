using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using JalviLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace JalviLia.Business.Customization
{
    /// <summary>
    /// A user's saved column layout for one list (Schema, Object and list name in ScreenName).
    /// Columns holds the layout as XML, read and written through ViewColumns.
    /// </summary>
    public class View : DataObject
    {
        public View() { }

        /// <summary>
        /// The column layout stored in View.Columns:
        /// &lt;ViewColumns&gt;&lt;ViewColumn Column="Status:2" Visible="true" Display="Status" Width="100" /&gt;...&lt;/ViewColumns&gt;
        /// The columns keep their order.
        /// </summary>
        public class ViewColumns
        {
            public ViewColumns() { }

            /// <summary>
            /// The columns in display order.
            /// </summary>
            public List<ViewColumn> ChildViewColumns { get; set; } = new List<ViewColumn>();

            /// <summary>
            /// Replaces ChildViewColumns with the ViewColumn elements under xElement. A missing
            /// Visible counts as true, a missing Display as the Column text, and a missing or
            /// unreadable Width as DefaultWidth.
            /// </summary>
            public void ReadXML(XElement xElement)
            {
                this.ChildViewColumns = new List<ViewColumn>();

                foreach (XElement columnElement in xElement.Elements(ViewColumn.ElementName))
                {
                    ViewColumn column = new ViewColumn();
                    column.ReadXML(columnElement);
                    this.ChildViewColumns.Add(column);
                }
            }

            /// <summary>
            /// Writes the columns in the form ReadXML reads. Store it in View.Columns with
            /// ToString().
            /// </summary>
            public XElement WriteXML()
            {
                return new XElement(ElementName, this.ChildViewColumns.Select(column => column.WriteXML()));
            }

            public const string ElementName = "ViewColumns";
        }

        /// <summary>
        /// One column of a view: the field path (as in DisplayField.FieldName), whether it is
        /// shown, its header text and its width in pixels.
        /// </summary>
        public class ViewColumn
        {
            public const string ElementName = "ViewColumn";
            public const int DefaultWidth = 100;

            public ViewColumn() { }

            public string Column { get; set; }
            public bool Visible { get; set; } = true;
            public string Display { get; set; }
            public int Width { get; set; } = DefaultWidth;

            public void ReadXML(XElement xElement)
            {
                this.Column = (string)xElement.Attribute(nameof(Column));

                bool visible;
                XAttribute visibleAttribute = xElement.Attribute(nameof(Visible));
                this.Visible = visibleAttribute == null || !bool.TryParse(visibleAttribute.Value, out visible) || visible;

                this.Display = (string)xElement.Attribute(nameof(Display)) ?? this.Column;

                int width;
                XAttribute widthAttribute = xElement.Attribute(nameof(Width));
                this.Width = widthAttribute != null && int.TryParse(widthAttribute.Value, out width) ? width : DefaultWidth;
            }

            public XElement WriteXML()
            {
                return new XElement(ElementName,
                    new XAttribute(nameof(Column), this.Column ?? string.Empty),
                    new XAttribute(nameof(Visible), this.Visible ? "true" : "false"),
                    new XAttribute(nameof(Display), this.Display ?? this.Column ?? string.Empty),
                    new XAttribute(nameof(Width), this.Width));
            }
        }

        #region Fields
        private Nullable<long> _viewID = null;
        public Nullable<long> ViewID
        {
            get
            {
                CheckGet("ViewID");
                return _viewID;
            }
            set
            {
                CheckSet("ViewID");
                _viewID = value;
            }
        }

        /// <summary>
        /// The owner. User.Views lists by this key.
        /// </summary>
        private Nullable<long> _userID = null;
        [Relationship(typeof(User), "367BF78B-56AE-4AC0-B631-BA16973A417D")]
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

        private string _viewName = null;
        public string ViewName
        {
            get
            {
                CheckGet("ViewName");
                return _viewName;
            }
            set
            {
                CheckSet("ViewName");
                _viewName = value;
            }
        }

        /// <summary>
        /// XML written by ViewColumns.WriteXML.
        /// </summary>
        private string _columns = null;
        public string Columns
        {
            get
            {
                CheckGet("Columns");
                return _columns;
            }
            set
            {
                CheckSet("Columns");
                _columns = value;
            }
        }

        /// <summary>
        /// The view a list opens with; at most one per user and list is meant to be set.
        /// </summary>
        private bool _isLastViewed;
        public bool IsLastViewed
        {
            get
            {
                CheckGet("IsLastViewed");
                return _isLastViewed;
            }
            set
            {
                CheckSet("IsLastViewed");
                _isLastViewed = value;
            }
        }

        #endregion

        /// <summary>
        /// A view saved with IsLastViewed set takes the mark from the user's other views of the list.
        /// </summary>
        public override bool PreSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            return !this.IsLastViewed || LastMark.ClearOthers(this, nameof(this.IsLastViewed), transaction);
        }
    }
}
