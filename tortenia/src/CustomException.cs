/*
 * Exception that carries only a message and adds nothing more.
 */
using System;

namespace tortenia
{
    public class CustomException : Exception
    {
        public CustomException(string message_) : base(message_)
        {
        }
    }
}
