using System.Collections.Generic;

namespace JalviLia.Business.Base.Expression
{
    /// <summary>
    /// Computes a value from named data, such as a literal or a data lookup.
    /// </summary>
    public interface IExpression
    {
        /// <summary>
        /// Evaluates the specified evaluation data.
        /// </summary>
        /// <param name="evaluationData">The evaluation data.</param>
        object Evaluate(IReadOnlyDictionary<string, object> evaluationData);
    }
}
