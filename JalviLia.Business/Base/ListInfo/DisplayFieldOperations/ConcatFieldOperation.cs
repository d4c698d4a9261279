/*
 * Builds a SQL select-list item that joins several fields with a separator string, using + between
 * the parts and naming the result with a bracketed alias.
 */
using JalviLia.Data.Parts;
using System.Collections.Generic;

namespace JalviLia.Business.Base.ListInfo.DisplayFieldOperations
{
    public class ConcatFieldOperation : IDisplayFieldOperation
    {
        private List<Field> _fields;
        private string _concatChar;
        private string _dbName;

        public ConcatFieldOperation(List<Field> fieldsToConcat, string concatCharacter, string asName)
        {
            _fields = fieldsToConcat;
            _concatChar = concatCharacter;
            _dbName = asName;
        }

        public Field GetSQLField()
        {
            string condition = "(";
            for (int i = 0; i < _fields.Count; i++)
            {
                if (i == 0)
                {
                    condition += _fields[0].ToString();
                }
                else
                {
                    condition += " + " + _fields[i].ToString();
                }

                // No separator follows the last field. For example, fields A, B and C with "-"
                // give "(A + '-' + B + '-' + C) AS [name]".
                if (i + 1 == _fields.Count)/* Skip appending charater on final iteration */
                    break;

                // Single quotes in the separator are doubled so they stay inside the literal. A
                // null separator adds an empty '' literal.
                condition += " + '" + _concatChar?.Replace("'", "''") + "'";
            }

            condition += ") AS [" + _dbName + "]";
            return new Field(condition);
        }
    }
}
