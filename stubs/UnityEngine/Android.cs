// Stand-in for the Unity engine: the Java bridge. There is no Java VM here, so a Java class
// name resolves to the C# class of the same full name in stubs/java, called by reflection.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		/// <summary>The wrapped object, or for an AndroidJavaClass the class itself.</summary>
		protected readonly object instance;

		internal AndroidJavaObject(object instance) => this.instance = instance;

		public AndroidJavaObject(string className, params object[] args) : this(Activator.CreateInstance(JavaClass(className), Unwrap(args)))
		{
		}

		protected static Type JavaClass(string className) => typeof(AndroidJavaObject).Assembly.GetType(className, true);

		static object[] Unwrap(object[] args) => args.Select(a => a is AndroidJavaObject o ? o.instance : a).ToArray();

		public void Call(string methodName, params object[] args) => instance.GetType().GetMethod(methodName).Invoke(instance, Unwrap(args));

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(JavaClass(className))
		{
		}

		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(((Type)instance).GetField(fieldName).GetValue(null));
	}
}
