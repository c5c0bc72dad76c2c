/*
 * Runs a timed camera effect as a state machine driven by the owner's per-frame Update calls. Init
 * records the settings and starts in WAIT. Once DelayTime has passed, the effect goes to ENTER,
 * moves to UPDATE on the next call, and runs UpdateMovement every frame until LastTime elapses. It
 * then goes to LEAVE, which calls the callback with the saved args. Subclasses override Enter,
 * Leave and UpdateMovement.
 */
using UnityEngine;

public class CameraEffectInfo
{
    public int CameraEffectId;
    public CameraEffectType CameraType;
    public float DelayTime;
    /// <summary>
    /// A value of -1 means the effect never leaves on its own.
    /// </summary>
    public float LastTime = -1;
    public string args;
}

public class CameraEffect
{
    public delegate void LeaveEvent(params object[] args);

    protected CameraEffectType _cameraType;

    protected LeaveEvent _callback;

    protected object[] _args;

    protected float _fDelayTime = 0;
    protected float _fLastTime;
    protected float _fStartTime = 0;

    protected GameObject _pCameraObj;

    protected CameraState _state;

    protected CameraEffectInfo _cameraEffectInfo;

    public CameraEffectInfo CameraEffectInfo
    {
        get { return _cameraEffectInfo; }
    }
    public virtual void Init(
        CameraEffectInfo info,
        GameObject cameraObj,
        LeaveEvent callback,
        params object[] args)
    {
        _cameraEffectInfo = info;
        _cameraType = info.CameraType;
        _pCameraObj = cameraObj;
        _callback = callback;

        _args = args;

        _fDelayTime = info.DelayTime;
        _fLastTime = info.LastTime;
        _fStartTime = Time.time;
        _state = CameraState.CAMERA_STATE_WAIT;
    }

    public void SetState(CameraState state)
    {
        // The timer restarts even when the state does not change, so DelayTime counts from Init
        // and LastTime counts from entering UPDATE.
        _fStartTime = Time.time;
        if (_state == state)
        {
            return;
        }

        _state = state;
        switch (state)
        {
            case CameraState.CAMERA_STATE_ENTER:
                Enter();
                break;
            case CameraState.CAMERA_STATE_LEAVE:
                Leave();
                break;
        }
    }

    protected virtual void Enter()
    {
    }

    protected virtual void Leave()
    {
        if (_callback != null)
        {
            _callback(_args);
        }
    }

    protected virtual void Wait()
    {
        if (Time.time - _fStartTime >= _fDelayTime)
        {
            SetState(CameraState.CAMERA_STATE_ENTER);
        }
    }

    public bool Update()
    {
        // Returns false once the camera object is gone, so the owner can drop the effect.
        if (_pCameraObj == null)
        {
            return false;
        }

        switch (_state)
        {
            case CameraState.CAMERA_STATE_WAIT:
                Wait();
                break;
            case CameraState.CAMERA_STATE_ENTER:
                SetState(CameraState.CAMERA_STATE_UPDATE);
                break;
            case CameraState.CAMERA_STATE_UPDATE:
                UpdateMovement();

                // Example: with LastTime 2, LEAVE happens 2 s after UPDATE began. After LEAVE,
                // Update does nothing but still returns true.
                if (_fLastTime != -1 && Time.time - _fStartTime >= _fLastTime)
                {
                    SetState(CameraState.CAMERA_STATE_LEAVE);
                }
                break;
        }

        return true;
    }

    protected virtual void UpdateMovement()
    {
    }

    protected void ReSet(Transform tran)
    {
    }

    public CameraEffectType GetCameraType()
    {
        return _cameraType;
    }
}
