/*
 * ScriptableObject asset of id, name and X/Z curve arrays; SetData stores all four arrays by
 * reference in one call.
 */
using UnityEngine;

public class ModelCurveInfo : ScriptableObject {
    public int[] id;
    public string[] curNames;
    public AnimationCurve[] XcurList;
    public AnimationCurve[] ZcurList;

    public void SetData(int[] idList, string[] cNames, AnimationCurve[] xList, AnimationCurve[] zList) {
        id = idList;
        curNames = cNames;
        XcurList = xList;
        ZcurList = zList;
    }
}
