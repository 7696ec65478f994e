using System;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Utils
{
    internal static class PluginHelper
    {
        /// <summary>
        /// Creates the class in T's assembly that derives from T and is named after the given
        /// ScreenType name: "Login" selects LoginScreen. Throws ArgumentException for an unknown
        /// name.
        /// </summary>
        public static T CreateInstance<T>(object[] args, string name)
        {
            foreach (Type type in typeof(T).Assembly.GetTypes())
            {
                if (type.Name == name + "Screen" && typeof(T).IsAssignableFrom(type))
                {
                    return (T)Activator.CreateInstance(type, args);
                }
            }
            throw new ArgumentException(string.Format("No {0} named {1}.", typeof(T).Name, name), "name");
        }
    }
}
