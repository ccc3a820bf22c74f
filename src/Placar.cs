/*
 * Scores the count of objects tagged Player each frame, keeps the best in PlayerPrefs under
 * Record1, and draws both.
 */
using UnityEngine;

[System.Serializable]
public class Placar : MonoBehaviour {
	public int pontos = 0;
	public int record = 0;
	public GameObject[] objectos;

	public virtual void Start () {
	
	}

	public virtual void Update () {
	
		// Find all game objects with tag Player
		objectos = GameObject.FindGameObjectsWithTag("Player");

		pontos = objectos.Length;
		if(record < pontos){
			record = pontos;
		}
		if(record > PlayerPrefs.GetInt("Record1")){
			PlayerPrefs.SetInt("Record1",record);
		}
		// Reading back keeps record equal to the saved best, e.g. stored 12 beats a session best
		// of 8.
		record = PlayerPrefs.GetInt("Record1");
	}
	//mostra o placar e o record
	public virtual void OnGUI(){
		GUI.Label(new Rect(10,10, 100,100), "Pontos: " + pontos);
		GUI.Label(new Rect(10,30, 100,100), "Record: " + record);
	
		if(GUI.Button(new Rect(Screen.width - 50, 10, 45, 40), "Again")){
			Application.LoadLevel ("Destruiçao");
		}
	}
}
