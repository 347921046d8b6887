/*
 * While a Bird-tagged collider stays in this 2D trigger, spawns one random rocket prefab every
 * bombRate seconds and destroys it after timeToDestroyRocket seconds.
 */
using UnityEngine;

[System.Serializable]
public class rocket_prefabs : MonoBehaviour
{
	
	public  float bombRate = 2.0f ;
	public  Transform[] rocketprefabs ;
	public  float timeToDestroyRocket = 6.0f ;
	float nextBomb;
	
	    public void Start()
    {
		
    }

    public void Update()
    {
		
    }
	

	public  void OnTriggerStay2D (Collider2D other)
	{
		if (other.gameObject.tag == "Bird" && Time.time > nextBomb)
		{
			nextBomb = Time.time + bombRate;
			// The integer range excludes 5, so index 0 to 4 is picked; the array needs five
			// entries.
			Transform rocket = Instantiate (rocketprefabs [Random.Range(0,5)]) as Transform ;
			Destroy(rocket.gameObject, timeToDestroyRocket) ;
		}
		
		    
		
	}

    public void Main()
    {

    }
	}
