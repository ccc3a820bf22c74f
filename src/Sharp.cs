/*
 * A left click on the object named Sharp opens a store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class Sharp : MonoBehaviour {

	public virtual void Start () {

	}

	public virtual void Update () {
		if (Input.GetMouseButtonDown(0)) {
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;

			// Only the nearest collider within 20 units is checked.
			if (Physics.Raycast(checkRaio, out Teste, 20) && Teste.collider.name == "Sharp")
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sharprush");
			}
		}
	}
}
