// Stand-in for the Boo runtime that UnityScript code calls: only RuntimeServices.op_Addition, and
// the namespaces that the game's files name.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // The string followed by the object's text.
        public static string op_Addition(string lhs, object rhs) => lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
    }
}

namespace UnityScript.Lang { }
