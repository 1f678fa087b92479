using UnityEngine;

public class BuyMT5 : MonoBehaviour {

    public GameObject SwipeControlXY;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
    }
}
