/*
 * Wraps one marketplace user record, which is held under its data property.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }
}
