/*
 * Turns one comparison between a Field and a value into SQL text, with the value written into the
 * SQL rather than passed as a parameter. Evaluate first picks the form from the operation (List,
 * then Between), then from Right being null, then from the runtime type of Right, which decides
 * whether the value is quoted. Text values have their apostrophes doubled. ToSqlText writes dates
 * and numbers the same way whatever the thread culture. Instances are the leaves that
 * ConditionGroup combines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using JalviLia.Data.Query;
using JalviLia.Data.Parts;

namespace JalviLia.Data.Condition
{
    public class WhereStatement : ICondition
    {
        public enum Operations
        {
            Equal,
            Greater,
            List,     //For this use Right = new List<object>()
            Between,   //For this use Low = and High = 
            Null,
            NotNull,
            NotEqual
        }

        private Field _left;
        private Operations _operation;
        private object _right;
        private object _low;
        private object _high;

        /// <summary>
        /// Used for every operation except Between; Low and High stay null.
        /// </summary>
        public WhereStatement(Field Left, Operations Operation, object Right)
        {
            _left = Left;
            _operation = Operation;
            _right = Right;
        }

        /// <summary>
        /// Used for Between. Right stays null, so any other operation built this way takes the null
        /// branch of Evaluate.
        /// </summary>
        public WhereStatement(Field Left, Operations Operation, object Low, object High)
        {
            _left = Left;
            _operation = Operation;
            _low = Low;
            _high = High;
        }

        public string Evaluate()
        {
            // Between is handled before the null test on Right. A Between statement always has a
            // null Right and would otherwise become an IS NULL test.
            if (_operation == Operations.List)
            {
                // Only a List<object> passes this test; a List<int> or an array throws here.
                if ((_right is List<object>) == false)
                    throw new InvalidOperationException("Cannot evaluate WhereStatement using JalviLia.List operation without Right being type of List<object>.");

                List<object> castedRight = (List<object>)_right;
                string results = "";

                bool first = true;
                foreach (object obj in castedRight)
                {
                    string data = ToSqlText(obj);

                    // Enums become their integer value and numbers their invariant text, both
                    // unquoted. Everything else, including a DateTime in ISO form, is quoted with
                    // apostrophes doubled. The items 3 and "O'Neil" give "[T].[F] IN (3,
                    // 'O''Neil')".
                    if (obj is Enum)
                        data = Convert.ToInt32(obj).ToString();
                    else if (!IsNumeric(obj))
                        data = string.Format("'{0}'", data.Replace("'", "''"));

                    if (first == true)
                    {
                        results += data;
                        first = false;
                    }
                    else
                        results += ", " + data;
                }

                return Left.ToString() + " IN (" + results + ")";
            }
            if (_operation == Operations.Between)
            {
                // Low and High are judged separately. An int, long, short or byte goes in bare,
                // and every other type (decimal, double, DateTime, string) is quoted. Low 1 and
                // High 10 give "([T].[F] BETWEEN 1 AND 10)". Only this form is bracketed.
                string betweenResults = "(" + Left.ToString() + " BETWEEN ";

                // check if between uses ints or strings
                if (Low is int || Low is long || Low is short || Low is byte)
                    betweenResults += Low.ToString();
                else
                    betweenResults += "'" + ToSqlText(Low).Replace("'", "''") + "'";

                betweenResults += " AND ";

                if (High is int || High is long || High is short || High is byte)
                    betweenResults += High.ToString();
                else
                    betweenResults += "'" + ToSqlText(High).Replace("'", "''") + "'";

                betweenResults += ")";

                return betweenResults;
            }

            // Only NotNull yields IS NOT NULL here; Equal with a null Right, for example, gives
            // "[T].[F] IS NULL ".
            if (_right == null)
            {
                return Left.ToString() + OperationToString(_operation == Operations.NotNull ? Operations.NotNull : Operations.Null);
            }
            
            // From here the type of Right decides the form. Strings and dates are quoted, with
            // dates in ISO 8601. Enums and numbers are bare, bool becomes 1 or 0, and any other
            // type is quoted using its ToString. Equal with 5 gives "[T].[F]=5", and with "a'b" it
            // gives "[T].[F]='a''b'".
            if (_right is string || _right is DateTime || (_right is Nullable<DateTime>))
                return String.Format("{0}{1}'{2}'", Left.ToString(), OperationToString(Operation), ToSqlText(Right).Replace("'", "''"));
            else if(_right is Enum)
            {
                // Unboxing to int succeeds only for enums whose underlying type is int; any other
                // enum type throws InvalidCastException here.
                return String.Format("{0}{1}{2}", Left.ToString(), OperationToString(Operation), ((int)_right));
            }
            else if(_right is bool)
            {
                // True and false are written as 1 and 0, the values a bit column compares against.
                string converedRight = (bool)_right == true ? "1" : "0";
                return Left.ToString() + OperationToString(Operation) + converedRight;
            }
            else if (IsNumeric(_right))
                return String.Format("{0}{1}{2}", Left.ToString(), OperationToString(Operation), ToSqlText(Right));
            else
                return String.Format("{0}{1}'{2}'", Left.ToString(), OperationToString(Operation), Right.ToString().Replace("'", "''"));
        }

        /// <summary>
        /// Covers the built-in numeric types only; bool, char and boxed enums do not count as
        /// numeric.
        /// </summary>
        private static bool IsNumeric(object value)
        {
            return value is sbyte || value is byte || value is short || value is ushort
                || value is int || value is uint || value is long || value is ulong
                || value is float || value is double || value is decimal;
        }

        /// <summary>
        /// Dates as ISO 8601 ('s') and numbers with '.', which the database reads whatever the
        /// thread culture.
        /// </summary>
        private static string ToSqlText(object value)
        {
            // With InvariantCulture, 1.5 is written as "1.5" even under a culture that writes
            // "1,5".
            return value is DateTime ? ((DateTime)value).ToString("s") : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public Field Left { get => _left; set => _left = value; }
        public Operations Operation { get => _operation; set => _operation = value; }
        public object Right { get => _right; set => _right = value; }
        public object Low { get => _low; set => _low = value; }
        public object High { get => _high; set => _high = value; }

        /// <summary>
        /// Maps an operation to the text appended directly after the field. List maps to an empty
        /// string, and Between never reaches this method because its branch returns first.
        /// </summary>
        private string OperationToString(Operations OperationToConvert)
        {
            string query = "";

            switch (OperationToConvert)
            {
                case Operations.Equal:
                    query = "=";
                    break;
                case Operations.Greater:
                    query = ">";
                    break;
                case Operations.Between:
                    query = "BETWEEN";
                    break;
                case Operations.Null:
                    // Null and NotNull carry their own spaces because they are appended straight
                    // to the field text; the symbolic operators need none, as in "[T].[F]=5".
                    query = " IS NULL ";
                    break;
                case Operations.NotNull:
                    query = " IS NOT NULL ";
                    break;
                case Operations.NotEqual:
                    query = "!=";
                    break;
            }

            return query;
        }
    }
}
