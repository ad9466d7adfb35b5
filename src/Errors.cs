/*
 * Shared SkylineError values for common failures, each built once with an empty argument list.
 * ValidationError, RequiredField and StringTooLong share the name BadRequest and differ only in
 * code and message.
 */
namespace NationalInstruments.LicenseService.Model
{
    public static class Errors
    {
        public static readonly SkylineError InternalServerError = new ErrorBuilder(
            "InternalServerError", -251000, "Internal Server Error").Build();

        public static readonly SkylineError Unauthorized = new ErrorBuilder(
            "Unauthorized", -254850, "You are not authorized to access the resource.").Build();

        public static readonly SkylineError NotFound = new ErrorBuilder(
            "NotFound", -251038, "The requested resource could not be found.").Build();

        public static readonly SkylineError MethodNotAllowed = new ErrorBuilder(
            "MethodNotAllowed", -252200, "Method not allowed.").Build();

        public static readonly SkylineError ValidationError = new ErrorBuilder(
            "BadRequest", -252204, "Malformed JSON request body.").Build();

        /// <summary>
        /// Args stay empty, so the {0} placeholder is left for callers to fill. For example,
        /// ErrorBuilder.From(RequiredField).WithArgs(key).Build() yields a copy that carries the
        /// key.
        /// </summary>
        public static readonly SkylineError RequiredField = new ErrorBuilder(
            "BadRequest", -252205, "Missing required JSON key: '{0}'.").Build();

        public static readonly SkylineError StringTooLong = new ErrorBuilder(
            "BadRequest", -252206, "The string '{0}' is too long.").Build();
    }
}
