/*
 * Exception for parse failures. Its message is built from an offending JsonToken or character
 * code, or is given directly, and each form can optionally wrap an inner exception.
 */
using System;

public class TokenParseException : ApplicationException {
    public TokenParseException() {
    }

    /// <summary>
    /// The token-based and character-based constructors are internal, so only code in the same
    /// assembly can create these messages.
    /// </summary>
    internal TokenParseException(JsonToken token)
        : base(string.Format("Invalid token '{0}' in input string", token)) {
    }

    internal TokenParseException(JsonToken token, Exception innerException)
        : base(string.Format("Invalid token '{0}' in input string", token), innerException) {
    }

    /// <summary>
    /// The int is cast to char for the message, so 65 is shown as 'A'.
    /// </summary>
    internal TokenParseException(int ch)
        : base(string.Format("Invalid character '{0}' in input string", (char)ch)) {
    }

    internal TokenParseException(int ch, Exception innerException)
        : base(string.Format("Invalid character '{0}' in input string", (char)ch), innerException) {
    }

    public TokenParseException(string message)
        : base(message) {
    }

    public TokenParseException(string message, Exception innerException)
        : base(message, innerException) {
    }
}
