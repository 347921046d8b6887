/*
 * Moves the assigned transform up its local y axis at rocketSpeed units per second every frame.
 */
using UnityEngine;

[System.Serializable]
public class rocket_movment : MonoBehaviour
{
	
	public  Transform movePrefabsRocket ;
	public  float rocketSpeed = 2 ;
	

	public void Start()
    {
		
    }

    public void Update()
    {
		movePrefabsRocket.transform.Translate (0,rocketSpeed*Time.deltaTime ,0);
    }
	
    public void Main()
    {

    }
}
