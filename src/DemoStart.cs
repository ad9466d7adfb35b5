/*
 * Choices for starting a demo. The EnumMember values set the wire names when a serializer that
 * honours them is used, for example BeginAnyDemo as BEGIN_ANY_DEMO.
 */
using System.Runtime.Serialization;

namespace NationalInstruments.LicenseService.Model {
    public enum DemoStart {
        [EnumMember(Value = "BEGIN_ANY_DEMO")]
        BeginAnyDemo,

        [EnumMember(Value = "BEGIN_SAME_VERSION_DEMO")]
        BeginSameVersionDemo,

        [EnumMember(Value = "DO_NOT_BEGIN_DEMO")]
        DoNotBeginDemo
    }
}
