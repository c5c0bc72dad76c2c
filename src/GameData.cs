/*
 * Plain data for visual effects. EffectConfig is one serializable effect entry with timing, model,
 * attach points, offset, rotation, scale and sound settings. EffectMain groups a list of them
 * under an id and a name.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EffectConfig
{
    public int id;
    public bool Loop;
    public float DelayTime;
    public float LifeTime;
    public string Model;
	public StopWithActionType stopWithAction;
    public UseTarget Target;
	public string TargetPoint;
	public string TargetEndPoint;
    public bool ActionEndDelete;
    public FlyEffectType MoveType;
	public float offsetX;
	public float offsetY;
	public float offsetZ;
    public float rotationX ;
    public float rotationY ;
    public float rotationZ ;
	public int scaleX;
	public int scaleZ;
	public string Sound;
	public bool SoundLoop;
    public bool isBind;
    public bool isNoHide;
}

public class EffectMain
{
	public int ID;
	public string Name;
	public List<EffectConfig> subEffect;
}
