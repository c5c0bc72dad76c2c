// Stand-in of the Unity engine: AndroidJavaClass, a Java class reached through the bridge (see AndroidJavaObject).
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
