/*
 * Assembles a SELECT statement from a list of Select items, a source Table, LEFT JOINs, an
 * optional condition and ORDER BY terms. It runs the statement through ResultSet and returns the
 * rows as dictionaries keyed by column name. Joins are kept free of text-identical duplicates.
 * Fields and Table have no defaults, so both must be set before GetCommand. Joins and order terms
 * start as empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using JalviLia.Data.Parts;
using JalviLia.Data.Condition;

namespace JalviLia.Data.Query
{
    public class SelectQuery : IQuery
    {
        private List<Select> _fields;
        private Table _table;
        private ICondition _whereCondition;
        private List<Join> _joins;
        private List<Order> _orderBy;

        public SelectQuery()
        {
            _fields = null;
            _table = null;
            _whereCondition = null;

            _joins = new List<Join>();
            _orderBy = new List<Order>();
        }

        /// <summary>
        /// The Select query itself
        /// </summary>
        /// <param name="Fields">A list of Select statements</param>
        /// <param name="Table">The database table in which the selects are evaluated on</param>
        /// <param name="WhereCondition">Condition on which the query is executed</param>
        public SelectQuery(List<Select> Fields, Table Table, ICondition WhereCondition = null, List<Order> OrderBy = null)
        {
            _fields = Fields;
            _table = Table;
            _whereCondition = WhereCondition;

            _joins = new List<Join>();
            // A null OrderBy becomes an empty list, so GetCommand can read its Count without a
            // null check.
            _orderBy = OrderBy ?? new List<Order>();
        }

        public List<Select> Fields { get => _fields; set => _fields = value; }
        public Table Table { get => _table; set => _table = value; }
        public ICondition WhereCondition { get => _whereCondition; set => _whereCondition = value; }
        public List<Order> OrderBy { get => _orderBy; set => _orderBy = value; }

        /// <summary>
        /// Adds a new JalviLia.Join, which does not create any duplicates (by using Equals())
        /// </summary>
        /// <param name="join">A new JalviLia.Join to the query</param>
        public void AddJoin(Join join)
        {
            // Duplicates are judged by Join.Equals, which compares rendered SQL, so two separately
            // built joins with the same table and fields count as one.
            if (_joins.Where(aJoin => aJoin.Equals(join)).Any())
                return;

            _joins.Add(join);
        }

        /// <summary>
        /// Adds a range of Joins to the query, with no duplicates
        /// </summary>
        /// <param name="joins">An IEnumerable containing Join objects</param>
        public void AddJoinRange(IEnumerable<Join> joins)
        {
            foreach (var join in joins)
                AddJoin(join);
        }

        public SqlCommand GetCommand()
        {
            // As an example, items Id and COUNT(Name) on [dbo].[Users], a condition group (a OR b)
            // and a descending order on Id give "SELECT [Users].[Id], COUNT([Users].[Name]) FROM
            // [dbo].[Users] WHERE (a OR b) ORDER BY [Users].[Id] DESC". Any joins are inserted
            // before WHERE.
            string query = "SELECT ";
            bool first = true;
            foreach (Select field in Fields)
            {
                if (first == true)
                {
                    query += field.ToString();
                    first = false;
                }
                else
                    query += ", " + field.ToString();
            }

            query += " FROM " + Table.ToString();

            if (_joins.Count > 0)
            {
                // Joins are written in the order they were added, so a join whose ON clause uses
                // another joined table must be added after that table's join.
                foreach (Join join in _joins)
                {
                    query += " " + join.ToString();
                }
            }

            if (WhereCondition != null)
                query += " WHERE " + WhereCondition.Evaluate();

            if(OrderBy.Count > 0)
            {
                query += " ORDER BY";
                
                first = true;
                foreach(Order order in OrderBy)
                {
                    if (first == true)
                    {
                        query += " " + order.ToString();
                        first = false;
                    }
                    else
                        query += ", " + order.ToString();
                }
            }

            return new SqlCommand(query);
        }

        /// <summary>
        /// The interface member returns the same row list typed as object. Callers holding a
        /// SelectQuery get the typed overload, whose transaction argument is optional.
        /// </summary>
        object IQuery.Execute(Transaction transaction) => Execute(transaction);

        public List<Dictionary<string, object>> Execute(Transaction transaction = null)
        {
            DataEngine.ResultSet ResultExecuter = new DataEngine.ResultSet(this, transaction);
            ResultExecuter.Execute();

            // GetResultSet is called only after Execute, so its not-executed check cannot fire
            // here.
            return ResultExecuter.GetResultSet();
        }
    }
}
