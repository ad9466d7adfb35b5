/*
 * Name and version pair that identifies a component in requests. It is compared and hashed by both
 * values.
 */
using System;
using System.Collections.Generic;

namespace NationalInstruments.LicenseService.Model {
    public class ComponentStatusRequest {
        /// <summary>
        /// Unlike ComponentStatus, nothing is checked here, so either value may be null or empty.
        /// Two requests with null names are still equal, and EqualityComparer hashes null as 0.
        /// </summary>
        public ComponentStatusRequest(string name, string version)
        {
            this.Name = name;
            this.Version = version;
        }

        public string Name { get; }

        public string Version { get; }

        public override bool Equals(object obj)
        {
            var other = obj as ComponentStatusRequest;
            return other != null
                && this.Name == other.Name
                && this.Version == other.Version;
        }

        public override int GetHashCode()
        {
            var hashCode = 2112831277;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Version);
            return hashCode;
        }
    }
}
