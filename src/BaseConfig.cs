/*
 * A config type with one shared instance, Current.
 */
namespace Obsalin
{
    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; set; } = new T();
    }
}
