/*
 * Response carrying component statuses plus the inherited error. Equality needs the same type,
 * equal errors via BaseResponse, and the same statuses in the same order. Hashing mixes the base
 * hash with an order-sensitive fold of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class GetComponentStatusesResponse
        : BaseResponse
    {
        public GetComponentStatusesResponse(IEnumerable<ComponentStatus> result, SkylineError error)
            : base(error)
        {
            Result = result?.ToList();
        }

        public IEnumerable<ComponentStatus> Result { get; }

        public override bool Equals(object obj)
        {
            // The type test comes first, so a StartEvaluationResponse with identical content is
            // still not equal.
            return obj is GetComponentStatusesResponse x &&
                   base.Equals(obj) &&
                   Equals(Result, x.Result);
        }

        public override int GetHashCode()
        {
            var hashCode = 1482362596;
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + GetHashCode(Result);
            return hashCode;
        }

        /// <summary>
        /// Null equals only null: null against an empty list is unequal. Two nulls fall through to
        /// SequenceEqual on two empty sequences and match.
        /// </summary>
        private bool Equals<T>(IEnumerable<T> list1, IEnumerable<T> list2)
        {
            if (list1 == null && list2 != null)
                return false;
            if (list1 != null && list2 == null)
                return false;

            return (list1 ?? Enumerable.Empty<T>()).SequenceEqual(list2 ?? Enumerable.Empty<T>());
        }

        /// <summary>
        /// A null list hashes to 0 and an empty list to the seed, consistent with how Equals
        /// separates null from empty.
        /// </summary>
        private int GetHashCode<T>(IEnumerable<T> list)
        {
            if (list == null)
                return 0;

            int hash = 1482362596;
            foreach (var item in list)
            {
                hash = hash * -1521134295 + EqualityComparer<T>.Default.GetHashCode(item);
            }

            return hash;
        }
    }
}
