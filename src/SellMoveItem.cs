/*
 * Turns a horizontal drag into a one-step page change for a sliding list whose state lives in the
 * SellMoveUtils statics. The first drag delta of a touch records a left or right direction.
 * OnPress then moves list_currentIndex by one within 0 to list_count - 1, calls face with false
 * for the old index and true for the current one, and clears the touch flags. Update eases
 * ListPanel's x position toward -index * list_offset. Drag, press and click are public forwarders
 * to the handlers.
 */
using UnityEngine;

public class SellMoveItem : MonoBehaviour
{
    private bool isTouch;

    private bool isRight;

    private bool isLeft;

    private bool isOnDrag;

    private void OnDrag(Vector2 delta)
    {
        if (!this.isTouch)
        {
            // Only the first delta after a reset counts. One between -0.5 and 0.5 sets no
            // direction but still sets isTouch, so the rest of that drag is ignored until OnPress
            // runs.
            if (delta.x > 0.5f)
            {
                this.isRight = true;
                this.isOnDrag = true;
            }
            else if (delta.x < -0.5f)
            {
                this.isLeft = true;
                this.isOnDrag = true;
            }
            this.isTouch = true;
        }
    }

    public void Drag(Vector2 delta)
    {
        this.OnDrag(delta);
    }

    private void OnPress()
    {
        // A left drag moves forward. With list_count 3 and index 2 nothing changes, and the page
        // is only re-shown below.
        if (SellMoveUtils.list_currentIndex < SellMoveUtils.list_count - 1 && this.isLeft)
        {
            if (SellMoveUtils.face != null)
            {
                SellMoveUtils.face(SellMoveUtils.list_currentIndex, false);
            }
            SellMoveUtils.list_currentIndex++;
        }
        if (SellMoveUtils.list_currentIndex > 0 && this.isRight)
        {
            if (SellMoveUtils.face != null)
            {
                SellMoveUtils.face(SellMoveUtils.list_currentIndex, false);
            }
            SellMoveUtils.list_currentIndex--;
        }
        // This runs even when the index did not move, so face(index, true) can arrive without a
        // matching false.
        if (SellMoveUtils.face != null)
        {
            SellMoveUtils.face(SellMoveUtils.list_currentIndex, true);
        }
        this.isTouch = false;
        this.isLeft = false;
        this.isRight = false;
    }

    public void press()
    {
        this.OnPress();
    }

    private void Update()
    {
        if (SellMoveUtils.ListPanel != null && SellMoveUtils.ListPanel.transform != null)
        {
            // Each frame closes about 5 × deltaTime of the remaining gap. With index 2 and
            // list_offset 300 the panel settles toward x = -600.
            SellMoveUtils.ListPanel.transform.localPosition = Vector3.Lerp(SellMoveUtils.ListPanel.transform.localPosition, new Vector3(-(float)SellMoveUtils.list_currentIndex * SellMoveUtils.list_offset, 0f, 0f), Time.deltaTime * 5f);
        }
    }

    private void OnClick()
    {
        if (this.isOnDrag)
        {
            this.isOnDrag = false;
        }
    }

    public void click()
    {
        this.OnClick();
    }	
}

public class SellMoveUtils
{
    public delegate void CallBackDelegate(int index, bool state);

    public static GameObject ListPanel;

    public static SellMoveUtils.CallBackDelegate face;

    public static int list_count;

    public static int list_currentIndex;

    public static int list_offset;

    public static string list_go_name;
}
