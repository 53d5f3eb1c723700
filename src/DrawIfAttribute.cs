using UnityEngine;

/// <summary>
/// Shows a field in the inspector only when another field has the given value (an editor drawer
/// reads these values; the game itself does not).
/// </summary>
public class DrawIfAttribute : PropertyAttribute
{
    public string comparedPropertyName { get; private set; }
    public object comparedValue { get; private set; }
    public DisablingType disablingType { get; private set; }

    public enum DisablingType
    {
        ReadOnly,
        DontDraw
    }

    public DrawIfAttribute(string comparedPropertyName, object comparedValue, DisablingType disablingType)
    {
        this.comparedPropertyName = comparedPropertyName;
        this.comparedValue = comparedValue;
        this.disablingType = disablingType;
    }
}
