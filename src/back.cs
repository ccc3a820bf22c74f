using UnityEngine;

[System.Serializable]
public class back : MonoBehaviour {
	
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
				
				
				// Only a collider named "Back" within 20 units loads the GameOver scene.
				if(Teste.collider.name == "Back") {
					
				Application.LoadLevel("GameOver");
				}
			
			}
		}
	}
}
