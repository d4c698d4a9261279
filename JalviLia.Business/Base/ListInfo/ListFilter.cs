using JalviLia.Business.Base.SearchQuery;
using System;

namespace JalviLia.Business.Base.ListInfo
{
    /// <summary>
    /// Two filters are equal when name, base flag and the XML written by their queries all match,
    /// so equal filters may hold different query objects.
    /// </summary>
    public class ListFilter
    {
        public string FilterName { get; set; }
        public bool IsBase { get; set; }
        public ISearchQuery Filter { get; set; }

        /// <summary>
        /// Determine whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ListFilter otherListFilter = obj as ListFilter;
            if (otherListFilter != null &&
                otherListFilter.FilterName == this.FilterName &&
                otherListFilter.IsBase == this.IsBase)
            {
                // When both Filter values are null, both sides are null and the filters count as
                // equal.
                return otherListFilter.Filter?.WriteXML().ToString() == this.Filter?.WriteXML().ToString();
            }
            else
                return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. System.Object.GetHashCode() is suitable for use in hashing
        /// algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // The hash mixes name, base flag and Filter in that order, multiplying by a prime
            // before each XOR.
            int PrimeNumber = 602831, PrimeNumber2 = 595451, hashCode = PrimeNumber;

            hashCode = (PrimeNumber2 * hashCode) ^ this.FilterName?.GetHashCode() ?? 0;
            hashCode = (hashCode * PrimeNumber) ^ this.IsBase.GetHashCode();
            // Filter's XML is hashed, as Equals compares it, so equal filters hash alike.
            hashCode = (hashCode * PrimeNumber) ^ this.Filter?.WriteXML().ToString().GetHashCode() ?? 0;

            return hashCode;
        }
    }
}
