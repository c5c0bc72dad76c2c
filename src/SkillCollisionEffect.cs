/*
 * Serializable hit effect record with movement direction, effect type, model and cast effect id
 * arrays, damage model and target; arrays default to empty and VoId exposes id.
 */
using System;

[Serializable]
public class SkillCollisionEffect : SkillVoInterface {
	public int id;
    public HitMoveDirType moveDir;
    public SkillEffectType type;
    public int[] effectModel = new int[0];

    public float moveDis;
    public float moveSpeed;
    public int damageModel;

    public int[] castEffect = new int[0];//施法特效

    public string back = string.Empty;

    public int[] collisionModel = new int[0];

    public UseTarget target;
    public int hitDirection;

    #region SkillVO
    public int VoId {
        get { return id; }
    }
    #endregion
}
