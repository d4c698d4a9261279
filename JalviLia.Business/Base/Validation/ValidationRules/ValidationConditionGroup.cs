/*
 * Combines several conditions into one and passes every condition the same arguments; And needs
 * all of them to pass, Or needs at least one.
 */
using System.Linq;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class ValidationConditionGroup : IValidationCondition
    {
        public enum ConditionGroupTypes
        {
            And,
            Or
        }
        private ConditionGroupTypes _conditionGroupType;
        private IValidationCondition[] _conditions;
        public ValidationConditionGroup(ConditionGroupTypes conditionGroupType, params IValidationCondition[] conditions)
        {
            this._conditionGroupType = conditionGroupType;
            // A null array becomes empty, so an empty And group passes and an empty Or group
            // fails.
            this._conditions = conditions ?? new IValidationCondition[]{ };
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            if(this._conditionGroupType == ConditionGroupTypes.And)
            {
                // All and Any stop at the first deciding result, so later conditions (such as a
                // UniqueRule query) may not run.
                return this._conditions.All(condition => condition.Evaluate(field, value, transaction, dataObject));
            }

            return this._conditions.Any(condition => condition.Evaluate(field, value, transaction, dataObject));
        }
    }
}
