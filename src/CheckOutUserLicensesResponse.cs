/*
 * Check-out response holding per-user component results, split into successes and failures, plus
 * the inherited error. Both lists are copied at construction. Two responses are equal when the
 * type matches, the errors match, and both lists hold the same items in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class CheckOutUserLicensesResponse
        : BaseResponse
    {
        public CheckOutUserLicensesResponse(IEnumerable<UserComponentStatus> successes, IEnumerable<UserComponentStatus> failures, SkylineError error) : base(error)
        {
            Successes = successes?.ToList();
            Failures = failures?.ToList();
        }

        public IEnumerable<UserComponentStatus> Successes { get; }

        public IEnumerable<UserComponentStatus> Failures { get; }

        public override bool Equals(object obj)
        {
            // The type is checked first, so a plain BaseResponse or another subclass never
            // matches, even when its error is the same.
            return obj is CheckOutUserLicensesResponse x &&
                   base.Equals(obj) &&
                   Equals(Successes, x.Successes) &&
                   Equals(Failures, x.Failures);
        }

        public override int GetHashCode()
        {
            var hashCode = 592730016;
            // Folds the base hash and each list's hash in a fixed order, so the same items spread
            // differently between Successes and Failures give a different hash.
            hashCode = hashCode * -1521134295 + base.GetHashCode();
            hashCode = hashCode * -1521134295 + GetHashCode(Successes);
            hashCode = hashCode * -1521134295 + GetHashCode(Failures);
            return hashCode;
        }

        /// <summary>
        /// Resolves ahead of object.Equals for the two lists. A null list never equals a non-null
        /// one, even an empty one; two nulls reach SequenceEqual as two empty sequences and match.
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
        /// Order-sensitive fold over the items. A null list hashes to 0 and an empty list to the
        /// seed, which keeps the null/empty split consistent with Equals.
        /// </summary>
        private int GetHashCode<T>(IEnumerable<T> list)
        {
            if (list == null)
                return 0;

            int hash = 592730016;
            foreach (var item in list)
            {
                hash = hash * -1521134295 + EqualityComparer<T>.Default.GetHashCode(item);
            }

            return hash;
        }
    }
}
