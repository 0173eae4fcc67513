// Unity's Java bridge: a plain stand-in. There is no JVM here; each call is recorded with its
// arguments through Engine.Effect, and a static call asked for an object returns one for the class.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		protected string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args) => Engine.Effect(className + "." + methodName, args);

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Engine.Effect(className + "." + methodName, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className) : default(T);
		}
	}
}
