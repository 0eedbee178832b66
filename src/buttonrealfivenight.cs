/*
 * Click handler whose tipe picks the action: toggle door 1 or 2 (21, 22), toggle the map (0), or
 * pick a map state. It writes shared SaveManager flags.
 */
using UnityEngine;

public class buttonrealfivenight : MonoBehaviour {
	public int tipe;
	
	void OnMouseDown(){
		SaveManager.buttonhaspressed = true;
		if(tipe>20){
			if(SaveManager.doorpower>0){
				if(tipe==21){
					SaveManager.door1closed = !SaveManager.door1closed;
				}
				if(tipe==22){
					SaveManager.door2closed = !SaveManager.door2closed;
				}
			}
		}else{
			if(tipe==0){
				SaveManager.mapdisplayed = !SaveManager.mapdisplayed;
			}else{
				// This only works while the map is shown and camera power is left.
				if(SaveManager.mapdisplayed && SaveManager.camerapower>0){
					SaveManager.mapstate = tipe;
				}
			}
		}
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
