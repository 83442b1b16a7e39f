// Stand-in for Unity's AndroidJavaClass and AndroidJavaObject: no Java here; the calls are recorded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>What the scripts did, in order: "new com.x.Y", "com.x.Y.field" for GetStatic, "com.x.Y.field.method(arg, arg)" for Call.</summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>The Java class's name, or "class.field" for an object got with GetStatic.</summary>
        public string Name { get; }
        internal AndroidJavaObject(string name) { Name = name; }

        public void Call(string methodName, params object[] args) =>
            Calls.Add(Name + "." + methodName + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a?.ToString() ?? "null")) + ")");

        public T GetStatic<T>(string fieldName)
        {
            Calls.Add(Name + "." + fieldName);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(Name + "." + fieldName) : default;
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { Calls.Add("new " + className); }
    }
}
