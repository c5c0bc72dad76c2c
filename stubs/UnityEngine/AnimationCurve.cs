// Stand-in of the Unity engine: AnimationCurve, held as data (ModelCurveInfo); nothing evaluates it.
namespace UnityEngine
{
    public class AnimationCurve
    {
    }
}
