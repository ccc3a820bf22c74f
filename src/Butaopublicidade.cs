/*
 * Each left click tests whether the nearest collider within 20 units under the cursor is named
 * ButtonPub.
 */
using UnityEngine;

[System.Serializable]
public class Butaopublicidade : MonoBehaviour {

	public virtual void Start () {

	}

	public virtual void Update () {
		if (Input.GetMouseButtonDown(0)) {
			Ray checkRaio = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Teste;

			if (Physics.Raycast(checkRaio, out Teste, 20) && Teste.collider.name == "ButtonPub") {

			}
		}
	}
}
