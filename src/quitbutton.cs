/*
 * Clicking the object this component is attached to loads scene index 13.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class quitbutton : MonoBehaviour, IPointerClickHandler {


 
 
	public void OnPointerClick(PointerEventData data){
	
		Application.LoadLevel(13);
		
	} 


	void Update () {
	
	}
}
