/*
 * Turns on the upgrade-screen entries unlocked by the current mode-1 level and shows placeholder
 * panels for categories not yet filled. It then asks upgrade_mode1_ui to disable counter
 * colliders. Entries are only ever switched on here.
 */
using UnityEngine;

public class upgrade_mode1 : MonoBehaviour {



	public GameObject[] counters_up = new GameObject[15];

	public GameObject[] blank_category;

	// Use this for initialization
	void Start () {
		set_view_uprgrade();
	
	}
	
	// Update is called once per frame
	void Update () {



	}





	void set_view_uprgrade()
	{
		// Each five-level band unlocks more of counters_up by index: the first 4 below level 5,
		// then 5, 6, 7, 8, 9, 11 and 12 up to level 40. For example, level 22 turns on indices 0
		// to 7 and shows blank_category[1] with blank1 hidden. Levels of 0 or below also land
		// here.
		if(home_script.mode1_level_no < 5)
		{
			for(int i=0;i<4;i++)
			{
				counters_up[i].SetActive(true);
			}

			blank_category[0].SetActive(true);
		}

		else if(home_script.mode1_level_no < 10)
		{
			for(int i=0;i<5;i++)
			{
				counters_up[i].SetActive(true);
			}
			
			blank_category[0].SetActive(true);
			blank_category[0].transform.FindChild("blank1").gameObject.SetActive(false);
		}

		else if(home_script.mode1_level_no < 15)
		{
			for(int i=0;i<6;i++)
			{
				counters_up[i].SetActive(true);
			}
		}
		else if(home_script.mode1_level_no >=15 && home_script.mode1_level_no < 20)
		{
			for(int i=0;i<7;i++)
			{
				counters_up[i].SetActive(true);
			}
			
			blank_category[1].SetActive(true);
		}

		else if(home_script.mode1_level_no >= 20 && home_script.mode1_level_no < 25)
		{
			for(int i=0;i<8;i++)
			{
				counters_up[i].SetActive(true);
			}
			
			blank_category[1].SetActive(true);
			blank_category[1].transform.FindChild("blank1").gameObject.SetActive(false);
		}

		else if(home_script.mode1_level_no >=25 && home_script.mode1_level_no < 30)
		{
			for(int i=0;i<9;i++)
			{
				counters_up[i].SetActive(true);
			}
		}

		else if(home_script.mode1_level_no >= 30 && home_script.mode1_level_no < 35)
		{
			for(int i=0;i<11;i++)
			{
				counters_up[i].SetActive(true);
			}

			blank_category[2].SetActive(true);
		}
		else if(home_script.mode1_level_no >= 35 && home_script.mode1_level_no < 40)
		{
			for(int i=0;i<12;i++)
			{
				counters_up[i].SetActive(true);
			}
		}
		else
		{
			for(int i=0;i<12;i++)
			{
				counters_up[i].SetActive(true);
			}
			
			// This branch runs only at level 40 or higher, so index 12 is always shown and index
			// 13 joins from level 45.
			if(home_script.mode1_level_no >=40)
			{
				counters_up[12].SetActive(true);
			}

			if(home_script.mode1_level_no >=45)
			{
				counters_up[13].SetActive(true);
			}
		}

		// Index 14 is active at every level.
		counters_up[14].SetActive(true);


		GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_false();


	}

}
