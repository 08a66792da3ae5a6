/*
 * Counts a frame counter down from 240, quits while Escape is held, and offers public methods that
 * open the two inspector-set URLs or quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FlashPage : MonoBehaviour {
    public int counter;
    public string instaurl;
    public string choochoourl;
	// Use this for initialization
	void Start () {

        counter = 240;
    
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            Quit();
        }
        // No floor is applied, so the equality test below is true on exactly one frame, the 240th
        // Update.
        counter--;

        if (counter == 0)
        {
        }
       

	}

    public void TakeMeToInstagram()
    {
        Application.OpenURL(instaurl);
    }

    public void TakeMeToChooChoo()
    {
        Application.OpenURL(choochoourl);
    }

    public void Quit()
    {
        Application.Quit();
    }
}
