/*
 * Sets up a test scene around the object it sits on. Start attaches PerformanceCameraFollow to the
 * main camera aimed at this object, ensures a NavMeshAgent and prepares PerformanceDepth. Update
 * waits, creates the Performance instance, then each frame updates it, mirrors enabled_check into
 * Open or Close, handles the M and N keys, and moves the object by WASD or arrows along the
 * navmesh.
 */
using UnityEngine;
using System.Collections.Generic;

public class PerformanceInit : MonoBehaviour {
	private NavMeshAgent navMeshAgent;
	private Vector3 _keyInputVector = Vector3.zero;
	public float speed = 3f;
	public bool enabled_check = true;
	private bool last_enabled_check = true;
	public List<GameObject> un_show_gameobject_list;
	private int update_count = 2;

	void Start()
	{
		//摄像机初始化
		GameObject camera_obj = Camera.main.transform.gameObject;
		PerformanceCameraFollow performanceCameraFollow = camera_obj.AddComponent<PerformanceCameraFollow>();
		performanceCameraFollow.TargetTransform = this.gameObject.transform;
		//核心参数
		performanceCameraFollow.CanUpdate = true;
		//距离
		performanceCameraFollow.m_followDistance = 16.0f;
		//高度
		performanceCameraFollow.m_XRotate = 40;
		//宽度
		performanceCameraFollow.m_YRotate = 0;
		//最近距离
		performanceCameraFollow.m_followMinDistance = 5.0f;
		//最远距离
		performanceCameraFollow.m_followMaxDistance = 25.0f;
		//摄像机高度偏移
		performanceCameraFollow.m_followHeight = 0;
		//旋转速度
		performanceCameraFollow.m_followRotationSpeed = 10.0f;
		//加速数,距离
		performanceCameraFollow.m_followPositionSpeed = 8.0f;
		//视野变化速度
		performanceCameraFollow.m_followfieldSpeed = 2.0f;
		//无影响
		performanceCameraFollow.lastX = 81.831f;
		//角色和摄像头位置（距离）
		performanceCameraFollow.check = 3;
		//锁定摄像头
		performanceCameraFollow.lockCameraPosition = false;
		//寻路组件
		navMeshAgent = this.gameObject.GetComponent<NavMeshAgent> ();
		if(null==navMeshAgent)
		{
			navMeshAgent = this.gameObject.AddComponent<NavMeshAgent> ();
		}
		//操作速度，base, 寻路组件
		speed = 8;
		//深度图初始化
		PerformanceDepth.init ();
		PerformanceDepth.Instance.InitScene ();
	}

	void Update()
	{
		// Frames one and two return here and frame three creates Performance and returns, so
		// Performance.Instance.Update first runs on frame four.
		if (update_count != 0)
		{
			update_count--;
			return;
		}
		if (Performance.Instance == null)
		{
			Performance.init();
			
            Performance.Instance.Initialize("0");
			// Because this is set true, an enabled_check of false at this point triggers Close on
			// the next frame, while true causes no call.
			last_enabled_check = true;
			return;
		}
		Performance.Instance.Update();
		if (last_enabled_check != enabled_check)
		{
			last_enabled_check = enabled_check;
			if(last_enabled_check)
				Performance.Instance.Open();
			else
				Performance.Instance.Close();
		}
		
		// 按键控制角色
		_keyInputVector = Vector3.zero;
		// A/left is tested first, so holding both moves left; W/up likewise wins over S/down.
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
		{
			_keyInputVector.x = -1;
		}
		else if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
		{
			_keyInputVector.x = 1;
		}
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
		{
			_keyInputVector.z = 1;
		}
		else if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
		{
			_keyInputVector.z = -1;
		}
		//m键调节深度图
		if(Input.GetKeyDown(KeyCode.M))
		{
			PerformanceDepth.OpenOrClose();
		}
		//n键刷新闭塞区域
		if(Input.GetKeyDown(KeyCode.N))
		{
			un_show_gameobject_list.Clear();
			Performance.Instance.Check(un_show_gameobject_list);
		}

		if(_keyInputVector != Vector3.zero)
		{
			// Normalising keeps diagonals as fast as straight moves: (1,0,1) becomes about
			// (0.707,0,0.707), and at speed 8 and dt 0.02 each step is 0.16 long.
			Vector3 move = _keyInputVector.normalized * speed * Time.deltaTime;
			
			#region 禁行区检测
			//当前位置
			Vector3 currentPos = this.gameObject.transform.position;
			//移动后位置
			Vector3 nextPos = currentPos + move;
			//禁行检测
			NavMeshHit hit;
			//hit.normal 法线
			bool blocked = NavMesh.Raycast(currentPos, nextPos, out hit, -1);
			
			if(blocked)
			{
				Vector3 hitNormal = hit.normal;
				Vector3 flatNormal = new Vector3(hitNormal.x, 0, hitNormal.z);
				flatNormal.Normalize();
				
				// Removing the part along the flattened edge normal slides along the boundary:
				// step (0,0,0.16) against normal (-0.707,0,-0.707) loses (0.08,0,0.08) and becomes
				// (-0.08,0,0.08); head-on it becomes zero.
				move -= Vector3.Project(move, flatNormal);
			}
			#endregion

			navMeshAgent.Move(move);
		}
	}
}
