/*
 * Holds a fixed value and returns it unchanged from Evaluate, ignoring the evaluation data.
 */
using System.Collections.Generic;

namespace JalviLia.Business.Base.Expression
{
    public class LiteralExpression : IExpression
    {
        private object _value;
        public LiteralExpression(object value)
        {
            _value = value;
        }

        public object Evaluate(IReadOnlyDictionary<string, object> evaluationData)
        {
            return _value;
        }
    }
}
