/*
 * Describes a LEFT JOIN that matches a field already available in the query against a field of the
 * joined table. The rendered SQL doubles as the join's identity: two joins are equal when their
 * text is equal, and SelectQuery relies on this to drop duplicates.
 */
namespace JalviLia.Data.Parts
{
    public class Join
    {
        private Table _tableToJoin;
        private Field _existingField;
        private Field _joiningField;

        public Join()
        {
            _tableToJoin = null;
            _existingField = null;
            _joiningField = null;
        }

        /// <summary>
        /// The Join itself
        /// </summary>
        /// <param name="tableToJoin">The table that the operation should join</param>
        /// <param name="existingField">The field on which exists in one of the other tables to join to</param>
        /// <param name="joiningField">The field in the joining table on which the data is the same - indexed</param>

        public Join(Table tableToJoin, Field existingField, Field joiningField)
        {
            _tableToJoin = tableToJoin;
            _existingField = existingField;
            _joiningField = joiningField;
        }

        public Table TableToJoin { get => _tableToJoin; set => _tableToJoin = value; }
        public Field ExistingField { get => _existingField; set => _existingField = value; }
        public Field JoiningField { get => _joiningField; set => _joiningField = value; }

        public override string ToString()
        {
            // Joining [dbo].[Orders] with ExistingField [Users].[Id] and JoiningField
            // [Orders].[UserId] gives "LEFT JOIN [dbo].[Orders] ON [Users].[Id] =
            // [Orders].[UserId]". All three parts must be set first, because the parameterless
            // constructor leaves them null.
            return "LEFT JOIN " + TableToJoin.ToString() + " ON " + ExistingField.ToString() + " = " + JoiningField.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj is Join)
            {
                var other = (Join)obj;
                if (this.ToString() == other.ToString())
                    return true;
            }

            return false;
        }
    }
}
