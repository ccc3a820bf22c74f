/*
 * A left click over the object named Bustling logs a message and opens a store page.
 */
using UnityEngine;

[System.Serializable]
public class Bustling : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;
			
			// Only the nearest collider within 20 units counts, so a closer object hides the
			// button.
			if(Physics.Raycast(checkRaio, out Teste, 20) && Teste.collider.name == "Bustling") {
				
				
					Debug.Log("csad");
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bustling");
			
			}
		}
	}
}
