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
	
		Touch[] curTouches = Input.touches ;
		plane.rigidbody.AddForce (-speed , 0 , 0);
    }
	public void Update ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);

			if (touch.phase == TouchPhase.Moved) {	
				Vector2 deltaPosition = Input.GetTouch (0).deltaPosition;
				transform.Translate (deltaPosition.x * touchmoveSpeed,
				                         deltaPosition.y * touchmoveSpeed , 0);
			}
		}
		float zAxis = 10f ;
		float move = Input.GetAxis ("Vertical") * zAxis ;
		float move1 = Input.GetAxis ("Horizontal") * zAxis ;
		move *= Time.deltaTime ;
		move1 *= Time.deltaTime ;
		
		
		transform.Translate (0 , move  , 0);
		transform.Translate (0 ,0  , move1);
		
		
	}

    public void Main()
    {

    }
	}
