// Stand-ins for the NGUI widgets the game uses (UILabel, UI2DSprite, UIScrollBar, UIPanel,
// UIButtonMessage). Nothing is drawn: each keeps what the game sets. A button press is the host's
// Host.Press, which makes UIButtonMessage send functionName to its target, as NGUI does on a click.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha = 1f;
	public int width = 100, height = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
	public float barSize = 1f;
}

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
	public float alpha = 1f;
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }
	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren;

	// NGUI sends the button's own GameObject as the argument; a receiver without a parameter is
	// called without it. With no target, the message goes to the button itself.
	internal void Send()
	{
		if (!enabled || string.IsNullOrEmpty(functionName)) return;
		GameObject t = target ? target : gameObject;
		t.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Host call: what a tap on this button does.</summary>
	public void Press() => Send();
}
