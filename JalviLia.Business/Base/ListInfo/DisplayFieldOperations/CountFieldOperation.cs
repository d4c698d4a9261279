/*
 * Builds a "COUNT (...) AS name" select item around either a field or a subquery's command. Which
 * one is used depends on the constructor that was called.
 */
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.Base.ListInfo.DisplayFieldOperations
{
    public class CountFieldOperation : IDisplayFieldOperation
    {
        private Field _field;
        private string _asName;
        private IQuery _query;

        public CountFieldOperation(Field countField, string asName)
        {
            _field = countField;
            _asName = asName;
        }

        public CountFieldOperation(IQuery subQuery, string asName)
        {
            _query = subQuery;
            _asName = asName;
        }

        public Field GetSQLField()
        {
            string condition = "COUNT (";
            // With no subquery, the field is counted. If the subquery's GetCommand returns null,
            // the parentheses are left empty. The alias is written without brackets.
            if (_query == null)
            {
                condition += _field.ToString();
            }
            else
            {
                condition += _query.GetCommand()?.ToString();
            }
            condition += ") AS " + _asName;
            return new Field(condition);
        }
    }
}
