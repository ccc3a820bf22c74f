/*
 * Tags this object Player from a click on MenuButton until the mouse is released, then sets it to
 * Untagged.
 */
using UnityEngine;

[System.Serializable]
public class mudança : MonoBehaviour {
	 public RaycastHit hit;
	public Ray raio;
	public bool tagado;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
        if (Input.GetMouseButtonDown(0))
        { 
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;
			
			if(Physics.Raycast(checkRaio, out Teste, 20)) {
				
				
				if(Teste.collider.name == "MenuButton") {
					
				this.transform.tag = "Player";
				}
			// tagado turns true for any hit, not only MenuButton, which keeps the current tag
			// until release.
			tagado = true;
			}
		}
		if (Input.GetMouseButtonUp(0))
        { 
			tagado = false;
		}
		if(tagado == false)
     	this.transform.tag = "Untagged";
	}
}
