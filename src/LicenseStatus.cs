/*
 * License states that a component can report. The EnumMember values give the upper-snake wire
 * names, such as FullDemo as FULL_DEMO.
 */
using System.Runtime.Serialization;

namespace NationalInstruments.LicenseService.Model {
    public enum LicenseStatus {
        [EnumMember(Value = "NOT_LICENSED")]
        NotLicensed,

        [EnumMember(Value = "LICENSED")]
        Licensed,

        [EnumMember(Value = "DEMO")]
        Demo,

        [EnumMember(Value = "FULL_DEMO")]
        FullDemo
    }
}
