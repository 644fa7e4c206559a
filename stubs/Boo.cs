// Stand-in for Boo.Lang.Runtime and UnityScript.Lang, the runtimes of Unity's converted scripts.
// Only what the scripts use: op_Addition, which joins a string and any value as UnityScript's + did.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, object right)
        {
            return left + right;
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>The scripts name this namespace in using lines and call nothing in it.</summary>
    public static class UnityBuiltins
    {
    }
}
