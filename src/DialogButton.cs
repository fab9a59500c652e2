/*
 * Makes a sprite act as a pressable button. Each frame it raycasts from the HUD camera at touches
 * on Android, or at the mouse elsewhere. When the ray hits this object's collider, it shrinks the
 * sprite with an elastic iTween tween, swaps in the pressed sprite and raises
 * TouchDown_Click_Event. On release it restores the size and sprite and raises
 * TouchUp_Click_Event. Start first stretches the x scale and x position for the screen's aspect
 * ratio, then stores the rest scale that both tweens use.
 */
using UnityEngine;
using System;

public class DialogButton:MonoBehaviour {

	public Sprite texture1;
	public Sprite texture2;
	
	public event Action<GameObject> TouchDown_Click_Event;
	public event Action<GameObject> TouchUp_Click_Event;

	private bool isTouchDown = false;
	private bool isActive = true;
	
	public bool hasTexture = false;
	
	public float offsetX = 0.5f;
	public float offsetY = 0.5f;
	
	private bool disabled = false;
	
	private SpriteRenderer render;
	public Camera cam;
	
	Transform selected;
	
	private float px;
	private float py;
	
	public bool MultiresPosition = true;
	public bool MultiresScale = true;
	
	public int DefaultScreenHeight = 640;
	public int DefaultScreenWidth = 960;

	public int Tagging=0;
	
	
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if(cam==null){
			cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
		}
		
		if(MultiresScale && MultiresPosition){
			makeMultiresolution(true,true);		
		}
		else if(MultiresPosition){
			makeMultiresolution(false,true);	
		}
		else if(MultiresScale){
			makeMultiresolution(true,false);	
		}
		
		// These are read after makeMultiresolution, so the released size px/py includes the
		// aspect-ratio stretch; reading them earlier would make every release tween undo that
		// stretch.
		px =gameObject.transform.localScale.x;
		py =gameObject.transform.localScale.y;
		
		render = gameObject.GetComponent<SpriteRenderer>();

	}
	
	public void SetActive(bool s){
		isActive = s;	
	}
	public bool GetActive(){
		return isActive;
	}
	public void SetDisable(bool s){
		disabled = s;
	}
	public bool isDisabled(){
		return disabled;
	}
	
	public void Normal(){
		if(hasTexture)
			render.sprite = texture1;
	}
	public void Selected(){
		if(hasTexture)
			render.sprite = texture2;
	}
	
	
	// Update is called once per frame
	void Update () {
		if(isActive){
			// Physics.Raycast only hits a 3D Collider on this object within 100 units of the
			// camera.
			Ray ray = cam.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Application.platform == RuntimePlatform.Android){
				// Each touch is tested on its own. Only this touch path also requires the hit
				// collider to carry the "Button" tag.
				for(int i =0; i<Input.touchCount; i++){
					Touch mTouch = Input.GetTouch(i);
					ray = cam.ScreenPointToRay(mTouch.position);
					if(mTouch.phase == TouchPhase.Began){
						if( Physics.Raycast (ray, out hit,100f) && hit.collider.tag=="Button") {
							MonoBehaviour.print("jump");
							if(hit.collider.transform == transform){
									selected = transform;
									isTouchDown = true;
									if(!disabled){
										if(hasTexture)
											render.sprite = texture2;
										iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px-offsetX,"y",py-offsetY,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
										if(TouchDown_Click_Event != null)
											TouchDown_Click_Event(transform.gameObject);
									}
									
								}
						
					}
					}
					else if(mTouch.phase == TouchPhase.Ended){
						
						// Any touch that ends releases the button, including another finger or one
						// that slid off it. While disabled, isTouchDown still toggles, but no
						// tween, sprite change or event occurs.
						if(isTouchDown){
							isTouchDown = false;
							if(!disabled){
								iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px,"y",py,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
								if(hasTexture)
									render.sprite = texture1;
								if(TouchUp_Click_Event != null)
									TouchUp_Click_Event(transform.gameObject);
							}
						}
						selected = null;
					}
				}
				
			}else{
				if( Input.GetMouseButtonDown(0) && Physics.Raycast (ray, out hit,100f) && hit.collider.transform == transform ) {	
					selected = transform;
					isTouchDown = true;
					if(!disabled){
						if(hasTexture)
							render.sprite = texture2;
						iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px-offsetX,"y",py-offsetY,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
						if(TouchDown_Click_Event != null)
							TouchDown_Click_Event(transform.gameObject);
					}
					
				}
				
				// While the mouse is held over this object, the shrink tween is reissued every
				// frame. Dragging off it leaves the pressed state in place until release.
				if(Input.GetMouseButton(0) && selected && !disabled){
					if( Physics.Raycast (ray, out hit,100f) && selected == hit.collider.transform ){		
						if(isTouchDown){
							
							if(hasTexture)
								render.sprite = texture2;
							
							iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px-offsetX,"y",py-offsetY,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
						}
						else{
							iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px,"y",py,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
						}
					}
				}
				else if(Input.GetMouseButtonUp(0) && selected){
					
					if(isTouchDown){
						isTouchDown = false;
						if(!disabled){
							iTween.ScaleTo(transform.gameObject,iTween.Hash("x",px,"y",py,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic));
							if(hasTexture)
								render.sprite = texture1;
						}
						// In the mouse path TouchUp_Click_Event fires even when disabled, because
						// only the visual reset sits inside the disabled check.
						if(TouchUp_Click_Event != null)
							TouchUp_Click_Event(transform.gameObject);
					}
					selected = null;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Returns a GUI-space rectangle, whose y runs from the top and so is Screen.height minus the
	/// screen y. It is placed around the button's screen position, offset by half the sprite rect
	/// passed through Utils.getX and Utils.getY, and sized from the sprite's textureRect.
	/// </summary>
	Rect createRect(){
		return new Rect( cam.WorldToScreenPoint(this.transform.position).x-Utils.getX(render.sprite.rect.width)/2,Screen.height-cam.WorldToScreenPoint(this.transform.position).y-Utils.getY(render.sprite.rect.height)/2,Utils.getX(render.sprite.textureRect.width),Utils.getY(render.sprite.textureRect.height));
	}
	
	
	public void makeMultiresolution(bool MultiresScale, bool MultiresPosition){

					float cw = Screen.width;
					float ch = Screen.height;
		

					float px = gameObject.transform.localScale.x;

					// The factor is (DefaultScreenHeight/DefaultScreenWidth)·(width/height). With
					// the defaults on a 1280×720 screen it is 0.667·1.778 ≈ 1.185, so an x scale
					// of 1 becomes about 1.19; on a 3:2 screen it stays 1. Only x changes, and
					// since the current scale is read, each further call multiplies again.
					float SX=  (px*DefaultScreenHeight)/DefaultScreenWidth * cw/ch;

					if(MultiresScale)
					gameObject.transform.localScale =new Vector3(SX , gameObject.transform.localScale.y, gameObject.transform.localScale.z);
		
					if(MultiresPosition){
							float newPositionX = (gameObject.transform.localPosition.x*DefaultScreenHeight)/DefaultScreenWidth * cw/ch;
							gameObject.transform.localPosition = new Vector3(  newPositionX ,  gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
					}
	}
}
