/*
 * Immutable license state for one component, used in status, evaluation and check-out results.
 * Name and version are required; the status, remaining days and a server check-out flag describe
 * the license. Equality covers all five fields, so response classes that compare lists of these
 * compare them field by field.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NationalInstruments.LicenseService.Model {
    public class ComponentStatus {
        public ComponentStatus(string name, string version, LicenseStatus status, int remainingDays, bool isServerCheckOut)
        {
            // Empty strings are rejected here too, reported as ArgumentNullException.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            if (string.IsNullOrEmpty(version))
                throw new ArgumentNullException(nameof(version));

            this.Name = name;
            this.Version = version;
            this.Status = status;
            this.RemainingDays = remainingDays;
            this.IsServerCheckOut = isServerCheckOut;
        }

        public string Name { get; }

        public string Version { get; }

        public LicenseStatus Status { get; }

        public int RemainingDays { get; }

        /// <summary>
        /// When written through Json.NET this is serialized under the key isServerCheckout, with a
        /// lower-case 'o' unlike the property name.
        /// </summary>
        [JsonProperty("isServerCheckout")]
        public bool IsServerCheckOut { get; }

        /// <summary>
        /// The as-cast accepts subclasses. String comparison is ordinal and case-sensitive, so
        /// versions "1.0" and "1.00" are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ComponentStatus;
            return other != null &&
                   this.Name == other.Name &&
                   this.Version == other.Version &&
                   this.Status == other.Status &&
                   this.RemainingDays == other.RemainingDays &&
                   this.IsServerCheckOut == other.IsServerCheckOut;
        }

        /// <summary>
        /// Mixes the same five fields that Equals compares, so equal objects always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -555603026;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Version);
            hashCode = hashCode * -1521134295 + Status.GetHashCode();
            hashCode = hashCode * -1521134295 + RemainingDays.GetHashCode();
            hashCode = hashCode * -1521134295 + IsServerCheckOut.GetHashCode();
            return hashCode;
        }
    }
}
