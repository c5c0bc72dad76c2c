using System;

public enum ActionBreakType {
    None,
    NoBreak,//无敌
    StunBreak,//晕眩免疫，伤害减少
}
public enum ActionMoveType {
    None,
    Forward,//向前
    Reverse,//向后
    MoveToTarget,//走向自己目标
    AwayToTarget,//远离自己目标
    BlinkToTarget,//闪现到目标点（距离还是移动距离+自己目标的位置）
    BlinkToTargetBack,//瞬移回
	ChargeToTarget,//冲撞到目标身后
}

public enum AttackGroupType {
	Enemy, //敌人
	All, //所有
	SameGroup //相同队伍
}

public enum AreaTarget {
    Normal,
    Nearest,
    AreaFixedPoint,
    AreaRandomPoint
}

/// <summary>
/// Values run from 1 to 6. A default of 0 matches no checker type.
/// </summary>
public enum AreaCheckerType {
    Rect = 1,
    Circle = 2,
    Point = 3,
    Trigger = 4,

    RectRandom = 5,
    CircleRandom = 6,
}

public enum BulletType {
    Straight = 1,
    Follow = 2,
    CircleRound = 3,
}

[Serializable]
public enum BuffState { //BuffState->此状态用于对象中不同状态设置和读取 为增加时间复杂度 对象中不同状态设置和读取均使用该枚举

    att = 1, 			//ATTACK,AID
    def = 2, 			//DEFENSE
    hit = 3, 			//HIT_RATE,ATTACK_HIT
    dodge = 4, 			//DODGE_RATE,
    crit = 5, 			//CURT_RATE,CRIT
    crit_def = 6, 		//ANTI_CRIT_RATE,DEFLATE_CRIT
    hurt_add = 7, 		//锁定输出
    hurt_del = 8, 		//锁定承受
    hp = 9, 			//hp
    stun = 21, 			//STUN
    frozen = 22, 		//冰冻免疫 开启时表示无法在攻击、跑步、自动寻路、释放技能、翻身滚动。关闭后表示可以恢复攻击、跑步、自动寻路、释放技能、翻身滚动
    endure = 23, 		//耐力
    move = 24, 			//MOVE,移动速度
    wudi = 25, 			//无敌
    damage_immune = 26, //伤害屏蔽
    damage_del = 27, 	//伤害比例削减 击中附近人时减少伤害的10% 注：决斗标记为1
    hp_shield = 28, 	//护盾
    play_effect = 29, 	//一个配置与特效配置相关，播放特效
    model_scale = 30, 	//模型缩放（negative表示缩小，positive表示加大)
    exp = 31, 			//玩家死亡经验比例
    no_select = 32, 	//不可被选择
    voodoo = 33, 		//附加效果
    mad = 34, 			//杀人越多，伤害越大
    revive = 35, 		//复活
    bar = 36, 			//护盾条
    damage_add_player = 37, //对玩家伤害比例值，锁定为0时，此值为0，且此情况下使用了BUFF后会恢复为1，锁定为1时代表此值乘以1
    damage_add_0 = 38, 		//职业伤害比例值，做法同 damage_add_player
    damage_add_1 = 39, 
    damage_add_2 = 40, 
    damage_del_0 = 41, 
    damage_del_1 = 42, 
    damage_del_2 = 43, 
    kill_add_hp = 44, 
    damage_del_player = 45, 	// 对玩家承受伤害比例值，做法同 damage_add_player
    transform = 46, 			//变身 临时存放克隆对象数据  count表示克隆对象
    change_other = 47, 			//变身其他怪物 更换模型
    disguise = 48, 				//伪装 
    use_skill = 49, 			//开关使用其他技能limit标识   limit等于1 栗色
    backward = 50, 				//后退
    hp_att = 51, 				//当前生命值大于等于<K7 + K8> ，在BUFF持续期间，增大。
    catch_thing = 52, 			//抛出物
    horse = 53, 				//骑坐骑
    net = 54, 					//技能网
    cmpartner = 55, 			//不可更换伙伴
}

[Serializable]
public enum UseTarget {
    self,
    other,
    all
}

/// <summary>
/// Callback delegates, overloaded by the number of arguments.
/// </summary>
public delegate void CallBack<T>(T arg1);

public delegate void CallBack();

public delegate void CallBackObjPool();

public delegate void CallBack<T, U>(T arg1, U arg2);

public delegate void CallBack<T, U, V>(T arg1, U arg2, V arg3);

/// <summary>
/// These return an IEnumerator, so their results can be handed to coroutine runners.
/// </summary>
internal delegate System.Collections.IEnumerator CoroutineFun();

internal delegate System.Collections.IEnumerator CoroutineFun<T>(T t);

internal delegate System.Collections.IEnumerator CoroutineFun<T, S>(T t, S s);
