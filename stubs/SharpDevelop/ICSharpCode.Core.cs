// Stand-in for the workbench host (ICSharpCode.Core): only the members that the add-in calls.
// The host reads its add-in tree from .addin manifests; here AddInTree.Register fills it.
using System;
using System.Collections.Generic;

namespace ICSharpCode.Core
{
    public interface ICommand
    {
        object Owner { get; set; }
        void Run();
    }

    public abstract class AbstractCommand : ICommand
    {
        public virtual object Owner { get; set; }
        public abstract void Run();
    }

    public static class AddInTree
    {
        static readonly Dictionary<string, List<Type>> paths = new Dictionary<string, List<Type>>();

        public static void Register(string path, Type commandType)
        {
            List<Type> list;
            if (!paths.TryGetValue(path, out list))
                paths[path] = list = new List<Type>();
            list.Add(commandType);
        }

        public static List<T> BuildItems<T>(string path, object caller, bool throwOnNotFound)
        {
            List<Type> types;
            if (!paths.TryGetValue(path, out types))
            {
                if (throwOnNotFound)
                    throw new KeyNotFoundException(path);
                return new List<T>();
            }
            List<T> items = new List<T>();
            foreach (Type t in types)
                items.Add((T)Activator.CreateInstance(t, true));
            return items;
        }
    }

    public static class MessageService
    {
        public static void ShowException(Exception ex)
        {
            // This stub only writes the exception to standard error, unlike SharpDevelop, which
            // reports it to the user on screen.
            Console.Error.WriteLine(ex);
        }
    }
}
