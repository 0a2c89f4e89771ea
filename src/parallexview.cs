using UnityEngine;

public class parallexview : MonoBehaviour
{
    private Vector3 previousCameraPosition;
    //position of the laset frame

    public float ParallaxFactor;
    Camera camera;
    //Paralex factors make the enviorment depper by canceling the cameras x postion out 
    //(3 is a good number)There is no issue with this script it will start off as a smal differance 
    //but that makes the enviorment Deeper by less of a factor


    // Start is called before the first frame update
    void Start()
    {
        // Camera.main is read once here. A later change of main camera is not followed.
        camera = Camera.main;

        previousCameraPosition = camera.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Only this frame's camera shift counts. With ParallaxFactor 3, a 0.9 shift moves the
        // background 0.3, so it lags by 0.6. ParallaxFactor must be nonzero.
        Vector3 cameraShift = camera.transform.position - previousCameraPosition;
        // Dropping y and z leaves vertical camera moves with no effect on the background.
        cameraShift.y = 0f;
        cameraShift.z = 0f;

        //we need to move the game object so that the backgorund is realitve to what’s going off the screen makes it
        //look more smoth instead of just sipping enviorment ie to the left when we move to the left
        //it happens gradually
        transform.position += cameraShift / ParallaxFactor;


        previousCameraPosition = camera.transform.position;

        //once the camera has moved updtae the postion and makes the loop start over so
        //the postion changes acodringly
    }
} 
