// Calls the members of T by name, public or not.
using System.Reflection;

namespace SharePointProject2CallInternalMethod
{
    /// <summary>
    /// Holds one instance of T: SetValue and CallMethod act on it, while CallStatic ignores it and
    /// works on the type alone.
    /// </summary>
    public class Reflection<T>(T instance)
    {
        /// <summary>
        /// Non-public and static members are searched as well as public ones, so internal members
        /// of a library type can be called.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        public static TResult CallStatic<TResult>(string name, params object[] args)
        {
            // The null target means only static methods can be invoked; the returned object is
            // cast to TResult.
            return (TResult)typeof(T).InvokeMember(name, Any | BindingFlags.InvokeMethod, null, null, args);
        }

        public void SetValue(string name, object value)
        {
            typeof(T).InvokeMember(name, Any | BindingFlags.SetField | BindingFlags.SetProperty, null, instance, new[] { value });
        }

        public void CallMethod(string name, params object[] args)
        {
            // Any return value of the invoked method is dropped.
            typeof(T).InvokeMember(name, Any | BindingFlags.InvokeMethod, null, instance, args);
        }
    }
}
