/*
 * Exception that carries only a message, passed to the base Exception.
 */
using System;

public class OutOfRangeException : Exception
{
    public OutOfRangeException(string m) : base(m) { }
}
