// Stand-in for Unity's engine (UnityEngine and AOT), not the engine itself: only the members that
// the bridge and its example call. Application.platform is settable so that a program can play the
// engine's part; AndroidJavaObject stands in for JNI by calling public static methods of the loaded
// .NET type whose full name is the Java class name.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public enum RuntimePlatform
    {
        WindowsEditor,
        IPhonePlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AndroidJavaObject
    {
        private Type javaClass;

        /// <summary>
        /// The args are ignored and no object is constructed; only the type is resolved, whereas
        /// Unity builds a Java instance with them.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                this.javaClass = this.javaClass ?? assembly.GetType(className);
            }
            if (this.javaClass == null)
            {
                throw new TypeLoadException("java.lang.ClassNotFoundException: " + className);
            }
        }

        public void CallStatic(string methodName, params object[] args)
        {
            this.CallStatic<object>(methodName, args);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            MethodInfo method = this.javaClass.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
            if (method == null)
            {
                throw new MissingMethodException(this.javaClass.FullName, methodName);
            }
            return (ReturnType)method.Invoke(null, args);
        }
    }

    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        private static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
        private readonly string name;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Finds any GameObject ever created, first by creation order, with none ever removed;
        /// Unity's Find returns only active objects.
        /// </summary>
        public static GameObject Find(string name)
        {
            return scene.Find(gameObject => gameObject.name == name);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            this.components.Add(component);
            return component;
        }

        /// <summary>
        /// A missing method is skipped silently; Unity's SendMessage by default logs an error when
        /// no receiver is found.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour component in this.components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (method != null)
                {
                    method.Invoke(component, new object[] { value });
                }
            }
        }
    }
}

namespace AOT
{
    using System;

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
