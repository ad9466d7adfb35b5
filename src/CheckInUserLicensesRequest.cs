/*
 * Request naming the components and users for a license check-in. The constructor copies both
 * inputs into lists and leaves a null input as null.
 */
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class CheckInUserLicensesRequest
    {
        public CheckInUserLicensesRequest(IEnumerable<ComponentStatusRequest> components, IEnumerable<string> users)
        {
            this.Components = components?.ToList();
            this.Users = users?.ToList();
        }

        public IEnumerable<ComponentStatusRequest> Components { get; }

        public IEnumerable<string> Users { get; }
    }
}
