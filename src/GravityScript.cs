/*
 * Keeps the object riding on a ground surface by casting a ray down each frame from a point above
 * it and moving it up or down at a fixed speed. While alive and allowed to use gravity it follows
 * objects tagged "Terrain"; once isDead is set it follows "Dirt" from an offset origin. The
 * half-unit margin against range leaves a band where it stays put.
 */
using UnityEngine;

public class GravityScript : MonoBehaviour
{
	public float originOffsetY;

	public Vector3 deadOriginOffset;

	public float range = 10f;

	public float speed = 15f;

	public bool isDead;

	public bool canUseGravity;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update(){
	
		RaycastHit hit;
		// Only colliders on layer 8 are hit; all others are ignored.
		int layerMask = 1 << 8;

		Vector3 origin = new Vector3 (transform.position.x, transform.position.y + range + originOffsetY, transform.position.z);


		if (!isDead && canUseGravity)
		{	
			Debug.DrawRay (origin, Vector3.down * range);

			if (Physics.Raycast (origin, transform.TransformDirection (Vector3.down), out hit, range,layerMask))
			{
				if (hit.transform.tag == "Terrain")
				{
					// With range 10, offset 0 and y 0: ground at 2 gives distance 8, below 9.5, so
					// it rises; ground at -1 is beyond the 10-unit ray, so it sinks; ground
					// between about 0 and 0.5 leaves it still.
					if (hit.distance < range - 0.5){

						transform.Translate (Vector3.up * speed * Time.deltaTime);

					}
				}



			}

			else
            {
                origin = new Vector3(transform.position.x, transform.position.y + range + originOffsetY, transform.position.z);
                if (!Physics.Raycast(origin, transform.TransformDirection(Vector3.down), out hit, range, layerMask))

                {
                    transform.Translate(Vector3.down * speed * Time.deltaTime);
                }
            }



		}


		else if (isDead ) 
		{
            origin = new Vector3(transform.position.x + deadOriginOffset.x, transform.position.y + range + deadOriginOffset.y, transform.position.z + deadOriginOffset.z);
            Debug.DrawRay (origin, Vector3.down * range);
			
			if (Physics.Raycast (origin, transform.TransformDirection (Vector3.down), out hit, range,layerMask))
			{
				if (hit.transform.tag == "Dirt")
				{
					if (hit.distance < range - 0.5){
						
						transform.Translate (Vector3.up * speed * Time.deltaTime);
						
					}
				}
				
				
			}




            else
            {
                origin = new Vector3(transform.position.x, transform.position.y + range + deadOriginOffset.y, transform.position.z);
                if (!Physics.Raycast(origin, transform.TransformDirection(Vector3.down), out hit, range, layerMask))

                {
                    transform.Translate(Vector3.down * speed * Time.deltaTime);
                }
            }
        }




		
	}
}
