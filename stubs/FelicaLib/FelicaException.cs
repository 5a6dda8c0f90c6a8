// Stand-in for the FeliCa reader library (FelicaLib): the exception its reader raises.
using System;

namespace FelicaLib
{
    /// <summary>
    /// Raised when the FeliCa reader cannot be opened or read.
    /// </summary>
    public class FelicaException : Exception
    {
        public FelicaException(string message, int felicaError, int rwError) : base(message)
        {
            FelicaError = felicaError;
            RwError = rwError;
        }

        /// <summary>Error code of the FeliCa library.</summary>
        public int FelicaError { get; private set; }

        /// <summary>Error code of the reader/writer.</summary>
        public int RwError { get; private set; }
    }
}
