/*
 * The defaults in AppSettings pass their strings through SERT with a key. Those strings stay
 * hidden and are decoded nowhere: SERT hands its string back as it is.
 */
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
