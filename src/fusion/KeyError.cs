using System;

namespace evnerel.fusion
{
  /// <summary>
  /// This exception is throw when a user accesses a nonexisting item by
  ///  a string key.
  /// </summary>
    class KeyError : System.Exception
    {
        /// <summary>
        /// Constructs a new exception.
        /// </summary>
        /// <param name="msg">Exception message.</param>
        public KeyError(string msg)
            : base(msg)
        { }
    }
}
