/*
 * Combines any number of ICondition objects into one SQL boolean expression. It puts the same AND
 * or OR between each pair and wraps the result in brackets. A group can contain other groups, so
 * Evaluate recurses through the tree, and WhereStatement objects form the leaves.
 */
using System;

namespace JalviLia.Data.Condition
{
    public class ConditionGroup : ICondition
    {
        public enum ConditionTypes
        {
            And,
            Or
        }

        private ConditionTypes _conditionType;
        private ICondition[] _conditions;

        public ConditionGroup(ConditionTypes ConditionType, params ICondition[] Conditions)
        {
            _conditionType = ConditionType;
            _conditions = Conditions;
        }

        public string Evaluate()
        {
            bool first = true;
            string stmtString = "";
            foreach (var cond in _conditions)
            {
                if (first == true)
                {
                    stmtString = cond.Evaluate();
                    first = false;
                }
                else
                {
                    // The connector goes only between items, never before the first, and
                    // ConditionType is read at evaluation time, so a later change takes effect.
                    // Two statements a and b grouped with Or give "(a OR b)".
                    stmtString += " " + ConditionTypeToString(ConditionType) + " " + cond.Evaluate();
                }
            }
            // Bracketed, so a group nested in another keeps its own And/Or.
            return "(" + stmtString + ")";
        }

        public ConditionTypes ConditionType { get => _conditionType; set => _conditionType = value; }
        public ICondition[] Conditions { get => _conditions; set => _conditions = value; }

        private string ConditionTypeToString(ConditionTypes Type)
        {
            switch(Type)
            {
                case ConditionTypes.And:
                    return "AND";
                case ConditionTypes.Or:
                    return "OR";
            }

            return "";
        }
    }
}
