// Stand-in for the maker's framework (GALRIVAN.Commons), which cannot be had:
// only the members that the DAOs call.
namespace GALRIVAN.Commons
{
    public static class Common
    {
        /// <summary>The number that the text holds, or 0 when it holds none.</summary>
        public static int ParseInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}

namespace GALRIVAN.Commons.Helper
{
    // Three DAOs name this namespace with `using` and call nothing in it; a namespace exists for
    // another assembly only when it holds a type, so this empty one keeps it.
    internal static class Namespace
    {
    }
}
