/*
 * Steers the car each frame while Controller.canPlay is set. It eases an angle toward a target
 * taken from device tilt or horizontal mouse motion, turns the three front-wheel objects about y
 * by that angle, and rolls the body about z.
 */
using UnityEngine;

[System.Serializable]
public class PlayerHandle : MonoBehaviour
{
    public float zRot;
    public float zRot2;
    public bool mouse;
    public GameObject frontWheel;
    public GameObject frontWheel1;
    public GameObject frontWheel2;
    public GameObject player;
    public GameObject playerObject;
    public float targetRot;
    public float targetRot2;
    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;
    
    public virtual void Start (){
        playerObject = GameObject.Find("PlayerObject");
    }
    
    public virtual void Update (){
        if(Controller.canPlay==true){
            if(mouse==false){    
                // A tilt of 0.5 gives a target of 40 degrees. The Lerp closes about 8% of the gap
                // per frame at 60 fps.
                targetRot = Input.acceleration.y * 80;
                zRot = Mathf.Lerp (zRot, targetRot, Time.deltaTime * 5);
                // Tilt mode negates the angle for the wheels and the body; mouse mode uses it as
                // is.
                frontWheel.transform.rotation = Quaternion.Euler(new Vector3 ( 0, -zRot, 0));
                frontWheel1.transform.rotation = Quaternion.Euler(new Vector3 ( 0, -zRot, 0));
                frontWheel2.transform.rotation = Quaternion.Euler(new Vector3 ( 0, -zRot, 0));
                playerObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -zRot));
            }else{
                // Mouse X is the mouse movement since the last frame, so the target falls to zero
                // when the mouse stops and the wheels ease back to straight.
                targetRot2 = Input.GetAxis("Mouse X")*160;
                zRot2 = Mathf.Lerp (zRot2, targetRot2, Time.deltaTime * 5);
                frontWheel.transform.rotation = Quaternion.Euler(new Vector3 ( 0, zRot2, 0));
                frontWheel1.transform.rotation = Quaternion.Euler(new Vector3 ( 0, zRot2, 0));
                frontWheel2.transform.rotation = Quaternion.Euler(new Vector3 ( 0, zRot2, 0));
                playerObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, zRot2));
            }
        }
    }
}
