// Stand-in: the shipped control reads its own texts through this class, which the first
// commit does not hold. O8BYxpLyjI(n) returns a placeholder made only from n, in the
// "text|pattern" form that a FileDialog filter, a file pattern and a caption all accept.
namespace Q3lrVgfnxDr0bFtMXv
{
    internal static class sAvRTMYNQK9wku0CST
    {
        internal static string O8BYxpLyjI(int n)
        {
            return n + "|*." + n;
        }
    }
}
