/*
 * Clicking this object's collider logs exit and then asks the application to quit.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]

public class exit : MonoBehaviour
{

	   public void Start()
	{
    }

    public void Update()
    {
	}
	public void OnMouseDown()
	{
		print ("exit");
		Application.Quit() ;
	}

    public void Main()
    {

    }
}
