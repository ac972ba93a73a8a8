/*
 * Stores the part of its parent object's name after the first twelve characters.
 */
using UnityEngine;

public class wet_floor_mode2 : MonoBehaviour {

   public string food_counter_name;
   void Start () {
       food_counter_name = transform.parent.name.Substring(12);
   }
   
   
   void Update () {
       
   }
}
