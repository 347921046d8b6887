/*
 * Clicking this object's collider loads the scene named Level_1 through the legacy LoadLevel call.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]

public class Play : MonoBehaviour
{
	
	
	    public void Start()
    {
		
    }

    public void Update()
    {
		
	}
	public void OnMouseDown()
	{
		Application.LoadLevel("Level_1") ;
	}

    public void Main()
    {

    }
	}
