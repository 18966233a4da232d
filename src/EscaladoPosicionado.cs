/*
 * Sizes and places sprites relative to the main camera's view, as a base class and as a component
 * added at runtime. The scale methods compute the visible world height from the orthographic size
 * and the width from the screen aspect, then set localScale so the sprite covers a fraction of
 * that. The position helpers convert screen pixel coordinates into world points 10 units in front
 * of the camera. tamanoSprite reads renderer bounds that already include scale, so callers scale
 * first and position afterwards.
 */
using UnityEngine;

public class EscaladoPosicionado : MonoBehaviour {

	public void respectoAlAncho(float porcentaje){
		SpriteRenderer spriteRenderer = this.GetComponent<SpriteRenderer>();
		// Without a SpriteRenderer the scale is left untouched.
		if (spriteRenderer == null){
			return;
		}
		this.transform.localScale = new Vector3(1,1,1); 
		float spriteWidth = spriteRenderer.sprite.bounds.size.x;                //the width of the sprite
		float spriteHeight = spriteRenderer.sprite.bounds.size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		// For example, orthographicSize 5 on a 1920x1080 screen gives a height of 10 and a width
		// of 10/1080*1920 ≈ 17.78 world units.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 tempScale = this.transform.localScale;
		
		tempScale.x = worldScreenWidth / spriteWidth;
	
		// The width factor is used on both axes to keep the aspect ratio. A sprite 2 units wide
		// with porcentaje 0.5 gets scale ≈ 4.44, which makes it 8.89 units wide, half the screen.
		this.transform.localScale = new Vector3 (tempScale.x*porcentaje,tempScale.x*porcentaje,1);
	}

	public void respectoAlAlto(float porcentaje){
		
		SpriteRenderer spriteRenderer = this.GetComponent<SpriteRenderer>();
		if (spriteRenderer == null){
			return;
		}
		this.transform.localScale = new Vector3(1,1,1); 
		float spriteWidth = spriteRenderer.sprite.bounds.size.x;                //the width of the sprite
		float spriteHeight = spriteRenderer.sprite.bounds.size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 tempScale = this.transform.localScale;
		
		
		// For example, a screen height of 10, a sprite 1 unit tall and porcentaje 0.05 give scale
		// 0.5, a sprite 0.5 units tall.
		tempScale.y = worldScreenHeight / spriteHeight;
		this.transform.localScale = new Vector3 (tempScale.y*porcentaje,tempScale.y*porcentaje,1);
	}

	public void respectoAnchoYAlto(float porcentajeAncho, float porcentajeAlto){
		
		SpriteRenderer spriteRenderer = this.GetComponent<SpriteRenderer>();
		if (spriteRenderer == null){
			return;
		}
		
		this.transform.localScale = new Vector3(1,1,1);  
		float spriteWidth = spriteRenderer.sprite.bounds.size.x;                //the width of the sprite
		float spriteHeight = spriteRenderer.sprite.bounds.size.y;
		float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		Vector3 tempScale = this.transform.localScale;
		
		tempScale.x = worldScreenWidth / spriteWidth;
		tempScale.y = worldScreenHeight / spriteHeight;
		
		// Separate factors per axis can stretch the sprite; (1,1) fills the view exactly.
		this.transform.localScale = new Vector3 (tempScale.x* porcentajeAncho,tempScale.y* porcentajeAlto,1);
	}
	public Vector3 posicionCentroPantalla(){
		// Screen.width/2 is integer division, and 10 is the distance in front of the camera.
		Vector3 posicion =Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2,Screen.height/2,10));
		return posicion;
	}

	public Vector3 posicionPrincipioPantalla(){
		Vector3 posicion =Camera.main.ScreenToWorldPoint(new Vector3(0,0,10));
		return posicion;
	}

	public Vector3 posicionFinPantalla(){
		Vector3 posicion =Camera.main.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,10));
		return posicion;
	}

	public Vector3 movimientoDesdeCentroPantalla(float x, float y, float z){
		// The x and y offsets are in pixels, and z is added to the depth of 10.
		Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3((Screen.width/2)  + x, (Screen.height/2) + y,10 + z));
		return posicion;
	}

	public Vector3 movimientoDesdeFinPantalla(float x, float y, float z){
		Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width  + x,Screen.height + y, 10 + z));
		return posicion;
	}
	public Vector3 movimientoDesdePrincipioPantalla(float x, float y, float z){
		Vector3 posicion = Camera.main.ScreenToWorldPoint(new Vector3( x, y, 10 + z));
		return posicion;
	}

	public Vector3 tamanoSprite(){
		// renderer.bounds is in world space, so the result reflects the current scale.
		Vector3 tamano = new Vector3(this.renderer.bounds.size.x,this.renderer.bounds.size.y,this.renderer.bounds.size.z);
		return tamano;
	}
}
