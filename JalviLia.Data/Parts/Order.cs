/*
 * One ORDER BY term: a field followed by ASC or DESC, ascending unless set otherwise. SelectQuery
 * joins these terms with commas, in list order.
 */
namespace JalviLia.Data.Parts
{
    public class Order
    {
        public enum SortDirection
        {
            Ascending,
            Descending
        }

        private Field _field;

        private SortDirection _sortDirection;

        public Order(Field field, SortDirection direction = SortDirection.Ascending)
        {
            _field = field;
            _sortDirection = direction;
        }

        /// <summary>
        /// Leaves Field null, and it must be assigned before ToString, which dereferences it.
        /// </summary>
        public Order()
        {
            _sortDirection = SortDirection.Ascending;
        }

        public Field Field { get => _field; set => _field = value; }
        public SortDirection OrderSortDirection { get => _sortDirection; set => _sortDirection = value; }

        public override string ToString()
        {
            // A descending order on [Users].[Name] renders as "[Users].[Name] DESC".
            return _field.ToString() + " " + SortDirectionToString(_sortDirection);
        }

        private string SortDirectionToString(SortDirection direction)
        {
            switch(direction)
            {
                case SortDirection.Ascending:
                    return "ASC";
                case SortDirection.Descending:
                    return "DESC";
            }

            return null;
        }
    }
}
