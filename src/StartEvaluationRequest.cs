/*
 * Request to start evaluations for the listed components. It holds the components, copied to a
 * list with null kept as null, and a flag requiring an exact version match. Equality is not
 * overridden, so instances compare by reference.
 */
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class StartEvaluationRequest
    {
        public StartEvaluationRequest(IEnumerable<ComponentStatusRequest> components, bool requireExactVersion)
        {
            this.Components = components?.ToList();
            this.RequireExactVersion = requireExactVersion;
        }

        public IEnumerable<ComponentStatusRequest> Components { get; }

        public bool RequireExactVersion { get; }
    }
}
