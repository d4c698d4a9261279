using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.System.ListSet
{
    /// <summary>
    /// Every user's attachments: the fields, menus and order of the My list, without its user
    /// filter.
    /// </summary>
    public class AttachmentAllListSet : AttachmentListSet
    {
        public override string Name
        {
            get { return "All"; }
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
