using UnityEngine;

public class InputManager : MonoBehaviour {

    static InputManager instance;

    readonly KeyCode buttonRight = KeyCode.RightArrow;
    readonly KeyCode buttonLeft = KeyCode.LeftArrow;

    readonly KeyCode ALTbuttonRight = KeyCode.D;
    readonly KeyCode ALTbuttonLeft = KeyCode.A;

    

    bool buttonRightPressed = false;
    bool buttonLeftPressed = false;
    bool ALTbuttonRightPressed = false;
    bool ALTbuttonLeftPressed = false;


	public bool remotedebug_android = true;
	public bool remotedebug_iphone = true;

    public static InputManager Instance
    {
        get
        {
            return instance;
        }
    }

	void Awake () {
		if(Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor){
			remotedebug_android = false;
			remotedebug_iphone = false;
		}

		if(remotedebug_iphone && remotedebug_android){
			Debug.LogWarning("RemoteDebug Activated to Two Platforms!");
		}

        instance = this;

        

        buttonLeftPressed = false;
        buttonRightPressed = false;
	}
	
	void Update () {

	

        if (!buttonLeftPressed)
        {

            if (Input.GetKeyDown(buttonLeft))
            {
                buttonLeftPressed = true;
            }
        }
        else
        {
            if (Input.GetKeyUp(buttonLeft))
            {
                buttonLeftPressed = false;
            }
        }

        if (!buttonRightPressed)
        {
            if (Input.GetKeyDown(buttonRight))
            {
                buttonRightPressed = true;
            }
        }
        else
        {
            if (Input.GetKeyUp(buttonRight))
            {
                buttonRightPressed = false;
            }
        }

        if (!ALTbuttonLeftPressed)
        {

            if (Input.GetKeyDown(ALTbuttonLeft))
            {
                ALTbuttonLeftPressed = true;
            }
        }
        else
        {
            if (Input.GetKeyUp(ALTbuttonLeft))
            {
                ALTbuttonLeftPressed = false;
            }
        }

        if (!ALTbuttonRightPressed)
        {
            if (Input.GetKeyDown(ALTbuttonRight))
            {
                ALTbuttonRightPressed = true;
            }
        }
        else
        {
            if (Input.GetKeyUp(ALTbuttonRight))
            {
                ALTbuttonRightPressed = false;
            }
        }



    }


    /**
     * Return true if the Return key was pressed this frame.
     **/
    public bool GetAnyTouch()
    {
        return Input.GetKeyDown(KeyCode.Return);
    }

    public bool GetTouchOn(Rect region)
    {

        bool pressed = false;

        if (Input.touchCount > 0)
        {
            for (int i = 0; !pressed && i < Input.touchCount; i++)
            {
				if (Input.touches[i].phase == TouchPhase.Began)
                {
                    if (Input.touches[i].position.x > region.xMin)
                    {
                        if (Input.touches[i].position.x < region.xMax)
                        {
                            if (Input.touches[i].position.y > region.yMin)
                            {
                                if (Input.touches[i].position.y < region.yMax)
                                {
                                    pressed = true;

                                    #if UNITY_EDITOR
                                    Debug.Log("TouchPosition:"+Input.touches[i].position.ToString() + " phase" + Input.touchCount.ToString());
                                    #endif
                                }
                            }
                        }
                    }
                }

            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (Input.mousePosition.x > region.xMin)
                {
                    if (Input.mousePosition.x < region.xMax)
                    {
                        if (Input.mousePosition.y > region.yMin)
                        {
                            if (Input.mousePosition.y < region.yMax)
                            {
                                pressed = true;
                                Debug.Log("MousePosition:" + Input.mousePosition.ToString());
                            }
                        }
                    }
                }
            }
        }


        return pressed;
    }

    public bool GetRightPressed()
    {
        return buttonLeftPressed || ALTbuttonLeftPressed;
    }

    public bool GetLeftPressed()
    {
        return buttonRightPressed || ALTbuttonRightPressed;
    }

    public float GetAccelerometer()
    {
		if(Application.platform == RuntimePlatform.Android || remotedebug_android){
			return -Input.acceleration.y;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer || remotedebug_iphone){
			return Input.acceleration.y;
		}

		return 0;
    }
}
