/*
 * Describes a hit area whose paramArr is read differently by each getter: radius and random count
 * for circles, size and random count for rectangles, or point triples. Each getter returns zero or
 * an empty result when the array is too short.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SkillCollisionBox : SkillVoInterface
{
    public int id;
    public AreaCheckerType checkType;
    public float[] paramArr = new float[0];
    public float offsetX;
    public float offsetY;
    public float offsetZ;
    public AreaTarget target;
    public int damageCount;
    public bool isRecent;

    public bool isSelf;

    #region SkillVO
    public int VoId {
        get { return id; }
    }
    #endregion
	
    //半径
    public float getCircleRadius() {
        if (paramArr.Length == 0) {
            return 0;
        }
        return paramArr[0];
    }

    //圆形随机攻击数量
    public int getCircleRandomNum() {
        if (paramArr.Length < 2) {
            return 0;
        }

        // The float is truncated, so 2.9 gives 2.
        return (int)paramArr[1];
    }

    //矩形随机攻击数量
    public int getRectRandomNum() {
        if (paramArr.Length < 4) {
            return 0;
        }

        return (int)paramArr[3];
    }

	//矩形
    public Vector3 getRectRange() {
        if (paramArr.Length < 3) {
            return Vector3.zero;
        }

        return new Vector3(paramArr[0], paramArr[1], paramArr[2]);
    }

    //固定焦点数组
    public List<Vector3> getFixedPoint() {
        List<Vector3> result = new List<Vector3>();

        // Only complete triples are read: length 7 gives 2 points and ignores the last value, and
        // fewer than 3 values give an empty list.
        int len = paramArr.Length / 3;
        int tempLen = 0;
        int index = 0;
        while (tempLen < len) {
            if (index + 2 >= paramArr.Length) {
                break;
            }

            result.Add(new Vector3(paramArr[index], paramArr[index + 1], paramArr[index + 2]));

            tempLen++;
            index += 3;
        }

        return result;
    }
}
