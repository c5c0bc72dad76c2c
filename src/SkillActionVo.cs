/*
 * Holds skill configuration records. SkillBaseValue is loaded as a serialized instance, and
 * process copies its fields into static S_ mirrors that other code reads without the instance, so
 * the last call to process wins. SkillActionVo describes one action's timing, sound, collision and
 * effect references and movement settings, and exposes id through VoId.
 */
using UnityEngine;
using System;

[Serializable]

public class SkillBaseValue {
    public float Gravity;//重力加速度（常量）
    public float JF_Height;//角色弹飞高度
    public float FK_MaxHeight;//角色击飞最高高度
    public float JF_XSpeed;//角色击飞的平行速度
    public float Att_Angle;//角色面向攻击的角度
    public int Endure;
    public int Endure_def;
    public float Endure_Time;
    public int[] Mon_BaseSkillList;
    public float Throw_XSpeed;//角色抛物线下落平行速度
    public float Throw_Gravivy;//角色抛物线重力加速度
    public float Throw_YSpeed;//角色抛物线发射初速度
    public float Throw_PickDis;//角色拾取抛物线距离
    public float Target_Range;//目标选择范围

    public static float S_JF_Height;//角色弹飞高度
    public static float S_FK_MaxHeight;//角色击飞最高高度
    public static float S_JF_XSpeed;//角色击飞的平行速度
    public static float S_Gravity;//重力加速度（常量）
    public static float S_Att_Angle;//角色面向攻击的角度
    public static float S_Target_Range;//目标选择范围
    public static int S_Endure;
    public static int S_Endure_def;
    public static float S_Endure_Time;
    /// <summary>
    /// S_Throw_Skill and S_EndureBreak_Stun_Buff are not set by process, so they keep these initial
    /// values.
    /// </summary>
    public static int S_Throw_Skill = 7006;//抛物线下落技能
    public static int S_EndureBreak_Stun_Buff = 700103;
    public static float S_Throw_XSpeed;//角色抛物线下落平行速度
    public static float S_Throw_YSpeed;//角色抛物线发射初速度
    public static float S_Throw_Gravivy;//角色抛物线重力加速度
    public static float S_Throw_PickDis;//角色拾取抛物线距离
    public static System.Collections.Generic.Dictionary<int, bool> S_Mon_BaseSkillList = new System.Collections.Generic.Dictionary<int, bool>();

    public void process() {
        S_JF_Height = JF_Height;
        S_FK_MaxHeight = FK_MaxHeight;
        S_JF_XSpeed = JF_XSpeed;
        S_Gravity = Gravity;
        S_Att_Angle = Att_Angle;
        S_Endure = Endure;
        S_Endure_def = Endure_def;
        S_Endure_Time = Endure_Time;
        S_Throw_XSpeed = Throw_XSpeed;
        S_Throw_Gravivy = Throw_Gravivy;
        S_Throw_YSpeed = Throw_YSpeed;
        S_Throw_PickDis = Throw_PickDis;
        S_Target_Range = Target_Range;
        
		// The static set is rebuilt each call; repeated ids are skipped since Dictionary.Add
		// throws on a duplicate key, so [5,5,7] yields keys 5 and 7. Mon_BaseSkillList must be
		// non-null, as its Length is read.
		S_Mon_BaseSkillList.Clear();
		for(int i=0;i < Mon_BaseSkillList.Length;i++)
		{
			if (S_Mon_BaseSkillList.ContainsKey(Mon_BaseSkillList[i]))
				continue;

			S_Mon_BaseSkillList.Add(Mon_BaseSkillList[i], true);
		}
    }
}

[Serializable]
public class SkillActionVo : SkillVoInterface {
    public int id;
    public string name = string.Empty;
    public bool loop;
    public float actionSpeed = 1;
    public float lastTime;
    public string sound = string.Empty;

    /// <summary>
    /// Empty arrays by default, so loops over them see zero entries rather than null when nothing
    /// is configured.
    /// </summary>
    public SkillTwoInt[] collisionModel = new SkillTwoInt[0];
    public SkillTwoInt[] effectModel = new SkillTwoInt[0];

    //移动属性
    public bool isMotionMove;
    public ActionBreakType breakType;
    public float startMoveTime;
    public float endMoveTime;
    public float moveSpeed;
    public float moveDis;
    public bool isPause;
    public ActionMoveType moveDir;    

    public bool isCanMove;

    //持续性技能
    public SkillTwoInt durationCollision;

    #region SkillVO
    public int VoId {
        get { return id; }
    }
    #endregion
}
