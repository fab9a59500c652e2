/*
 * Once at start, passes this object's GUITexture pixel inset through Utils.getX for x and width
 * and through Utils.getY for y and height.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	GUITexture texture;
	// Use this for initialization
	void Start () {
		
		texture = transform.GetComponent<GUITexture>();
		texture.pixelInset = new Rect(Utils.getX(texture.pixelInset.x), Utils.getY(texture.pixelInset.y),
		Utils.getX(texture.pixelInset.width), Utils.getY(texture.pixelInset.height));
	}
	
}
