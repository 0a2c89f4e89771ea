using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;


public class SignIn : MonoBehaviour {

    static System.Action<bool> ps;

    void Awake()
    {
        PlayGamesPlatform.DebugLogEnabled = true;

        // Activate must run before Authenticate so Social uses Play Games. The sign-in result is
        // ignored.
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate((bool success) => { });
    }

    // Use this for initialization
    void Start () {
      
    }
	
	// Update is called once per frame
	void Update () {
       
	}
   
}
