/*
 * A single check that takes a field name, its value, a transaction and the owning data object, and
 * returns whether the check passes.
 */
namespace JalviLia.Business.Base.Validation
{
    public interface IValidationCondition
    {
        bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject);
    }
}
