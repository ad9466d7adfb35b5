/*
 * Unit tests that pin down the license-service model's contract. They cover value equality and
 * hash codes of requests, responses, statuses and errors, and the error builder producing new
 * errors without altering the shared standard ones. They also check that empty or null required
 * values are rejected with the right parameter name, the JSON wire format, and that caller
 * sequences are not shared after construction. The helpers Wire, Status and Query keep fixtures
 * identical, so equality asserts compare separately built instances with equal contents.
 */
using System;
using System.Collections.Generic;
using NationalInstruments.LicenseService.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace NationalInstruments.LicenseService.Model.Tests;

public class ModelTests
{
    /// <summary>
    /// Same settings as the example program, so serialized output is checked for camelCase keys and
    /// enum strings such as "DEMO".
    /// </summary>
    private static readonly JsonSerializerSettings Wire = new()
    {
        ContractResolver = new CamelCasePropertyNamesContractResolver(),
        Converters = { new StringEnumConverter() },
    };

    /// <summary>
    /// Each call builds a new instance, so equal results prove value equality rather than reference
    /// identity; the optional day count lets tests vary only RemainingDays.
    /// </summary>
    private static ComponentStatus Status(int remainingDays = 30) =>
        new("Analyzer", "2.1", LicenseStatus.Demo, remainingDays, true);

    private static readonly ComponentStatusRequest Query = new("Analyzer", "2.1");

    [Fact]
    public void StandardErrorIsCopiedByTheBuilderAndLeftUnchanged()
    {
        var builder = ErrorBuilder.From(Errors.RequiredField).WithArgs("users");
        var error = builder.Build();

        // Comparing tuples checks name, code and message in one assertion against the standard
        // error's values.
        Assert.Equal(("BadRequest", -252205, "Missing required JSON key: '{0}'."), (error.Name, error.Code, error.Message));
        Assert.Equal(new[] { "users" }, error.Args);
        // The shared standard error still has an empty argument list, so WithArgs and Build did
        // not write into it.
        Assert.Empty(Errors.RequiredField.Args);

        // The builder is reused after Build, yet the error built earlier keeps its BadRequest
        // name.
        var changed = builder.WithName("Other").WithCode(7).WithMessage("m").Build();
        Assert.Equal(("Other", 7, "m"), (changed.Name, changed.Code, changed.Message));
        Assert.Equal("BadRequest", error.Name);
    }

    [Fact]
    public void SkylineErrorsCompareByValueWithArgsInOrder()
    {
        // An array and a List holding the same items in the same order compare equal with equal
        // hash codes, so only contents and order count; reordered args or a different code break
        // equality.
        var a = new SkylineError("E", 1, "m", new[] { "x", "y" });
        var b = new SkylineError("E", 1, "m", new List<string> { "x", "y" });

        Assert.Equal(a, b);
        Assert.Equal(a.GetHashCode(), b.GetHashCode());
        Assert.NotEqual(a, new SkylineError("E", 1, "m", new[] { "y", "x" }));
        Assert.NotEqual(a, new SkylineError("E", 2, "m", new[] { "x", "y" }));
    }

    [Fact]
    public void ComponentStatusesCompareByValue()
    {
        Assert.Equal(Status(), Status());
        Assert.Equal(Status().GetHashCode(), Status().GetHashCode());
        Assert.Equal(new ComponentStatusRequest("A", "1"), new ComponentStatusRequest("A", "1"));
        // Names compare case-sensitively: "a" and "A" give unequal requests.
        Assert.NotEqual(new ComponentStatusRequest("a", "1"), new ComponentStatusRequest("A", "1"));

        var request = new GetComponentStatusesRequest(new[] { Query });
        Assert.Equal(request, new GetComponentStatusesRequest(new[] { new ComponentStatusRequest("Analyzer", "2.1") }));
        Assert.Equal(request.GetHashCode(), new GetComponentStatusesRequest(new[] { Query }).GetHashCode());

        var response = new GetComponentStatusesResponse(new[] { Status() }, Errors.NotFound);
        Assert.Equal(response, new GetComponentStatusesResponse(new[] { Status() }, Errors.NotFound));
        Assert.Equal(response.GetHashCode(), new GetComponentStatusesResponse(new[] { Status() }, Errors.NotFound).GetHashCode());
        // The error takes part in response equality, so a null error differs from NotFound even
        // when the statuses match.
        Assert.NotEqual(response, new GetComponentStatusesResponse(new[] { Status() }, null));
    }

    [Fact]
    public void CheckOutCarriesSuccessesAndFailuresPerUser()
    {
        var request = new CheckOutUserLicensesRequest(new[] { Query }, new[] { "alice", "bob" });
        Assert.Equal(new[] { Query }, request.Components);
        Assert.Equal(new[] { "alice", "bob" }, request.Users);

        var alice = new UserComponentStatus("alice", Status());
        var bob = new UserComponentStatus("bob", new ComponentStatus("Analyzer", "2.1", LicenseStatus.NotLicensed, 0, true));
        // Successes and failures are separate lists: swapping them gives an unequal response, and
        // user names compare case-sensitively.
        var response = new CheckOutUserLicensesResponse(new[] { alice }, new[] { bob }, null);

        Assert.Equal(response, new CheckOutUserLicensesResponse(new[] { new UserComponentStatus("alice", Status()) }, new[] { bob }, null));
        Assert.Equal(response.GetHashCode(), new CheckOutUserLicensesResponse(new[] { alice }, new[] { bob }, null).GetHashCode());
        Assert.NotEqual(response, new CheckOutUserLicensesResponse(new[] { bob }, new[] { alice }, null));
        Assert.NotEqual(alice, new UserComponentStatus("Alice", Status()));
    }

    [Fact]
    public void CheckInEqualityIsThatOfItsError()
    {
        var request = new CheckInUserLicensesRequest(new[] { Query }, new[] { "alice" });
        Assert.Equal(new[] { Query }, request.Components);
        Assert.Equal(new[] { "alice" }, request.Users);

        // These responses hold only an error, so they are equal exactly when their errors are, two
        // nulls included.
        Assert.Equal(new CheckInUserLicensesResponse(null), new CheckInUserLicensesResponse(null));
        Assert.Equal(new CheckInUserLicensesResponse(Errors.Unauthorized), new CheckInUserLicensesResponse(Errors.Unauthorized));
        Assert.NotEqual(new CheckInUserLicensesResponse(Errors.Unauthorized), new CheckInUserLicensesResponse(null));
    }

    [Fact]
    public void StartEvaluationCarriesTheResultingStatuses()
    {
        var request = new StartEvaluationRequest(new[] { Query }, true);
        Assert.Equal(new[] { Query }, request.Components);
        Assert.True(request.RequireExactVersion);

        var response = new StartEvaluationResponse(new[] { Status() }, null);
        Assert.Equal(response, new StartEvaluationResponse(new[] { Status() }, null));
        Assert.Equal(response.GetHashCode(), new StartEvaluationResponse(new[] { Status() }, null).GetHashCode());
        Assert.NotEqual(response, new StartEvaluationResponse(new[] { Status() }, Errors.InternalServerError));
    }

    [Fact]
    public void WireFormatUsesTheJsonKeysAndEnumStrings()
    {
        var error = ErrorBuilder.From(Errors.StringTooLong).WithArgs("name").Build();
        // The round trip below requires the parsed response, including this empty failures list
        // and the error with its "name" argument, to equal the original.
        var response = new CheckOutUserLicensesResponse(new[] { new UserComponentStatus("alice", Status()) }, new UserComponentStatus[0], error);
        var json = JsonConvert.SerializeObject(response, Wire);

        // Substring checks on the raw text confirm the camelCase key and the enum string without
        // depending on key order or spacing.
        Assert.Contains("\"isServerCheckout\":true", json);
        Assert.Contains("\"status\":\"DEMO\"", json);
        Assert.Equal(response, JsonConvert.DeserializeObject<CheckOutUserLicensesResponse>(json, Wire));
        // Enum values map to upper-case strings in both directions: BeginSameVersionDemo writes as
        // "BEGIN_SAME_VERSION_DEMO", and "FULL_DEMO" reads as FullDemo.
        Assert.Equal("\"BEGIN_SAME_VERSION_DEMO\"", JsonConvert.SerializeObject(DemoStart.BeginSameVersionDemo, Wire));
        Assert.Equal(LicenseStatus.FullDemo, JsonConvert.DeserializeObject<LicenseStatus>("\"FULL_DEMO\"", Wire));

        var request = JsonConvert.DeserializeObject<StartEvaluationRequest>(
            "{\"components\":[{\"name\":\"Analyzer\",\"version\":\"2.1\"}],\"requireExactVersion\":true}", Wire);
        Assert.Equal(new[] { Query }, request.Components);
        Assert.True(request.RequireExactVersion);
    }

    [Fact]
    public void RequiredValuesAreRejected()
    {
        // Empty strings are rejected like null with ArgumentNullException, and the first Throws
        // argument requires the exception's parameter name to match.
        Assert.Throws<ArgumentNullException>("name", () => new ComponentStatus("", "1", LicenseStatus.Licensed, 0, false));
        Assert.Throws<ArgumentNullException>("version", () => new ComponentStatus("A", null, LicenseStatus.Licensed, 0, false));
        Assert.Throws<ArgumentNullException>("message", () => new SkylineError("E", 1, "", new string[0]));
        Assert.Throws<ArgumentNullException>("args", () => new SkylineError("E", 1, "m", null));
        Assert.Throws<ArgumentNullException>("name", () => new ErrorBuilder(null, 1, "m"));
        Assert.Throws<ArgumentNullException>("message", () => ErrorBuilder.From(Errors.NotFound).WithMessage(""));
        // WithArgs checks each argument as it is given, so an empty one fails before Build.
        Assert.Throws<ArgumentNullException>("arg", () => ErrorBuilder.From(Errors.NotFound).WithArgs(""));
        Assert.Throws<ArgumentNullException>("user", () => new UserComponentStatus("", Status()));
        Assert.Throws<ArgumentNullException>("componentStatus", () => new UserComponentStatus("alice", null));
    }

    [Fact]
    public void WithArgsReplacesTheArguments()
    {
        // WithArgs replaces rather than appends: the builder starts with "a" and "b", and after
        // WithArgs("c") only "c" remains.
        var error = new ErrorBuilder("E", 1, "m", new[] { "a", "b" }).WithArgs("c").Build();
        Assert.Equal(new[] { "c" }, error.Args);
    }

    [Fact]
    public void NullListIsNotEqualToEmptyList()
    {
        // For each list of each response, null and empty stay distinct in equality, while two
        // nulls are equal.
        Assert.NotEqual(new GetComponentStatusesResponse(null, null), new GetComponentStatusesResponse(new ComponentStatus[0], null));
        Assert.Equal(new GetComponentStatusesResponse(null, null), new GetComponentStatusesResponse(null, null));
        Assert.NotEqual(new StartEvaluationResponse(new ComponentStatus[0], null), new StartEvaluationResponse(null, null));
        Assert.NotEqual(new CheckOutUserLicensesResponse(null, new UserComponentStatus[0], null),
                        new CheckOutUserLicensesResponse(new UserComponentStatus[0], new UserComponentStatus[0], null));
        Assert.NotEqual(new CheckOutUserLicensesResponse(new UserComponentStatus[0], null, null),
                        new CheckOutUserLicensesResponse(new UserComponentStatus[0], new UserComponentStatus[0], null));
    }

    [Fact]
    public void StatusesDifferingOnlyInRemainingDaysAreNotEqual()
    {
        // RemainingDays counts in equality both directly and inside a response's status list: 30
        // and 29 differ.
        Assert.NotEqual(Status(30), Status(29));
        Assert.NotEqual(new GetComponentStatusesResponse(new[] { Status(30) }, null), new GetComponentStatusesResponse(new[] { Status(29) }, null));
    }

    [Fact]
    public void RequestsAndErrorsDoNotSeeLaterChangesToTheCallersSequences()
    {
        // One set of lists feeds every request and the builder, then each list grows by one; every
        // count must stay at one, so later changes to the caller's lists do not reach the objects.
        var components = new List<ComponentStatusRequest> { Query };
        var users = new List<string> { "alice" };
        var args = new List<string> { "x" };
        var checkOut = new CheckOutUserLicensesRequest(components, users);
        var checkIn = new CheckInUserLicensesRequest(components, users);
        var evaluation = new StartEvaluationRequest(components, false);
        var statuses = new GetComponentStatusesRequest(components);
        var builder = new ErrorBuilder("E", 1, "m", args);

        components.Add(new ComponentStatusRequest("Other", "1"));
        users.Add("bob");
        args.Add("y");

        Assert.Single(checkOut.Components);
        Assert.Single(checkOut.Users);
        Assert.Single(checkIn.Components);
        Assert.Single(checkIn.Users);
        Assert.Single(evaluation.Components);
        Assert.Single(statuses.Components);
        Assert.Single(builder.Build().Args);
        // A null users sequence stays null rather than becoming an empty list.
        Assert.Null(new CheckOutUserLicensesRequest(null, null).Users);
    }
}
