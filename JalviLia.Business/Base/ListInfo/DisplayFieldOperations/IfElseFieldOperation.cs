/*
 * Builds a SQL select item of the form CAST(CASE WHEN conditions THEN a ELSE b END AS type) AS
 * name from a list of search queries on one table. Each Query becomes a [table].[field] test, and
 * the tests are joined with AND. List queries become IN lists. The other queries take their
 * operator from Conversions.QueryTypeToSQLOperator and, except for Null and NotNull, a value. The
 * two outcome values must share a runtime type, and that type also picks the CAST target. String
 * values are single-quoted with inner quotes doubled, and all other values go through Literal.
 */
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Data.Parts;
using System;
using System.Collections.Generic;
using System.Globalization;
using static JalviLia.Business.Base.SearchQuery.Query;

namespace JalviLia.Business.Base.ListInfo.DisplayFieldOperations
{
    public class IfElseFieldOperation : IDisplayFieldOperation
    {
        private string _table;
        private List<Query> _conditions;
        private object _trueValue;
        private object _falseValue;
        private string _asName;

        public IfElseFieldOperation(string table, List<Query> conditions, object trueValue, object falseValue, string asName)
        {
            _table = table;
            _conditions = conditions;
            // The types must match exactly, so int 1 paired with long 0 is rejected. A null value
            // on either side also throws here, because GetType is called on it.
            if (trueValue.GetType() != falseValue.GetType())
            {
                throw new ArgumentException("True and False values must be of the same type");
            }
            _trueValue = trueValue;
            _falseValue = falseValue;
            _asName = asName;
        }

        public Field GetSQLField()
        {
            string condition = "CAST(CASE WHEN ";
            bool first = true;
            foreach (var query in _conditions)
            {
                if (!first)
                {
                    condition += " AND ";
                }

                condition += $"[{_table}].[{query.FieldName}]";

                if (query.QueryType == Query.QueryTypes.List)
                {
                    condition += " IN(";

                    bool firstItem = true;
                    // A List query's Value must be a List<object>. Any other type makes this cast
                    // throw.
                    foreach (var queryItem in (List<object>)query.Value)
                    {
                        if (!firstItem)
                        {
                            condition += ", ";
                        }

                        if (queryItem is string)
                        {
                            condition += string.Format("'{0}'", ((string)queryItem).Replace("'", "''"));
                        }
                        else
                        {
                            condition += Literal(queryItem);
                        }

                        firstItem = false;
                    }
                    condition += ")";
                }
                else
                {
                    // Null and NotNull queries get only the operator text, because the check below
                    // skips their value.
                    condition += Conversions.QueryTypeToSQLOperator(query.QueryType);
                }

                if (query.QueryType != QueryTypes.List && query.QueryType != QueryTypes.Null && query.QueryType != QueryTypes.NotNull)
                {
                    if (query.Value is string)
                    {
                        condition += string.Format("'{0}'", ((string)query.Value).Replace("'", "''"));
                    }
                    else
                    {
                        condition += Literal(query.Value);
                    }
                }

                first = false;
            }

            // For example, a true value of 1 and a false value of 0 (both int) give "THEN 1 ELSE 0
            // END AS int) AS name". True and false bools give 1 and 0 with bit.
            condition += " THEN " + GetTrueValue() + 
                         " ELSE " + GetFalseValue() + 
                         " END AS " + GetCastType() +
                         ") AS " + _asName;

            return new Field(condition);
        }

        /// <summary>
        /// A bool becomes 1 or 0, a string becomes a quoted literal, and anything else becomes
        /// Literal's text. GetFalseValue does the same for the false value.
        /// </summary>
        private string GetTrueValue()
        {
            if (_trueValue is bool)
            {
                if ((bool)_trueValue)
                {
                    return "1";
                }
                return "0";
            }
            else if (_trueValue is string)
            {
                return "'" + ((string)_trueValue).Replace("'", "''") + "'";
            }
            return Literal(_trueValue);
        }

        private string GetFalseValue()
        {
            if (_falseValue is bool)
            {
                if ((bool)_falseValue)
                {
                    return "1";
                }
                return "0";
            }
            else if (_falseValue is string)
            {
                return "'" + ((string)_falseValue).Replace("'", "''") + "'";
            }
            return Literal(_falseValue);
        }

        /// <summary>
        /// The cast type is chosen from the true value's type alone, which the constructor check
        /// makes equal to the false value's type. Decimal and double both map to float.
        /// </summary>
        private string GetCastType()
        {
            if (_trueValue is string)
                return "nvarchar(max)";
            else if (_trueValue is bool)
                return "bit";
            else if (_trueValue is int)
                return "int";
            else if (_trueValue is long)
                return "bigint";
            else if (_trueValue is decimal || _trueValue is double)
                return "float";
            else if (_trueValue is DateTime)
                return "datetime";
            // Other types (such as enums) have no cast type and leave the cast with no target.
            return null;
        }

        /// <summary>
        /// Bools are written as 1 or 0 and dates as quoted ISO text; other values use ToString.
        /// </summary>
        private static string Literal(object value)
        {
            if (value is bool)
                return (bool)value ? "1" : "0";
            // Using the invariant culture keeps the date format fixed whatever the thread culture
            // is.
            if (value is DateTime)
                return string.Format(CultureInfo.InvariantCulture, "'{0:yyyy-MM-ddTHH:mm:ss.fff}'", value);
            return value?.ToString();
        }
    }
}
