/*
 * Common contract for conditions: Evaluate returns the SQL text that the query classes place after
 * WHERE.
 */
namespace JalviLia.Data.Condition
{
    public interface ICondition
    {
        string Evaluate();
    }
}
