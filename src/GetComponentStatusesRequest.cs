/*
 * Request listing the components whose license statuses are wanted, copied to a list at
 * construction. Equality and hashing walk the list in order, so the same components in another
 * order are not equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class GetComponentStatusesRequest
    {
        public GetComponentStatusesRequest(IEnumerable<ComponentStatusRequest> components)
        {
            Components = components?.ToList();
        }

        public IEnumerable<ComponentStatusRequest> Components { get; }

        public override bool Equals(object obj)
        {
            return obj is GetComponentStatusesRequest x && Components.SequenceEqual(x.Components);
        }

        public override int GetHashCode()
        {
            int hash = -178317976;
            // Each element's hash folds into the running value. An empty list yields the seed
            // -178317976 unchanged.
            foreach (var component in Components)
            {
                hash = hash * -1521134295 + EqualityComparer<ComponentStatusRequest>.Default.GetHashCode(component);
            }

            return hash;
        }
    }
}
