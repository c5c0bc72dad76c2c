// Stand-in of NGUI: UIEventListener, handing the click message of its object to a delegate.
using UnityEngine;

/// <summary>NGUI's event listener: the OnClick message that UICamera sends to the object is handed to
/// onClick with that object.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }
}
