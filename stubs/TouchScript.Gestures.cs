// Stand-in for TouchScript's gestures (not served by any registry): a Gesture is a component on the
// tapped object; the host sends a tap to that object as the message "OnTap" with the gesture.
namespace TouchScript.Gestures
{
	public class Gesture : UnityEngine.MonoBehaviour
	{
	}
}
