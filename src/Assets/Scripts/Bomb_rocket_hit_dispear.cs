/*
 * Destroys the object referenced by dispear when anything tagged Bird collides with this object's
 * 2D collider.
 */
using UnityEngine;

[System.Serializable]
public class Bomb_rocket_hit_dispear : MonoBehaviour
{
	
	
	public  Transform dispear ;
	

	public void Start()
    {
		
    }

    public void Update()
    {
		
    }
	public  void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Bird")
			Destroy(dispear.gameObject) ;
	}
	
	    


    public void Main()
    {

    }
}
