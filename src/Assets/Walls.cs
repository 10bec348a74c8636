using UnityEngine;

/// <summary>
/// Moves the wall toward negative x each physics step at a speed set by difficulty, and scores once
/// when it passes the player.
/// </summary>
public class Walls : MonoBehaviour {

    float wallSpeed; //wall speed, in each difficulty
    int diff; //current difficulty, also in alot of the other classes
    private float speedUpTimer = 5f, newWallSpeed; //used for infinite
    MGO master;
    bool coCheck; //this is used to make sure wee only update score once per wall

	// Use this for initialization
	void Start () {

        // diff is read only at Start, so a wall keeps the speed table of the difficulty it spawned
        // in.
        diff = GameObject.Find("Master Game Object").GetComponent<MGO>().diff;
        coCheck = true;
        master = GameObject.Find("Master Game Object").GetComponent<MGO>();

        newWallSpeed = 4f;

	}//end start

	// Update is called once per frame
	void Update () {

        //this statement adds score for each wall tat reaches player
        if (this.transform.position.x < GameObject.Find("Player").transform.position.x && coCheck)
        {
            
            // Scores when the wall's x falls behind the player's. coCheck is then cleared, so each
            // wall counts once.
            GameObject.Find("Master Game Object").GetComponent<MGO>().newScore++;
            GameObject.Find("Master Game Object").GetComponent<MGO>().audio2.PlayOneShot(master.pointGain, master.soundVol);
            coCheck = false;
        }
	}//end Update
    private void FixedUpdate()
    {
        // A diff outside 1-8 leaves wallSpeed at its default 0, and the wall stands still.
        switch (diff)
        {
            case 1: //easy
                wallSpeed = 3.5f;
                break;
            case 2: //medium
                wallSpeed = 4f;
                break;
            case 3: //hard
                wallSpeed = 4.5f;
                break;

            case 4: //baby
                wallSpeed = 2f;
                break;
            case 5:
                wallSpeed = 5f;
                break;
            case 6:
                wallSpeed = 5.5f;
                break;
            case 7:
                wallSpeed = 6f;
                break;

            case 8: //inifnite
                // Each wall keeps its own timer and starts at 4, gaining 0.3 every 5 seconds.
                // After 15 s it moves at 4.9, while newly spawned walls start again at 4.
                speedUpTimer -= Time.deltaTime; //keep speeding it up every 5 seconds
                if (speedUpTimer <= 0 )
                {
                    speedUpTimer = 5f;
                    newWallSpeed = newWallSpeed + 0.3f;
                    Debug.Log("new wall speed is: " + newWallSpeed);
                }
                wallSpeed = newWallSpeed;
                break;

        }//end difference switch

        // Moves wallSpeed * deltaTime per step. At 4 and 0.02 s, that is 0.08 units.
        transform.position = transform.position + (Vector3.right * Time.deltaTime * -wallSpeed); //moves wall

        //if wall no longer needed, delete it
        if (gameObject.transform.position.y < -11f || GameObject.Find("Master Game Object").GetComponent<MGO>().gameOver)//when the wall has fallen below -11 or its a gameOver, then the wall objet is destroyed
        {
            // A wall is removed once it drops below y -11 or the game is over.
            Destroy(gameObject);
        }
    }
}
