// Stand-in for the 2D Toolkit's tk2dButton component. The scripts only reach its gameObject; the host's
// click command sends the button's message (DyeScene.ColorSelection) itself.
public class tk2dButton : UnityEngine.MonoBehaviour { }
