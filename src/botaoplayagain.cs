using UnityEngine;

[System.Serializable]
public class botaoplayagain : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(Input.GetMouseButtonDown(0))
        { 
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;
			
			if(Physics.Raycast(checkRaio, out Teste, 20)) {
				
				
				// Only a collider named "PlayAgain" within 20 units restarts the Fuga scene.
				if(Teste.collider.name == "PlayAgain") {
					
				Application.LoadLevel("Fuga");
				}
			
			}
		}
	}
}
