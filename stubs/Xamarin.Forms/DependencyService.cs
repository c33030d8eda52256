// Stand-in for Xamarin.Forms: DependencyService, finding [assembly: Dependency(typeof(X))] implementors in the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type implementorType) { Implementor = implementorType; }
        internal Type Implementor { get; }
    }

    public enum DependencyFetchTarget { GlobalInstance, NewInstance }

    public static class DependencyService
    {
        static readonly object sync = new object();
        static readonly List<Type> types = new List<Type>();
        static readonly Dictionary<Type, Type> implementors = new Dictionary<Type, Type>();
        static readonly Dictionary<Type, object> globals = new Dictionary<Type, object>();
        static bool scanned;

        // The first implementor of T (scanned or registered); null when there is none.
        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
        {
            lock (sync)
            {
                Scan();
                if (!implementors.TryGetValue(typeof(T), out var type))
                {
                    type = types.FirstOrDefault(t => typeof(T).IsAssignableFrom(t));
                    if (type == null) return null;
                    implementors[typeof(T)] = type;
                }
                if (fetchTarget == DependencyFetchTarget.NewInstance) return (T)Activator.CreateInstance(type);
                if (!globals.TryGetValue(typeof(T), out var instance)) globals[typeof(T)] = instance = Activator.CreateInstance(type);
                return (T)instance;
            }
        }

        public static void Register<T>() where T : class
        {
            lock (sync) if (!types.Contains(typeof(T))) types.Add(typeof(T));
        }

        public static void Register<T, TImpl>() where T : class where TImpl : class, T
        {
            lock (sync)
            {
                implementors[typeof(T)] = typeof(TImpl);
                globals.Remove(typeof(T));
            }
        }

        // Loaded assemblies and, transitively, the non-framework assemblies they reference.
        static void Scan()
        {
            if (scanned) return;
            scanned = true;
            var seen = new HashSet<string>();
            // Xamarin.Forms on Android scans only the assemblies already loaded, so loading their
            // references here can find implementors it would miss.
            var todo = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (todo.Count > 0)
            {
                var assembly = todo.Dequeue();
                if (assembly.IsDynamic || !seen.Add(assembly.GetName().Name)) continue;
                foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute>())
                    if (!types.Contains(attribute.Implementor)) types.Add(attribute.Implementor);
                foreach (var reference in assembly.GetReferencedAssemblies())
                {
                    if (seen.Contains(reference.Name) || IsFramework(reference.Name)) continue;
                    try { todo.Enqueue(Assembly.Load(reference)); } catch (Exception) { }
                }
            }
        }

        static bool IsFramework(string name) =>
            name.StartsWith("System") || name.StartsWith("Microsoft") || name == "netstandard" || name == "mscorlib";
    }
}
