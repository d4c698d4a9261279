/*
 * Evaluates two expressions against the same data and compares the results for equality.
 */
using System;
using System.Collections.Generic;

namespace JalviLia.Business.Base.Expression.Condition
{
    public class EqualExpression : ICondition
    {
        private IExpression _right;
        private IExpression _left;

        public EqualExpression(IExpression left, IExpression right)
        {
            _left = left;
            _right = right;
        }

        public bool Evaluate(IReadOnlyDictionary<string, object> evaluationData)
        {
            var left = _left.Evaluate(evaluationData);
            var right = _right.Evaluate(evaluationData);

            // Two null values count as equal, while a single null never equals anything.
            if (left == null && right == null)
            {
                return true;
            }

            if (left == null && right != null || left != null && right == null)
            {
                return false;
            }

            // Right is converted to left's runtime type before Equals is called. For example, a
            // left value of 5 (int) and a right value of "5" (string) compare equal. A value that
            // cannot be converted makes Convert.ChangeType throw.
            right = Convert.ChangeType(right, left.GetType());

            return left.Equals(right);
        }
    }
}
