// Stand-in for Unity's JNI classes and, behind them, the Android device with the SDK's Java
// classes: nothing runs in Java. Each new AndroidJavaObject, Call and CallStatic prints one line
// "java: <Java class or object>.<method>(<arguments>)"; runOnUiThread runs its runnable at once.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject
	{
		/// <summary>What this stands for: a Java class, or the field or call it came from.</summary>
		protected string name;

		protected AndroidJavaObject()
		{
		}

		public AndroidJavaObject(string className, params object[] args)
		{
			name = className;
			Print("<init>", args);
		}

		public void Call(string methodName, params object[] args)
		{
			Print(methodName, args);
			if (methodName == "runOnUiThread") {
				((AndroidJavaRunnable)args[0])();
			}
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Print(methodName, args);
			return (ReturnType)(object)new AndroidJavaObject { name = name + "." + methodName };
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Print(methodName, args);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return (FieldType)(object)new AndroidJavaObject { name = name + "." + fieldName };
		}

		void Print(string methodName, object[] args)
		{
			Console.WriteLine("java: " + name + "." + methodName + "(" + string.Join(", ", args.Select(Describe)) + ")");
		}

		static string Describe(object arg)
		{
			if (arg is AndroidJavaObject javaObject) {
				return javaObject.name;
			}
			return arg is AndroidJavaRunnable ? "Runnable" : Convert.ToString(arg, CultureInfo.InvariantCulture);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			name = className;
		}
	}
}
