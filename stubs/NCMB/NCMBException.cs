// Stand-in for the NCMB SDK (NIFCLOUD mobile backend, namespace NCMB): the error its calls report.
using System;

namespace NCMB
{
    public class NCMBException : Exception
    {
        internal NCMBException(string message) : base(message) { }
        internal NCMBException(string message, Exception inner) : base(message, inner) { }
    }
}
