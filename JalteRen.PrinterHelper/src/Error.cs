/*
 * Defines an internal exception type whose three constructors pass their arguments straight to
 * Exception.
 */
using System;

namespace JalteRen.PrinterHelper
{
internal class Error : Exception
{
    public Error()
        : base()
    { }

    public Error(string message)
        : base(message) { }

    public Error(string message, Exception inner)
        : base(message, inner) { }
}
}
