/*
 * A left click on the object named Ixdenia loads the scene IxdeniaGames.
 */
using UnityEngine;

[System.Serializable]
public class IxdeniaGames : MonoBehaviour {

	public virtual void Start () {
	
	}

	public virtual void Update () {
		if (Input.GetMouseButtonDown(0)) {
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;

			// Only the first collider within 20 units is tested.
			if (Physics.Raycast(checkRaio, out Teste, 20) && Teste.collider.name == "Ixdenia")
			{
				Application.LoadLevel("IxdeniaGames");
			}
		}
	}
}
