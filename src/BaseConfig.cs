namespace Obsalin
{
    public class BaseConfig<T> where T : new()
    {
        /// <summary>
        /// The one current instance of the configuration.
        /// </summary>
        public static T Current { get; } = new T();
    }
}
