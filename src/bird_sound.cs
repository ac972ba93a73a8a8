using UnityEngine;

public class bird_sound : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Does nothing when the "music" key was never saved; only value 1 starts the looping sound.
	/// </summary>
	public void bird_sounds(){
		if (PlayerPrefs.HasKey("music")){
			if (PlayerPrefs.GetInt("music") == 1){
				audio.volume = 1f;
				audio.loop = true;
				audio.Play();
			} else {
				audio.volume = 0f;
				audio.Stop();
			}
		}
	}
}
