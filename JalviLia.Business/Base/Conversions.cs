/*
 * Turns Business-layer search queries into Data-layer WHERE conditions and maps query types to
 * Data operations and SQL operator text. SearchGroupToConditionGroup walks a group recursively:
 * nested groups become nested ConditionGroups, and each Query becomes a WhereStatement on a table
 * and field. The caller's joins set is shared across the whole walk and gains the joins of every
 * dotted field name. The two mapping methods return null for a query type they do not list.
 */
using System.Collections.Generic;
using System.Linq;
using JalviLia.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;

namespace JalviLia.Business.Base
{
    /// <summary>
    /// Conversions between the Business search queries and the Data layer's conditions.
    /// </summary>
    public static class Conversions
    {
        /// <summary>
        /// Builds the WHERE condition of a search group for dataObj's table. Dotted field names add
        /// their joins to joins, as a single dotted Query does. An empty group gives null.
        /// </summary>
        public static ConditionGroup SearchGroupToConditionGroup(SearchGroup group, DataObject dataObj, HashSet<Join> joins)
        {
            var conditions = new List<ICondition>();

            // Only SearchGroup and Query items are handled; any other ISearchQuery kind is passed
            // over.
            foreach (var item in group.Queries)
            {
                if (item is SearchGroup)
                {
                    var childGroup = SearchGroupToConditionGroup((SearchGroup)item, dataObj, joins);

                    // A child group with no conditions comes back null and is left out, so no
                    // empty group is added.
                    if (childGroup != null)
                    {
                        conditions.Add(childGroup);
                    }
                }
                else if (item is Query)
                {
                    var query = (Query)item;
                    var table = dataObj.GetName();
                    var field = query.FieldName;

                    // For "Customer.Address.City", parts are [Customer, Address, City], so field
                    // becomes City and table becomes "Address". That is the path text, while
                    // GetJoins names joined tables by GetName.
                    if (field.Contains("."))
                    {
                        joins.AddRange(query.GetJoins(dataObj.GetType()));

                        var parts = field.Split('.');
                        field = parts.Last();
                        table = parts[parts.Length - 2];
                    }

                    // Value throws if the mapping gives null; every current QueryTypes member is
                    // mapped.
                    var operation = QueryTypeToWhereStatementOperation(query.QueryType).Value;

                    // Between takes Low and High; every other type passes Value.
                    conditions.Add(query.QueryType == Query.QueryTypes.Between
                        ? new WhereStatement(new Field(table, field), operation, query.Low, query.High)
                        : new WhereStatement(new Field(table, field), operation, query.Value));
                }
            }

            // An empty group gives null, so callers must handle a missing condition.
            if (conditions.Count == 0)
            {
                return null;
            }

            // Any group type other than Or becomes And.
            return new ConditionGroup(group.SearchGroupType == SearchGroup.SearchGroupTypes.Or ? ConditionGroup.ConditionTypes.Or : ConditionGroup.ConditionTypes.And,
                conditions.ToArray());
        }

        public static WhereStatement.Operations? QueryTypeToWhereStatementOperation(Query.QueryTypes queryType)
        {
            switch (queryType)
            {
                case Query.QueryTypes.Equal:
                    return WhereStatement.Operations.Equal;
                case Query.QueryTypes.List:
                    return WhereStatement.Operations.List;
                case Query.QueryTypes.Null:
                    return WhereStatement.Operations.Null;
                case Query.QueryTypes.NotNull:
                    return WhereStatement.Operations.NotNull;
                case Query.QueryTypes.Between:
                    return WhereStatement.Operations.Between;
                case Query.QueryTypes.Greater:
                    return WhereStatement.Operations.Greater;
                case Query.QueryTypes.NotEqual:
                    return WhereStatement.Operations.NotEqual;
            }

            return null;
        }

        /// <summary>
        /// The SQL operator written between a column and its value; Null and NotNull take no value.
        /// </summary>
        public static string QueryTypeToSQLOperator(Query.QueryTypes queryType)
        {
            switch (queryType)
            {
                case Query.QueryTypes.Equal:
                    return "=";
                case Query.QueryTypes.List:
                    // Keyword operators carry their own surrounding spaces, while the symbol
                    // operators carry none.
                    return " IN ";
                case Query.QueryTypes.Null:
                    return " IS NULL";
                case Query.QueryTypes.NotNull:
                    return " IS NOT NULL";
                case Query.QueryTypes.Between:
                    return " BETWEEN ";
                case Query.QueryTypes.Greater:
                    return ">";
                case Query.QueryTypes.NotEqual:
                    return "!=";
            }

            return null;
        }
    }
}
