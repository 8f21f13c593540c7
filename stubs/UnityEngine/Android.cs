// Stand-in for Unity 4.x's Android bridge (AndroidJavaClass, AndroidJavaObject) and for the game's
// Android activity behind it: a plain replacement written for this project. No Java runs here:
// the activity prints each call with its arguments and answers as a device without share or
// billing services would.
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public virtual void Call(string methodName, params object[] args)
		{
			Engine.Out.WriteLine("activity." + methodName + "(" + string.Join(", ", args.Select(a => "\"" + a + "\"")) + ")");
			switch (methodName)
			{
				case "openShare": Answer("ShareCallBackFailed", null); break;
				case "purchases": Answer("PayFailed", "unpaid: no billing service"); break;
				case "onExit": Application.Quit(); break;
			}
		}

		// UnitySendMessage to the object named EasySDK.
		static void Answer(string method, string value)
		{
			GameObject sdk = GameObject.Find("EasySDK");
			if (sdk != null) sdk.SendMessage(method, value);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }

		/// <summary>com.unity3d.player.UnityPlayer's currentActivity is the activity stand-in.</summary>
		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (T)(object)new AndroidJavaObject();
			return default(T);
		}
	}
}
