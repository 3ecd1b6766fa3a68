// Stand-in for the UnityScript compiler's runtime helpers (Boo.Lang and UnityScript.Lang), which no
// registry serves: only the calls the converted scripts make.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return object.Equals(lhs, rhs);
        }

        public static object Coerce(object value, System.Type toType)
        {
            return ((value == null) || toType.IsInstanceOfType(value)) ? value : System.Convert.ChangeType(value, toType);
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static System.Collections.IEnumerator GetEnumerator(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        // Writes a changed loop value back into a collection of values; the loops here walk
        // references (a Transform's children), so there is nothing to write back.
        public static void Update(System.Collections.IEnumerator enumerator, object newValue)
        {
        }
    }
}
