// Android device stand-in for Unity's AndroidJavaObject and AndroidJavaClass, with just the Java
// calls that src/ makes: the device id (setting DEVICE_ID) from the activity's "phone" system
// service, send intents, Uri.parse, and the activity whose startActivity shows the intent on
// standard output, as the share sheet would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;
		object value;
		string action, type;
		Dictionary<string, object> extras = new Dictionary<string, object>();

		/// <summary>A system service such as TelephonyManager has no public constructor, as in Java.</summary>
		public AndroidJavaObject(string className, params object[] args)
		{
			if (className == "android.telephony.TelephonyManager")
				throw new InvalidOperationException("No public constructor in " + className);
			this.className = className;
		}

		public T Call<T>(string methodName, params object[] args)
		{
			switch (className + "." + methodName)
			{
			case "android.app.Activity.getSystemService":
				return (T)(object)((string)args[0] == "phone" ? Of("android.telephony.TelephonyManager", null) : null);
			case "android.telephony.TelephonyManager.getDeviceId":
				return (T)(object)Application.Setting("DEVICE_ID", "356938035643809");
			case "android.content.Intent.setAction":
				action = (string)args[0];
				return (T)(object)this;
			case "android.content.Intent.setType":
				type = (string)args[0];
				return (T)(object)this;
			case "android.content.Intent.putExtra":
				extras[(string)args[0]] = args[1];
				return (T)(object)this;
			}
			throw new InvalidOperationException("No method " + methodName + " in " + className);
		}

		public void Call(string methodName, params object[] args)
		{
			if (className != "android.app.Activity" || methodName != "startActivity")
				throw new InvalidOperationException("No method " + methodName + " in " + className);
			AndroidJavaObject intent = (AndroidJavaObject)args[0];
			Console.WriteLine("startActivity " + intent.action + " " + intent.type);
			foreach (KeyValuePair<string, object> extra in intent.extras)
				Console.WriteLine("  " + extra.Key + ": " + extra.Value.ToString().Replace("\n", "\\n"));
		}

		public override string ToString()
		{
			return value == null ? className : value.ToString();
		}

		protected static AndroidJavaObject Of(string className, object value)
		{
			AndroidJavaObject o = new AndroidJavaObject("java.lang.Object");
			o.className = className;
			o.value = value;
			return o;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>Intent's ACTION_X and EXTRA_X constants, and UnityPlayer's currentActivity.</summary>
		public T GetStatic<T>(string fieldName)
		{
			if (className == "android.content.Intent" && (fieldName.StartsWith("ACTION_") || fieldName.StartsWith("EXTRA_")))
			{
				string[] parts = fieldName.Split('_', 2);
				return (T)(object)("android.intent." + parts[0].ToLowerInvariant() + "." + parts[1]);
			}
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("android.app.Activity");
			throw new InvalidOperationException("No field " + fieldName + " in " + className);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "android.net.Uri" && methodName == "parse")
				return (T)(object)Of("android.net.Uri", args[0]);
			throw new InvalidOperationException("No method " + methodName + " in " + className);
		}
	}
}
