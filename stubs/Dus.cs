// Stand-in for the outside library Ixvera.Proglibs.Dus, written from its callers in src/:
// Assert throws when its condition is false, Fatal always throws.
using System;

namespace Ixvera.Proglibs.Dus
{
    public static class Dus
    {
        public static void Assert(bool condition, string message, string module = null, string file = null, int line = 0, string method = null)
        {
            if (!condition)
            {
                throw new InvalidOperationException("Assertion failed: " + message);
            }
        }

        public static void Fatal(string message, string module = null, string file = null, int line = 0, string method = null)
        {
            throw new InvalidOperationException("Fatal: " + message);
        }
    }
}
