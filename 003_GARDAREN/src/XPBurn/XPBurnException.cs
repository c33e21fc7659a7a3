/*
 * Exception type deriving from ApplicationException with the standard constructors, including the
 * serialization constructor that lets [Serializable] instances be rebuilt from serialized data.
 */
using System;

namespace XPBurn
{
    [Serializable]
    public class XPBurnException : System.ApplicationException
    {
        public XPBurnException() { }
        public XPBurnException(string message) : base(message) { }
        public XPBurnException(string message, Exception inner) : base(message, inner) { }
        public XPBurnException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
