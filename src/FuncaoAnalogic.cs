using UnityEngine;

[System.Serializable]
public class FunçãoAnalogic : MonoBehaviour {
	//faz a formula do aumento e diminuição da imagem do analogico
	public Vector2 Dimensoes;// dimensões da imagem - analoogico
	public Vector2 Posicoes;// posição da imagem - analogico
	public float Proporcao;//tamanho da tela é 100% logo, 20% por exemplo, proporcao = 20
	public float Margem; //distancia das bordas
	public Transform Analogico;
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	// Both sides use the screen width so the image stays square. Example: 800 wide at 20 gives
	// 160x160.
	Dimensoes.x = Screen.width * (Proporcao/100);
	Dimensoes.y = Screen.width *  (Proporcao/100);
	
	Rect limite = this.guiTexture.pixelInset;
	limite.width = Dimensoes.x;
	limite.height = Dimensoes.y;
	this.guiTexture.pixelInset = limite;
	
	Rect analogico = Analogico.guiTexture.pixelInset;
	analogico.width =  Dimensoes.x;
	analogico.height = Dimensoes.y;
	Analogico.guiTexture.pixelInset = analogico;
		
	// Offset from the screen centre: half a screen back, plus the margin percentage, plus a
	// quarter of the size.
	Posicoes.x = -Screen.width/2 + Screen.width * (Margem/100)+ Dimensoes.x/4;
	Posicoes.y = -Screen.height/2 + Screen.height *  (Margem/100)+ Dimensoes.y/4;
	
	// Only the base is repositioned here; Controles places the stick itself relative to it.
	Rect posicao = this.guiTexture.pixelInset;
	posicao.x = Posicoes.x;
	posicao.y = Posicoes.y;
	this.guiTexture.pixelInset = posicao;
	}
}
