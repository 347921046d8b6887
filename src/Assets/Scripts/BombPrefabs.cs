/*
 * Spawns a random prefab while a Bird-tagged collider stays in this 2D trigger, at most once per
 * bombRate seconds.
 */
using UnityEngine;

[System.Serializable]
public class BombPrefabs : MonoBehaviour
{
	
	public  float bombRate = 2.0f ;
	float nextBomb;
	public  Transform[] prefabs ;
	public  float timeToDestroyPrefab = 1 ;
	

	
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
			// Integer Random.Range excludes 3, so index 0 to 2 is picked; prefabs needs at least
			// three entries.
			Transform bomb = Instantiate (prefabs [Random.Range(0,3)]) as Transform ;
			nextBomb = Time.time + bombRate;
			Destroy(bomb.gameObject, timeToDestroyPrefab) ;
		}
		
		    
		
	}

    public void Main()
    {

    }
}
