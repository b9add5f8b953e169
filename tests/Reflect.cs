using System;
using System.Reflection;
using Xunit;

// The program keeps one static AppSystem, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GCalEditor.Tests
{
    /// <summary>Reaches the forms' private controls and handlers, as a user's clicks do.</summary>
    static class Reflect
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Private).GetValue(o);
        }

        public static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, Private, null, new[] { typeof(object), typeof(EventArgs) }, null)
                .Invoke(o, new object[] { null, EventArgs.Empty });
        }

        public static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, Private, null, Type.EmptyTypes, null).Invoke(o, null);
        }
    }
}
