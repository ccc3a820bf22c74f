using UnityEngine;

[System.Serializable]
public class Destruição : MonoBehaviour {
	 public RaycastHit hit;
	public Ray raio;
	public int touchAnterior;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
        //verifica se a quantidade de touch esta acima de zero
        if(Input.touchCount > 0 && touchAnterior == 0){
			// Fires only on the frame touches go from none to some, so holding a finger does not
			// explode every frame.
			AddBigExplosao(Input.GetTouch(0).position);
		}
		
		touchAnterior = Input.touchCount;

        // A mouse click also fires; on devices that emulate the mouse from touch, one tap can
        // trigger twice.
        if (Input.GetMouseButtonDown(0))
        {
			AddBigExplosao(Input.mousePosition);
		}
	}
	public virtual void AddExplosaoSimples(Vector3 Ponto){
		raio = camera.ScreenPointToRay(Ponto);
		// Unlike the menu scripts this ray has no length limit, and only objects with a rigidbody
		// react.
		if(Physics.Raycast(raio, out hit) && hit.rigidbody) {
			// Tagging "Player" is what Placar counts as a scored piece.
			hit.transform.tag = "Player";
			//faz com que os pedacos caiam
			if(!hit.rigidbody.useGravity){
				// The hit piece must have a parent, and every sibling needs a rigidbody, or this
				// throws.
				for(int i = 0; i < hit.transform.parent.childCount; i++){
						Transform objeto = hit.transform.parent.GetChild(i);
						objeto.rigidbody.useGravity = true;
					}
				}
				
			//envia a explosão
			hit.rigidbody.AddExplosionForce(500, hit.point, 3, 1);
		}
	}
	public virtual void AddBigExplosao(Vector3 Ponto){
		raio = camera.ScreenPointToRay(Ponto);
		if(Physics.Raycast(raio, out hit) && hit.rigidbody) {
			hit.transform.tag = "Player";
            //faz com que os pedacos caiam
            if (!hit.rigidbody.useGravity)
            {
                for (int i = 0; i < hit.transform.parent.childCount; i++)
                {
                    Transform objeto = hit.transform.parent.GetChild(i);
                    objeto.rigidbody.useGravity = true;
                }
            }

            //envia a explosão
            Collider[] Explositados = Physics.OverlapSphere(hit.point, 0.5f);
            foreach (Collider Colisor in Explositados)
            {
                if (Colisor.rigidbody)
                    Colisor.rigidbody.AddExplosionForce(500, hit.point, 3, 1);
			}
		}
	}
}
