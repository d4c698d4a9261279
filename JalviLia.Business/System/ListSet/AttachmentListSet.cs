/*
 * Describes the System schema list of attachments, limited to those whose UserCreatedByID equals
 * data["userid"]. It shows file name, creator and creation date, sorts on CreatedDate, and offers
 * a custom Save menu and Delete. Unlike the Operation lists, Object here is the literal
 * "Attachment" rather than a typeof name.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.System.ListSet
{
    /// <summary>
    /// The attachments the "userid" user stored, newest first, with Save and Delete.
    /// </summary>
    public class AttachmentListSet : BaseListSet
    {
        public override string Schema
        {
            get { return "System"; }
        }

        public override string Object
        {
            // Because this is a literal, it would not follow a rename of the attachment type.
            get { return "Attachment"; }
        }

        public override string Name
        {
            get { return "List"; }
        }

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField
            {
                FieldName = "FileName",
                DisplayOverride = "File",
                WidthOverride = 250
            };
            // The creator's name is reached through the UserCreatedBy navigation; without a
            // WidthOverride the column keeps its default width.
            yield return new DisplayField
            {
                FieldName = "UserCreatedBy.Username",
                DisplayOverride = "Added By"
            };
            // This is the same CreatedDate the list sorts on, labelled "Added".
            yield return new DisplayField
            {
                FieldName = "CreatedDate",
                DisplayOverride = "Added"
            };
        }

        /// <summary>
        /// Save writes the stored bytes to a file the user picks.
        /// </summary>
        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            // Save is a custom menu that runs SaveAttachment.
            yield return new ListMenu
            {
                MenuType = ListMenu.MenuTypes.Custom,
                CustomDisplayText = "Save",
                CustomAction = typeof(MenuAction.SaveAttachment)
            };
            yield return new ListMenu
            {
                MenuType = ListMenu.MenuTypes.Delete
            };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            // CreatedDate is the only sort field.
            yield return new SortField("CreatedDate", true, true);
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            // Requires data["userid"]; a missing key throws rather than listing everyone's files.
            yield return new ListFilter
            {
                IsBase = true,
                Filter = new Query
                {
                    FieldName = "UserCreatedByID",
                    QueryType = Query.QueryTypes.Equal,
                    Value = data["userid"]
                }
            };
            // The default filter follows the base user filter.
            yield return new DefaultListFilter();
        }
    }
}
