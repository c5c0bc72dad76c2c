/*
 * Moves its own camera toward a point behind and above TargetTransform and eases its rotation
 * toward the pitch and yaw in m_XRotate and m_YRotate, each LateUpdate while CanUpdate is true.
 * UpdateFollow stores the remaining gap in dis, which UpdateTargetRotation reads afterwards in the
 * same frame. With lockCameraPosition set, the camera only turns to face the target.
 * UpdateCameraImmediately places it in one step.
 */
using UnityEngine;

public class PerformanceCameraFollow : MonoBehaviour 
{
	// ------旋转状态-------
	
	public bool 	CanUpdate = false;
	
	//玩家位置对象
	public Transform  TargetTransform = null;
	
	//摄像机绕y轴的位置（本例视角）- 水平转动（引出垂直、水平视野靠它调整）
	public float 	m_YRotate = 0;
	
	//摄像机绕x轴的位置（本例视角）- 垂直转动
	public float 	m_XRotate = 35;
	
	//镜头（跟随）到角色的距离
	public float 	m_followDistance = 16.0f;
	
	//镜头（跟随）到角色的高度
	public float 	m_followHeight = 0;
	
	//默认水平转角
	public static float DefaultYRotation = 0;

	
	// ------跟随状态-------
	
	//默认垂直转角
	public static float DefaultXRotation = 40;
	public static float DefaultFollowDistance = 16 ;
	
	//上一帧摄像机的x坐标
	public float 	lastX = 0;
	
	//摄像机最小的移动距离
	public float 	m_followMinDistance = 5.0f;
	
	//摄像头最大距离
	public float 	m_followMaxDistance = 25.0f;
	
	//看向的位置
	private Vector3 	m_lookPos = Vector3.zero;
	
	//转动速度(定时转动)
	public float 	m_followRotationSpeed = 10.0f;
	
	//运动速度(定时走动)
	public float 	m_followPositionSpeed = 8.0f;
	
	//视野变化速度
	public float 	m_followfieldSpeed = 2.0f;
	
	// 默认速度
	public static float  DefaultPositionSpeed = 8.0f;

	public static float DefaultFieldofView = 32;
	
	//是否锁定最后一帧摄像机位置
	public bool lockCameraPosition = false;
	
	//缓存转动目的四元
	private Quaternion m_targetCameraRotation = Quaternion.identity;

	//玩家和摄像机的距离
	private float dis = 0;
	
	//距离阈值
	public float 	check = 3;
	
	void  LateUpdate ()
	{
		if (!CanUpdate)
		{
			return;
		}
		
		//定时转动,前后左右 - 锁定时：
		if (!lockCameraPosition)
		{
			UpdateFollow();
		}
		if (lockCameraPosition)
		{
			LookAtTarget();
		}
		else
		{
			UpdateTargetRotation();
		}
		
		lastX = transform.position.x;	
	}
	
	//摄像机定时走动
	private void  UpdateFollow()
	{
		//和角色的距离（clamp：锁定在min 和 max 之间）
		m_followDistance = Mathf.Clamp(m_followDistance,m_followMinDistance, m_followMaxDistance);
		//角色不存在
		if(null == TargetTransform)
		{
            return;
		}
		//跟随位置 = 玩家位置
		m_lookPos = TargetTransform.position;
		
		//在跟随高度的基础上绕xyz运动
		m_lookPos.y += m_followHeight;
		
		//抬高0.8m，再沿摄像机朝向后退跟随距离
		m_lookPos += new Vector3 (0, 0.8f, 0);
		// The goal is the target raised 0.8 and the follow height, then pushed back along the
		// camera's current forward by the clamped distance.
		m_lookPos -= transform.forward * m_followDistance;

		// dis divides this method's speed factor and feeds UpdateTargetRotation; a zero gap
		// returns here before dividing.
		dis = Vector3.Magnitude(transform.position - m_lookPos);
		if (dis == 0)
		{
			return;
		}

		//定时速度阶梯式改变
		if(dis < 3)
		{
			m_followPositionSpeed = DefaultPositionSpeed;
		}
		else
		{
			// Past 3 units the factor below reduces to dt*DefaultPositionSpeed/2, a fixed share of
			// the gap per frame: with speed 8, dis 10 and dt 0.02, speed is 40 and the factor
			// 0.08. Under 3 units it is dt*8/dis, growing as the gap closes.
			m_followPositionSpeed = DefaultPositionSpeed * (dis/2);
		}

		//减速器
		float fSpeedFactor = Time.deltaTime/dis * m_followPositionSpeed;
		//定时到对应位置
		transform.position = Vector3.Slerp(transform.position,m_lookPos,fSpeedFactor);
	}
	
	//平滑旋转
	private void  UpdateTargetRotation()
	{
		m_targetCameraRotation = Quaternion.Euler(m_XRotate,m_YRotate,0);
		float angle = Quaternion.Angle(transform.rotation,m_targetCameraRotation);
		if (angle == 0)
		{
			return;
		}
		if (dis > 0)
		{
			// This makes the rotation factor below equal dt*m_followPositionSpeed/dis, the same
			// share used for position, so turning and moving finish together; with dis 0 the
			// previous speed is kept.
			m_followRotationSpeed = angle / dis * m_followPositionSpeed;
		}
		if(0 == m_followRotationSpeed)
		{
			return;
		}
		float fSpeedFactor = Time.deltaTime/angle * m_followRotationSpeed;
		transform.rotation = Quaternion.Slerp(transform.rotation,m_targetCameraRotation,fSpeedFactor);
		camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, DefaultFieldofView, Time.deltaTime * m_followfieldSpeed);
	}

	//看向目标
	private void  LookAtTarget()
	{
		if(TargetTransform!=null && transform!=null)
		{
			transform.LookAt(TargetTransform);
		} 
	}
	
	// 立即更新摄像机位置
	public void UpdateCameraImmediately()
	{
		//difine新阈值
		m_followDistance = Mathf.Clamp(m_followDistance,m_followMinDistance, m_followMaxDistance);
		if(TargetTransform == null)
		{
			return;
		}
		
		m_lookPos = TargetTransform.position + new Vector3(0,0.5f,0);
		m_lookPos.y += m_followHeight;
		
		// The offset direction comes from the configured angles, not the current forward, so the
		// result ignores the camera's previous pose.
		Vector3 look = Quaternion.Euler(m_XRotate,m_YRotate,0) * Vector3.forward;
		m_lookPos = m_lookPos - look * m_followDistance;
		transform.position = m_lookPos;
		LookAtTarget();
	}
}
