/*
 * An exception type that only forwards its message to ApplicationException.
 */
using System;

namespace Planet.Model.Network.Protobuf.Exception
{
    public class IllegalActionException : ApplicationException
    {
        public IllegalActionException(string s) : base(s)
        {
        }
    }
}
