/*
 * Names a table by schema and table name, the form used after FROM, in joins, and in insert,
 * update and delete statements. Table("dbo", "Users") renders as "[dbo].[Users]".
 */
using System;

namespace JalviLia.Data.Parts
{
    public class Table
    {
        private string _schema;
        private string _tableName;

        /// <summary>
        /// The Table Object itself
        /// </summary>
        /// <param name="Schema">The schema in which the data is located</param>
        /// <param name="TableName">The table name relative to the schema specified</param>
        public Table(string Schema, string TableName)
        {
            _schema = Schema;
            _tableName = TableName;
        }

        public string Schema { get => _schema; set => _schema = value; }
        public string TableName { get => _tableName; set => _tableName = value; }

        public override string ToString()
        {
            return "[" + Schema + "].[" + TableName + "]";
        }
    }
}
