using UnityEngine;

public class UrlOpener : MonoBehaviour
{
    void Start()
    {
        
    }

    public void btnOne()
    {
#if UNITY_WEBGL == true && UNITY_EDITOR == false
     
       Application.OpenURL("https://games.example/horror");
  
#endif
    }


    // Update is called once per frame
    void Update()
    {

    }
}
