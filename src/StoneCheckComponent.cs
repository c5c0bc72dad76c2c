/*
 * Steers a rigidbody by what it collides with. The first hit on an object named "Wall" and the
 * first on one named "three" each set its velocity to rightV. Touching "LastPlane" puts the body
 * to sleep, disables this component and runs stopCallBack, which addStopCallBack can bind to a Lua
 * function.
 */
using UnityEngine;

public class StoneCheckComponent : MonoBehaviour
{
    public Vector3 rightV = new Vector3(15f, -10f, 0f);

    private bool _hasHitWall;

    private bool _hasSecondWall;

    public CallBack stopCallBack;

    private void OnCollisionEnter(Collision collision)
    {
        // Each flag makes its redirect happen once per component lifetime, because nothing here
        // resets it.
        if (collision.transform.name == "Wall" && !this._hasHitWall)
        {
            this._hasHitWall = true;
            base.GetComponent<Rigidbody>().velocity = this.rightV;
        }
        if (collision.transform.name == "three" && !this._hasSecondWall)
        {
            this._hasSecondWall = true;
            base.GetComponent<Rigidbody>().velocity = this.rightV;
        }
        if (collision.transform.name == "LastPlane")
        {
            if (base.GetComponent<Rigidbody>() != null)
            {
                base.GetComponent<Rigidbody>().Sleep();
            }
            base.enabled = false;
            if (this.stopCallBack != null)
            {
                this.stopCallBack();
            }
        }
    }

    public void addStopCallBack(LuaInterface.LuaFunction func)
    {
        // Replaces any earlier callback, and the Lua function is captured and called with no
        // arguments.
        this.stopCallBack = delegate
        {
            func.Call();
        };
    }
}
