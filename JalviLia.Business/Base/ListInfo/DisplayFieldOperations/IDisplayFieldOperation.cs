/*
 * Common contract for computed display columns: GetSQLField returns the finished select-list
 * Field.
 */
using JalviLia.Data.Parts;

namespace JalviLia.Business.Base.ListInfo.DisplayFieldOperations
{
    public interface IDisplayFieldOperation
    {
        Field GetSQLField();
    }
}
