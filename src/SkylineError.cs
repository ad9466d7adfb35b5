/*
 * Immutable error value with a name, numeric code, message and argument strings, carried by every
 * response through BaseResponse. Name and message must be non-empty and args must be non-null;
 * args are copied to a list. Equality and hashing cover all four fields, and args are compared in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class SkylineError
    {
        public SkylineError(string name, int code, string message, IEnumerable<string> args)
        {
            // Empty strings fail as well, reported as ArgumentNullException.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            if (string.IsNullOrEmpty(message))
                throw new ArgumentNullException(nameof(message));

            if (args == null)
                throw new ArgumentNullException(nameof(args));

            this.Name = name;
            this.Code = code;
            this.Message = message;
            this.Args = args.ToList();
        }

        public string Name { get; }

        public int Code { get; }

        public string Message { get; }

        public IEnumerable<string> Args { get; }

        public override bool Equals(object obj)
        {
            // Argument order matters: args ["a","b"] and ["b","a"] make two unequal errors.
            return obj is SkylineError x && Name == x.Name &&
                Code == x.Code && Message == x.Message && Args.SequenceEqual(x.Args);
        }

        public override int GetHashCode()
        {
            int hash = -2106564822;
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
            hash = hash * -1521134295 + Code.GetHashCode();
            hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Message);
            // Args are folded in after the fixed fields, in sequence, so an error with no args
            // hashes from name, code and message alone.
            foreach (var arg in Args)
            {
                hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(arg);
            }

            return hash;
        }
    }
}
