/// <summary>
/// Releases ids from a SkillTwoInt array as their delayTime comes due. Update accumulates elapsed
/// time; each true return marks a batch of due entries by startIndex and len, which the caller
/// drains with getId while hasId holds. Once the last entry fires, isOver stops further updates.
/// </summary>
public class SkillTimeChecker {
    private SkillTwoInt[] _twoIntData;

    private int index = 0;
    private float _passTime = 0;
    public int startIndex;
    public int len;

    public bool isOver = true;

    public void clear() {
        _twoIntData = null;
        startIndex = len = index = 0;
        _passTime = 0;
        isOver = true;
    }

    public void init(SkillTwoInt[] value) {
        _twoIntData = value;
        _passTime = 0;
        index = 0;
        len = 0;
        if (_twoIntData == null || _twoIntData.Length == 0) {
            isOver = true;
        }
        else {
            isOver = false;
        }
    }

    /// <summary>
    /// Call only while hasId is true; each call steps through the current batch.
    /// </summary>
    public int getId() {
        int result = _twoIntData[startIndex].id;
        startIndex++;
        len--;
        return result;
    }

    public bool hasId {
        get { return len > 0; }
    }

    public bool Update(float deltaTime) {
        if (isOver) {
            return false;
        }

        _passTime += deltaTime;

        return UpdateByPassTime(_passTime);
    }

    public bool UpdateByPassTime(float passTime) {
        if (isOver) {
            return false;
        }

        // The forward scan stops at the first later entry, so entries need ascending delayTime.
        // With delays 0, 0.2, 0.2, 0.5 and passTime 0.25 the batch is indexes 0-2 with len 3; at
        // 0.5 index 3 fires and isOver is set.
        if (_twoIntData[index].delayTime <= passTime) {
            startIndex = index;
            index++;

            len = 1;
            while (index < _twoIntData.Length) {
                if (_twoIntData[index].delayTime <= passTime) {
                    len++;
                    index++;
                }
                else {
                    break;
                }
            }

            if (index >= _twoIntData.Length) {
                isOver = true;
            }

            return true;
        }

        return false;
    }
}
