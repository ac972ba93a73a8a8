using UnityEngine;

/// <summary>
/// One point of a route. The mover that reaches it waits delay seconds, sends callFunction and
/// callFunction_2 to itself, takes newMoverSpeed when above 0, and sends callExitFunction on leaving.
/// An empty name means no call.
/// </summary>
public class wayPoint : MonoBehaviour
{
	public float delay;

	public string callFunction = string.Empty;

	public string callFunction_2 = string.Empty;

	public string callExitFunction = string.Empty;

	public float newMoverSpeed;
}
