/*
 * Raises the speed limits in ten-second rounds. Each round plays the speed-up animations, waits
 * ten seconds, bumps Controller.x and both speed caps, then calls Start again, which looks the
 * objects up again and begins the next round.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpeedXController : MonoBehaviour
{
    [System.NonSerialized]
    public static int time = 60;
    public GameObject player;
    public GameObject scoreTable;
    public bool timesUp;
    public Material greenFont;
    public Material redFont;
    public GameObject speedXShow;
    public GameObject speedXShowFont;
    
    public virtual void Start ()
    {
        player = GameObject.Find("Player");
        speedXShow = GameObject.Find("SpeedXShow");
        speedXShowFont = GameObject.Find("SpeedXShowFont");
        StartSpeedRound();
    }
    
    public virtual void StartSpeedRound ()
    {
        StartCoroutine(SpeedRound());
    }
    
    public virtual IEnumerator  SpeedRound (){
        speedXShow.animation.Play();
        speedXShowFont.animation.Play();
        yield return new WaitForSeconds(10);
        Controller.x++;
        // Player compares these caps with squared velocity, so each raise is in squared units.
        Controller.maxSpeedNoTurbo += 80;
        Controller.maxSpeedWithTurbo += 100;
        Start();
    }
}
