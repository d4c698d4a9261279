/*
 * A list filter whose only setup is the filter name "Default".
 */
namespace JalviLia.Business.Base.ListInfo
{
    public class DefaultListFilter : ListFilter
    {
        public DefaultListFilter()
        {
            this.FilterName = "Default";
        }
    }
}
