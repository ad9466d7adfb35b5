/*
 * Mutable builder for SkylineError. It is constructed with a name, code and message. Optional
 * chained With* calls each overwrite one field and return the same builder, and Build then creates
 * the error. The checks match SkylineError's constructor, so a bad value fails at the setter
 * rather than at Build.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.LicenseService.Model
{
    public class ErrorBuilder
    {
        private string _name;
        private int _code;
        private string _message;
        private IEnumerable<string> _args;

        /// <summary>
        /// Starts with an empty argument list.
        /// </summary>
        public ErrorBuilder(string name, int code, string message) : this(name, code, message, Enumerable.Empty<string>())
        {
        }

        public ErrorBuilder(string name, int code, string message, IEnumerable<string> args)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            if (string.IsNullOrEmpty(message))
                throw new ArgumentNullException(nameof(message));

            if (args == null)
                throw new ArgumentNullException(nameof(args));

            this._name = name;
            this._code = code;
            this._message = message;
            // Copied to a list so that later changes to the caller's sequence don't alter the
            // errors built from it.
            this._args = args.ToList();
        }

        /// <summary>
        /// Seeds a builder from an existing error so that single fields can be changed without
        /// touching the original. A null error throws NullReferenceException on the property
        /// access.
        /// </summary>
        public static ErrorBuilder From(SkylineError error)
        {
            return new ErrorBuilder(error.Name, error.Code, error.Message, error.Args);
        }

        public ErrorBuilder WithName(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));

            this._name = name;
            return this;
        }

        public ErrorBuilder WithCode(int code)
        {
            this._code = code;
            return this;
        }

        public ErrorBuilder WithMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
                throw new ArgumentNullException(nameof(message));

            this._message = message;
            return this;
        }

        /// <summary>
        /// Replaces the arguments rather than appending: WithArgs(new[]{"a","b"}) followed by
        /// WithArgs("x") leaves only "x".
        /// </summary>
        public ErrorBuilder WithArgs(string arg)
        {
            if (string.IsNullOrEmpty(arg))
                throw new ArgumentNullException(nameof(arg));

            return this.WithArgs(new []{ arg });
        }

        public ErrorBuilder WithArgs(IEnumerable<string> args)
        {
            if (args == null)
                throw new ArgumentNullException(nameof(args));

            this._args = args.ToList();
            return this;
        }

        /// <summary>
        /// Each call creates a new SkylineError that copies the current args. The builder can be
        /// reused, and later With* calls don't change errors already built.
        /// </summary>
        public SkylineError Build()
        {
            return new SkylineError(_name, _code, _message, _args);
        }
    }
}
