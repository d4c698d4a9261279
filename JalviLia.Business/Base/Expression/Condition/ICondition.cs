using System.Collections.Generic;

namespace JalviLia.Business.Base.Expression.Condition
{
    /// <summary>
    /// Condition interface
    /// </summary>
    public interface ICondition
    {
        /// <summary>
        /// Evaluates the specified evaluation data.
        /// </summary>
        /// <param name="evaluationData">The evaluation data.</param>
        /// <returns>True or False</returns>
        bool Evaluate(IReadOnlyDictionary<string, object> evaluationData);
    }
}
