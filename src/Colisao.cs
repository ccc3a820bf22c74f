using UnityEngine;

[System.Serializable]
public class Colisão : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void OnCollisionEnter(Collision collision){
		// Retags this object on any collision, whatever it hit; the tag stays "Respawn"
		// afterwards.
		this.transform.tag = "Respawn";
	}
}
