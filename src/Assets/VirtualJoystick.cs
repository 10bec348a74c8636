/*
 * Turns presses and drags on a UI image into a movement vector that pushes the Player rigidbody on
 * each physics step. Update sets running from master.diff and shows or hides the controls. OnDrag,
 * also run on pointer down, fills inputVector and the movement flags. FixedUpdate applies force
 * from them, and OnPointerUp zeroes it all.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VirtualJoystick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler

{
    Image bgImg, joystickImg,joystickImg2;
    GameObject movePadO, movePadX;
    Vector3 inputVector;
    MGO master;

    /// <summary>
    /// running gates OnDrag and is set every frame by Update; movX and movZ tell FixedUpdate to
    /// push and are always set and cleared together.
    /// </summary>
    bool running, movX, movZ;

    void Awake()
    {
        
    }

    // Use this for initialization
    void Start () {
        bgImg = GetComponent<Image>();
        joystickImg = GameObject.Find("testImg00").GetComponent<Image>();
        joystickImg2 = GameObject.Find("X Img").GetComponent<Image>();

        movePadO = GameObject.Find("Jump Btn IMG");

        master = GameObject.Find("Master Game Object").GetComponent<MGO>();
	}

    public virtual void OnDrag(PointerEventData ped)
    {
        if (running)
        {
            GameObject.Find("BG Joystick").GetComponent<Image>().raycastTarget = true;
            Vector2 pos;
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImg.rectTransform, ped.position, ped.pressEventCamera, out pos))
            {
                // Dividing by the background's size and mapping with times two minus one spreads
                // the point over -1 to 1; with a 200 by 200 background, local point (150, 50)
                // gives 0.75 and 0.25, then (0.5, 0, -0.5).
                pos.x = (pos.x / bgImg.rectTransform.sizeDelta.x);
                pos.y = (pos.y / bgImg.rectTransform.sizeDelta.y);
                inputVector = new Vector3(pos.x * 2 - 1, 0, pos.y * 2 - 1);

                // Clamps to the unit circle, so (1, 0, 1), of length about 1.41, becomes about
                // (0.71, 0, 0.71).
                inputVector = inputVector.magnitude > 1 ? inputVector.normalized : inputVector;
                movZ = true;
                movX = true;

                // The knob moves at most a third of the background's size from its anchor; (0.5,
                // -0.5) on 200 units puts it about 33 right and 33 down.
                joystickImg.rectTransform.anchoredPosition = new Vector3(inputVector.x * (bgImg.rectTransform.sizeDelta.x / 3), inputVector.z * (bgImg.rectTransform.sizeDelta.y / 3), 0);

            }
        }
    }

    //movements
    public void FixedUpdate()
    {
        if (movX)
        {
            // Force is added on every physics step while the flag holds, not once per drag; x
            // pushes along this object's negative forward axis and z along its right axis.
            GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(transform.forward * -master.moveSpeed * inputVector.x);
        }
        if (movZ)
        {
            GameObject.Find("Player").GetComponent<Rigidbody>().AddForce(transform.right * master.moveSpeed * inputVector.z);
        }
    }

    //used to decide when to set vector
    public virtual void OnPointerDown(PointerEventData ped)
    {
        // Lets a tap set the vector at once without waiting for a drag.
        OnDrag(ped);
    }

    //used to decide when to not set vector
    public virtual void OnPointerUp(PointerEventData ped) 
    {
        // Zeroing the vector and both flags stops FixedUpdate pushing; the master's four direction
        // flags are cleared as well.
        inputVector = Vector3.zero;
        joystickImg.rectTransform.anchoredPosition = Vector3.zero;
        //turn off movements
        master.right = false;
        master.left = false;
        master.up = false;
        master.down = false;
        movZ = false;
        movX = false;
    }

	// Update is called once per frame
	void Update () 
    {
        // 0 and 97 to 99 hide the controls and block input; 1 to 8 enable input, showing the
        // images only when hideMode is 0 and controlIndex is 1; other values leave running
        // unchanged.
        switch (master.diff)
        {
            case 0:
            case 97:
            case 98:
            case 99: //this switch case is for the menu game play
                joystickImg.enabled = false;
                joystickImg2.enabled = false;
                movePadO.GetComponent<Image>().enabled = false;
                movePadO.GetComponent<Image>().raycastTarget = false;
                GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = false;
                running = false;
                break;
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7: //this switch case is for actual run of the game
            case 8:
                if (master.hideMode == 0 && master.controlIndex == 1) //dont show im on hide mode
                {
                    joystickImg.enabled = true;
                    joystickImg2.enabled = true;
                    movePadO.GetComponent<Image>().enabled = true;
                    movePadO.GetComponent<Image>().raycastTarget = false;
                }

                GameObject.Find("Actual Jump Btn").GetComponent<Image>().raycastTarget = true;
                running = true;
                break;


        }

        if (running)
        {
            GameObject.Find("BG Joystick").GetComponent<Image>().raycastTarget = true;
        }
        if(!running)
        {
            GameObject.Find("BG Joystick").GetComponent<Image>().raycastTarget = false;
        }


	}

    public float Horizontal()
    {
        return inputVector.x;
    }

    public float Vertical()
    {
        return inputVector.z;
    }
}
