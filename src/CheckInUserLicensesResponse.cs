/*
 * Check-in response that carries only the base error, with equality inherited from BaseResponse.
 */
namespace NationalInstruments.LicenseService.Model
{
    public class CheckInUserLicensesResponse
        : BaseResponse
    {
        public CheckInUserLicensesResponse(SkylineError error)
            : base(error)
        {
        }
    }
}
