/*
 * Enumerations for camera behaviour: working plane, follow motion modes, height following, screen
 * effects and wait/enter/update/leave states. CAMERA_MOTION starts at NONE = -1, so SIMPLE_FOLLOW
 * is 0 and END is 4.
 */
using UnityEngine;

public enum AXIS_MODE
{
    XZ_AXIS,
    XY_AXIS
}
public enum CAMERA_MOTION
{
    NONE = -1,
    SIMPLE_FOLLOW = 0,
    AREA_FOLLOW,
    SMOTH_FOLLOW,
    SCROLL_FOLLOW,
    END
};
public enum CameraHeightFollow
{
    NONE_HEIGHT = 0,//摄像机高度跟随
    HEIGHT = 1,

}
public enum CameraEffectType
{
    NONE = 0, //无效果
    SHAKE = 1, //震屏
    GLOW = 2, //发光
    EDGE_LIGHT = 3,//战斗边缘聚光
    GRAY = 4, //黑场
    FOLLOW = 5,//跟随摄像机位置
    MOVE = 6,//移动摄像机
    Dark = 7,//全屏黑场效果（带一个数据的黑场方式）
    LockCameraFollow = 8,
}
public enum CameraState
{
    CAMERA_STATE_WAIT,
    CAMERA_STATE_ENTER,
    CAMERA_STATE_UPDATE,
    CAMERA_STATE_LEAVE
}
