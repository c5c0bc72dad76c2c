/*
 * Serializable collision configuration: area type, box and effect ids, position offset, rotation,
 * flight movement, lifetime and camera shake. checkTimeList is a SkillTwoInt array, the input
 * SkillTimeChecker.init takes, and VoId exposes id for SkillVoInterface.
 */
using System;


[Serializable]
public class SkillCollisionVo : SkillVoInterface
{
	public int id;
    public SkillCollisionType type;//碰撞区域类型
	public int effectId;
    public float duration;
    public bool checkOnStart;
    public int collisionBox;
    public int collisionEffect;

    public SkillTwoInt[] checkTimeList = new SkillTwoInt[0];//时间结束index

    public int triggerType;//触发方式 0 位移碰撞 1 技能攻击碰撞 2 技能攻击碰撞 等于触发类型为1时，此技能无法进行位移碰撞（多配置type用）
    //位置偏移
    public float offsetX;
    public float offsetY;
    public float offsetZ;

    //向性碰撞
    public float rotationZ;
    public float rotationY;

    public FlyEffectType MoveType;
    public float Speed;
    public float moveDis;
    public bool isDisappear; //穿透后是否消失
    public bool isOnceHurt;  //只对第一个碰撞到的人进行伤害

    //生存时间 -1 表示无穷大
    public float lifeTime;

    //碰撞区域模型
    public int collisionModel;
    public float collisionDelay;
    public bool shakeCamera;

    #region SkillVO
    public int VoId {
        get { return id; }
    }
    #endregion
}
