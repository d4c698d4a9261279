/*
 * One item of a SELECT list: a field that is either wrapped in COUNT, MAX or MIN, prefixed with
 * DISTINCT, or left bare. Null and Select both mean the bare field.
 */
using System;
using System.Linq;

namespace JalviLia.Data.Parts
{
    public class Select
    {
        public enum Operations
        {
            Count,
            Max,
            Null,
            Select,
            Distinct,
            Min
        }

        private Field _field;

        private Operations _operation;

        public Select(string Table, Field Field, Operations Operation = Operations.Null)
        {
            _field = Field;
            _operation = Operation;
        }

        public Select()
        {
        }

        public Field Field { get => _field; set => _field = value; }
        public Operations Operation { get => _operation; set => _operation = value; }

        public override string ToString()
        {
           // Distinct is tested first because it is neither Null nor Select. It would otherwise
           // fall into the aggregate branch, get an empty prefix and end with an unmatched ")".
           if (_operation == Operations.Distinct)
            {
                return "DISTINCT " + Field.ToString();
            }

           if(_operation != Operations.Null && _operation != Operations.Select)
            {
                // Count on [Users].[Id] gives "COUNT([Users].[Id])"; the prefix supplies the
                // opening bracket.
                return OperationToStringPrefix(Operation) + Field.ToString() + ")";
            }

            return Field.ToString() ?? "";
        }

        private string OperationToStringPrefix(Operations OperationToConvert)
        {
            string query = "";

            switch (OperationToConvert)
            {
                case (Operations.Count):
                    query = "COUNT(";
                    break;
                case (Operations.Max):
                    query = "MAX(";
                    break;
                case (Operations.Min):
                    query = "MIN(";
                    break;
            }

            return query;
        }
    }
}
