/*
 * When a Bird-tagged collider enters this 2D trigger, shows the win text, destroys the cage object
 * and at once loads scene Level_3.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Win_script1 : MonoBehaviour
{
	
	public  Text win ;
	public  Transform cage ;
	
	    public void Start()
    {
		
    }

    public void Update()
    {
		
    }
	

	public  void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.tag == "Bird")
		{
			win.gameObject.SetActive(true) ;
			Destroy(cage.gameObject);
			Application.LoadLevel ("Level_3");
		}
		
		    
		
	}

    public void Main()
    {

    }
}
