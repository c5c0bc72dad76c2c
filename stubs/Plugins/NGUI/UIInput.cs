// Stand-in of NGUI: the UIInput widget, here only its nested option enums (the code names nothing else of it).
using UnityEngine;

/// <summary>NGUI's text input widget; the Lua bindings register its four option enums.</summary>
public class UIInput : MonoBehaviour
{
    public enum InputType
    {
        Standard,
        AutoCorrect,
        Password,
    }

    public enum KeyboardType
    {
        Default,
        ASCIICapable,
        NumbersAndPunctuation,
        URL,
        NumberPad,
        PhonePad,
        NamePhonePad,
        EmailAddress,
    }

    public enum OnReturnKey
    {
        Default,
        Submit,
        NewLine,
    }

    public enum Validation
    {
        None,
        Integer,
        Float,
        Alphanumeric,
        Username,
        Name,
    }
}
