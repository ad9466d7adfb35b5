/*
 * Ties one user name to a ComponentStatus, as used for the check-out successes and failures. Both
 * parts are required at construction. Equality and hashing combine the user name with
 * ComponentStatus's own field-wise equality.
 */
using System;
using System.Collections.Generic;

namespace NationalInstruments.LicenseService.Model
{
    public class UserComponentStatus
    {
        public UserComponentStatus(string user, ComponentStatus componentStatus)
        {
            // An empty user name is rejected as well, reported as ArgumentNullException.
            if (string.IsNullOrEmpty(user))
                throw new ArgumentNullException(nameof(user));

            if (componentStatus == null)
                throw new ArgumentNullException(nameof(componentStatus));

            this.User = user;
            this.ComponentStatus = componentStatus;
        }

        public string User { get; }

        public ComponentStatus ComponentStatus { get; }

        public override bool Equals(object obj)
        {
            // User names compare ordinally and case-sensitively, so "Admin" and "admin" make
            // different entries even for the same component status.
            return obj is UserComponentStatus x &&
                   User == x.User &&
                   EqualityComparer<ComponentStatus>.Default.Equals(ComponentStatus, x.ComponentStatus);
        }

        public override int GetHashCode()
        {
            var hashCode = -168677724;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(User);
            hashCode = hashCode * -1521134295 + EqualityComparer<ComponentStatus>.Default.GetHashCode(ComponentStatus);
            return hashCode;
        }
    }
}
