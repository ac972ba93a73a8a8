/*
 * Keeps the player's progress in PlayerPrefs in step with a tagged text file in the app's
 * persistent data folder, and with a cloud copy reached through an Android activity over JNI.
 * Saving rebuilds the whole file from PlayerPrefs, reads it back as one string and hands it to the
 * activity when the player is signed in. Loading asks the activity for the cloud copy. Update
 * later sees the reply flagged on gamelogic_engine, overwrites the local file with it and merges
 * the file into PlayerPrefs. The merge keeps the larger or the set value for most entries, and
 * replaces level data only when the file shows at least as many unlocked levels. Awake must run
 * first, since it sizes the level arrays, fills missing keys with defaults and sets the folder
 * path that every file call uses.
 */
using UnityEngine;
using System.IO;
using System;

/// <summary>
/// A MonoBehaviour, so Unity calls Awake once when it loads and Update every frame. Its public
/// fields are serialized, so their values can differ from the initializers shown here.
/// </summary>
public class SaveData : MonoBehaviour
{
    /// <summary>
    /// Unlock flags for mode 1, one per level index. Awake allocates 100 of them, and any read from
    /// PlayerPrefsX replaces the array with whatever was stored. Index 0 is forced true before a
    /// default array is stored, so a new player starts with the first level open.
    /// </summary>
    private bool[] temp_level_mode_1;
    /// <summary>
    /// Star counts for mode 1 levels, with the same indexing as the flags. A fresh array is all
    /// zeros, and that is what gets stored as the default when no key exists.
    /// </summary>
    private int[] starCount_mode_1;

    /// <summary>
    /// Mode 2 flags and stars. Awake allocates 70 entries each, and the writer, the reader and
    /// countlevel_unlocks each walk exactly 70.
    /// </summary>
    private bool[] temp_level_mode_2;
    private int[] starCount_mode_2;

    /// <summary>
    /// Mode 3 flags and stars hold 50 entries. chkAllKeys stores or loads this pair during Awake,
    /// before any save.
    /// </summary>
    private bool[] temp_level_mode_3;
    private int[] starCount_mode_3;

    /// <summary>
    /// Mode 4 flags and stars hold 70 entries, like mode 2.
    /// </summary>
    private bool[] temp_level_mode_4;
    private int[] starCount_mode_4;

    
    /// <summary>
    /// Text of the whole save file. getFile fills it right after a local write, and saveGameState
    /// passes it as the upload payload.
    /// </summary>
    public string fileBytes;
    /// <summary>
    /// The name and extension are joined to filePath on every read and write, giving
    /// persistentDataPath plus "/GameData.txt" with these initial values.
    /// </summary>
    public string fileNameLocal = "GameData";
    public string fileExt = ".txt";
    /// <summary>
    /// Set only in Awake. Before that it is null, and joining null with the name gives the bare
    /// relative name, so no file method should run before Awake.
    /// </summary>
    public string filePath;
    /// <summary>
    /// Holds the last answer from the activity's isLogin call. Every Java query overwrites it.
    /// </summary>
    bool is_login;
    /// <summary>
    /// Per-mode unlocked-level counts parsed from the file's first section during a merge. Each is
    /// compared with the local count to decide whether that mode's level data in the file replaces
    /// the local data.
    /// </summary>
    int previousLevelsUnlock_Mode_1 = 0;
    int previousLevelsUnlock_Mode_2 = 0;
    int previousLevelsUnlock_Mode_3 = 0;
    int previousLevelsUnlock_Mode_4 = 0;


    /// <summary>
    /// Intro state for mode 1 food items (16 entries) and customers (15 entries). The sizes match
    /// the loop counts used when writing and reading these sections, and zero-filled copies are
    /// stored as defaults.
    /// </summary>
    private int[] food_item_intro_key_arr = new int[16];
    private int[] customer_intro_key_arr = new int[15];

    /// <summary>
    /// Mode 2 food intro state, 16 entries, written and read with 16-step loops.
    /// </summary>
    private int[] food_item_intro_Mode2_key_arr = new int[16];

    /// <summary>
    /// Mode 4 food intro state, 11 entries, written and read with 11-step loops.
    /// </summary>
    private int[] food_item_intro_Mode4_key_arr = new int[11];




	/// <summary>
	/// Save request flag that is set from outside this class. Update clears it and then saves if
	/// cloud loading is off and the player is signed in. Setting it several times before the next
	/// frame still causes only one save.
	/// </summary>
	public static bool isSaveDataOnServer = false;
    public static bool isReadDataFromServerComplete = false;
    public static bool isSaveDataPrompt = false;
    /// <summary>
    /// Resets the counts and static flags and allocates the level arrays. In the "engine" scene it
    /// also asks the activity whether the player is signed in and opens sign-in if not. The
    /// remaining steps fill defaults and may save at once.
    /// </summary>
    void Awake()
    {
        previousLevelsUnlock_Mode_1 = 0;
        previousLevelsUnlock_Mode_2 = 0;
        previousLevelsUnlock_Mode_3 = 0;
        previousLevelsUnlock_Mode_4 = 0;

        // These sizes set how many levels each mode has in the file. Changing one means changing
        // the matching loop bounds in the writer, the reader and countlevel_unlocks.
        temp_level_mode_1 = new bool[100];
        starCount_mode_1 = new int[100];

        temp_level_mode_2 = new bool[70];
        starCount_mode_2 = new int[70];

        temp_level_mode_3 = new bool[50];
        starCount_mode_3 = new int[50];

        temp_level_mode_4 = new bool[70];
        starCount_mode_4 = new int[70];

        isSaveDataOnServer = false;
        isReadDataFromServerComplete = false;

		// Only the "engine" scene triggers the sign-in prompt at start. Other scenes go straight
		// to the defaults below.
		if(Application.loadedLevelName == "engine")
		{
			// Every Java call wraps the activity class and its static ctx object in using blocks,
			// so the JNI wrappers are disposed right after the call.
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					is_login = jo.Call<bool>("isLogin");
				}
			}
			// Sign-in is only started here. is_login is not queried again in this block, so it
			// keeps the false answer until the next query.
			if(!is_login)
			{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
					{
						using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
						{
							jo.Call("onSignInButtonClicked");
						}
					}
			}
           
		}
		// Creates the four per-mode count keys at 0 if they are absent. countlevel_unlocks
		// rewrites them from the unlock arrays before each save and merge.
		if(!PlayerPrefs.HasKey ("totalLevelsUnlockMode_1_counting"))
		{
			PlayerPrefs.SetInt("totalLevelsUnlockMode_1_counting",0);
		}
		if(!PlayerPrefs.HasKey ("totalLevelsUnlockMode_2_counting"))
		{
			PlayerPrefs.SetInt("totalLevelsUnlockMode_2_counting",0);
		}
		if(!PlayerPrefs.HasKey ("totalLevelsUnlockMode_3_counting"))
		{
			PlayerPrefs.SetInt("totalLevelsUnlockMode_3_counting",0);
		}
		if(!PlayerPrefs.HasKey ("totalLevelsUnlockMode_4_counting"))
		{
			PlayerPrefs.SetInt("totalLevelsUnlockMode_4_counting",0);
		}
		
		
        // Must run before any save. It loads the mode 3 and intro arrays from storage into the
        // fields and creates every missing upgrade and tutorial key, so the writer finds a value
        // for each field it writes.
        chkAllKeys();
        // On a first run isLoadFromServer defaults to true, which blocks the automatic save below
        // and the one in Update.
        if (!PlayerPrefs.HasKey("isLoadFromServer"))
        {
            PlayerPrefsX.SetBool("isLoadFromServer", true);
        }
        // Must be set before the save below, because every file method joins this folder with the
        // file name.
        filePath = Application.persistentDataPath + "/";


        // Saves on start only when isLoadFromServer is stored as false and the player is signed
        // in. IsLogin may open sign-in again here in the "engine" scene.
        if (!PlayerPrefsX.GetBool("isLoadFromServer") && IsLogin())
        {
            saveGameState();
        }
    }


	/// <summary>
	/// Private and with no caller in this class, so it can only run through a name-based call such
	/// as Unity's SendMessage. It runs the full local write and upload.
	/// </summary>
	void Google_Connected_savegame()
	{
		  saveGameState();
	}

	/// <summary>
	/// Reached the same way as the method above. It only sends the load request; the reply is
	/// handled later in Update.
	/// </summary>
	void Google_Connected()
	{
		  OnLoad();
	}

    /// <summary>
    /// Button handler for loading. It queries sign-in, opens sign-in if needed, queries again, and
    /// then IsLogin queries once more. Only a signed-in answer from that last query sends the load
    /// request.
    /// </summary>
    public void LoadingBtn()
    {
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				is_login = jo.Call<bool>("isLogin");
			}
		}
		if(!is_login)
		{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					jo.Call("onSignInButtonClicked");
				}
			}
		}
		// The result of this query is replaced straight away by the IsLogin call below.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				is_login = jo.Call<bool>("isLogin");
			}
		}
			
		if(IsLogin())
		{
            OnLoad();
		}   
    }
    /// <summary>
    /// Button handler for saving. When the player is not signed in nothing is written, not even the
    /// local file.
    /// </summary>
    public void savingBtn()
    {
		if(IsLogin())
		{
			saveGameState();
		}
    }

    /// <summary>
    /// Returns the activity's sign-in state and also stores it in is_login. In the "engine" scene a
    /// false answer starts sign-in and then asks again, so a caller there gets true only if the
    /// activity reports sign-in by the second query.
    /// </summary>
    public bool IsLogin()
    {
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				is_login = jo.Call<bool>("isLogin");
			}
		}
		if(Application.loadedLevelName == "engine")
		{
				
			if(!is_login)
			{
				using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
					{
						using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
						{
							jo.Call("onSignInButtonClicked");
						}
					}
			}
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					is_login = jo.Call<bool>("isLogin");
				}
			}
		}
		return is_login;
    }
    /// <summary>
    /// Polls two flags every frame: a finished cloud load flagged on gamelogic_engine, and a save
    /// request set through isSaveDataOnServer.
    /// </summary>
    void Update()
    {
		if (gamelogic_engine.onloadReturned) {
			// Cleared before processing, so each reply is handled once, even if the merge below
			// throws.
			gamelogic_engine.onloadReturned = false;
                // Only a payload that contains the first section tag is accepted. A null or any
                // other string leaves both the local file and PlayerPrefs as they are.
                if((gamelogic_engine.loadedstring != null)&&(gamelogic_engine.loadedstring.Contains("#TotalLevelUnlock#")))
                {
                    Debug.Log("file contain,,,,,");
                    
                            // The cloud text overwrites the local file before the merge, because
                            // the reader parses the file and not the string. The previous local
                            // file content is gone from this point.
                            saveclouddata();

                        // Merges from the file just written. If that file lacks any section tag
                        // after the first, the tag scan throws EndOfStreamException out of Update.
                        ReadGameDataLocally_island1();
                }
            
        }

        if (isSaveDataOnServer)
        {
            // Consumed before the checks, so a request is dropped, not retried, when the save
            // conditions fail.
            isSaveDataOnServer = false;
            if (!PlayerPrefsX.GetBool("isLoadFromServer")  && IsLogin())
            {
                saveGameState();
            }
        }
    }   

    /// <summary>
    /// Reads the whole save file as text. File.ReadAllText throws if the file does not exist, which
    /// is why saveGameState calls it only after the writer has created the file.
    /// </summary>
    void getFile()
    {
        fileBytes = System.IO.File.ReadAllText(filePath + fileNameLocal + fileExt);
        
    }

    /// <summary>
    /// Reports whether a save file exists at the joined path.
    /// </summary>
    bool CheckLocalSaveFile()
    {
        bool retVal = File.Exists(filePath + fileNameLocal + fileExt);
        return retVal;
    }

    /// <summary>
    /// Used by every tag scan. ReadLine returns null at end of file, and null never equals a tag,
    /// so without this check a scan for a missing tag would keep reading null. Instead it closes
    /// the reader and throws.
    /// </summary>
    private static string ReadLineOrThrow(StreamReader sreader)
    {
        string line = sreader.ReadLine();
        if (line == null)
        {
            sreader.Close();
            throw new EndOfStreamException("Save data ended before the expected section tag.");
        }
        return line;
    }

    /// <summary>
    /// Writes the local file from PlayerPrefs, reads it back into fileBytes, and uploads that text
    /// when the player is signed in. The write comes first, so the uploaded text matches the
    /// current PlayerPrefs state.
    /// </summary>
    public void saveGameState()
    {
        savegameLocally_island1();
        
        getFile();
        // IsLogin may open sign-in in the "engine" scene. When the answer is false, the local file
        // is still updated but nothing is sent.
        if(IsLogin())
        {
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					// Uses the same fixed name string that OnLoad passes to loadGameState,
					// together with the file text and the two trailing arguments shown.
					jo.Call("saveGameState","SupermarketTycoon", fileBytes, null, "saveData");
				}
			}

		}
    }

    /// <summary>
    /// Only sends the load request and returns. Update picks up the result once
    /// gamelogic_engine.onloadReturned becomes true.
    /// </summary>
    public void OnLoad()
    {
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				jo.Call("loadGameState","SupermarketTycoon");
			}
        }
    }
	
	
	
	
	/// <summary>
	/// Overwrites the local file with gamelogic_engine.loadedstring exactly as it is. Update calls
	/// this only after checking that the string holds the first section tag.
	/// </summary>
	public void saveclouddata()
    {
        System.IO.File.WriteAllText(filePath + fileNameLocal + fileExt,gamelogic_engine.loadedstring);
        Debug.Log("in save cloud");
    }

   
    /// <summary>
    /// Rebuilds the whole save file from PlayerPrefs. Each section is a tag line, one line of
    /// comma-terminated values, and an "#end#" line. The reader finds sections by tag in this same
    /// order and reads values by position, so any new value must sit at the same index in both
    /// methods.
    /// </summary>
    public void savegameLocally_island1()
    {
        // The path-only StreamWriter constructor overwrites an existing file, so nothing from the
        // previous file survives this write.
        StreamWriter swriter = new StreamWriter(filePath + fileNameLocal + fileExt);

        // Recounts unlocked levels per mode into the four count keys, so the first section
        // reflects the current unlock arrays.
        countlevel_unlocks(1);
        swriter.WriteLine("#TotalLevelUnlock#");

        // Each value ends with a comma, so splitting the line gives an extra empty element at the
        // end. Counts 12, 5, 3 and 0 produce "12,5,3,0,", which splits into five parts.
        swriter.Write(PlayerPrefs.GetInt("totalLevelsUnlockMode_1_counting") + ",");
        swriter.Write(PlayerPrefs.GetInt("totalLevelsUnlockMode_2_counting") + ",");
        swriter.Write(PlayerPrefs.GetInt("totalLevelsUnlockMode_3_counting") + ",");
        swriter.Write(PlayerPrefs.GetInt("totalLevelsUnlockMode_4_counting") + ",");
        swriter.WriteLine();
        swriter.WriteLine("#end#");


        //Total items bought details
        swriter.WriteLine("#ItemValues#");
        swriter.Write(PlayerPrefs.GetInt("Total_money") + ",");
        swriter.Write(PlayerPrefs.GetInt("Total_gem") + ",");

        // Booleans are written with bool.ToString as "True" or "False", which Convert.ToBoolean
        // parses back during the merge.
        swriter.Write(PlayerPrefsX.GetBool("isCashierHired_byInapp") + ",");
        swriter.Write(PlayerPrefsX.GetBool("isCashierHired") + ",");
        // Written as raw text. A comma inside this string would split it into two fields and shift
        // every later index of this section.
        swriter.Write(PlayerPrefs.GetString("cashierHiring_time") + ",");
        swriter.Write(PlayerPrefs.GetInt("cashier_day_count") + ",");
        
        swriter.Write(PlayerPrefsX.GetBool("home_language_select") + ",");

        swriter.Write(PlayerPrefsX.GetBool("mode2_tutorial") + ",");

        swriter.Write(PlayerPrefs.GetInt("mode2_unlock") + ",");
        swriter.Write(PlayerPrefs.GetInt("mode3_unlock") + ",");
        swriter.Write(PlayerPrefs.GetInt("mode4_unlock") + ",");
        
        swriter.WriteLine();
        swriter.WriteLine("#end#");

        swriter.WriteLine("#Mode1_levelData#");
        // Index 0 is set true before a default is stored, so a player with no stored array gets
        // the first level open. When the key already exists, the field is replaced by the stored
        // array on the next line.
        temp_level_mode_1[0] = true;
        if (!PlayerPrefs.HasKey("mode1_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", temp_level_mode_1);
        temp_level_mode_1 = PlayerPrefsX.GetBoolArray("mode1_level_unlock_key");
        // Writes exactly 100 entries, so the stored array must hold at least 100. The last pass of
        // the loop ends the value line and writes the section end.
        for (int i = 0; i < 100; i++)
        {
            swriter.Write(temp_level_mode_1[i] + ",");
            if (i == (100 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        swriter.WriteLine("#Mode1_levelStar#");
        // A missing star key is stored from the current field, which is all zeros unless it was
        // loaded earlier.
        if (!PlayerPrefs.HasKey("mode1_level_star_key"))
            PlayerPrefsX.SetIntArray("mode1_level_star_key", starCount_mode_1);
        starCount_mode_1 = PlayerPrefsX.GetIntArray("mode1_level_star_key");
        for (int i = 0; i < 100; i++)
        {
            swriter.Write(starCount_mode_1[i] + ",");
            if (i == (100 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        //mode-2
        swriter.WriteLine("#Mode2_levelData#");
        // Mode 2 repeats the same pattern with 70 levels for both flags and stars.
        temp_level_mode_2[0] = true;
        if (!PlayerPrefs.HasKey("mode2_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", temp_level_mode_2);
        temp_level_mode_2 = PlayerPrefsX.GetBoolArray("mode2_level_unlock_key");
        for (int i = 0; i < 70; i++)
        {
            swriter.Write(temp_level_mode_2[i] + ",");
            if (i == (70 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        swriter.WriteLine("#Mode2_levelStar#");
        if (!PlayerPrefs.HasKey("mode2_level_star_key"))
            PlayerPrefsX.SetIntArray("mode2_level_star_key", starCount_mode_2);
        starCount_mode_2 = PlayerPrefsX.GetIntArray("mode2_level_star_key");
        for (int i = 0; i < 70; i++)
        {
            swriter.Write(starCount_mode_2[i] + ",");
            if (i == (70 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        //mode-3
        swriter.WriteLine("#Mode3_levelData#");
        // Mode 3 uses 50 levels. chkAllKeys has normally created both of its keys during Awake.
        temp_level_mode_3[0] = true;
        if (!PlayerPrefs.HasKey("mode3_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_mode_3);
        temp_level_mode_3 = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
        for (int i = 0; i < 50; i++)
        {
            swriter.Write(temp_level_mode_3[i] + ",");
            if (i == (50 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        swriter.WriteLine("#Mode3_levelStar#");
        if (!PlayerPrefs.HasKey("mode3_level_star_key"))
            PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_mode_3);
        starCount_mode_3 = PlayerPrefsX.GetIntArray("mode3_level_star_key");
        for (int i = 0; i < 50; i++)
        {
            swriter.Write(starCount_mode_3[i] + ",");
            if (i == (50 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        //mode-4
        swriter.WriteLine("#Mode4_levelData#");
        // Mode 4 uses 70 levels for both flags and stars.
        temp_level_mode_4[0] = true;
        if (!PlayerPrefs.HasKey("mode4_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode4_level_unlock_key", temp_level_mode_4);
        temp_level_mode_4 = PlayerPrefsX.GetBoolArray("mode4_level_unlock_key");
        for (int i = 0; i < 70; i++)
        {
            swriter.Write(temp_level_mode_4[i] + ",");
            if (i == (70 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        swriter.WriteLine("#Mode4_levelStar#");
        if (!PlayerPrefs.HasKey("mode4_level_star_key"))
            PlayerPrefsX.SetIntArray("mode4_level_star_key", starCount_mode_4);
        starCount_mode_4 = PlayerPrefsX.GetIntArray("mode4_level_star_key");
        for (int i = 0; i < 70; i++)
        {
            swriter.Write(starCount_mode_4[i] + ",");
            if (i == (70 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }



		//food item intro for mode 1
        swriter.WriteLine("#Mode1_food_intro_key#");
        // A missing key stores the zero-filled field as its default, then the stored array is read
        // back. Sixteen entries are written.
        if (!PlayerPrefs.HasKey("food_item_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_intro_key", food_item_intro_key_arr);
        food_item_intro_key_arr = PlayerPrefsX.GetIntArray("food_item_intro_key");
        for (int i = 0; i < 16; i++)
        {
            swriter.Write(food_item_intro_key_arr[i] + ",");
            if (i == (16 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        swriter.WriteLine("#Mode2_food_intro_key#");
        if (!PlayerPrefs.HasKey("food_item_mode2_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_mode2_intro_key", food_item_intro_Mode2_key_arr);
        food_item_intro_Mode2_key_arr = PlayerPrefsX.GetIntArray("food_item_mode2_intro_key");
        for (int i = 0; i < 16; i++)
        {
            swriter.Write(food_item_intro_Mode2_key_arr[i] + ",");
            if (i == (16 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }

        // There is no mode 3 food intro section. The reader likewise goes straight from the mode 2
        // section to this one.
        swriter.WriteLine("#Mode4_food_intro_key#");
        
        if (!PlayerPrefs.HasKey("food_item_mode4_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_mode4_intro_key", food_item_intro_Mode4_key_arr);
        food_item_intro_Mode4_key_arr = PlayerPrefsX.GetIntArray("food_item_mode4_intro_key");
        for (int i = 0; i < 11; i++)
        {
            swriter.Write(food_item_intro_Mode4_key_arr[i] + ",");
            if (i == (11 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");

            }
        }



		// The customer intro section comes after the three food sections and has 15 entries; the
		// reader looks for it at this position.
		swriter.WriteLine("#Mode1_customer_intro_key#");
        if (!PlayerPrefs.HasKey("customer_intro_key"))
            PlayerPrefsX.SetIntArray("customer_intro_key", customer_intro_key_arr);
        customer_intro_key_arr = PlayerPrefsX.GetIntArray("customer_intro_key");
        for (int i = 0; i < 15; i++)
        {
            swriter.Write(customer_intro_key_arr[i] + ",");
            if (i == (15 - 1))
            {
                swriter.WriteLine();
                swriter.WriteLine("#end#");
            }
        }



        // Thirty-three values at indexes 0 to 32: 21 upgrade levels, then seven more integers at
        // 21 to 27, then five tutorial booleans at 28 to 32.
        swriter.WriteLine("#Mode1_ItemValues#");
        swriter.Write(PlayerPrefs.GetInt("microwave_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("bakery_upgrade") + ",");

        swriter.Write(PlayerPrefs.GetInt("chips_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cheese_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("fish_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("dew_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("meat_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("salami_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("icecream_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cabbage_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("pumpkin_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("carrot_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("milk_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("drink_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("juice_upgrade") + ",");

        swriter.Write(PlayerPrefs.GetInt("cleaner_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("basket_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("CCTV_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("AC_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("TV_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("player_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("basket_on_floor_tutorial") + ",");
        swriter.Write(PlayerPrefs.GetInt("submit_score_key") + ",");
        swriter.Write(PlayerPrefs.GetInt("upgrade_tutorial") + ",");
        swriter.Write(PlayerPrefs.GetInt("cabbage_counter_intro") + ",");
        swriter.Write(PlayerPrefs.GetInt("pumpkin_counter_intro") + ",");
        swriter.Write(PlayerPrefs.GetInt("carrot_counter_intro") + ",");


        swriter.Write(PlayerPrefs.GetInt("CCTV_intro_buy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("in_game_tutorial") + ",");
        swriter.Write(PlayerPrefsX.GetBool("first_time_startplay_tutorial") + ",");
        swriter.Write(PlayerPrefsX.GetBool("play_how_tutorial") + ",");

        swriter.Write(PlayerPrefsX.GetBool("bakery_tutorial") + ",");

        swriter.Write(PlayerPrefsX.GetBool("outsider_tutorial") + ",");

        swriter.WriteLine();
        swriter.WriteLine("#end#");

        // Twenty integers at indexes 0 to 19, read back in the same order.
        swriter.WriteLine("#Mode2_ItemValues#");
        swriter.Write(PlayerPrefs.GetInt("doughnut_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cranberry_pie_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cake_pastry_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("chicken_sandwich_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("jar_cake_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("egg_sandwich_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("fruit_cookies_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("tuna_fish_can_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("baguette_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("challah_bread_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("hotdog_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("pastry_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("coffee_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cake_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cleaner2_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("basket2_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("CCTV2_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("AC2_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("TV2_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("player2_upgrade") + ",");
        swriter.WriteLine();
        swriter.WriteLine("#end#");

        // Indexes 0 to 5 hold Food1 to Food6, and 6 to 11 hold room1 to room6. The reader's
        // offsets, such as 5 + i and 14 + 6, depend on this layout, which ends with home_tutorial
        // at index 33.
        swriter.WriteLine("#Mode3_ItemValues#");
        for (int i = 1; i <= 6; i++)
            swriter.Write(PlayerPrefs.GetInt("Food" + (i) + "_upgrade") + ",");

        for (int i = 1; i <= 6; i++)
            swriter.Write(PlayerPrefs.GetInt("room" + (i) + "_upgrade") + ",");

        swriter.Write(PlayerPrefs.GetInt("carpet_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("bench_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("parrot_upgrade") + ",");

        swriter.Write(PlayerPrefs.GetInt("entry_floor_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("painting_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("reception_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("lamp_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("sofa_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("resort_player_upgrade") + ",");


        // Tutorial flags at indexes 21 to 24. Unlike most booleans, the reader copies these only
        // when they are false.
        swriter.Write(PlayerPrefsX.GetBool("isResortTutorial") + ",");
        swriter.Write(PlayerPrefsX.GetBool("isUpgradeTutorial") + ",");
        swriter.Write(PlayerPrefsX.GetBool("isVIPTutorial") + ",");
        swriter.Write(PlayerPrefsX.GetBool("isVIPTutorial_store") + ",");

        swriter.Write(PlayerPrefsX.GetBool("room14_buy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room16_buy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room18_buy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room19_buy") + ",");

        swriter.Write(PlayerPrefsX.GetBool("room14_ready_tobuy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room16_ready_tobuy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room18_ready_tobuy") + ",");
        swriter.Write(PlayerPrefsX.GetBool("room19_ready_tobuy") + ",");

        swriter.Write(PlayerPrefsX.GetBool("home_tutorial") + ",");

        swriter.WriteLine();
        swriter.WriteLine("#end#");

        // Twenty integers at indexes 0 to 19.
        swriter.WriteLine("#Mode4_ItemValues#");
        swriter.Write(PlayerPrefs.GetInt("deo_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("facecream_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("oil_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cloth_cleaner_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("hairgel_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("floor_cleaner_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("detergent_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("facewash_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("handwash_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("perfume_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cream_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("pastry4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("coffee4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cake4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("cleaner4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("basket4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("CCTV4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("AC4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("TV4_upgrade") + ",");
        swriter.Write(PlayerPrefs.GetInt("player4_upgrade") + ",");

        swriter.WriteLine();
        swriter.WriteLine("#end#");

        // Finishes the file before getFile reads it back in saveGameState.
        swriter.Flush();
        swriter.Close();

       Debug.Log("data write Done home_tutorial "+PlayerPrefsX.GetBool("home_tutorial"));
    }

    /// <summary>
    /// Merges the save file into PlayerPrefs section by section, in the order the writer produces
    /// them. Each scan reads forward to its tag, then keeps only the last line before "#end#".
    /// Scalar values merge by rule, level data is copied only when a count test passes, and intro
    /// arrays are copied without any test.
    /// </summary>
    public void ReadGameDataLocally_island1()
    {
        // The reader is opened once and only scans forward, so a section placed before the
        // previous one in the file would never be found.
        StreamReader sreader = new StreamReader(filePath + fileNameLocal + fileExt);
        string tempLine = string.Empty;

        // A missing "#TotalLevelUnlock#" tag makes the scan reach the end of the file, where it
        // closes the reader and throws. The same holds for every tag scan below.
        while (tempLine != "#TotalLevelUnlock#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        string[] AllItemDetails = null;
        // If several lines sit between the tag and "#end#", only the last one is kept. A tag
        // followed directly by "#end#" leaves AllItemDetails null.
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            AllItemDetails = tempLine.Split(",".ToCharArray());
        }

        // Counts from the file. The line "12,5,3,0," yields 12, 5, 3 and 0 for modes 1 to 4.
        previousLevelsUnlock_Mode_1 = Convert.ToInt32(AllItemDetails[0]);
        previousLevelsUnlock_Mode_2 = Convert.ToInt32(AllItemDetails[1]);
        previousLevelsUnlock_Mode_3 = Convert.ToInt32(AllItemDetails[2]);
        // A line with three counts, such as "12,5,3,", splits into four parts, and the fourth part
        // is empty.
        if (AllItemDetails[3] == string.Empty)
        {

            sreader.Close();
            // file_update gives the counts line a mode-4 count of 0 and reads the file again. The
            // second read therefore finds four counts and does not come back here.
            file_update();
            return;
        }
        // Reached only when a fourth count is present. Convert.ToInt32 throws on text that is not
        // a number.
        previousLevelsUnlock_Mode_4 = Convert.ToInt32(AllItemDetails[3]);

        // tempLine now holds "#end#", so this loop reads on until it reaches the next tag.
        while (tempLine != "#ItemValues#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        string[] totalCoinAndGemString1 = null;
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            totalCoinAndGemString1 = tempLine.Split(",".ToCharArray());
        }
        // Money is merged by keeping the larger value. A file value of 500 against a local 800
        // keeps 800, while 900 replaces it. Equal values simply rewrite the same number.
        if (Convert.ToInt32(totalCoinAndGemString1[0]) >= PlayerPrefs.GetInt("Total_money"))
        {
            PlayerPrefs.SetInt("Total_money", Convert.ToInt32(totalCoinAndGemString1[0]));
        }
        if (Convert.ToInt32(totalCoinAndGemString1[1]) >= PlayerPrefs.GetInt("Total_gem"))
        {
            PlayerPrefs.SetInt("Total_gem", Convert.ToInt32(totalCoinAndGemString1[1]));
        }


        // These booleans are copied only when true in the file, so a flag set on either side stays
        // set. A false in the file never clears a local true.
        if (Convert.ToBoolean(totalCoinAndGemString1[2]))
        {
            PlayerPrefsX.SetBool("isCashierHired_byInapp", Convert.ToBoolean(totalCoinAndGemString1[2]));
        }

        if (Convert.ToBoolean(totalCoinAndGemString1[3]))
        {
            PlayerPrefsX.SetBool("isCashierHired", Convert.ToBoolean(totalCoinAndGemString1[3]));
        }
        // The hiring time is taken from the file only while the local value is empty, so any local
        // time wins.
        if (PlayerPrefs.GetString("cashierHiring_time") == string.Empty)
        {
            PlayerPrefs.SetString("cashierHiring_time", totalCoinAndGemString1[4]);
        }

        if (Convert.ToInt32(totalCoinAndGemString1[5]) >= PlayerPrefs.GetInt("cashier_day_count"))
        {
            PlayerPrefs.SetInt("cashier_day_count", Convert.ToInt32(totalCoinAndGemString1[5]));
        }

        if (Convert.ToBoolean(totalCoinAndGemString1[6]))
        {

            PlayerPrefsX.SetBool("home_language_select", Convert.ToBoolean(totalCoinAndGemString1[6]));
        }

        if (Convert.ToBoolean(totalCoinAndGemString1[7]))
        {
            PlayerPrefsX.SetBool("mode2_tutorial", Convert.ToBoolean(totalCoinAndGemString1[7]));

        }

        // Mode unlock values follow the larger-wins rule.
        if (Convert.ToInt32(totalCoinAndGemString1[8]) >= PlayerPrefs.GetInt("mode2_unlock"))
        {

            PlayerPrefs.SetInt("mode2_unlock", Convert.ToInt32(totalCoinAndGemString1[8]));
        }
        if (Convert.ToInt32(totalCoinAndGemString1[9]) >= PlayerPrefs.GetInt("mode3_unlock"))
        {

            PlayerPrefs.SetInt("mode3_unlock", Convert.ToInt32(totalCoinAndGemString1[9]));
        }
        if (Convert.ToInt32(totalCoinAndGemString1[10]) >= PlayerPrefs.GetInt("mode4_unlock"))
        {

            PlayerPrefs.SetInt("mode4_unlock", Convert.ToInt32(totalCoinAndGemString1[10]));
        }


        // Recounts the local unlocks before the comparisons below, so each mode's test uses the
        // current local arrays.
        countlevel_unlocks(1);

        // Mode 1 level data from the file replaces the local data only when the file has at least
        // as many unlocked levels. A file count of 12 against a local 10 copies; 8 against 10
        // skips both mode 1 sections, and the later tag scans read past them.
        if (previousLevelsUnlock_Mode_1 >= PlayerPrefs.GetInt("totalLevelsUnlockMode_1_counting"))
        {
            while (tempLine != "#Mode1_levelData#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }
            string levelString;

            // The array is stored again after each element, so after 100 passes the stored array
            // holds every copied value. The line must have at least 100 parts.
            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 100; j++)
                {
                    temp_level_mode_1[j] = Convert.ToBoolean(levelInfo[j]);
                    PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", temp_level_mode_1);
                }
            }


            while (tempLine != "#Mode1_levelStar#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }

            // Stars are copied under the same test as the unlock flags, so a skipped mode keeps
            // both its local flags and its local stars.
            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 100; j++)
                {
                    starCount_mode_1[j] = Convert.ToInt32(levelInfo[j]);
                    PlayerPrefsX.SetIntArray("mode1_level_star_key", starCount_mode_1);
                }
            }

        }




        // Mode 2 uses the same test, with 70 entries in each section.
        if (previousLevelsUnlock_Mode_2 >= PlayerPrefs.GetInt("totalLevelsUnlockMode_2_counting"))
        {
            while (tempLine != "#Mode2_levelData#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }
            string levelString;
            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 70; j++)
                {
                    temp_level_mode_2[j] = Convert.ToBoolean(levelInfo[j]);
                    PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", temp_level_mode_2);
                }
            }


            while (tempLine != "#Mode2_levelStar#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }

            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 70; j++)
                {
                    starCount_mode_2[j] = Convert.ToInt32(levelInfo[j]);
                    PlayerPrefsX.SetIntArray("mode2_level_star_key", starCount_mode_2);
                }
            }

        }




        // Mode 3 uses the same test, with 50 entries in each section.
        if (previousLevelsUnlock_Mode_3 >= PlayerPrefs.GetInt("totalLevelsUnlockMode_3_counting"))
        {                            //mode-3
            while (tempLine != "#Mode3_levelData#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }
            string levelString;


            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 50; j++)
                {
                    temp_level_mode_3[j] = Convert.ToBoolean(levelInfo[j]);
                    PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_mode_3);
                }
            }


            while (tempLine != "#Mode3_levelStar#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }

            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 50; j++)
                {
                    starCount_mode_3[j] = Convert.ToInt32(levelInfo[j]);
                    PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_mode_3);
                }
            }

        }



        // Mode 4 uses the same test, with 70 entries in each section.
        if (previousLevelsUnlock_Mode_4 >= PlayerPrefs.GetInt("totalLevelsUnlockMode_4_counting"))
        {                            //mode-4	
            while (tempLine != "#Mode4_levelData#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }
            string levelString;

            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 70; j++)
                {
                    temp_level_mode_4[j] = Convert.ToBoolean(levelInfo[j]);
                    PlayerPrefsX.SetBoolArray("mode4_level_unlock_key", temp_level_mode_4);
                }
            }


            while (tempLine != "#Mode4_levelStar#")
            {
                tempLine = ReadLineOrThrow(sreader);
            }

            while ((tempLine = sreader.ReadLine()) != "#end#")
            {


                levelString = tempLine;
                string[] levelInfo = levelString.Split(",".ToCharArray());

                for (int j = 0; j < 70; j++)
                {
                    starCount_mode_4[j] = Convert.ToInt32(levelInfo[j]);
                    PlayerPrefsX.SetIntArray("mode4_level_star_key", starCount_mode_4);
                }
            }
        }

        // Intro arrays are copied without comparison, so the file's values replace the local ones
        // every time. The line must hold at least 16 parts.
        while (tempLine != "#Mode1_food_intro_key#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            string[] food_item_intro_Mode1_key_String = tempLine.Split(",".ToCharArray());

            for (int i = 0; i < 16; i++)
            {
                food_item_intro_key_arr[i] = Convert.ToInt32(food_item_intro_Mode1_key_String[i]);
                PlayerPrefsX.SetIntArray("food_item_intro_key", food_item_intro_key_arr);

            }
        }


        // Mode 2 food intro state, 16 entries, copied without comparison.
        while (tempLine != "#Mode2_food_intro_key#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            string[] food_item_intro_mode2_key_String = tempLine.Split(",".ToCharArray());

            for (int i = 0; i < 16; i++)
            {
                food_item_intro_Mode2_key_arr[i] = Convert.ToInt32(food_item_intro_mode2_key_String[i]);
                PlayerPrefsX.SetIntArray("food_item_mode2_intro_key", food_item_intro_Mode2_key_arr);

            }
        }


        // Mode 4 food intro state, 11 entries, copied without comparison.
        while (tempLine != "#Mode4_food_intro_key#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            string[] food_item_intro_mode4_key_String = tempLine.Split(",".ToCharArray());

            for (int i = 0; i < 11; i++)
            {
                food_item_intro_Mode4_key_arr[i] = Convert.ToInt32(food_item_intro_mode4_key_String[i]);
                PlayerPrefsX.SetIntArray("food_item_mode4_intro_key", food_item_intro_Mode4_key_arr);

            }
        }

		// Customer intro state, 15 entries, also copied without comparison.
		while (tempLine != "#Mode1_customer_intro_key#")
		{

			tempLine = ReadLineOrThrow(sreader);
		}
		while ((tempLine = sreader.ReadLine()) != "#end#")
		{
			string[] customer_intro_key_String = tempLine.Split(",".ToCharArray());

			for (int i = 0; i < 15; i++)
			{
				customer_intro_key_arr[i] = Convert.ToInt32( customer_intro_key_String[i]);
				PlayerPrefsX.SetIntArray("customer_intro_key",customer_intro_key_arr);

			}
		}


        while (tempLine != "#Mode1_ItemValues#")
        {

            tempLine = ReadLineOrThrow(sreader);
        }
        // The same variable is reused for each item section and is reset to null before each read.
        string[] upgradeString4 = null;
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            upgradeString4 = tempLine.Split(",".ToCharArray());
        }
        // Each upgrade level follows the larger-wins rule, index by index in the writer's order.
        if (Convert.ToInt32(upgradeString4[0]) >= PlayerPrefs.GetInt("microwave_upgrade"))
        {
            PlayerPrefs.SetInt("microwave_upgrade", Convert.ToInt32(upgradeString4[0]));
        }
        if (Convert.ToInt32(upgradeString4[1]) >= PlayerPrefs.GetInt("bakery_upgrade"))
        {
            PlayerPrefs.SetInt("bakery_upgrade", Convert.ToInt32(upgradeString4[1]));
        }

        if (Convert.ToInt32(upgradeString4[2]) >= PlayerPrefs.GetInt("chips_upgrade"))
        {
            PlayerPrefs.SetInt("chips_upgrade", Convert.ToInt32(upgradeString4[2]));
        }
        if (Convert.ToInt32(upgradeString4[3]) >= PlayerPrefs.GetInt("cheese_upgrade"))
        {
            PlayerPrefs.SetInt("cheese_upgrade", Convert.ToInt32(upgradeString4[3]));
        }
        if (Convert.ToInt32(upgradeString4[4]) >= PlayerPrefs.GetInt("fish_upgrade"))
        {
            PlayerPrefs.SetInt("fish_upgrade", Convert.ToInt32(upgradeString4[4]));
        }
        if (Convert.ToInt32(upgradeString4[5]) >= PlayerPrefs.GetInt("dew_upgrade"))
        {
            PlayerPrefs.SetInt("dew_upgrade", Convert.ToInt32(upgradeString4[5]));
        }
        if (Convert.ToInt32(upgradeString4[6]) >= PlayerPrefs.GetInt("meat_upgrade"))
        {
            PlayerPrefs.SetInt("meat_upgrade", Convert.ToInt32(upgradeString4[6]));
        }
        if (Convert.ToInt32(upgradeString4[7]) >= PlayerPrefs.GetInt("salami_upgrade"))
        {
            PlayerPrefs.SetInt("salami_upgrade", Convert.ToInt32(upgradeString4[7]));
        }
        if (Convert.ToInt32(upgradeString4[8]) >= PlayerPrefs.GetInt("icecream_upgrade"))
        {
            PlayerPrefs.SetInt("icecream_upgrade", Convert.ToInt32(upgradeString4[8]));
        }
        if (Convert.ToInt32(upgradeString4[9]) >= PlayerPrefs.GetInt("cabbage_upgrade"))
        {
            PlayerPrefs.SetInt("cabbage_upgrade", Convert.ToInt32(upgradeString4[9]));
        }
        if (Convert.ToInt32(upgradeString4[10]) >= PlayerPrefs.GetInt("pumpkin_upgrade"))
        {
            PlayerPrefs.SetInt("pumpkin_upgrade", Convert.ToInt32(upgradeString4[10]));
        }
        if (Convert.ToInt32(upgradeString4[11]) >= PlayerPrefs.GetInt("carrot_upgrade"))
        {
            PlayerPrefs.SetInt("carrot_upgrade", Convert.ToInt32(upgradeString4[11]));
        }
        if (Convert.ToInt32(upgradeString4[12]) >= PlayerPrefs.GetInt("milk_upgrade"))
        {
            PlayerPrefs.SetInt("milk_upgrade", Convert.ToInt32(upgradeString4[12]));
        }
        if (Convert.ToInt32(upgradeString4[13]) >= PlayerPrefs.GetInt("drink_upgrade"))
        {
            PlayerPrefs.SetInt("drink_upgrade", Convert.ToInt32(upgradeString4[13]));
        }
        if (Convert.ToInt32(upgradeString4[14]) >= PlayerPrefs.GetInt("juice_upgrade"))
        {
            PlayerPrefs.SetInt("juice_upgrade", Convert.ToInt32(upgradeString4[14]));
        }

        if (Convert.ToInt32(upgradeString4[15]) >= PlayerPrefs.GetInt("cleaner_upgrade"))
        {
            PlayerPrefs.SetInt("cleaner_upgrade", Convert.ToInt32(upgradeString4[15]));
        }
        if (Convert.ToInt32(upgradeString4[16]) >= PlayerPrefs.GetInt("basket_upgrade"))
        {
            PlayerPrefs.SetInt("basket_upgrade", Convert.ToInt32(upgradeString4[16]));
        }

        if (Convert.ToInt32(upgradeString4[17]) >= PlayerPrefs.GetInt("CCTV_upgrade"))
        {
            PlayerPrefs.SetInt("CCTV_upgrade", Convert.ToInt32(upgradeString4[17]));
        }
        if (Convert.ToInt32(upgradeString4[18]) >= PlayerPrefs.GetInt("AC_upgrade"))
        {
            PlayerPrefs.SetInt("AC_upgrade", Convert.ToInt32(upgradeString4[18]));
        }
        if (Convert.ToInt32(upgradeString4[19]) >= PlayerPrefs.GetInt("TV_upgrade"))
        {
            PlayerPrefs.SetInt("TV_upgrade", Convert.ToInt32(upgradeString4[19]));
        }

        if (Convert.ToInt32(upgradeString4[20]) >= PlayerPrefs.GetInt("player_upgrade"))
        {
            PlayerPrefs.SetInt("player_upgrade", Convert.ToInt32(upgradeString4[20]));
        }


        // The counters at indexes 21 to 27 are merged as integers in the same way.
        if (Convert.ToInt32(upgradeString4[21]) >= PlayerPrefs.GetInt("basket_on_floor_tutorial"))
        {
            PlayerPrefs.SetInt("basket_on_floor_tutorial", Convert.ToInt32(upgradeString4[21]));
        }
        if (Convert.ToInt32(upgradeString4[22]) >= PlayerPrefs.GetInt("submit_score_key"))
        {
            PlayerPrefs.SetInt("submit_score_key", Convert.ToInt32(upgradeString4[22]));
        }
        if (Convert.ToInt32(upgradeString4[23]) >= PlayerPrefs.GetInt("upgrade_tutorial"))
        {
            PlayerPrefs.SetInt("upgrade_tutorial", Convert.ToInt32(upgradeString4[23]));
        }

        if (Convert.ToInt32(upgradeString4[24]) >= PlayerPrefs.GetInt("cabbage_counter_intro"))
        {
            PlayerPrefs.SetInt("cabbage_counter_intro", Convert.ToInt32(upgradeString4[24]));
        }
        if (Convert.ToInt32(upgradeString4[25]) >= PlayerPrefs.GetInt("pumpkin_counter_intro"))
        {
            PlayerPrefs.SetInt("pumpkin_counter_intro", Convert.ToInt32(upgradeString4[25]));
        }
        if (Convert.ToInt32(upgradeString4[26]) >= PlayerPrefs.GetInt("carrot_counter_intro"))
        {
            PlayerPrefs.SetInt("carrot_counter_intro", Convert.ToInt32(upgradeString4[26]));
        }
        if (Convert.ToInt32(upgradeString4[27]) >= PlayerPrefs.GetInt("CCTV_intro_buy"))
        {
            PlayerPrefs.SetInt("CCTV_intro_buy", Convert.ToInt32(upgradeString4[27]));
        }
        // The booleans at indexes 28 to 32 are copied only when true.
        if (Convert.ToBoolean(upgradeString4[28]) )
        {
            PlayerPrefsX.SetBool("in_game_tutorial", Convert.ToBoolean(upgradeString4[28]));
        }
        if (Convert.ToBoolean(upgradeString4[29]))
        {
            PlayerPrefsX.SetBool("first_time_startplay_tutorial", Convert.ToBoolean(upgradeString4[29]));
        }

        if (Convert.ToBoolean(upgradeString4[30]) )
        {
            PlayerPrefsX.SetBool("play_how_tutorial", Convert.ToBoolean(upgradeString4[30]));
        }

        if (Convert.ToBoolean(upgradeString4[31]) )
        {
            PlayerPrefsX.SetBool("bakery_tutorial", Convert.ToBoolean(upgradeString4[31]));
        }

        if (Convert.ToBoolean(upgradeString4[32]) )
        {
            
            PlayerPrefsX.SetBool("outsider_tutorial", Convert.ToBoolean(upgradeString4[32]));
        }



        while (tempLine != "#Mode2_ItemValues#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        upgradeString4 = null;
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            upgradeString4 = tempLine.Split(",".ToCharArray());
        }
        // Mode 2 upgrades at indexes 0 to 19; the larger value wins.
        if (Convert.ToInt32(upgradeString4[0]) >= PlayerPrefs.GetInt("doughnut_upgrade"))
        {
            PlayerPrefs.SetInt("doughnut_upgrade", Convert.ToInt32(upgradeString4[0]));
        }
        if (Convert.ToInt32(upgradeString4[1]) >= PlayerPrefs.GetInt("cranberry_pie_upgrade"))
        {
            PlayerPrefs.SetInt("cranberry_pie_upgrade", Convert.ToInt32(upgradeString4[1]));
        }
        if (Convert.ToInt32(upgradeString4[2]) >= PlayerPrefs.GetInt("cake_pastry_upgrade"))
        {
            PlayerPrefs.SetInt("cake_pastry_upgrade", Convert.ToInt32(upgradeString4[2]));
        }
        if (Convert.ToInt32(upgradeString4[3]) >= PlayerPrefs.GetInt("chicken_sandwich_upgrade"))
        {
            PlayerPrefs.SetInt("chicken_sandwich_upgrade", Convert.ToInt32(upgradeString4[3]));
        }
        if (Convert.ToInt32(upgradeString4[4]) >= PlayerPrefs.GetInt("jar_cake_upgrade"))
        {
            PlayerPrefs.SetInt("jar_cake_upgrade", Convert.ToInt32(upgradeString4[4]));
        }
        if (Convert.ToInt32(upgradeString4[5]) >= PlayerPrefs.GetInt("egg_sandwich_upgrade"))
        {
            PlayerPrefs.SetInt("egg_sandwich_upgrade", Convert.ToInt32(upgradeString4[5]));
        }
        if (Convert.ToInt32(upgradeString4[6]) >= PlayerPrefs.GetInt("fruit_cookies_upgrade"))
        {
            PlayerPrefs.SetInt("fruit_cookies_upgrade", Convert.ToInt32(upgradeString4[6]));
        }
        if (Convert.ToInt32(upgradeString4[7]) >= PlayerPrefs.GetInt("tuna_fish_can_upgrade"))
        {
            PlayerPrefs.SetInt("tuna_fish_can_upgrade", Convert.ToInt32(upgradeString4[7]));
        }
        if (Convert.ToInt32(upgradeString4[8]) >= PlayerPrefs.GetInt("baguette_upgrade"))
        {
            PlayerPrefs.SetInt("baguette_upgrade", Convert.ToInt32(upgradeString4[8]));
        }
        if (Convert.ToInt32(upgradeString4[9]) >= PlayerPrefs.GetInt("challah_bread_upgrade"))
        {
            PlayerPrefs.SetInt("challah_bread_upgrade", Convert.ToInt32(upgradeString4[9]));
        }
        if (Convert.ToInt32(upgradeString4[10]) >= PlayerPrefs.GetInt("hotdog_upgrade"))
        {
            PlayerPrefs.SetInt("hotdog_upgrade", Convert.ToInt32(upgradeString4[10]));
        }
        if (Convert.ToInt32(upgradeString4[11]) >= PlayerPrefs.GetInt("pastry_upgrade"))
        {
            PlayerPrefs.SetInt("pastry_upgrade", Convert.ToInt32(upgradeString4[11]));
        }
        if (Convert.ToInt32(upgradeString4[12]) >= PlayerPrefs.GetInt("coffee_upgrade"))
        {
            PlayerPrefs.SetInt("coffee_upgrade", Convert.ToInt32(upgradeString4[12]));
        }
        if (Convert.ToInt32(upgradeString4[13]) >= PlayerPrefs.GetInt("cake_upgrade"))
        {
            PlayerPrefs.SetInt("cake_upgrade", Convert.ToInt32(upgradeString4[13]));
        }
        if (Convert.ToInt32(upgradeString4[14]) >= PlayerPrefs.GetInt("cleaner2_upgrade"))
        {
            PlayerPrefs.SetInt("cleaner2_upgrade", Convert.ToInt32(upgradeString4[14]));
        }
        if (Convert.ToInt32(upgradeString4[15]) >= PlayerPrefs.GetInt("basket2_upgrade"))
        {
            PlayerPrefs.SetInt("basket2_upgrade", Convert.ToInt32(upgradeString4[15]));
        }
        if (Convert.ToInt32(upgradeString4[16]) >= PlayerPrefs.GetInt("CCTV2_upgrade"))
        {
            PlayerPrefs.SetInt("CCTV2_upgrade", Convert.ToInt32(upgradeString4[16]));
        }
        if (Convert.ToInt32(upgradeString4[17]) >= PlayerPrefs.GetInt("AC2_upgrade"))
        {
            PlayerPrefs.SetInt("AC2_upgrade", Convert.ToInt32(upgradeString4[17]));
        }
        if (Convert.ToInt32(upgradeString4[18]) >= PlayerPrefs.GetInt("TV2_upgrade"))
        {
            PlayerPrefs.SetInt("TV2_upgrade", Convert.ToInt32(upgradeString4[18]));
        }
        if (Convert.ToInt32(upgradeString4[19]) >= PlayerPrefs.GetInt("player2_upgrade"))
        {
            PlayerPrefs.SetInt("player2_upgrade", Convert.ToInt32(upgradeString4[19]));
        }




        while (tempLine != "#Mode3_ItemValues#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        upgradeString4 = null;
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            upgradeString4 = tempLine.Split(",".ToCharArray());
        }

        // Food1 to Food6 sit at indexes 0 to 5, so index i maps to the key for Food(i + 1).
        for (int i = 0; i < 6; i++)
        {
            if (Convert.ToInt32(upgradeString4[i]) >= PlayerPrefs.GetInt("Food" + (i + 1) + "_upgrade"))
            {
                PlayerPrefs.SetInt("Food" + (i + 1) + "_upgrade", Convert.ToInt32(upgradeString4[i]));
            }
        }

        // room i is read from index 5 + i, so room1 is at 6 and room6 is at 11.
        for (int i = 1; i <= 6; i++)
        {
            if (Convert.ToInt32(upgradeString4[5 + i]) >= PlayerPrefs.GetInt("room" + (i) + "_upgrade"))
            {
                PlayerPrefs.SetInt("room" + (i) + "_upgrade", Convert.ToInt32(upgradeString4[5 + i]));
            }
        }

        // The remaining offsets are written as n + 6, covering carpet at 12 through resort_player
        // at 20.
        if (Convert.ToInt32(upgradeString4[6 + 6]) >= PlayerPrefs.GetInt("carpet_upgrade"))
        {
            PlayerPrefs.SetInt("carpet_upgrade", Convert.ToInt32(upgradeString4[6 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[7 + 6]) >= PlayerPrefs.GetInt("bench_upgrade"))
        {
            PlayerPrefs.SetInt("bench_upgrade", Convert.ToInt32(upgradeString4[7 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[8 + 6]) >= PlayerPrefs.GetInt("parrot_upgrade"))
        {
            PlayerPrefs.SetInt("parrot_upgrade", Convert.ToInt32(upgradeString4[8 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[9 + 6]) >= PlayerPrefs.GetInt("entry_floor_upgrade"))
        {
            PlayerPrefs.SetInt("entry_floor_upgrade", Convert.ToInt32(upgradeString4[9 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[10 + 6]) >= PlayerPrefs.GetInt("painting_upgrade"))
        {
            PlayerPrefs.SetInt("painting_upgrade", Convert.ToInt32(upgradeString4[10 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[11 + 6]) >= PlayerPrefs.GetInt("reception_upgrade"))
        {
            PlayerPrefs.SetInt("reception_upgrade", Convert.ToInt32(upgradeString4[11 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[12 + 6]) >= PlayerPrefs.GetInt("lamp_upgrade"))
        {
            PlayerPrefs.SetInt("lamp_upgrade", Convert.ToInt32(upgradeString4[12 + 6]));
        }
        if (Convert.ToInt32(upgradeString4[13 + 6]) >= PlayerPrefs.GetInt("sofa_upgrade"))
        {
            PlayerPrefs.SetInt("sofa_upgrade", Convert.ToInt32(upgradeString4[13 + 6]));
        }

        if (Convert.ToInt32(upgradeString4[14 + 6]) >= PlayerPrefs.GetInt("resort_player_upgrade"))
        {
            PlayerPrefs.SetInt("resort_player_upgrade", Convert.ToInt32(upgradeString4[14 + 6]));
        }

        // These four flags are copied only when the file holds false, the opposite of the other
        // booleans. A false in the file clears a local true, while a true in the file changes
        // nothing.
        if (!Convert.ToBoolean(upgradeString4[15 + 6]))
        {
            PlayerPrefsX.SetBool("isResortTutorial", Convert.ToBoolean(upgradeString4[15 + 6]));
        }
        if (!Convert.ToBoolean(upgradeString4[16 + 6]))
        {
            PlayerPrefsX.SetBool("isUpgradeTutorial", Convert.ToBoolean(upgradeString4[16 + 6]));
        }
        if (!Convert.ToBoolean(upgradeString4[17 + 6]))
        {
            PlayerPrefsX.SetBool("isVIPTutorial", Convert.ToBoolean(upgradeString4[17 + 6]));
        }
        if (!Convert.ToBoolean(upgradeString4[18 + 6]))
        {
            PlayerPrefsX.SetBool("isVIPTutorial_store", Convert.ToBoolean(upgradeString4[18 + 6]));
        }

        // Room purchase flags at indexes 25 to 28 and ready flags at 29 to 32 are copied only when
        // true.
        if (Convert.ToBoolean(upgradeString4[19 + 6]))
        {
            PlayerPrefsX.SetBool("room14_buy", Convert.ToBoolean(upgradeString4[19 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[20 + 6]))
        {
            PlayerPrefsX.SetBool("room16_buy", Convert.ToBoolean(upgradeString4[20 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[21 + 6]))
        {
            PlayerPrefsX.SetBool("room18_buy", Convert.ToBoolean(upgradeString4[21 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[22 + 6]))
        {
            PlayerPrefsX.SetBool("room19_buy", Convert.ToBoolean(upgradeString4[22 + 6]));
        }

        if (Convert.ToBoolean(upgradeString4[23 + 6]))
        {
            PlayerPrefsX.SetBool("room14_ready_tobuy", Convert.ToBoolean(upgradeString4[23 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[24 + 6]))
        {
            PlayerPrefsX.SetBool("room16_ready_tobuy", Convert.ToBoolean(upgradeString4[24 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[25 + 6]))
        {
            PlayerPrefsX.SetBool("room18_ready_tobuy", Convert.ToBoolean(upgradeString4[25 + 6]));
        }
        if (Convert.ToBoolean(upgradeString4[26 + 6]))
        {
            PlayerPrefsX.SetBool("room19_ready_tobuy", Convert.ToBoolean(upgradeString4[26 + 6]));
        }


        // home_tutorial at index 33 is the last field of this section.
        if (Convert.ToBoolean(upgradeString4[27 + 6]))
        {
            PlayerPrefsX.SetBool("home_tutorial", Convert.ToBoolean(upgradeString4[27 + 6]));
        }



        while (tempLine != "#Mode4_ItemValues#")
        {
            tempLine = ReadLineOrThrow(sreader);
        }
        upgradeString4 = null;
        while ((tempLine = sreader.ReadLine()) != "#end#")
        {
            upgradeString4 = tempLine.Split(",".ToCharArray());
        }
        // The reader closes after the last section. The values are already in upgradeString4, so
        // the rest needs no file access.
        sreader.Close();
        // Mode 4 upgrades at indexes 0 to 19; the larger value wins.
        if (Convert.ToInt32(upgradeString4[0]) >= PlayerPrefs.GetInt("deo_upgrade"))
        {
            PlayerPrefs.SetInt("deo_upgrade", Convert.ToInt32(upgradeString4[0]));
        }
        if (Convert.ToInt32(upgradeString4[1]) >= PlayerPrefs.GetInt("facecream_upgrade"))
        {
            PlayerPrefs.SetInt("facecream_upgrade", Convert.ToInt32(upgradeString4[1]));
        }
        if (Convert.ToInt32(upgradeString4[2]) >= PlayerPrefs.GetInt("oil_upgrade"))
        {
            PlayerPrefs.SetInt("oil_upgrade", Convert.ToInt32(upgradeString4[2]));
        }
        if (Convert.ToInt32(upgradeString4[3]) >= PlayerPrefs.GetInt("cloth_cleaner_upgrade"))
        {
            PlayerPrefs.SetInt("cloth_cleaner_upgrade", Convert.ToInt32(upgradeString4[3]));
        }
        if (Convert.ToInt32(upgradeString4[4]) >= PlayerPrefs.GetInt("hairgel_upgrade"))
        {
            PlayerPrefs.SetInt("hairgel_upgrade", Convert.ToInt32(upgradeString4[4]));
        }
        if (Convert.ToInt32(upgradeString4[5]) >= PlayerPrefs.GetInt("floor_cleaner_upgrade"))
        {
            PlayerPrefs.SetInt("floor_cleaner_upgrade", Convert.ToInt32(upgradeString4[5]));
        }
        if (Convert.ToInt32(upgradeString4[6]) >= PlayerPrefs.GetInt("detergent_upgrade"))
        {
            PlayerPrefs.SetInt("detergent_upgrade", Convert.ToInt32(upgradeString4[6]));
        }
        if (Convert.ToInt32(upgradeString4[7]) >= PlayerPrefs.GetInt("facewash_upgrade"))
        {
            PlayerPrefs.SetInt("facewash_upgrade", Convert.ToInt32(upgradeString4[7]));
        }
        if (Convert.ToInt32(upgradeString4[8]) >= PlayerPrefs.GetInt("handwash_upgrade"))
        {
            PlayerPrefs.SetInt("handwash_upgrade", Convert.ToInt32(upgradeString4[8]));
        }
        if (Convert.ToInt32(upgradeString4[9]) >= PlayerPrefs.GetInt("perfume_upgrade"))
        {
            PlayerPrefs.SetInt("perfume_upgrade", Convert.ToInt32(upgradeString4[9]));
        }
        if (Convert.ToInt32(upgradeString4[10]) >= PlayerPrefs.GetInt("cream_upgrade"))
        {
            PlayerPrefs.SetInt("cream_upgrade", Convert.ToInt32(upgradeString4[10]));
        }
        if (Convert.ToInt32(upgradeString4[11]) >= PlayerPrefs.GetInt("pastry4_upgrade"))
        {
            PlayerPrefs.SetInt("pastry4_upgrade", Convert.ToInt32(upgradeString4[11]));
        }
        if (Convert.ToInt32(upgradeString4[12]) >= PlayerPrefs.GetInt("coffee4_upgrade"))
        {
            PlayerPrefs.SetInt("coffee4_upgrade", Convert.ToInt32(upgradeString4[12]));
        }
        if (Convert.ToInt32(upgradeString4[13]) >= PlayerPrefs.GetInt("cake4_upgrade"))
        {
            PlayerPrefs.SetInt("cake4_upgrade", Convert.ToInt32(upgradeString4[13]));
        }
        if (Convert.ToInt32(upgradeString4[14]) >= PlayerPrefs.GetInt("cleaner4_upgrade"))
        {
            PlayerPrefs.SetInt("cleaner4_upgrade", Convert.ToInt32(upgradeString4[14]));
        }
        if (Convert.ToInt32(upgradeString4[15]) >= PlayerPrefs.GetInt("basket4_upgrade"))
        {
            PlayerPrefs.SetInt("basket4_upgrade", Convert.ToInt32(upgradeString4[15]));
        }
        if (Convert.ToInt32(upgradeString4[16]) >= PlayerPrefs.GetInt("CCTV4_upgrade"))
        {
            PlayerPrefs.SetInt("CCTV4_upgrade", Convert.ToInt32(upgradeString4[16]));
        }
        if (Convert.ToInt32(upgradeString4[17]) >= PlayerPrefs.GetInt("AC4_upgrade"))
        {
            PlayerPrefs.SetInt("AC4_upgrade", Convert.ToInt32(upgradeString4[17]));
        }
        if (Convert.ToInt32(upgradeString4[18]) >= PlayerPrefs.GetInt("TV4_upgrade"))
        {
            PlayerPrefs.SetInt("TV4_upgrade", Convert.ToInt32(upgradeString4[18]));
        }
        if (Convert.ToInt32(upgradeString4[19]) >= PlayerPrefs.GetInt("player4_upgrade"))
        {
            PlayerPrefs.SetInt("player4_upgrade", Convert.ToInt32(upgradeString4[19]));
        }


        // Reloading the home scene restarts it with the merged PlayerPrefs. Other scenes are not
        // reloaded.
        if (Application.loadedLevelName == "home")
        {
            Application.LoadLevel("home");
        }

    }




    /// <summary>
    /// Creates every missing key with its default, and loads the mode 3 and intro arrays into the
    /// fields when they are stored. Keys that already exist keep their values.
    /// </summary>
    void chkAllKeys()
    {

        // Index 0 is set on the field before it may be stored as the default. When the key exists,
        // the stored array replaces the field instead.
        temp_level_mode_3[0] = true;
        if (!PlayerPrefs.HasKey("mode3_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_mode_3);
        else
            temp_level_mode_3 = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");


        if (!PlayerPrefs.HasKey("mode3_level_star_key"))
            PlayerPrefsX.SetIntArray("mode3_level_star_key", starCount_mode_3);
        else
            starCount_mode_3 = PlayerPrefsX.GetIntArray("mode3_level_star_key");


        // Starting money and gems for a save with no stored values.
        if (!PlayerPrefs.HasKey("Total_money"))
            PlayerPrefs.SetInt("Total_money", 1300);

        if (!PlayerPrefs.HasKey("Total_gem"))
            PlayerPrefs.SetInt("Total_gem", 10);

        // Cashier state starts as not hired with an empty hiring time, which the merge later fills
        // from the file.
        if (!PlayerPrefs.HasKey("isCashierHired_byInapp"))
            PlayerPrefsX.SetBool("isCashierHired_byInapp", false);

        if (!PlayerPrefs.HasKey("isCashierHired"))
            PlayerPrefsX.SetBool("isCashierHired", false);

        if (!PlayerPrefs.HasKey("cashierHiring_time"))
            PlayerPrefs.SetString("cashierHiring_time", string.Empty);

        if (!PlayerPrefs.HasKey("cashier_day_count"))
            PlayerPrefs.SetInt("cashier_day_count", 0);

        // Upgrade levels start at 1 and tutorial counters start at 0 throughout this method.
        for (int i = 1; i <= 5; i++)
            if (!PlayerPrefs.HasKey("Food" + (i) + "_upgrade"))
                PlayerPrefs.SetInt("Food" + (i) + "_upgrade", 1);


        for (int i = 1; i <= 6; i++)
            if (!PlayerPrefs.HasKey("room" + (i) + "_upgrade"))
                PlayerPrefs.SetInt("room" + (i) + "_upgrade", 1);


        if (!PlayerPrefs.HasKey("carpet_upgrade"))
            PlayerPrefs.SetInt("carpet_upgrade", 1);

        if (!PlayerPrefs.HasKey("bench_upgrade"))
            PlayerPrefs.SetInt("bench_upgrade", 1);

        if (!PlayerPrefs.HasKey("parrot_upgrade"))
            PlayerPrefs.SetInt("parrot_upgrade", 1);
        // These mode 3 tutorial flags default to true, the state that the merge can later clear
        // from a file holding false.
        if (!PlayerPrefs.HasKey("isVIPTutorial"))
            PlayerPrefsX.SetBool("isVIPTutorial", true);
        if (!PlayerPrefs.HasKey("isVIPTutorial_store"))
            PlayerPrefsX.SetBool("isVIPTutorial_store", true);

        if (!PlayerPrefs.HasKey("entry_floor_upgrade"))
            PlayerPrefs.SetInt("entry_floor_upgrade", 1);
        if (!PlayerPrefs.HasKey("painting_upgrade"))
            PlayerPrefs.SetInt("painting_upgrade", 1);
        if (!PlayerPrefs.HasKey("reception_upgrade"))
            PlayerPrefs.SetInt("reception_upgrade", 1);
        if (!PlayerPrefs.HasKey("lamp_upgrade"))
            PlayerPrefs.SetInt("lamp_upgrade", 1);
        if (!PlayerPrefs.HasKey("sofa_upgrade"))
            PlayerPrefs.SetInt("sofa_upgrade", 1);
        if (!PlayerPrefs.HasKey("resort_player_upgrade"))
            PlayerPrefs.SetInt("resort_player_upgrade", 1);


        if (!PlayerPrefs.HasKey("isResortTutorial"))
            PlayerPrefsX.SetBool("isResortTutorial", true);
        if (!PlayerPrefs.HasKey("isUpgradeTutorial"))
            PlayerPrefsX.SetBool("isUpgradeTutorial", true);


        // Room purchase and ready flags start false.
        if (!PlayerPrefs.HasKey("room14_buy"))
            PlayerPrefsX.SetBool("room14_buy", false);

        if (!PlayerPrefs.HasKey("room16_buy"))
            PlayerPrefsX.SetBool("room16_buy", false);

        if (!PlayerPrefs.HasKey("room18_buy"))
            PlayerPrefsX.SetBool("room18_buy", false);

        if (!PlayerPrefs.HasKey("room19_buy"))
            PlayerPrefsX.SetBool("room19_buy", false);

        if (!PlayerPrefs.HasKey("room14_ready_tobuy"))
            PlayerPrefsX.SetBool("room14_ready_tobuy", false);

        if (!PlayerPrefs.HasKey("room16_ready_tobuy"))
            PlayerPrefsX.SetBool("room16_ready_tobuy", false);

        if (!PlayerPrefs.HasKey("room18_ready_tobuy"))
            PlayerPrefsX.SetBool("room18_ready_tobuy", false);

        if (!PlayerPrefs.HasKey("room19_ready_tobuy"))
            PlayerPrefsX.SetBool("room19_ready_tobuy", false);

        if (!PlayerPrefs.HasKey("home_tutorial"))
            PlayerPrefsX.SetBool("home_tutorial", false);


        if (!PlayerPrefs.HasKey("home_language_select"))
            PlayerPrefsX.SetBool("home_language_select", false);

        if (!PlayerPrefs.HasKey("mode2_tutorial"))
            PlayerPrefsX.SetBool("mode2_tutorial", false);


        // Mode unlock values start at 0.
        if (!PlayerPrefs.HasKey("mode2_unlock"))
            PlayerPrefs.SetInt("mode2_unlock", 0);

        if (!PlayerPrefs.HasKey("mode3_unlock"))
            PlayerPrefs.SetInt("mode3_unlock", 0);

        if (!PlayerPrefs.HasKey("mode4_unlock"))
            PlayerPrefs.SetInt("mode4_unlock", 0);

        //upgrade levels of all items in mode 1

        if (!PlayerPrefs.HasKey("microwave_upgrade"))
            PlayerPrefs.SetInt("microwave_upgrade", 1);

        if (!PlayerPrefs.HasKey("bakery_upgrade"))
            PlayerPrefs.SetInt("bakery_upgrade", 1);

        if (!PlayerPrefs.HasKey("chips_upgrade"))
            PlayerPrefs.SetInt("chips_upgrade", 1);


        if (!PlayerPrefs.HasKey("cheese_upgrade"))
            PlayerPrefs.SetInt("cheese_upgrade", 1);

        if (!PlayerPrefs.HasKey("fish_upgrade"))
            PlayerPrefs.SetInt("fish_upgrade", 1);

        if (!PlayerPrefs.HasKey("dew_upgrade"))
            PlayerPrefs.SetInt("dew_upgrade", 1);

        if (!PlayerPrefs.HasKey("meat_upgrade"))
            PlayerPrefs.SetInt("meat_upgrade", 1);

        if (!PlayerPrefs.HasKey("salami_upgrade"))
            PlayerPrefs.SetInt("salami_upgrade", 1);

        if (!PlayerPrefs.HasKey("icecream_upgrade"))
            PlayerPrefs.SetInt("icecream_upgrade", 1);

        if (!PlayerPrefs.HasKey("cabbage_upgrade"))
            PlayerPrefs.SetInt("cabbage_upgrade", 1);

        if (!PlayerPrefs.HasKey("pumpkin_upgrade"))
            PlayerPrefs.SetInt("pumpkin_upgrade", 1);

        if (!PlayerPrefs.HasKey("carrot_upgrade"))
            PlayerPrefs.SetInt("carrot_upgrade", 1);

        if (!PlayerPrefs.HasKey("milk_upgrade"))
            PlayerPrefs.SetInt("milk_upgrade", 1);

        if (!PlayerPrefs.HasKey("drink_upgrade"))
            PlayerPrefs.SetInt("drink_upgrade", 1);

        if (!PlayerPrefs.HasKey("juice_upgrade"))
            PlayerPrefs.SetInt("juice_upgrade", 1);

        if (!PlayerPrefs.HasKey("cleaner_upgrade"))
            PlayerPrefs.SetInt("cleaner_upgrade", 1);

        if (!PlayerPrefs.HasKey("basket_upgrade"))
            PlayerPrefs.SetInt("basket_upgrade", 1);

        if (!PlayerPrefs.HasKey("CCTV_upgrade"))
            PlayerPrefs.SetInt("CCTV_upgrade", 1);

        if (!PlayerPrefs.HasKey("AC_upgrade"))
            PlayerPrefs.SetInt("AC_upgrade", 1);

        if (!PlayerPrefs.HasKey("TV_upgrade"))
            PlayerPrefs.SetInt("TV_upgrade", 1);

        if (!PlayerPrefs.HasKey("player_upgrade"))
            PlayerPrefs.SetInt("player_upgrade", 1);

        if (!PlayerPrefs.HasKey("upgrade_tutorial"))
            PlayerPrefs.SetInt("upgrade_tutorial", 0);

        if (!PlayerPrefs.HasKey("basket_on_floor_tutorial"))
            PlayerPrefs.SetInt("basket_on_floor_tutorial", 0);

        // Intro arrays are stored zero-filled when absent and otherwise loaded into the fields, so
        // the writer later works from the same arrays.
        if (!PlayerPrefs.HasKey("food_item_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_intro_key", food_item_intro_key_arr);
        else
            food_item_intro_key_arr = PlayerPrefsX.GetIntArray("food_item_intro_key");

        if (!PlayerPrefs.HasKey("customer_intro_key"))
            PlayerPrefsX.SetIntArray("customer_intro_key", customer_intro_key_arr);
        else
            customer_intro_key_arr = PlayerPrefsX.GetIntArray("customer_intro_key");

        if (!PlayerPrefs.HasKey("in_game_tutorial"))
            PlayerPrefsX.SetBool("in_game_tutorial", false);
        if (!PlayerPrefs.HasKey("first_time_startplay_tutorial"))
            PlayerPrefsX.SetBool("first_time_startplay_tutorial", false);

        if (!PlayerPrefs.HasKey("cabbage_counter_intro"))
            PlayerPrefs.SetInt("cabbage_counter_intro", 0);
        if (!PlayerPrefs.HasKey("pumpkin_counter_intro"))
            PlayerPrefs.SetInt("pumpkin_counter_intro", 0);
        if (!PlayerPrefs.HasKey("carrot_counter_intro"))
            PlayerPrefs.SetInt("carrot_counter_intro", 0);
        if (!PlayerPrefs.HasKey("CCTV_intro_buy"))
            PlayerPrefs.SetInt("CCTV_intro_buy", 0);

        if (!PlayerPrefs.HasKey("play_how_tutorial"))
            PlayerPrefsX.SetBool("play_how_tutorial", false);

        if (!PlayerPrefs.HasKey("bakery_tutorial"))
            PlayerPrefsX.SetBool("bakery_tutorial", false);

        if (!PlayerPrefs.HasKey("outsider_tutorial"))
            PlayerPrefsX.SetBool("outsider_tutorial", false);

        if (!PlayerPrefs.HasKey("basket_on_floor_tutorial"))
            PlayerPrefs.SetInt("basket_on_floor_tutorial", 0);


        if (!PlayerPrefs.HasKey("submit_score_key"))
            PlayerPrefs.SetInt("submit_score_key", 0);




        //Food items in mode2 
        if (!PlayerPrefs.HasKey("food_item_mode2_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_mode2_intro_key", food_item_intro_Mode2_key_arr);
        else
            food_item_intro_Mode2_key_arr = PlayerPrefsX.GetIntArray("food_item_mode2_intro_key");

        // Mode 2 upgrade levels start at 1.
        if (!PlayerPrefs.HasKey("doughnut_upgrade"))
            PlayerPrefs.SetInt("doughnut_upgrade", 1);

        if (!PlayerPrefs.HasKey("cranberry_pie_upgrade"))
            PlayerPrefs.SetInt("cranberry_pie_upgrade", 1);

        if (!PlayerPrefs.HasKey("cake_pastry_upgrade"))
            PlayerPrefs.SetInt("cake_pastry_upgrade", 1);


        if (!PlayerPrefs.HasKey("chicken_sandwich_upgrade"))
            PlayerPrefs.SetInt("chicken_sandwich_upgrade", 1);

        if (!PlayerPrefs.HasKey("jar_cake_upgrade"))
            PlayerPrefs.SetInt("jar_cake_upgrade", 1);

        if (!PlayerPrefs.HasKey("egg_sandwich_upgrade"))
            PlayerPrefs.SetInt("egg_sandwich_upgrade", 1);

        if (!PlayerPrefs.HasKey("fruit_cookies_upgrade"))
            PlayerPrefs.SetInt("fruit_cookies_upgrade", 1);

        if (!PlayerPrefs.HasKey("tuna_fish_can_upgrade"))
            PlayerPrefs.SetInt("tuna_fish_can_upgrade", 1);

        if (!PlayerPrefs.HasKey("baguette_upgrade"))
            PlayerPrefs.SetInt("baguette_upgrade", 1);

        if (!PlayerPrefs.HasKey("challah_bread_upgrade"))
            PlayerPrefs.SetInt("challah_bread_upgrade", 1);

        if (!PlayerPrefs.HasKey("hotdog_upgrade"))
            PlayerPrefs.SetInt("hotdog_upgrade", 1);

        if (!PlayerPrefs.HasKey("pastry_upgrade"))
            PlayerPrefs.SetInt("pastry_upgrade", 1);

        if (!PlayerPrefs.HasKey("coffee_upgrade"))
            PlayerPrefs.SetInt("coffee_upgrade", 1);

        if (!PlayerPrefs.HasKey("cake_upgrade"))
            PlayerPrefs.SetInt("cake_upgrade", 1);

        if (!PlayerPrefs.HasKey("cleaner2_upgrade"))
            PlayerPrefs.SetInt("cleaner2_upgrade", 1);

        if (!PlayerPrefs.HasKey("basket2_upgrade"))
            PlayerPrefs.SetInt("basket2_upgrade", 1);

        if (!PlayerPrefs.HasKey("CCTV2_upgrade"))
            PlayerPrefs.SetInt("CCTV2_upgrade", 1);

        if (!PlayerPrefs.HasKey("AC2_upgrade"))
            PlayerPrefs.SetInt("AC2_upgrade", 1);

        if (!PlayerPrefs.HasKey("TV2_upgrade"))
            PlayerPrefs.SetInt("TV2_upgrade", 1);

        if (!PlayerPrefs.HasKey("player2_upgrade"))
            PlayerPrefs.SetInt("player2_upgrade", 1);


        // food items in mode 4
        if (!PlayerPrefs.HasKey("food_item_mode4_intro_key"))
            PlayerPrefsX.SetIntArray("food_item_mode4_intro_key", food_item_intro_Mode4_key_arr);
        else
            food_item_intro_Mode4_key_arr = PlayerPrefsX.GetIntArray("food_item_mode4_intro_key");

        // Mode 4 upgrade levels start at 1.
        if (!PlayerPrefs.HasKey("deo_upgrade"))
            PlayerPrefs.SetInt("deo_upgrade", 1);

        if (!PlayerPrefs.HasKey("facecream_upgrade"))
            PlayerPrefs.SetInt("facecream_upgrade", 1);

        if (!PlayerPrefs.HasKey("oil_upgrade"))
            PlayerPrefs.SetInt("oil_upgrade", 1);


        if (!PlayerPrefs.HasKey("cloth_cleaner_upgrade"))
            PlayerPrefs.SetInt("cloth_cleaner_upgrade", 1);

        if (!PlayerPrefs.HasKey("hairgel_upgrade"))
            PlayerPrefs.SetInt("hairgel_upgrade", 1);

        if (!PlayerPrefs.HasKey("floor_cleaner_upgrade"))
            PlayerPrefs.SetInt("floor_cleaner_upgrade", 1);

        if (!PlayerPrefs.HasKey("detergent_upgrade"))
            PlayerPrefs.SetInt("detergent_upgrade", 1);

        if (!PlayerPrefs.HasKey("facewash_upgrade"))
            PlayerPrefs.SetInt("facewash_upgrade", 1);

        if (!PlayerPrefs.HasKey("handwash_upgrade"))
            PlayerPrefs.SetInt("handwash_upgrade", 1);

        if (!PlayerPrefs.HasKey("perfume_upgrade"))
            PlayerPrefs.SetInt("perfume_upgrade", 1);

        if (!PlayerPrefs.HasKey("cream_upgrade"))
            PlayerPrefs.SetInt("cream_upgrade", 1);

        if (!PlayerPrefs.HasKey("pastry4_upgrade"))
            PlayerPrefs.SetInt("pastry4_upgrade", 1);

        if (!PlayerPrefs.HasKey("coffee4_upgrade"))
            PlayerPrefs.SetInt("coffee4_upgrade", 1);

        if (!PlayerPrefs.HasKey("cake4_upgrade"))
            PlayerPrefs.SetInt("cake4_upgrade", 1);

        if (!PlayerPrefs.HasKey("cleaner4_upgrade"))
            PlayerPrefs.SetInt("cleaner4_upgrade", 1);

        if (!PlayerPrefs.HasKey("basket4_upgrade"))
            PlayerPrefs.SetInt("basket4_upgrade", 1);

        if (!PlayerPrefs.HasKey("CCTV4_upgrade"))
            PlayerPrefs.SetInt("CCTV4_upgrade", 1);

        if (!PlayerPrefs.HasKey("AC4_upgrade"))
            PlayerPrefs.SetInt("AC4_upgrade", 1);

        if (!PlayerPrefs.HasKey("TV4_upgrade"))
            PlayerPrefs.SetInt("TV4_upgrade", 1);

        if (!PlayerPrefs.HasKey("player4_upgrade"))
            PlayerPrefs.SetInt("player4_upgrade", 1);



    }






    /// <summary>
    /// Recomputes the four count keys from the unlock arrays. It resets them to 0, stores a default
    /// array with index 0 true where none exists, loads all four arrays into the fields, and counts
    /// their true entries.
    /// </summary>
    void countlevel_unlocks(int mode_no)
    {

        // The reset is needed because the loop below adds one per unlocked level onto these keys.
        PlayerPrefs.SetInt("totalLevelsUnlockMode_1_counting", 0);
        PlayerPrefs.SetInt("totalLevelsUnlockMode_2_counting", 0);
        PlayerPrefs.SetInt("totalLevelsUnlockMode_3_counting", 0);
        PlayerPrefs.SetInt("totalLevelsUnlockMode_4_counting", 0);


        temp_level_mode_1[0] = true;
        temp_level_mode_2[0] = true;
        temp_level_mode_3[0] = true;
        temp_level_mode_4[0] = true;

        if (!PlayerPrefs.HasKey("mode1_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", temp_level_mode_1);

        if (!PlayerPrefs.HasKey("mode2_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", temp_level_mode_2);

        if (!PlayerPrefs.HasKey("mode3_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", temp_level_mode_3);

        if (!PlayerPrefs.HasKey("mode4_level_unlock_key"))
            PlayerPrefsX.SetBoolArray("mode4_level_unlock_key", temp_level_mode_4);


        // The loaded arrays replace the fields, so later writes use the stored arrays.
        temp_level_mode_1 = PlayerPrefsX.GetBoolArray("mode1_level_unlock_key");

        temp_level_mode_2 = PlayerPrefsX.GetBoolArray("mode2_level_unlock_key");

        temp_level_mode_3 = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");

        temp_level_mode_4 = PlayerPrefsX.GetBoolArray("mode4_level_unlock_key");




        // One loop covers all modes. Every index checks mode 1, indexes below 70 check modes 2 and
        // 4, and indexes below 50 check mode 3, matching sizes of 100, 70, 50 and 70. A mode 1
        // array with its first five entries true gives a count of 5.
        for (int i = 0; i < 100; i++)
        {

            if (i < 50 && temp_level_mode_3[i] == true)
            {
                PlayerPrefs.SetInt("totalLevelsUnlockMode_3_counting", PlayerPrefs.GetInt("totalLevelsUnlockMode_3_counting") + 1);
            }

            if (i < 70)
            {
                if (temp_level_mode_2[i] == true)
                {
                    PlayerPrefs.SetInt("totalLevelsUnlockMode_2_counting", PlayerPrefs.GetInt("totalLevelsUnlockMode_2_counting") + 1);
                }
                if (temp_level_mode_4[i] == true)
                {
                    PlayerPrefs.SetInt("totalLevelsUnlockMode_4_counting", PlayerPrefs.GetInt("totalLevelsUnlockMode_4_counting") + 1);
                }
            }


            if (temp_level_mode_1[i] == true)
            {
                PlayerPrefs.SetInt("totalLevelsUnlockMode_1_counting", PlayerPrefs.GetInt("totalLevelsUnlockMode_1_counting") + 1);
            }
        }



    }

    /// <summary>
    /// Repairs a first section that holds three counts, then parses the file again. The whole file
    /// is rewritten before ReadGameDataLocally_island1 runs a second time.
    /// </summary>
    void file_update()
    {
        string[] lines = File.ReadAllLines(filePath + fileNameLocal + fileExt);
        // The counts line sits right after its tag, as the writer puts it. Appending "0," turns
        // "12,5,3," into "12,5,3,0,", which splits into four counts plus the empty end.
        lines[Array.IndexOf(lines, "#TotalLevelUnlock#") + 1] += "0,";
        File.WriteAllLines(filePath + fileNameLocal + fileExt, lines);
        ReadGameDataLocally_island1();
    }
    
}
