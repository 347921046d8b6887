/*
 * Pushes the plane rigidbody toward negative x every physics step, and moves this transform by
 * touch drag and by the Vertical and Horizontal input axes.
 */
using UnityEngine;

[System.Serializable]
public class TEST : MonoBehaviour
{
	public  Rigidbody plane ;
	public  float speed = 0.5f;
	public  float touchmoveSpeed = 0.1f;
	
	public  bool gravity = true ;
	
	public void Start()
    {
		
    }

    public void FixedUpdate()
    {
	
		plane.rigidbody.AddForce (-speed , 0 , 0);
    }
	public void Update ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);

			if (touch.phase == TouchPhase.Moved) {	
				Vector2 deltaPosition = Input.GetTouch (0).deltaPosition;
				// Touch delta is in pixels, so a 20-pixel swipe at touchmoveSpeed 0.1 moves 2
				// units.
				transform.Translate (deltaPosition.x * touchmoveSpeed,
				                         deltaPosition.y * touchmoveSpeed , 0);
			}
		}
		float axisSpeed = 10f ;
		float moveY = Input.GetAxis ("Vertical") * axisSpeed ;
		float moveZ = Input.GetAxis ("Horizontal") * axisSpeed ;
		// With the axis at 1 and a 0.02 s frame, 1 times 10 times 0.02 gives a 0.2 unit move.
		moveY *= Time.deltaTime ;
		moveZ *= Time.deltaTime ;
		
		
		transform.Translate (0 , moveY  , 0);
		transform.Translate (0 ,0  , moveZ);
		
		
	}

    public void Main()
    {

    }
	}
