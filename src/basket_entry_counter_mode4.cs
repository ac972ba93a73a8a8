/*
 * Builds and rebuilds a stack of up to eight basket sprites at fixed slots, either under a scene
 * object named "moveout_basket" or under this object. Start reads two config strings by
 * reflection. It uses the first as the stack size and the second as waiting_time, then draws the
 * first full stack under "moveout_basket". add_moveout_basket puts one sprite on that stack per
 * call. add_movein_basket folds transfer_basket_amount into movein_basket_health and redraws this
 * object's own stack from scratch. The shared go field carries each new sprite from a generator
 * helper back to the caller that positions it.
 */
using UnityEngine;
using System.Collections.Generic;

public class basket_entry_counter_mode4 : MonoBehaviour { 

    public GameObject basket_entry_load;
    public GameObject basket_layer;
    public int max_basket_health;
    public int waiting_customer_count;
    public List<string> waiting_customer_name;
    /// <summary>
    /// Used only in Start, as the target of the reflected basket_entry_counter_fn call.
    /// </summary>
    private counter_details_mode4 fc_details;
    private int current_level = 2;
    /// <summary>
    /// Filled by basket_entry_counter_fn; Start needs at least two entries, each parseable as an
    /// int, or the indexer or int.Parse throws.
    /// </summary>
    public List<string> get_counter_details = new List<string>();
    /// <summary>
    /// Number of sprites in the "moveout_basket" stack, which also serves as the slot index for the
    /// next add_moveout_basket call.
    /// </summary>
    public int moveout_basket_health;
    /// <summary>
    /// Height of the stack under this object; fill_basket draws this many sprites on every fill
    /// after the first.
    /// </summary>
    public int movein_basket_health;
    /// <summary>
    /// Container that fill_basket parents its sprites to; add_movein_basket switches it to this
    /// object.
    /// </summary>
    private GameObject parent_of_basket;

    /// <summary>
    /// Default only; Start overwrites it from the second config entry.
    /// </summary>
    public int waiting_time=5;

    /// <summary>
    /// Pending amount set elsewhere; add_movein_basket adds it to movein_basket_health and resets
    /// it to 0, so a repeated call adds nothing.
    /// </summary>
    public int transfer_basket_amount;

    /// <summary>
    /// Makes the first fill_basket call draw max_basket_health sprites; fill_basket clears it
    /// afterwards.
    /// </summary>
    bool initial_set =  true;
	/// <summary>
	/// Most recent sprite made by a generate helper; each caller positions and sorts it right after
	/// the call.
	/// </summary>
	GameObject go;

 void Start () {

        // Seeds a default of 1 for the upgrade key when it is missing and leaves a stored value
        // untouched.
        if(!PlayerPrefs.HasKey("basket4_upgrade"))
            PlayerPrefs.SetInt("basket4_upgrade",1); 

        // Start sets the level to 1 here, so the branch below that parents to "moveout_basket" is
        // the one taken.
        current_level = 1;

        initial_set = true;

        fc_details = new counter_details_mode4();
        // Invoke takes its arguments as an object array; the invoked method fills this same list
        // instance, which is read right below.
        object[] oArray = new object[] { get_counter_details };

        (typeof(counter_details_mode4).GetMethod("basket_entry_counter_fn")).Invoke(fc_details, oArray);

        // Example: a first entry of "3" gives a max of 3, so the moveout stack starts with 3
        // sprites and moveout_basket_health is 3.
        max_basket_health=int.Parse(get_counter_details[0]);

        if(current_level == 1)
        {
            // GameObject.Find returns null if no active object has this name, and the generators
            // then fail when they read its transform.
            parent_of_basket=GameObject.Find("moveout_basket");
            movein_basket_health=0;
            moveout_basket_health=max_basket_health;
        }
        else
        {
            parent_of_basket=this.gameObject;
            movein_basket_health = max_basket_health;
            moveout_basket_health=0;
        }

        waiting_time=int.Parse(get_counter_details[1]);;

        // initial_set is still true here, so this draws max_basket_health sprites under
        // parent_of_basket.
        fill_basket();

  }
  /// <summary>
  /// Draws final_height sprites into parent_of_basket one slot at a time; slot 0 uses the
  /// basket_entry_load prefab and slots 1 to 7 use basket_layer. The switch has no default, so a
  /// height above 8 draws only eight sprites. Sorting order rises by one per slot, so higher layers
  /// draw over lower ones.
  /// </summary>
  void fill_basket(){

        int final_height;

        if(initial_set){
            final_height=max_basket_health;
            initial_set=false;
        }
        else{
            final_height=movein_basket_health;
        } 

        // The stack under this object uses its own slot coordinates and orders -2029 to -2022; the
        // other branch uses the "moveout_basket" layout with -1759 to -1752, which
        // add_moveout_basket repeats.
        if(parent_of_basket==this.gameObject){

           for(int i=0;i<final_height;i++)
            {               
                switch(i)
                {               
                    case 0:
                    generate_fn(); 
					go.transform.localPosition =new Vector3(-0.2056192f,-0.07410765f,0f);  
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2029;
                    break;

                    case 1:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.199427f,0.1336069f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2028;
                    break;        

                    case 2:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.1960691f,0.2383118f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2027;			
                    break;            

                    case 3:                 
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.1953214f,0.3328428f,0f);                          
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2026;				
                    break;        

                    case 4:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.1945957f,0.4264603f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2025;
                    break;        

                    case 5:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.192736f,0.5273352f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2024;
                    break;        

                    case 6:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.196586f,0.6352158f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2023;
                    break;    

                    case 7:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(-0.2016824f,0.7366467f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -2022;
                    break;
                }
             }
         }else{

            // Example: a final_height of 3 puts slot 0 at (0.2499785, -0.1777395) with order
            // -1759, then layer sprites in slots 1 and 2 with orders -1758 and -1757.
            for(int i=0;i<final_height;i++)
            {               
                switch(i)
                {               
                    case 0:
                    generate_fn(); 
					go.transform.localPosition =new Vector3(0.2499785f,-0.1777395f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1759;
                    break;

                    case 1:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(0.2561703f,0.02997476f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1758;
                    break;        

                    case 2:
                    generate_fn_layer();
					go.transform.localPosition =new Vector3(0.2595282f,0.1346794f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1757;			
                    break;            

                    case 3:
                    generate_fn_layer();                    
					go.transform.localPosition =new Vector3(0.2602763f,0.229211f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1756;			
                    break;        

                    case 4:
                    generate_fn_layer();                    
					go.transform.localPosition =new Vector3(0.2610006f,0.3228275f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1755;			
                    break;        

                    case 5:
                    generate_fn_layer(); 
					go.transform.localPosition =new Vector3(0.2628613f,0.4237022f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1754;			
                    break;        

                    case 6:
                    generate_fn_layer();                      
					go.transform.localPosition =new Vector3(0.2590108f,0.5315837f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1753;			
                    break;    

                    case 7:  
                    generate_fn_layer();                    
					go.transform.localPosition =new Vector3(0.2539153f,0.6330151f,0f);    
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1752;			
                    break;
                }
             }

         }
     
  }


  /// <summary>
  /// Instantiates the base prefab under parent_of_basket at unit scale; the caller replaces the
  /// position set here with its slot position.
  /// </summary>
  void generate_fn(){
     	go =(GameObject)Instantiate(basket_entry_load);
          go.transform.parent = parent_of_basket.transform;
          // add_movein_basket matches the name "New Sprite" when it clears this object's stack.
          go.name = "New Sprite";
          go.transform.localScale = new Vector3(1,1,1);
          go.transform.localPosition = this.transform.position;
      }

      /// <summary>
      /// Same as generate_fn, but with the basket_layer prefab for the slots above the base.
      /// </summary>
      void generate_fn_layer(){
          go =(GameObject)Instantiate(basket_layer);
          go.transform.parent=parent_of_basket.transform;
          go.name = "New Sprite";
          go.transform.localScale = new Vector3(1,1,1);
          go.transform.localPosition = this.transform.position;
      }



  /// <summary>
  /// Example: movein_basket_health 0 and transfer_basket_amount 2 give a height of 2, so the old
  /// stack is destroyed and two sprites are drawn under this object.
  /// </summary>
  public void add_movein_basket(){
    movein_basket_health=movein_basket_health+transfer_basket_amount;
    transfer_basket_amount=0;

    // Hides the Player's request_bg_1 child; FindChild searches only the direct children of the
    // Player transform.
    GameObject.Find("Player").transform.FindChild("request_bg_1").gameObject.SetActive(false);

     // Removes only direct children named "New Sprite". Destroy takes effect at the end of the
     // frame, and this loop finishes before fill_basket adds new sprites with the same name.
     foreach (Transform child in transform){
       if(child.name=="New Sprite")
        Destroy(child.gameObject);
        }

        // Forces the redraw onto this object, even though Start parented the first stack
        // elsewhere.
        parent_of_basket=this.gameObject;
       fill_basket();

  }



 
  /// <summary>
  /// Puts one sprite on top of the "moveout_basket" stack at slot moveout_basket_health, using the
  /// same coordinates and orders as fill_basket's moveout layout. Example: at health 3 the sprite
  /// goes to slot 3 with order -1756, and health becomes 4. At 8 or more no sprite is made, but the
  /// count still rises.
  /// </summary>
  public void add_moveout_basket(){   
		switch(moveout_basket_health)
        {                   
            case 0:          
            generate_fn_for_moveout_basket(); 
				go.transform.localPosition =new Vector3(0.2499785f,-0.1777395f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1759;
            break;

            case 1:
            generate_fn_for_moveout_basket_layer();  
				go.transform.localPosition =new Vector3(0.2561703f,0.02997476f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1758; 
            break;        

            case 2:
            generate_fn_for_moveout_basket_layer();   
				go.transform.localPosition =new Vector3(0.2595282f,0.1346794f,0f);
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1757;   
            break;            

            case 3: 
 	   generate_fn_for_moveout_basket_layer();                 
				go.transform.localPosition =new Vector3(0.2602763f,0.229211f,0f);  
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1756; 
            break;        

            case 4:
         	   generate_fn_for_moveout_basket_layer(); 
				go.transform.localPosition =new Vector3(0.2610006f,0.3228275f,0f); 
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1755; 
            break;        

            case 5:
        	   generate_fn_for_moveout_basket_layer();   
				go.transform.localPosition =new Vector3(0.2628613f,0.4237022f,0f);  
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1754; 
            break;        

            case 6:
        	   generate_fn_for_moveout_basket_layer();                       
				go.transform.localPosition =new Vector3(0.2590108f,0.5315837f,0f);  
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1753; 
            break;    

            case 7:
        	   generate_fn_for_moveout_basket_layer();                       
				go.transform.localPosition =new Vector3(0.2539153f,0.6330151f,0f);  
				((go.GetComponent<SpriteRenderer>())as SpriteRenderer).sortingOrder = -1752; 
            break;
        }

        // The increment comes after drawing, so before it the value names the slot just filled.
        moveout_basket_health++;

  }

  /// <summary>
  /// Unlike generate_fn, this looks up "moveout_basket" by name on each call instead of using
  /// parent_of_basket. It therefore works whatever add_movein_basket has switched that field to.
  /// </summary>
  void generate_fn_for_moveout_basket(){
      go =(GameObject)Instantiate(basket_entry_load);
      go.transform.parent=GameObject.Find("moveout_basket").transform;
      go.name = "New Sprite";
      go.transform.localScale = new Vector3(1,1,1);
      go.transform.localPosition = this.transform.position;
  }

  /// <summary>
  /// Layer version of generate_fn_for_moveout_basket.
  /// </summary>
  void generate_fn_for_moveout_basket_layer(){
      go =(GameObject)Instantiate(basket_layer);
      go.transform.parent=GameObject.Find("moveout_basket").transform;
      go.name = "New Sprite";
      go.transform.localScale = new Vector3(1,1,1);
      go.transform.localPosition = this.transform.position;
  }



}
