/*
 * Repeating timer for one collision id: after init it returns true each time elapsed time reaches
 * another multiple of the SkillTwoInt delayTime, and a zero delay never fires.
 */
#region class SkillTimeDurationChecker
public class SkillTimeDurationChecker {
    private int _collisionId = 0;
    private float _durationTime = 0;
    private float _passTime = 0;
    private float _checkTime = 0;

    public void clear() {
        _collisionId = 0;
        _durationTime = 0;
        _checkTime = 0;
        _passTime = 0;
    }

    public void init(SkillTwoInt value) {
        _collisionId = value.id;
        _durationTime = value.delayTime;

        _checkTime = _durationTime;
        _passTime = 0;
    }

    public int getId() {
        return _collisionId;
    }

    public bool Update(float deltaTime) {
        _passTime += deltaTime;
        return UpdateByPassTime(_passTime);
    }

    public bool UpdateByPassTime(float passTime) {
        if (_durationTime == 0) {
            return false;
        }

        _passTime = passTime;
        // One period per call: with delay 0.5, passTime 0.6 fires and moves the next check to 1.0;
        // a jump to 1.6 fires on successive calls until caught up.
        if (_passTime >= _checkTime) {
            _checkTime += _durationTime;
            return true;
        }

        return false;
    }
}
#endregion
