/*
 * Gives each type T one shared instance through UniqueInstance, created with T's public
 * parameterless constructor by a nested holder's static initializer. Calling new T() directly
 * still yields separate objects.
 */
using System;
using System.Runtime.InteropServices; 

namespace SmsCLibrary
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Singleton<T> where T : class, new()
    {
        public class SingletonCreator
        {
            /// <summary>
            /// The CLR runs this static initializer only once for each T, so concurrent first calls
            /// still see a single instance.
            /// </summary>
            internal static readonly T instance = Activator.CreateInstance<T>();
        }

        public Singleton()
        { }
        public static T UniqueInstance
        {
            get { return SingletonCreator.instance; }
        }
    }
}
