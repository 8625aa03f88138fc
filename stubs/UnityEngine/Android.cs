// A plain stand-in for Unity's bridge to the phone's Java side: nothing is called on a phone.
// Each object keeps its class name, what it was made with and the calls made on it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public readonly string className;
		public readonly object[] args;
		public readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			this.args = args;
		}

		public void Call(string methodName, params object[] args)
		{
			calls.Add(new KeyValuePair<string, object[]>(methodName, args));
		}

		/// <summary>
		/// Gives the object itself, as an Intent's setters do.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject currentActivity = new AndroidJavaObject("android.app.Activity");

		public AndroidJavaClass(string className) : base(className)
		{
		}

		/// <summary>
		/// "currentActivity" is the one activity; any other field gives its own name.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(fieldName == "currentActivity" ? currentActivity : (object)fieldName);
		}

		/// <summary>
		/// A static factory, as Uri.parse: an object of this class holding the arguments.
		/// </summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject(className, args);
		}
	}
}
