using UnityEngine;

public class StoreBack : MonoBehaviour {

    public GameObject main;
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
        main.SendMessage("StateMenu");
    }
}
