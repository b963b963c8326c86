/*
 * Declares a parameterless void delegate type for state notifications.
 */
namespace FileServerFrontEnd
{
    public class SharedEvents
    {
        public delegate void StateNotifierDelegate();
    }
}
