/*
 * Tests that drive camera behaviours through EngineLoop.RunFrame inside a GameWorld, advancing
 * fixed frames and asserting positions, rotations, speeds and copied settings. Small helpers build
 * a main camera carrying the behaviour under test, move a target one step before each frame, and
 * compare vectors and quaternions with the engine's own approximate ==. Each test opens its own
 * GameWorld in a using block. The last test checks CameraEffect's wait, enter, update and leave
 * timing against Time.frameCount, using a probe subclass that counts Enter and UpdateMovement
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CameraTests
{
    /// <summary>
    /// Frame length for nearly every RunFrame here; expected values such as 1.25f * Step * 4f are
    /// derived from it, so changing it shifts those assertions.
    /// </summary>
    const float Step = 0.02f;

    /// <summary>A main camera object with a Camera and the given behaviour.</summary>
    static GameObject MainCamera<T>(out T behaviour) where T : Component
    {
        GameObject go = new GameObject("Main Camera", typeof(Camera));
        // Tagged MainCamera, the tag Camera.main looks up.
        go.tag = "MainCamera";
        behaviour = go.AddComponent<T>();
        return go;
    }

    /// <summary>Moves the target by step for the given frames, running one frame after each move.</summary>
    static void Walk(Transform target, Vector3 step, int frames)
    {
        // Each move happens before its frame, so after Walk(t, s, n) the target has moved n times
        // s and the camera has run n updates; a zero step just runs frames to let the camera
        // settle.
        for (int i = 0; i < frames; i++)
        {
            target.position += step;
            EngineLoop.RunFrame(Step);
        }
    }

    /// <summary>Equal within the engine's own tolerance.</summary>
    static void Same(Vector3 expected, Vector3 actual) { Assert.True(expected == actual, expected.ToString("F4") + " != " + actual.ToString("F4")); }
    /// <summary>
    /// Unity's Quaternion == allows a small tolerance; a failure message shows both rotations as
    /// euler angles to five decimals.
    /// </summary>
    static void Same(Quaternion expected, Quaternion actual) { Assert.True(expected == actual, expected.eulerAngles.ToString("F5") + " != " + actual.eulerAngles.ToString("F5")); }

    /// <summary>
    /// The point distance back from the target along the rotation's forward; for an identity
    /// rotation, a target at the origin and distance 20 it gives (0, 0, -20).
    /// </summary>
    static Vector3 Behind(Transform target, Quaternion rotation, float distance)
    {
        return target.position - rotation * Vector3.forward * distance;
    }

    [Fact]
    public void CameraControlFollowsAMovingTargetInEachMotionMode()
    {
        using (new GameWorld())
        {
            CameraControl control;
            GameObject cam = MainCamera(out control);
            Transform target = new GameObject("target").transform;
            control.TargetTransform = target;

            // Scroll (the default): the warm-up puts the camera 15 back on z, then only x follows,
            // closing deltaTime x springiness of a gap capped to 1.25.
            target.position = new Vector3(4, 3, 9);
            EngineLoop.RunFrame(Step);
            EngineLoop.RunFrame(Step);
            // After the two frames, y is 0 and z is -15 even though the target sits at y 3 and z
            // 9.
            Same(new Vector3(4, 0, -15), cam.transform.position);
            Walk(target, new Vector3(2, 0, 0), 1);
            // Worked number: the target jumps from x 4 to 6, the gap 2 is capped to 1.25, and 1.25
            // x 0.02 x 4 = 0.1, so x is 4.1 after one frame.
            Assert.Equal(4 + 1.25f * Step * 4f, cam.transform.position.x, 4);
            Walk(target, new Vector3(0, 0, 0), 300);
            Assert.Equal(6f, cam.transform.position.x, 2);
            Assert.Equal(-15f, cam.transform.position.z);

            // Simple: every frame the camera sits followDistance behind the target along its own forward.
            control.SetMotion_On(CAMERA_MOTION.SIMPLE_FOLLOW);
            Walk(target, new Vector3(1, 0, 0.5f), 3);
            // Measured along the camera's current rotation after three steps of (1, 0, 0.5), so it
            // holds whatever that rotation is; the settled rotation is checked next.
            Same(Behind(target, cam.transform.rotation, 20), cam.transform.position);
            Walk(target, Vector3.zero, 100);
            Same(Quaternion.Euler(45, 20, 0) * Vector3.forward, cam.transform.forward);

            // Area and smooth: the camera lags behind the moving target, then settles behind it.
            foreach (CAMERA_MOTION mode in new[] { CAMERA_MOTION.AREA_FOLLOW, CAMERA_MOTION.SMOTH_FOLLOW })
            {
                // Both simple and area are switched off before each mode, so the smooth pass does
                // not run with area still on from the area pass.
                control.SetMotion_Off(CAMERA_MOTION.SIMPLE_FOLLOW);
                control.SetMotion_Off(CAMERA_MOTION.AREA_FOLLOW);
                control.SetMotion_On(mode);
                Walk(target, new Vector3(0, 0, 2), 5);
                // Goal uses the fixed settled rotation (45, 20, 0) and the target after five steps
                // of 2, that is 10 along z.
                Vector3 goal = Behind(target, Quaternion.Euler(45, 20, 0), 20);
                Assert.True((goal - cam.transform.position).magnitude > 1f);
                Walk(target, Vector3.zero, 200);
                Assert.True((goal - cam.transform.position).magnitude < 0.01f, mode + " " + cam.transform.position);
            }
            Assert.Equal(control.m_areaFollowSpeed, control.m_smoothFollowSpeed);
        }
    }

    [Fact]
    public void CameraControlCopiesAnotherCamerasSettingsAndComponents()
    {
        using (new GameWorld())
        {
            CameraControl control, other;
            GameObject cam = MainCamera(out control);
            CameraFollow old = cam.AddComponent<CameraFollow>();
            GameObject source = new GameObject("other", typeof(Camera));
            other = source.AddComponent<CameraControl>();
            Camera src = source.GetComponent<Camera>();
            src.fieldOfView = 40; src.clearFlags = CameraClearFlags.SolidColor; src.cullingMask = 5; src.depth = 2;
            src.backgroundColor = new Color(1, 0, 0, 1); src.targetTexture = new RenderTexture(8, 4, 24); src.hdr = true;
            other.m_followDistance = 12; other.m_moveArea = FOCUS_AREA.RECTANGLE; other.m_heightMode = CameraHeightFollow.HEIGHT;
            // Source scroll distance is 7, yet the copy is expected to keep 15, so CopyComponents
            // is expected to leave that field as it was.
            other.m_scrollDistance = 7;
            source.AddComponent<CameraFollow>().m_followHeight = 3;

            control.CopyComponents(other);

            Camera mine = cam.GetComponent<Camera>();
            // Assert.Equal compares the boxed arrays element by element, so types must match too:
            // float 40f, int cullingMask 5, float depth 2f.
            Assert.Equal(new object[] { 40f, CameraClearFlags.SolidColor, 5, 2f, new Color(1, 0, 0, 1), src.targetTexture, true },
                new object[] { mine.fieldOfView, mine.clearFlags, mine.cullingMask, mine.depth, mine.backgroundColor, mine.targetTexture, mine.hdr });
            Assert.Equal(new object[] { 12f, FOCUS_AREA.RECTANGLE, CameraHeightFollow.HEIGHT, 15f },
                new object[] { control.m_followDistance, control.m_moveArea, control.m_heightMode, control.m_scrollDistance });
            // Unity's == reports a destroyed component as null, so this shows the old CameraFollow
            // was removed, and the next line that a single one with the source's height 3 replaced
            // it.
            Assert.True(old == null);
            Assert.Equal(3f, Assert.Single(cam.GetComponents<CameraFollow>()).m_followHeight);
            Assert.Single(cam.GetComponents<CameraControl>());
        }
    }

    [Fact]
    public void FollowHeightAppliesOnlyInHeightModeAndOnlyOncePerFrame()
    {
        using (new GameWorld())
        {
            CameraControl control;
            GameObject cam = MainCamera(out control);
            Transform target = new GameObject("target").transform;
            control.TargetTransform = target;
            // Scroll is turned off so only simple follow places the camera.
            control.SetMotion_Off(CAMERA_MOTION.SCROLL_FOLLOW);
            control.SetMotion_On(CAMERA_MOTION.SIMPLE_FOLLOW);
            control.m_followHeight = 2;
            EngineLoop.RunFrame(Step);
            // In the default height mode, m_followHeight 2 adds nothing.
            Same(Behind(target, cam.transform.rotation, 20), cam.transform.position);
            control.m_heightMode = CameraHeightFollow.HEIGHT;
            EngineLoop.RunFrame(Step);
            EngineLoop.RunFrame(Step);
            // After two frames in HEIGHT mode the lift is exactly 2, not 4: the height goes once
            // on top of the position simple follow resets each frame.
            Same(Behind(target, cam.transform.rotation, 20) + new Vector3(0, 2, 0), cam.transform.position);

            // Disabling and enabling again starts over from the default scroll mode alone.
            control.enabled = false;
            control.enabled = true;
            Assert.False(control.GetMotion(CAMERA_MOTION.SIMPLE_FOLLOW));
            Assert.True(control.GetMotion(CAMERA_MOTION.SCROLL_FOLLOW));
            // END is expected to be refused: turning it on leaves GetMotion(END) false.
            control.SetMotion_On(CAMERA_MOTION.END);
            Assert.False(control.GetMotion(CAMERA_MOTION.END));
        }
    }

    [Fact]
    public void CameraControlWithoutATargetNeitherFailsNorClimbs()
    {
        using (GameWorld world = new GameWorld())
        {
            CameraControl control;
            GameObject cam = MainCamera(out control);
            control.SetMotion_Off(CAMERA_MOTION.SCROLL_FOLLOW);
            // Height mode with a follow height is set so the loop also shows the camera does not
            // climb when there is nothing to follow.
            control.m_heightMode = CameraHeightFollow.HEIGHT;
            control.m_followHeight = 2;
            foreach (CAMERA_MOTION mode in new[] { CAMERA_MOTION.SIMPLE_FOLLOW, CAMERA_MOTION.AREA_FOLLOW, CAMERA_MOTION.SMOTH_FOLLOW })
            {
                control.SetMotion_Off(CAMERA_MOTION.SIMPLE_FOLLOW);
                control.SetMotion_Off(CAMERA_MOTION.AREA_FOLLOW);
                control.SetMotion_On(mode);
                for (int i = 0; i < 20; i++) EngineLoop.RunFrame(Step);
                // With no target, 20 frames leave the camera at the origin in each mode, and the
                // Errors check after the loop shows nothing was reported.
                Same(Vector3.zero, cam.transform.position);
            }
            Assert.Empty(world.Errors);

            // Once a target is given, the camera settles behind it at the follow height.
            Transform target = new GameObject("target").transform;
            target.position = new Vector3(3, 0, 4);
            control.TargetTransform = target;
            Walk(target, Vector3.zero, 200);
            // At this point only smooth follow is on, the last mode of the loop, and it settles 20
            // behind the target and 2 higher.
            Same(Behind(target, Quaternion.Euler(45, 20, 0), 20) + new Vector3(0, 2, 0), cam.transform.position);
        }
    }

    [Fact]
    public void AreaFollowEasesToRecoverSpeedInsideTheZoneAndToFollowSpeedOutside()
    {
        using (new GameWorld())
        {
            CameraControl control;
            GameObject cam = MainCamera(out control);
            Transform target = new GameObject("target").transform;
            control.TargetTransform = target;
            control.SetMotion_On(CAMERA_MOTION.AREA_FOLLOW);
            // These set where smooth speed eases: inside the zone from 50 toward 0, outside toward
            // 100; one 0.02 frame gives 50 x 0.98 = 49 inside and 50 + 50 x 0.02 = 51 outside.
            control.m_areaRecoverSpeed = 0f;
            control.m_areaFollowSpeed = 100f;
            // On the 1280 x 720 screen a target 3 to the side at 20 ahead is about 94 pixels from the
            // centre: inside the 150-pixel circle and the 200-pixel square; 6 to the side is outside
            // both. 3 above is about 94 pixels up: inside the square too.
            foreach (FOCUS_AREA shape in new[] { FOCUS_AREA.CIRCLE, FOCUS_AREA.RECTANGLE })
            {
                control.m_moveArea = shape;
                foreach (Vector3 side in new[] { Vector3.zero, Vector3.right * 3, Vector3.right * 6, Vector3.up * 3 })
                {
                    // The upward offset is tried only with the rectangle.
                    if (shape == FOCUS_AREA.CIRCLE && side.y != 0) continue;
                    target.position = Vector3.zero;
                    // A high smooth speed over 50 still frames brings the camera back over the
                    // target at the origin before each case; it is then reset to 50 as the known
                    // starting value.
                    control.m_smoothFollowSpeed = 1000f;
                    Walk(target, Vector3.zero, 50);
                    control.m_smoothFollowSpeed = 50f;
                    // Target placed 20 ahead along the camera's forward and offset in camera
                    // space, so the side offset maps to a screen offset.
                    target.position = cam.transform.position + cam.transform.forward * 20 + cam.transform.rotation * side;
                    EngineLoop.RunFrame(Step);
                    // Only the 6-to-the-side case is outside; the upward case has x 0 and counts
                    // as inside.
                    bool inside = side.x < 5;
                    Assert.Equal(inside ? 50f * (1 - Step) : 50f + 50f * Step, control.m_smoothFollowSpeed, 3);
                }
            }
        }
    }

    /// <summary>
    /// Each row pairs a follow type with the distance it is expected to settle behind the target,
    /// below the m_followDistance of 40 the test sets.
    /// </summary>
    public static IEnumerable<object[]> Followers()
    {
        yield return new object[] { typeof(CameraFollow), 16f };
        yield return new object[] { typeof(PerformanceCameraFollow), 25f };
    }

    [Theory]
    [MemberData(nameof(Followers))]
    public void FollowCameraChasesLocksAndSnaps(System.Type type, float maxDistance)
    {
        using (new GameWorld())
        {
            GameObject cam = new GameObject("Main Camera", typeof(Camera));
            // dynamic lets the same member names be used on either type at run time.
            dynamic follow = cam.AddComponent(type);
            if (type == typeof(CameraFollow)) follow.camera = cam.GetComponent<Camera>();
            Transform target = new GameObject("target").transform;
            target.position = new Vector3(5, 0, 5);
            follow.TargetTransform = target;
            follow.m_followDistance = 40f;

            // Before CanUpdate is set, a frame leaves the camera at the origin.
            EngineLoop.RunFrame(Step);
            Same(Vector3.zero, cam.transform.position);
            follow.CanUpdate = true;
            Walk(target, new Vector3(0.5f, 0, 0), 10);
            // The chase goal is 0.8 above the target and maxDistance back along the camera's
            // forward.
            Vector3 goal = target.position + new Vector3(0, 0.8f, 0) - cam.transform.forward * maxDistance;
            Assert.True((goal - cam.transform.position).magnitude > 1f);
            Walk(target, Vector3.zero, 400);
            goal = target.position + new Vector3(0, 0.8f, 0) - cam.transform.forward * maxDistance;
            Assert.True((goal - cam.transform.position).magnitude < 0.05f, cam.transform.position.ToString());
            Same(Quaternion.Euler(35, 0, 0), cam.transform.rotation);
            Assert.True(cam.GetComponent<Camera>().fieldOfView < 60f);
            Assert.Equal(cam.transform.position.x, (float)follow.lastX);

            // Locked: the camera stays put and turns to the target.
            follow.lockCameraPosition = true;
            // Locked: over a 3-unit step the position holds and only the forward turns to the
            // target.
            Vector3 held = cam.transform.position;
            Walk(target, new Vector3(3, 0, 0), 1);
            Same(held, cam.transform.position);
            Same((target.position - held).normalized, cam.transform.forward);

            follow.m_XRotate = 50f;
            follow.m_YRotate = 30f;
            // UpdateCameraImmediately places the camera at once from m_XRotate and m_YRotate as
            // pitch and yaw, 0.5 above the target rather than the 0.8 of chasing.
            follow.UpdateCameraImmediately();
            Vector3 pose = target.position + new Vector3(0, 0.5f, 0) - Quaternion.Euler(50, 30, 0) * Vector3.forward * maxDistance;
            Same(pose, cam.transform.position);
            Same((target.position - pose).normalized, cam.transform.forward);
        }
    }

    class ProbeEffect : CameraEffect
    {
        public int entered, moved;
        /// <summary>
        /// Exposes the protected _state so the test can read the phase.
        /// </summary>
        public CameraState State { get { return _state; } }
        protected override void Enter() { entered++; }
        protected override void UpdateMovement() { moved++; }
    }

    [Fact]
    public void CameraEffectWaitsEntersUpdatesAndLeavesOnTime()
    {
        using (new GameWorld())
        {
            GameObject cam = new GameObject("cam");
            ProbeEffect effect = new ProbeEffect();
            List<object[]> calls = new List<object[]>();
            List<string> seen = new List<string>();
            // Trace at 0.25 s per frame: waiting from frame 1, entering at frame 4 once the 1 s
            // delay has passed, updating frames 5 to 12 (8 x 0.25 = 2 s, the LastTime), leaving at
            // 13; the callback receives "shake" and 7 once.
            effect.Init(new CameraEffectInfo { DelayTime = 1f, LastTime = 2f }, cam, args => calls.Add(args), "shake", 7);
            for (int frame = 0; frame < 20; frame++)
            {
                EngineLoop.RunFrame(0.25f);
                Assert.True(effect.Update());
                string at = effect.State + "@" + Time.frameCount;
                // Records each state only on the first frame it appears.
                if (seen.Count == 0 || !seen[seen.Count - 1].StartsWith(effect.State + "@")) seen.Add(at);
            }
            Assert.Equal(new[] { "CAMERA_STATE_WAIT@1", "CAMERA_STATE_ENTER@4", "CAMERA_STATE_UPDATE@5", "CAMERA_STATE_LEAVE@13" }, seen);
            Assert.Equal(1, effect.entered);
            Assert.Equal(8, effect.moved);
            Assert.Equal(new object[] { "shake", 7 }, Assert.Single(calls));

            // Never leaving with LastTime -1; a destroyed camera object stops it.
            effect.Init(new CameraEffectInfo { DelayTime = 0f }, cam, args => calls.Add(args));
            // 50 frames are 12.5 s, and it is still updating.
            for (int frame = 0; frame < 50; frame++) { EngineLoop.RunFrame(0.25f); effect.Update(); }
            Assert.Equal(CameraState.CAMERA_STATE_UPDATE, effect.State);
            Object.DestroyImmediate(cam);
            // After the camera object is destroyed Update returns false, and the callback is not
            // called again.
            Assert.False(effect.Update());
            Assert.Single(calls);
        }
    }
}
