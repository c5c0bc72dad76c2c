using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// 描述:材质效果，沿x轴或y轴来回移动
/// </summary>
public class UIMoveSpriteEffect : MonoBehaviour
{
	Transform m_Transform;
	
	int m_MoveNum = 0;//-1或1
	
	int m_ArrowPosition = 1;//1,上 2,右 3,下 4,左
	
	TweenParms m_params;//缓动控制器
	
	void Start()
	{
		m_Transform = transform; 
	}
	
	#region 公开函数

	/// <summary>
	/// 开始移动
	/// </summary>
	/// <param name="ArrowPosition">箭头的位置</param>
	/// <param name="MoveNum">-1或1</param>
	public void StartMove(int ArrowPosition, int MoveNum)
	{
		m_MoveNum = MoveNum;
		m_ArrowPosition = ArrowPosition;
		// The sign is flipped before the tween is built, so StartMove(p, 1) first moves by -1 and
		// StartMove(p, -1) first moves by +1.
		MoveGameObject(null);
	}
	#endregion
	
	void OnDisable()
	{
		m_MoveNum = 0;
		// With the count reset to 0, a tween started again without StartMove gets a zero offset
		// and stays put.
		HOTween.Kill(transform);
	}
	
	void MoveSprite(object[] o)
	{
		MoveGameObject(null);
	}
	
	//控制精灵沿x轴或y轴移动 修改为缓动
	void MoveGameObject(TweenEvent p_callbackData)
	{
		m_MoveNum *= -1;//修改数
		
		m_params =new TweenParms();
		Vector3 endPosition=Vector3.zero;
		// Positions 1 and 3 (up and down) move along y; every other value moves along x.
		if (m_ArrowPosition == 1 || m_ArrowPosition == 3)
		{
			endPosition=new Vector3(transform.localPosition.x, transform.localPosition.y + m_MoveNum, transform.localPosition.z);
		}
		else
		{
			endPosition=new Vector3(transform.localPosition.x + m_MoveNum, transform.localPosition.y, transform.localPosition.z);
		}

		m_params.Prop("localPosition",endPosition);
		m_params.Ease(EaseType.Linear);
		// Each loop lasts 1 second and yoyos between the start and the offset point, so the motion
		// stops after 1000 loops.
		m_params.Loops(1000,LoopType.YoyoInverse);
		HOTween.To(transform,1F,m_params);
	}
}
