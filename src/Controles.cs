using UnityEngine;

[System.Serializable]
public class Controles : MonoBehaviour {
	public Transform Limite;
	public Transform Analogico;
	public Transform Botao;
	public Vector2 PosClique;
	public Vector2 PosLimite;
	public Touch Toque;
	public float distancia;
	public float raio;
	public bool tocouAnalogico;
	public float MaxAcel;
	public float AcelAtual;
	public float MaxRot;
	public float RotAtual;
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// Reset each frame so only the first touch landing inside the joystick circle drives it.
		tocouAnalogico= false;
	
		//Posição do Analogico
		PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
		// Screen centre plus inset offset plus half the size gives the joystick centre in screen
		// pixels; insets are measured from the centre.
		PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;
		// Half the width is used as the touch radius, so a non-square joystick image still gets a
		// circular hit area.
		raio = Limite.guiTexture.pixelInset.width / 2;
		//Verifica quantas interações (toques na tela) tem
		if(Input.touchCount > 0){
			for(int i = 0, tamanhoEntrada = Input.touches.Length; i < tamanhoEntrada; i++){
				//pega a posição do toque
				PosClique = Input.touches[i].position;
				//faz a distancia entre o analogico e o clique
				distancia = Vector2.Distance(PosClique,PosLimite);
				//verifica se o clique esta na analogico + verifica se já nao existe nemhum clique no analogico
				if(distancia < raio && tocouAnalogico == false){
					//Faz o analogico segui o dedo
					Rect insetX = Analogico.guiTexture.pixelInset;
					// Centres the stick image on the finger. Example: finger at x=300 on an
					// 800-wide screen with a 100-wide base gives 300-400-50 = -150.
					insetX.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
					Analogico.guiTexture.pixelInset = insetX;
					Rect insetY = Analogico.guiTexture.pixelInset;
					insetY.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
					Analogico.guiTexture.pixelInset = insetY;
					tocouAnalogico = true;
					//faz a aceleração do escooter
					AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
					//faz a rotação do escooter
					RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
				}
				
			}
		}
		// With no touch on the stick, it snaps back to the base corner and speed and turn fade
		// toward zero.
		if(tocouAnalogico == false){
			//Posição Inicial
			Rect inicialX = Analogico.guiTexture.pixelInset;
			inicialX.x = Limite.guiTexture.pixelInset.position.x;
			Analogico.guiTexture.pixelInset = inicialX;
			Rect inicialY = Analogico.guiTexture.pixelInset;
			inicialY.y = Limite.guiTexture.pixelInset.position.y;
			Analogico.guiTexture.pixelInset = inicialY;
			//desaceleração
			AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
			RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
		}
		else{
			//verifica se tocou no analogico, caso sim, faz mover/girar o escooter
			transform.rigidbody.velocity = transform.forward * AcelAtual + transform.up * transform.rigidbody.velocity.y;
			// RotAtual is in degrees per second; deltaTime makes the turn independent of frame
			// rate.
			transform.Rotate(0, RotAtual * Time.deltaTime, 0);
		}
	}
	//Faz o escooter andar 
	public virtual float Move(float PosMy, float PosAy, float TamA){
		//se move, em tamanho de altura definido pelo tamanho da imagem, em um Maximo de Acelera
		return (PosMy - PosAy) / TamA * MaxAcel;
	}
	public virtual float Rot(float PosMx, float PosAx, float TamA){
		// Same scaling as Move: a horizontal offset inside the radius maps into ±MaxRot.
		return (PosMx - PosAx) / TamA * MaxRot;
	}
}
