// Stand-in for the Unity engine's AndroidJavaObject / AndroidJavaClass: the bridge to the phone's Java side.
// Each call is handed to the plain stand-in of the game's Java activity (stubs/Android/JavaActivity.cs).
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Android.JavaActivity.Call(methodName, args);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			return (FieldType)(object)new AndroidJavaObject(className + "." + fieldName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
