using UnityEngine;

/// <summary>
/// The loading screen on Loading_root, kept across scenes with the Engine object; each scene's Start
/// hides its LoadingPanel again. Once gamelogic_engine.scene_load_name is set it shows the panel,
/// loads that scene and clears the name. While loading_bar_anim is up the bar fills first, over a
/// second, and the scene loads when it is full; so a level that goes through blank_scene_switch
/// reaches it first.
/// </summary>
public class loadingScript : MonoBehaviour
{
	public static bool loading_bar_anim = false;
	public UIScrollBar loading_bar;

	void Update ()
	{
		if (gamelogic_engine.scene_load_name != string.Empty) {
			transform.FindChild ("LoadingPanel").gameObject.SetActive (true);
			if (loading_bar_anim) {
				// Real time, so a paused game still loads.
				loading_bar.value = Mathf.Min (1f, loading_bar.value + Time.unscaledDeltaTime);
				if (loading_bar.value < 1f) {
					return;
				}
			}
			loading_bar_anim = false;
			loading_bar.value = 0f;
			Application.LoadLevel (gamelogic_engine.scene_load_name);
			gamelogic_engine.scene_load_name = string.Empty;
		}
	}
}
