/*
 * A sort instruction: the field to order by and whether the order is ascending or descending.
 */
namespace JalviLia.Business.Base.SearchQuery
{
    public class SearchOrder
    {
        public enum SortDirections
        {
            Ascending,
            Descending
        }

        public string FieldName { get; set; }
        public SortDirections SortDirection { get; set; }
    }
}
