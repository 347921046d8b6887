/*
 * Moves the assigned movePrefabs transform leftward along its own x axis every frame.
 */
using UnityEngine;

[System.Serializable]
public class BombMOmvent : MonoBehaviour
{
	
	public  float bompSpeed = 1;
	public  Transform movePrefabs ;
	

	
	    public void Start()
    {
		
    }

    public void Update()
    {
		// Multiplying by deltaTime makes bompSpeed mean units per second, whatever the frame rate.
		movePrefabs.transform.Translate (- bompSpeed * Time.deltaTime , 0 ,0);
    }
	
    public void Main()
    {

    }
}
