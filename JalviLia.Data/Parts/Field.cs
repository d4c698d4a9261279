/*
 * Renders a column reference used in select lists, conditions, joins, ordering, inserts and
 * updates. A field is either raw SQL text used exactly as given, or a table and column name
 * written as [Table].[Field]. The second form can be wrapped in CONVERT with a target type, an
 * optional size and an optional extra argument.
 */
using System;
using System.Linq;

namespace JalviLia.Data.Parts
{
    public class Field
    {
        /// <summary>
        /// Set only by the custom constructor. When it is non-null, ToString returns it unchanged
        /// and ignores every other field.
        /// </summary>
        private string _custom;

        private string _table;
        private string _fieldName;

        private ConvertTypes _convertType;
        private string _convertTypeParams;
        private string _convertData;

        public enum ConvertTypes
        {
            Int,
            None,
            Nvarchar,
            Char
        }

        /// <summary>
        /// Leaves Table and FieldName null and ConvertType at Int, the enum's first member.
        /// ToString never reads them, because the custom text is returned first.
        /// </summary>
        public Field(string CustomSQLField)
        {
            _custom = CustomSQLField;
        }

        /// <summary>
        /// The field object itself
        /// </summary>
        /// <param name="Table">Table from which the field is getting the data from</param>
        /// <param name="FieldName">Field name in Table</param>
        ///  <param name="ConvertType">The type to inteprit the data as</param>
        /// <param name="ConvertTypeParams">Type params - array size i.e. for Char[20], simply put 20</param>
        /// <param name="ConvertData">Extra data, for things like dates etc.</param>
        public Field(string Table, string FieldName, ConvertTypes? ConvertType = ConvertTypes.None, string ConvertTypeParams = null, string ConvertData = null)
        {
            _fieldName = FieldName;
            _table = Table;

            // An explicit null ConvertType is treated as None, the same as leaving the argument
            // out.
            _convertType = ConvertType != null ? (ConvertTypes)ConvertType : ConvertTypes.None;
            _convertTypeParams = ConvertTypeParams;
            _convertData = ConvertData;
        }

        public string Table { get => _table; set => _table = value; }
        public string FieldName { get => _fieldName; set => _fieldName = value; }
        public ConvertTypes ConvertType { get => _convertType; set => _convertType = value; }
        public string ConvertTypeParams { get => _convertTypeParams; set => _convertTypeParams = value; }
        public string ConvertData { get => _convertData; set => _convertData = value; }

        public override string ToString()
        {
            if (_custom != null)
                return _custom;

            if (ConvertType == ConvertTypes.None)
                return "[" + Table + "].[" + FieldName + "]";
            else
            {
                // With ConvertType Nvarchar, ConvertTypeParams "20" and ConvertData "120", column
                // Created of table Orders gives "CONVERT(nvarchar(20), [Orders].[Created], 120)".
                // The table part is the Table string as given, without a schema.
                string query = "CONVERT(" + GetConvertString(ConvertType) + ", [" + Table + "].[" + FieldName + "]";

                if (ConvertData != null)
                    query += ", " + ConvertData;

                query += ")";
                return query;
            }
        }

        /// <summary>
        /// Returns null for None, but ToString handles None before this method is called.
        /// </summary>
        private string GetConvertString(ConvertTypes type)
        {
            string query = null;

            switch (type)
            {
                case ConvertTypes.Int:
                    query = "int";
                    break;
                case ConvertTypes.Nvarchar:
                    query = "nvarchar";
                    break;
                case ConvertTypes.Char:
                    query = "char";
                    break;
                default:
                    return null;
            }

            if(ConvertTypeParams != null)
            {
                query += "(" + ConvertTypeParams + ")";
            }

            return query;
        }
    }
}
