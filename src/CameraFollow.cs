/*
 * Makes the camera chase a target at a fixed pitch and yaw each LateUpdate while CanUpdate is set.
 * When unlocked, it eases its position behind the target and then eases rotation and field of
 * view. When locked, it stays put and only turns to face the target. UpdateCameraImmediately snaps
 * to the final pose at once.
 */
using UnityEngine;

//跟随---
public class CameraFollow : MonoBehaviour
{
    public bool CanUpdate;
    public Transform TargetTransform;
    public float m_followDistance = 16.0f;
    public float m_followMinDistance = 5.0f;
    public float m_followMaxDistance = 16.0f;
    public float m_XRotate = 35.0f;
    public float m_YRotate;
    public float m_followHeight;
    Vector3 m_lookPos = Vector3.zero;
    public float m_followRotationSpeed = 10.0f;
    public new Camera camera; 
  
    public float m_followPositionSpeed = 8f;

    public float m_followfieldSpeed = 2f;
    /// <summary>
    /// These static defaults are shared by every instance.
    /// </summary>
    public static float DefaultYRotation; 
    public static float DefaultXRotation = 40f;
    public static float DefaultFollowDistance = 15f;
    public static float DefaultPositionSpeed = 8f;
    public static float DefaultFieldofView = 32.0f;
    Quaternion m_targetCameraRotation = Quaternion.identity;
    public float lastX;
    public float check = 3;
    public bool  lockCameraPosition;



    void LateUpdate()
    {

        if (!CanUpdate) return;

        if (!lockCameraPosition)
        {
            UpdateFollow();
        }

        if(lockCameraPosition)
        {
            LookAtTarget();
        }
        else
        {
            UpdateTargetRotation();
        }

        lastX = transform.position.x;
    }

    public void MouseControl()
    {


    }

    void UpdateFollow()
    {
        m_followDistance = Mathf.Clamp(m_followDistance, m_followMinDistance, m_followMaxDistance);

        if (null == TargetTransform)
            return;

        m_lookPos = TargetTransform.position;

        m_lookPos.y += m_followHeight;
        // Aim point is 0.8 above the target plus m_followHeight. UpdateCameraImmediately uses 0.5
        // plus m_followHeight.
        m_lookPos += new Vector3(0, 0.8f, 0);
        
        // The camera sits behind the aim point along its current forward direction.
        m_lookPos -= transform.forward * (m_followDistance);
        dis = UnityEngine.Vector3.Magnitude(transform.position - m_lookPos);

        
        // Returning on zero distance avoids dividing by zero below.
        if (dis == 0f)
            return;

        // Example: with dis 4, speed is 32 and the factor is dt/4×32 = 8dt, 0.16 at dt 0.02. For
        // any dis of at least 1, the factor is 8dt. Below 1 it grows as dis shrinks.
        m_followPositionSpeed = DefaultPositionSpeed * Mathf.Max(1f, dis);

        float deltaRatio = UnityEngine.Time.deltaTime / dis;

        float chaseFactor = deltaRatio * m_followPositionSpeed;

        transform.position = Vector3.Slerp(transform.position, m_lookPos,chaseFactor);


    }
    float dis;
    void UpdateTargetRotation()
    {

        m_targetCameraRotation = Quaternion.Euler(m_XRotate, m_YRotate, 0);

        var angle = Quaternion.Angle(transform.rotation, m_targetCameraRotation);
        if (angle == 0)
            return;
        if (dis > 0f)
        {
            // The factor becomes dt×speed/dis, so rotation keeps pace with the position chase. It
            // uses the dis measured by UpdateFollow this frame.
            m_followRotationSpeed = angle / dis*m_followPositionSpeed; 
        }


        if (m_followRotationSpeed == 0) return;


        float deltaRatio = UnityEngine.Time.deltaTime / angle;

        float chaseFactor = deltaRatio * m_followRotationSpeed;

        transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, m_targetCameraRotation, chaseFactor);
        // The field of view eases toward the default only on frames where the rotation still
        // differs from the goal.
        camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, DefaultFieldofView, UnityEngine.Time.deltaTime * m_followfieldSpeed);
    }

    void LookAtTarget()
    {
        if (TargetTransform != null && transform != null)
        {
            transform.LookAt(TargetTransform);
        }
    }

    /// <summary>
    /// Unlike UpdateFollow, this uses the goal rotation's forward direction, so the pose is correct
    /// even before the camera has turned.
    /// </summary>
    public void UpdateCameraImmediately()
    {
        m_followDistance = Mathf.Clamp(m_followDistance, m_followMinDistance, m_followMaxDistance);

        if (TargetTransform == null)
            return;

        m_lookPos = TargetTransform.position + new Vector3(0f, 0.5f, 0);
        m_lookPos.y += m_followHeight;

        var direction = Quaternion.Euler(m_XRotate, m_YRotate, 0) * Vector3.forward;
        m_lookPos -= direction * (m_followDistance);

        transform.position = m_lookPos;

        LookAtTarget();
    }
}

/// <summary>
/// Adds nothing to CameraFollow.
/// </summary>
public class CameraFollow2 : CameraFollow
{

}
