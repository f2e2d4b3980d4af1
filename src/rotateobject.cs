/*
 * Rotates this object in local space from touch drags and arrow keys. Each frame, a one-finger
 * drag turns it unless the finger is inside a left or right screen zone. A second finger's drag
 * turns it with no zone check. Both touch paths slow their turning as the main camera's field of
 * view narrows, so zoomed-in views turn more finely.
 */
using UnityEngine;

public class rotateobject : MonoBehaviour
{

    float speed = 20;
    float speed1 = 15;
    float x;
    float y;
    public bool invertX;
    public bool invertY;
    public Camera maincamera;
    bool fire;
    Rect myRect;
    Rect myRect1;
    float tiltspeed;
    public static int mode;
    public static bool disableTouch;
    void Start() {


        tiltspeed = 5;

    }

    void Update()
    {

        // The zones are rebuilt every frame, so they follow resolution changes. In top-left GUI
        // coordinates this zone is the left seventh of the screen over the lower two thirds: at
        // 1920x1080 it is x 0, y 360, 274 wide and 720 high.
        myRect = new Rect(0, Screen.height - (Screen.height / 1.5f), Screen.width / 7f, Screen.height / 1.5f);
        // This is the right quarter over the lower 1/1.6 of the height: at 1920x1080 it is x 1440,
        // y 405, 480 wide and 675 high.
        myRect1 = new Rect(Screen.width - Screen.width / 4f, Screen.height - (Screen.height / 1.6f), Screen.width / 4f, Screen.height / 1.6f);

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Touch y counts up from the bottom, so it is flipped to match the rects' top-left
                // origin.
                Vector2 guiPos = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
                if (!myRect.Contains(guiPos))
                {
                    if (!myRect1.Contains(guiPos))
                    {
                        Touch touch = Input.GetTouch(0);
                        Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
                        // A field of view of 15 or less gives yaw 5 and pitch 3, up to 30 gives 10
                        // and 8, and anything wider gives 20 and 15.
                        if (maincamera.fieldOfView <= 15)
                        {
                            speed = 5;
                            speed1 = 3;
                        }
                        else if (maincamera.fieldOfView <= 30)
                        {
                            speed = 10;
                            speed1 = 8;
                        }
                        else
                        {
                            speed = 20;
                            speed1 = 15;
                        }
                        // For example, a 30-pixel horizontal move at 0.02 s becomes 0.6, which at
                        // speed 20 is 12 degrees of yaw.
                        deltaPosition.y = deltaPosition.y * Time.deltaTime;
                        deltaPosition.x = deltaPosition.x * Time.deltaTime;
                        transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);
                        float targetZ = transform.rotation.z;
                        if (targetZ >= 0)
                        { targetZ = 0; }
                    }
                }
            }
        }

        // This runs only while the first finger is held still or moving.
        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    Touch touch = Input.GetTouch(1);
                    Vector2 deltaPosition = Input.GetTouch(1).deltaPosition;
                    // These are the same tiers as the one-finger path, except the slowest one
                    // applies only at 10 or below.
                    if (maincamera.fieldOfView <= 10)
                    {
                        speed = 5;
                        speed1 = 3;
                    }

                    else if (maincamera.fieldOfView <= 30)
                    {
                        speed = 10;
                        speed1 = 8;
                    }
                    else
                    {
                        speed = 20;
                        speed1 = 15;
                    }

                    deltaPosition.y = deltaPosition.y * Time.deltaTime;
                    deltaPosition.x = deltaPosition.x * Time.deltaTime;
                    transform.Rotate(-deltaPosition.y * speed1, deltaPosition.x * speed, 0);
                    float targetZ = transform.rotation.z;
                    if (targetZ >= 0)
                    { targetZ = 0; }
                }
            }
        }
        // The else-if chain applies one arrow key per frame, checked as left, right, up, down.
        // Each step is a fixed 0.2 degrees, not scaled by frame time.
        if (Input.GetKey("left"))
        {
            transform.Rotate(0, -0.2f, 0);
        }
        else if (Input.GetKey("right"))
        {
            transform.Rotate(0, 0.2f, 0);
        }
        else if (Input.GetKey("up"))
        {
            transform.Rotate(-0.2f, 0, 0);
        }
        else if (Input.GetKey("down"))
        {
            transform.Rotate(0.2f, 0, 0);
        }
    }

}
