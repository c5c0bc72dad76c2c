/*
 * Moves a Unity camera in one of several modes, chosen each LateUpdate from a list of on/off flags
 * indexed by CAMERA_MOTION. Initialize, run from OnEnable, builds a line material for the debug
 * area, clears every flag and switches on m_defaultMotion. LateUpdate tests SIMPLE_FOLLOW,
 * AREA_FOLLOW, SMOTH_FOLLOW and SCROLL_FOLLOW in that order, so the first flag that is on wins.
 * Area, smooth and scroll modes first run a warm-up coroutine that places the camera and sets a
 * prepared flag a frame later. Area follow projects the target into clip space and changes its
 * chase speed by whether the target sits inside a screen circle or rectangle, which DrawArea can
 * draw with GL in pixels.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

public class CameraControl : MonoBehaviour
{
	/// <summary>
	/// When this is null, the follow steps return early and the camera stays where it is.
	/// </summary>
	private Transform m_targetTransform;
	public Transform TargetTransform
	{
		get { return m_targetTransform; }
		set { m_targetTransform = value; }
	}

	//相机边界模式
	SceneBoundMode m_boundDetect;

	//视角高度	
	public CameraHeightFollow m_heightMode;
	public float m_followHeight;

	/// <summary>
	/// Initialize switches on only this motion after clearing every flag.
	/// </summary>
	public CAMERA_MOTION m_defaultMotion = CAMERA_MOTION.SCROLL_FOLLOW;

	Camera m_camera;
	List<Transform> m_cameraBounds = new List<Transform>();

	/// <summary>
	/// Initialize resets these to (0,0,0) and (100,0,100).
	/// </summary>
	Vector3 m_sceneBoundMin = Vector3.zero;
	Vector3 m_sceneBoundMax = Vector3.zero;

	//摇摆视角的配置参数
	Vector3 m_lookPos = Vector3.zero;
	public Vector3 LookPos
	{
		get { return m_lookPos; }
		set { m_lookPos = value; }
	}

	/// <summary>
	/// Before each use, _UpdateFollowDistance clamps this into [m_followMinDistance,
	/// m_followMaxDistance].
	/// </summary>
	public float m_followDistance = 20.0f;
	public float m_followMinDistance = 5.0f;
	public float m_followMaxDistance = 25.0f;
	/// <summary>
	/// These are Euler pitch and yaw of the goal rotation. Roll is kept from the current transform.
	/// </summary>
	public float m_XRotate = 45.0f;
	public float m_YRotate = 20.0f;
	public float m_followRotationSpeed = 10.0f;
	public float m_followDistanceSpeed = 10.0f;
	/// <summary>
	/// The goal position for area and smooth follow, rebuilt each frame by _UpdateTargetPos and
	/// then raised by _UpdateFollowHeight.
	/// </summary>
	Vector3 m_targetCameraPos = Vector3.zero;
	public Vector3 TargetCameraPos
	{
		get { return m_targetCameraPos; }
		set { m_targetCameraPos = value; }
	}
	Quaternion m_targetCameraRotation = Quaternion.identity;

	//控制相机状态
	List<bool> m_motionList = new List<bool>();

	//圆形区域配置
	public float m_moveAreaInnerRadius = 150.0f;

	//矩形区域配置
	public FOCUS_AREA m_moveArea;
	public float m_moveAreaWidth = 200.0f;
	public float m_moveAreaHeight = 200.0f;

	bool m_areaFollowPrepared = false;
	/// <summary>
	/// This is the current chase speed. In area follow it is eased each frame toward
	/// m_areaFollowSpeed or m_areaRecoverSpeed.
	/// </summary>
	public float m_smoothFollowSpeed = 3.0f;
	public float m_areaFollowSpeed = 10.0f;
	public float m_areaRecoverSpeed = 10.0f;
	Vector2 m_ndsCenter = Vector2.zero;
	Vector3 m_ndsPos = Vector3.zero;
	/// <summary>
	/// This is the target's clip-space x and y, clamped to [-1, 1], so an off-screen target counts
	/// as being at the screen edge.
	/// </summary>
	Vector2 m_clampedNDSPos = Vector2.zero;

	//动视卷轴相机配置
	public float m_scrollDistance = 15.0f;
	/// <summary>
	/// Multiplied by deltaTime, this is the fraction of the x gap that scroll follow closes each
	/// frame.
	/// </summary>
	public float m_scrollSpringiness = 4.0f;
	public float m_velocityLookAhead = 2.7f;
	public Vector2 m_maxLookAhead = new Vector2(3.0f, 3.0f);
	public Rect m_levelBounds;
	public float m_scrollHeightOffset;
	bool m_scrollFollowPrepared = false;

	//显示区域
	public bool m_showArea = false;
	string m_strShader = string.Empty;
	Vector2 m_screenCenter = Vector2.zero;
	Vector2 m_rectStart = Vector2.zero;
	Vector2 m_rectEnd = Vector2.zero;
	int m_cycleSegment = 32;
	Vector3 m_lineStart = Vector3.zero;
	Vector3 m_lineEnd = Vector3.zero;
	Material m_areaMat;
	float m_deltaSegAngle;

	/// <summary>
	/// Any earlier material is destroyed first, so repeated OnEnable calls do not pile up
	/// materials.
	/// </summary>
	public void Initialize()
	{
		m_camera = GetComponent<Camera>();

		if (m_areaMat != null)
			UnityEngine.Object.DestroyImmediate(m_areaMat);
		m_strShader = "Shader \"Lines/Colored Blended\" {SubShader { Pass {     Blend SrcAlpha OneMinusSrcAlpha     ZWrite Off Cull Off Fog { Mode Off }     BindChannels {    Bind \"vertex\", vertex Bind \"color\", color }} } }";
		m_areaMat = new Material(m_strShader);
		// With HideAndDontSave, the engine does not unload the material on its own, so
		// UnInitialize destroys it explicitly.
		m_areaMat.hideFlags = HideFlags.HideAndDontSave;
		m_areaMat.shader.hideFlags = HideFlags.HideAndDontSave;

		// The list gets one false entry for each enum value below END, so a motion's int value
		// indexes its flag.
		m_motionList.Clear();
		int motionNum = (int)CAMERA_MOTION.END;
		for (int motionIdx = 0; motionIdx < motionNum; motionIdx++)
		{
			m_motionList.Add(false);
		}
		// This must come after the list is filled, because SetMotion ignores indices outside the
		// list.
		SetMotion_On(m_defaultMotion);

		m_sceneBoundMin.x = 0;
		m_sceneBoundMin.y = 0;
		m_sceneBoundMin.z = 0;
		m_sceneBoundMax.x = 100;
		m_sceneBoundMax.y = 0;
		m_sceneBoundMax.z = 100;
	}

	public void UnInitialize()
	{
		m_camera = null;
		m_strShader = string.Empty;
		if (m_areaMat != null)
			UnityEngine.Object.DestroyImmediate(m_areaMat);
		m_areaMat = null;
	}

	//use target camera's component, except for CameraControl
	public void CopyComponents(CameraControl otherCamera)
	{
		// Copies the camera settings and the follow/area tuning fields, then replaces every other
		// MonoBehaviour with a copy from the other object. Scroll-follow settings and the target
		// are not copied.
		Camera curCamera = this.gameObject.GetComponent<Camera>();
		Camera targetCamera = otherCamera.gameObject.GetComponent<Camera>();
		curCamera.clearFlags = targetCamera.clearFlags;
		curCamera.backgroundColor = targetCamera.backgroundColor;
		curCamera.cullingMask = targetCamera.cullingMask;
		curCamera.projectionMatrix = targetCamera.projectionMatrix;
		curCamera.fieldOfView = targetCamera.fieldOfView;
		curCamera.nearClipPlane = targetCamera.nearClipPlane;
		curCamera.farClipPlane = targetCamera.farClipPlane;
		curCamera.depth = targetCamera.depth;
		curCamera.renderingPath = targetCamera.renderingPath;
		curCamera.targetTexture = targetCamera.targetTexture;
		curCamera.useOcclusionCulling = targetCamera.useOcclusionCulling;
		curCamera.hdr = targetCamera.hdr;
		m_defaultMotion = otherCamera.m_defaultMotion;
		m_followDistance = otherCamera.m_followDistance;
		m_followMinDistance = otherCamera.m_followMinDistance;
		m_followMaxDistance = otherCamera.m_followMaxDistance;
		m_XRotate = otherCamera.m_XRotate;
		m_YRotate = otherCamera.m_YRotate;
		m_followRotationSpeed = otherCamera.m_followRotationSpeed;
		m_followDistanceSpeed = otherCamera.m_followDistanceSpeed;
		m_followHeight = otherCamera.m_followHeight;
		m_heightMode = otherCamera.m_heightMode;
		m_moveArea = otherCamera.m_moveArea;
		m_moveAreaInnerRadius = otherCamera.m_moveAreaInnerRadius;
		m_moveAreaWidth = otherCamera.m_moveAreaWidth;
		m_moveAreaHeight = otherCamera.m_moveAreaHeight;
		m_areaFollowSpeed = otherCamera.m_areaFollowSpeed;
		m_areaRecoverSpeed = otherCamera.m_areaRecoverSpeed;
		m_showArea = otherCamera.m_showArea;
		MonoBehaviour[] allMonoBehaviours = otherCamera.gameObject.GetComponents<MonoBehaviour>();
		foreach (var component in allMonoBehaviours)
		{
			// Skipping CameraControl keeps this running component from being destroyed.
			if (component is CameraControl)
				continue;
			// A component of the same type is destroyed first, so the copy does not sit beside it.
			Component instance = this.GetComponent(component.GetType());
			if (instance != null)
				UnityEngine.Object.DestroyImmediate(instance);
			GameObjectTools.CopyComponent<MonoBehaviour>(component, this.gameObject, true);
		}
	}

	void Start()
	{
	}

	/// <summary>
	/// Returns the target's x with y and z set to 0. With no target, it returns the camera's own
	/// position.
	/// </summary>
	Vector3 GetGoalPosition()
	{
		if (m_targetTransform == null)
			return transform.position;
		Vector3 thisPos = transform.position;
		Vector3 targetPos = m_targetTransform.position;
		targetPos.y = 0;
		targetPos.z = 0;  //z永恒就是正方向

		float halfWidth = Camera.main.aspect * Camera.main.orthographicSize;//宽度的一半

		float left = targetPos.x + halfWidth;
		float right = targetPos.x - halfWidth;

		return targetPos;
	}

	/// <summary>
	/// Only x moves. Example with cur x 0: a goal of 2 is under LerpLimit 3, so it is capped to
	/// 1.25, and with dt 0.016 and springiness 4 the camera moves 1.25×0.064 = 0.08. A goal of 10
	/// is not capped and gives a move of 0.64.
	/// </summary>
	void _UpdateScrollFollow()
	{
		Vector3 newPos = GetGoalPosition();

		Vector3 curPos = transform.position;

		if (Mathf.Abs(newPos.x - curPos.x) < LerpLimit)
			newPos.x = Mathf.Clamp(newPos.x, curPos.x - LerpMaxValue, curPos.x + LerpMaxValue);

		curPos.x = Mathf.Lerp(curPos.x, newPos.x, Time.deltaTime * m_scrollSpringiness);
		transform.position = curPos;
	}
	/// <summary>
	/// NONE, END and out-of-range values are ignored, as are all calls made before Initialize fills
	/// the list.
	/// </summary>
	public void SetMotion(CAMERA_MOTION motionType, bool motion)
	{
		if (motionType == CAMERA_MOTION.NONE || motionType == CAMERA_MOTION.END)
			return;
		int type = (int)motionType;
		if (type < 0 || type >= m_motionList.Count)
			return;
		m_motionList[type] = motion;
	}
	public void SetMotion_On(CAMERA_MOTION motionType)
	{
		SetMotion(motionType, true);
	}
	public void SetMotion_Off(CAMERA_MOTION motionType)
	{
		SetMotion(motionType, false);
	}
	/// <summary>
	/// Returns false for NONE, END, any out-of-range value, and before Initialize.
	/// </summary>
	public bool GetMotion(CAMERA_MOTION motionType)
	{
		if (motionType == CAMERA_MOTION.NONE || motionType == CAMERA_MOTION.END)
			return false;
		int type = (int)motionType;
		if (type < 0 || type >= m_motionList.Count)
			return false;
		return m_motionList[type];
	}

	//权宜之计
	public float LerpMaxValue = 1.25f;
	public float LerpLimit = 3.0f;

	/// <summary>
	/// Each enable resets every motion flag to the default.
	/// </summary>
	void OnEnable()
	{
		Initialize();
	}
	void OnDestroy()
	{
		UnInitialize();
	}

	/// <summary>
	/// The target is in clip-space units (-1..1), so pixel sizes are divided by half the screen
	/// size. A radius of 150 on a 1920-wide screen checks against 150/960 ≈ 0.156.
	/// </summary>
	bool IsInsideInnerArea()
	{
		bool isInside = false;
		if (m_moveArea == FOCUS_AREA.CIRCLE)
		{
			float curRadius = Vector2.Distance(m_clampedNDSPos, m_ndsCenter);
			float halfWidth = Screen.width * 0.5f;
			float checkRadius = m_moveAreaInnerRadius / halfWidth;

			if (curRadius <= checkRadius)
			{
				isInside = true;
			}
			else
			{
				isInside = false;
			}
		}
		else if (m_moveArea == FOCUS_AREA.RECTANGLE)
		{
			float deltaX = m_clampedNDSPos.x;
			float deltaY = m_clampedNDSPos.y;

			// Example: a width of 200 on a 1920-wide screen gives 100/960 ≈ 0.104 in clip units. A
			// mode that is neither CIRCLE nor RECTANGLE returns false.
			float checkX = m_moveAreaWidth * 0.5f / (Screen.width * 0.5f);
			float checkY = m_moveAreaHeight * 0.5f / (Screen.height * 0.5f);
			if (Mathf.Abs(deltaX) > checkX || Mathf.Abs(deltaY) > checkY)
			{
				isInside = false;
			}
			else
			{
				isInside = true;
			}
		}
		return isInside;
	}
	/// <summary>
	/// Runs after Update, so the target has already moved this frame.
	/// </summary>
	void LateUpdate()
	{
		if (GetMotion(CAMERA_MOTION.SIMPLE_FOLLOW))
		{
			_UpdateFollowDistance();
			_UpdateTargetRotation();
			_UpdateSimpleFollow();
			_UpdateFollowHeight();
			_UpdateSimpleFollowPos();
		}
		else if (GetMotion(CAMERA_MOTION.AREA_FOLLOW))
		{
			if (!m_areaFollowPrepared)
			{
				// The coroutine sets the prepared flag only on its second frame, so the branch
				// below waits until then.
				StartCoroutine("StartPrepareAreaFollow");
			}
			if (m_areaFollowPrepared)
			{
				_UpdateFollowDistance();
				_UpdateTargetRotation();
				_UpdateTransformTarget();
				_UpdateTargetPos();
				_UpdateFollowHeight();
				// Speed eases by deltaTime toward the recover speed inside the area and the follow
				// speed outside it. Example: 3 toward 10 with dt 0.02 gives 3.14.
				bool inside = IsInsideInnerArea();
				if (inside)
				{
					m_smoothFollowSpeed = Mathf.Lerp(m_smoothFollowSpeed, m_areaRecoverSpeed, Time.deltaTime);
					_UpdateAreaFollow(m_smoothFollowSpeed);
				}
				else
				{
					m_smoothFollowSpeed = Mathf.Lerp(m_smoothFollowSpeed, m_areaFollowSpeed, Time.deltaTime);
					_UpdateAreaFollow(m_smoothFollowSpeed);
				}
			}
		}
		else if (GetMotion(CAMERA_MOTION.SMOTH_FOLLOW))
		{
			if (!m_areaFollowPrepared)
			{
				StartCoroutine("StartPrepareAreaFollow");
			}
			if (m_areaFollowPrepared)
			{
				_UpdateFollowDistance();
				_UpdateTargetRotation();
				_UpdateTransformTarget();
				_UpdateTargetPos();
				_UpdateFollowHeight();
				// Smooth follow uses the follow speed directly, with no easing.
				m_smoothFollowSpeed = m_areaFollowSpeed;
				_UpdateAreaFollow(m_smoothFollowSpeed);
			}
		}
		else if (GetMotion(CAMERA_MOTION.SCROLL_FOLLOW))
		{
			if (!m_scrollFollowPrepared)
			{
				StartCoroutine("StartPrepareScrollFollow");
			}
			if (m_scrollFollowPrepared)
			{
				_UpdateScrollFollow();
			}
		}
	}

	/// <summary>
	/// On its first frame the coroutine snaps the camera into place the way simple follow does. On
	/// the next frame it marks area follow as ready.
	/// </summary>
	System.Collections.IEnumerator StartPrepareAreaFollow()
	{
		int endNum = 2;
		for (int index = 0; index < endNum; index++)
		{
			if (index == 0)
			{
				_UpdateFollowDistance();
				_UpdateTargetRotation();
				_UpdateSimpleFollow();
				_UpdateFollowHeight();
				_UpdateSimpleFollowPos();
			}
			if (index == 1)
			{
				m_areaFollowPrepared = true;
			}
			yield return null;
		}
	}
	/// <summary>
	/// Scroll warm-up: the first frame places the camera m_scrollDistance behind the goal on z and
	/// m_scrollHeightOffset above it, the next marks scroll follow ready.
	/// </summary>
	System.Collections.IEnumerator StartPrepareScrollFollow()
	{
		if (m_targetTransform != null)
		{
			Vector3 goal = GetGoalPosition();
			transform.position = new Vector3(goal.x, goal.y + m_scrollHeightOffset, goal.z - m_scrollDistance);
		}
		yield return null;
		m_scrollFollowPrepared = true;
	}
	void _UpdateTransformTarget()
	{
		if (null == m_targetTransform)
			return;
		// Projection times view maps world space to clip space, and MultiplyPoint divides by w,
		// giving normalized device coordinates.
		Matrix4x4 viewProjMat = m_camera.projectionMatrix * m_camera.worldToCameraMatrix;
		Vector3 pos = m_targetTransform.position;
		Vector3 ndsPos = viewProjMat.MultiplyPoint(pos);
		m_ndsPos.x = ndsPos.x;
		m_ndsPos.y = ndsPos.y;
		m_ndsPos.z = ndsPos.z;

		m_clampedNDSPos.x = Mathf.Clamp(m_ndsPos.x, -1.0f, 1.0f);
		m_clampedNDSPos.y = Mathf.Clamp(m_ndsPos.y, -1.0f, 1.0f);
	}
	void _UpdateFollowDistance()
	{
		m_followDistance = Mathf.Clamp(m_followDistance, m_followMinDistance, m_followMaxDistance);
	}
	/// <summary>
	/// This adds to a value rather than setting it, so it must run right after _UpdateSimpleFollow
	/// or _UpdateTargetPos has rebuilt that value in the same frame.
	/// </summary>
	void _UpdateFollowHeight()
	{
		if (m_heightMode == CameraHeightFollow.NONE_HEIGHT || null == m_targetTransform)
			return;
		if (GetMotion(CAMERA_MOTION.SIMPLE_FOLLOW))
		{
			m_lookPos.y += m_followHeight;
		}
		else if (GetMotion(CAMERA_MOTION.AREA_FOLLOW))
		{
			m_targetCameraPos.y += m_followHeight;
		}
		else if (GetMotion(CAMERA_MOTION.SMOTH_FOLLOW))
		{
			m_targetCameraPos.y += m_followHeight;
		}
	}
	/// <summary>
	/// The look position is m_followDistance back from the target along the camera's current
	/// forward direction.
	/// </summary>
	void _UpdateSimpleFollow()
	{
		if (null == m_targetTransform)
			return;
		m_lookPos = m_targetTransform.position;
		m_lookPos -= transform.rotation * Vector3.forward * m_followDistance;
	}
	void _UpdateSimpleFollowPos()
	{
		transform.position = m_lookPos;
	}
	void _UpdateTargetRotation()
	{
		// Slerp by deltaTime×speed eases toward the goal rotation. A factor above 1 just reaches
		// it.
		m_targetCameraRotation = Quaternion.Euler(m_XRotate, m_YRotate, transform.eulerAngles.z);

		transform.rotation = Quaternion.Slerp(transform.rotation, m_targetCameraRotation, Time.deltaTime * m_followRotationSpeed);
	}
	void _UpdateTargetPos()
	{
		if (null == m_targetTransform)
			return;
		m_targetCameraPos = m_targetTransform.position;
		// This uses the goal rotation, not the current one, so the goal position holds still while
		// the camera is still turning.
		m_targetCameraPos -= m_targetCameraRotation * Vector3.forward * m_followDistance;
	}
	void _UpdateAreaFollow(float positionSpeed)
	{
		// Vector3.Slerp interpolates direction from the origin as well as length. Its factor is
		// clamped to [0, 1].
		transform.position = Vector3.Slerp(transform.position, m_targetCameraPos, Time.deltaTime * positionSpeed);
	}

	/// <summary>
	/// Draws in pixel coordinates centred on the screen. The GL calls need to run inside a
	/// rendering callback.
	/// </summary>
	void DrawArea()
	{
		if (m_moveArea == FOCUS_AREA.CIRCLE)
		{
			m_screenCenter.x = Screen.width / 2f;
			m_screenCenter.y = Screen.height / 2f;
			DrawCircle();
		}
		else if (m_moveArea == FOCUS_AREA.RECTANGLE)
		{
			m_screenCenter.x = Screen.width / 2f;
			m_screenCenter.y = Screen.height / 2f;

			float halfWidth = m_moveAreaWidth * 0.5f;
			float halfHeight = m_moveAreaHeight * 0.5f;

			m_rectStart.x = m_screenCenter.x - halfWidth;
			// The pixel matrix puts y upward, so start is the top-left corner and end is the
			// bottom-right.
			m_rectStart.y = m_screenCenter.y + halfHeight;
			m_rectEnd.x = m_screenCenter.x + halfWidth;
			m_rectEnd.y = m_screenCenter.y - halfHeight;

			DrawRect(m_rectStart, m_rectEnd);
		}
	}
	void DrawCircle()
	{
		m_areaMat.SetPass(0);
		GL.PushMatrix();
		GL.LoadPixelMatrix();

		GL.Begin(GL.LINES);
		GL.Color(Color.green);
		// With 32 segments, each step is 2π/32 ≈ 0.196 radians.
		m_deltaSegAngle = 2 * Mathf.PI / m_cycleSegment;

		// GL.LINES takes vertex pairs, so each segment emits both ends. The last segment ends at
		// angle 2π, back at the start.
		for (int i = 0; i < m_cycleSegment; i++)
		{
			m_lineStart.x = m_screenCenter.x + m_moveAreaInnerRadius *
				(Mathf.Cos(i * m_deltaSegAngle));
			m_lineStart.y = m_screenCenter.y + m_moveAreaInnerRadius *
				(Mathf.Sin(i * m_deltaSegAngle));
			m_lineStart.z = 0.0f;
			GL.Vertex(m_lineStart);

			m_lineEnd.x = m_screenCenter.x + m_moveAreaInnerRadius *
				(Mathf.Cos((i + 1) * m_deltaSegAngle));
			m_lineEnd.y = m_screenCenter.y + m_moveAreaInnerRadius *
				(Mathf.Sin((i + 1) * m_deltaSegAngle));
			m_lineEnd.z = 0.0f;
			GL.Vertex(m_lineEnd);
		}
		GL.End();
		GL.PopMatrix();
	}
	void DrawRect(Vector2 start, Vector2 end)
	{
		m_areaMat.SetPass(0);
		GL.PushMatrix();
		Color rectColor = Color.green;
		// A nearly transparent fill is drawn first, then four opaque green edges over it.
		rectColor.a = 0.025f;
		GL.LoadPixelMatrix();

		GL.Begin(GL.QUADS);
		GL.Color(rectColor);
		GL.Vertex3(start.x, start.y, 0.0f);
		GL.Vertex3(end.x, start.y, 0.0f);
		GL.Vertex3(end.x, end.y, 0.0f);
		GL.Vertex3(start.x, end.y, 0.0f);
		GL.End();

		GL.Begin(GL.LINES);
		GL.Color(Color.green);
		GL.Vertex3(start.x, start.y, 0.0f);
		GL.Vertex3(end.x, start.y, 0.0f);
		GL.End();

		GL.Begin(GL.LINES);
		GL.Color(Color.green);
		GL.Vertex3(start.x, end.y, 0.0f);
		GL.Vertex3(end.x, end.y, 0.0f);
		GL.End();

		GL.Begin(GL.LINES);
		GL.Color(Color.green);
		GL.Vertex3(start.x, start.y, 0.0f);
		GL.Vertex3(start.x, end.y, 0.0f);
		GL.End();

		GL.Begin(GL.LINES);
		GL.Color(Color.green);
		GL.Vertex3(end.x, start.y, 0.0f);
		GL.Vertex3(end.x, end.y, 0.0f);
		GL.End();

		GL.PopMatrix();
	}
}
