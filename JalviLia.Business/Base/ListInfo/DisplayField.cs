/*
 * Describes one column of a list: the field it shows, an optional width and an optional display
 * text.
 */
namespace JalviLia.Business.Base.ListInfo
{
    public class DisplayField
    {
        public string FieldName { get; set; }
        public int WidthOverride { get; set; }
        public string DisplayOverride { get; set; }
    }
}
