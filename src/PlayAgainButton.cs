/*
 * Defines a component whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class PlayAgainButton : MonoBehaviour {

	public virtual void Start () {

	}

	public virtual void Update () {

	}
}
