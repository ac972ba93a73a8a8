/*
 * Drives the language picker scene. On start it hides the loading panel, shows ads and marks the
 * saved language. Each choice stores the picked entry's name in the language_select preference and
 * relabels the prompt. The stored value is used both as a child name under Panel and as the switch
 * key, so the two must stay in step. close_lang moves on to the story scene.
 */
using UnityEngine;

public class start_language : MonoBehaviour
{

	/// <summary>
	/// Expected to hold Panel/language_text and one Panel child per language, each with a
	/// UI2DSprite highlight and a tick_l child marker.
	/// </summary>
	public GameObject language_prompt;
	public UILabel ok_button_label;
    
	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("Loading_root").transform.FindChild ("LoadingPanel").gameObject.SetActive (false);
		gamelogic_engine.UnHide_Ads ();
		set_language ();
	}
	
	void close_lang ()
	{
		Application.LoadLevel ("story");
	}

	/// <summary>
	/// gmm is the clicked element; its parent is the language entry whose name becomes the stored
	/// choice. The old entry's highlight is switched off before the preference is overwritten,
	/// because after that its name can no longer be read. GameObject.Find only returns an active
	/// object named tick_l.
	/// </summary>
	void lang_set (GameObject gmm)
	{
		gmm = gmm.transform.parent.gameObject;
		GameObject.Find ("tick_l").SetActive (false);
		language_prompt.transform.FindChild ("Panel/" + PlayerPrefs.GetString ("language_select")).GetComponent<UI2DSprite> ().enabled = false;
		PlayerPrefs.SetString ("language_select", gmm.name);
		gmm.transform.FindChild ("tick_l").gameObject.SetActive (true);
		set_language ();
	}


	/// <summary>
	/// Enables the tick and highlight for the stored language, then sets the OK label and the
	/// heading. A name with no case leaves both labels unchanged. The stored name must match a
	/// child of Panel.
	/// </summary>
	void set_language ()
	{
		language_prompt.transform.FindChild ("Panel/" + PlayerPrefs.GetString ("language_select") + "/tick_l").gameObject.SetActive (true);
		language_prompt.transform.FindChild ("Panel/" + PlayerPrefs.GetString ("language_select")).GetComponent<UI2DSprite> ().enabled = true;

		switch (PlayerPrefs.GetString ("language_select")) {

		case "english":
			ok_button_label.text = "OK";

			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Languages";
			break;

		case "france":
			ok_button_label.text = "Bien";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Langues";
			break;

		case "russian":
			ok_button_label.text = "ладно";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Языки";
			break;

		case "korean":
			ok_button_label.text = "승인";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "언어";
			break;

		case "japenese":
			ok_button_label.text = "はい";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "言語";
			break;

		case "spanish":
			ok_button_label.text = "Bueno";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Idiomas";
			break;

		case "portuguese":
			ok_button_label.text = "bem";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "línguas";
			break;

		case "german":
			ok_button_label.text = "Gut";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Sprachen";
			break;

		case "italian":
			ok_button_label.text = "bene";
			language_prompt.transform.FindChild ("Panel/language_text").GetComponent<UILabel> ().text = "Le lingue";
                       
			break;


		}
	}

}
