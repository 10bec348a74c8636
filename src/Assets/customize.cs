/*
 * Applies one of four saved player colours and marks the matching choice in the UI. Start finds
 * the Player's renderer, then replays the index stored in PlayerPrefs. Each col method sets a new
 * index and goes through the same colorChange path, which saves the index before applying it.
 */
using UnityEngine;
using UnityEngine.UI;

public class customize : MonoBehaviour
{
    
    GameObject player;
    int colorIndex; //index key for the color variable (used mainly as reference for proper loading in of color upon startup
    MGO master;
    Renderer renderer; //renderer object, used the change the color of player

    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");
        master = GameObject.Find("Master Game Object").GetComponent<MGO>();
        renderer = player.GetComponent<Renderer>();



        // With no saved key GetInt returns 0, so a first run uses colour 0.
        colorIndex = PlayerPrefs.GetInt("colorIndex"); //load in the saved color
        // Must come after renderer is set, since colorChange writes its material colour.
        colorChange();



        
    }//end start

    // Update is called once per frame
    void Update()
    {


    }//end Update

    /// <summary>
    /// Sets index 0 and applies it; col1 to col3 do the same for 1 to 3, so these setters only pass
    /// values from 0 to 3.
    /// </summary>
    public void col0()
    {
        colorIndex = 0;
        colorChange();
    }

    public void col1()
    {
        colorIndex = 1;
        colorChange();
    }

    public void col2()
    {
        colorIndex = 2;
        colorChange();
    }

    public void col3()
    {
        colorIndex = 3;
        colorChange();
    }

    void colorChange()
    {
        // The index is saved before the switch, so a value outside 0 to 3 is stored but changes
        // neither the markers nor the colour.
        PlayerPrefs.SetInt("colorIndex", colorIndex);
        switch (colorIndex)
        {
            // Each case enables only its own sel marker image, so exactly one of the four shows,
            // and then sets the player's material colour.
            case 0:
                GameObject.Find("sel00").GetComponent<Image>().enabled = true;
                GameObject.Find("sel01").GetComponent<Image>().enabled = false;
                GameObject.Find("sel02").GetComponent<Image>().enabled = false;
                GameObject.Find("sel03").GetComponent<Image>().enabled = false;
                renderer.material.color = new Color(0.8f, 0.89f, 1f, 1f);
                break;
            case 1:
                GameObject.Find("sel00").GetComponent<Image>().enabled = false;
                GameObject.Find("sel01").GetComponent<Image>().enabled = true;
                GameObject.Find("sel02").GetComponent<Image>().enabled = false;
                GameObject.Find("sel03").GetComponent<Image>().enabled = false;
                renderer.material.color = new Color(0.21f, 0.57f, 1f, 1f);
                break;
            case 2:
                GameObject.Find("sel00").GetComponent<Image>().enabled = false;
                GameObject.Find("sel01").GetComponent<Image>().enabled = false;
                GameObject.Find("sel02").GetComponent<Image>().enabled = true;
                GameObject.Find("sel03").GetComponent<Image>().enabled = false;
                renderer.material.color = new Color(0.18f, 0.65f, 0.07f, 1f);
                break;
            case 3:
                GameObject.Find("sel00").GetComponent<Image>().enabled = false;
                GameObject.Find("sel01").GetComponent<Image>().enabled = false;
                GameObject.Find("sel02").GetComponent<Image>().enabled = false;
                GameObject.Find("sel03").GetComponent<Image>().enabled = true;
                renderer.material.color = new Color(0.65f, 0.07f, 0.07f, 1f);
                break;
        }
    }

   
}
