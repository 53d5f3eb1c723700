// Stand-in for UnityEngine.UI: the Text, Button and Slider components the scripts read and write.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        internal override string State => "text=" + text;
    }

    public class Button : Behaviour { }

    public class Slider : Behaviour
    {
        public float value;
        internal override string State => "value=" + value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
    }
}
