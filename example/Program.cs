/*
 * Builds a required-field error whose argument list is "users" and attaches it, with two component
 * statuses, to a statuses response. It prints that response as indented JSON using camelCase keys
 * and string enums. It then reads a check-out request from a JSON string and prints one line per
 * requested component, naming every user.
 */
using System;
using NationalInstruments.LicenseService.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

// The wire settings: camelCase keys, enums as their EnumMember strings.
var settings = new JsonSerializerSettings
{
    ContractResolver = new CamelCasePropertyNamesContractResolver(),
    Converters = { new StringEnumConverter() },
};

// Build returns a separate error, and the shared Errors.RequiredField keeps no arguments, as the
// tests check.
var error = ErrorBuilder.From(Errors.RequiredField).WithArgs("users").Build();
var response = new GetComponentStatusesResponse(
    new[]
    {
        new ComponentStatus("Analyzer", "2.1", LicenseStatus.Demo, 30, false),
        new ComponentStatus("Reporter", "1.0", LicenseStatus.Licensed, 0, true),
    },
    error);
Console.WriteLine(JsonConvert.SerializeObject(response, Formatting.Indented, settings));

var json = "{\"components\":[{\"name\":\"Analyzer\",\"version\":\"2.1\"}],\"users\":[\"alice\",\"bob\"]}";
var request = JsonConvert.DeserializeObject<CheckOutUserLicensesRequest>(json, settings);
foreach (var component in request.Components)
    Console.WriteLine($"Check out {component.Name} {component.Version} to {string.Join(", ", request.Users)}");
