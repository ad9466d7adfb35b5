/*
 * Base for response models that carry a SkylineError. Equality and hashing look only at that
 * error, and the shown subclasses call base.Equals and base.GetHashCode before comparing their own
 * lists.
 */
using System;
using System.Collections.Generic;

namespace NationalInstruments.LicenseService.Model
{
    public class BaseResponse
    {
        public BaseResponse(SkylineError error)
        {
            this.Error = error;
        }

        public SkylineError Error { get; }

        public override bool Equals(object obj)
        {
            // Any subclass instance passes this test, so at this level only the errors are
            // compared, and two null errors count as equal.
            if (obj is BaseResponse other)
                return EqualityComparer<SkylineError>.Default.Equals(Error, other.Error);

            return false;
        }

        public override int GetHashCode()
        {
            return 2010064793 + EqualityComparer<SkylineError>.Default.GetHashCode(Error);
        }
    }
}
