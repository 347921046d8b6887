/*
 * Turns a finger drag into force on the bird rigidbody, applied once per physics step while the
 * first touch is moving.
 */
using UnityEngine;

[System.Serializable]
public class bird_movment : MonoBehaviour
{
	public  float touchmoveSpeed = 0.1f;
	public  Rigidbody2D bird ;
	

	public void Start()
    {
		
    }

    public void Update()
    {
    
    }
	
	public void FixedUpdate ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);

			if (touch.phase == TouchPhase.Moved) {	
				Vector2 deltaPosition = Input.GetTouch (0).deltaPosition ;
	// Force scales with the pixel delta: a 30-pixel drag at touchmoveSpeed 0.1 adds a force of 3
	// along that axis.
	bird.AddForce (new Vector2 (deltaPosition.x * touchmoveSpeed , deltaPosition.y * touchmoveSpeed));
			}
		}
	}
    public void Main()
    {

    }
	}
