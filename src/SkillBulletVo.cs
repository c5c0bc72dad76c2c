/*
 * Serializable bullet record: effect, collision area model, speed, motion type, distance and
 * pass-through flag.
 */
using System;
[Serializable]
public class SkillBulletVo {
	public int id;
    public string effect;
    //碰撞区域模型
    public int areaModelId;
    public float speed;
    public BulletType bulletType;
    public float dis;
    public bool isDisappear; //穿透后是否消失
}
