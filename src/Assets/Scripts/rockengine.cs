/*
 * While a collider named Birdo stays in this 3D trigger, spawns a copy of prefabs at this object's
 * pose once per fireRate seconds and destroys each copy after two seconds.
 */
using UnityEngine;
[System.Serializable]

public class rockengine : MonoBehaviour
{
	public  Transform prefabs;
	public  bool startrock = true ;
	public  int maxcount ;
	 
	public  Vector3 rock1 ;
	public  float fireRate = 2 ;
	float nextFire;

	public void Start ()
    {
		maxcount = 0 ;
    }

    public void Update ()
    {
    
    }

    public void OnTriggerStay (Collider other)
    {
		
		
	    	if (other.gameObject.name == "Birdo" && Time.time > nextFire)
		{
			print ("i feel bird");
	Transform rock = Instantiate(prefabs, transform.position, transform.rotation) as Transform ;
	Destroy(rock.gameObject , 2);
			
			
	// If Time.time is 5 when the bird is sensed, nextFire becomes 7 and no rock spawns until after
	// 7.
	nextFire = Time.time + fireRate;				
		}
			
    }

    public void Main ()
    {
    }
	}
