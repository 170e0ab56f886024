/*
 * Draws a shrinking magnet timer box. SizeY grows from -72 toward zero at 4 per second, and once
 * it passes zero MagnetEnd runs once, destroying this object and clearing Controller.magnet after
 * half a second. The box stays hidden for the first 0.5 seconds and whenever Controller.crashed is
 * true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MagnetGUI : MonoBehaviour
{

    public int maxAcceleration;

    public GUIStyle mainSkin;

    public int positionX;

    public int positionY;

    public int SizeX;

    public float SizeY;

    public bool crashed;

    public bool canShow;

    public bool canEnd;

    public MagnetGUI()
    {
        maxAcceleration = 100;
        positionX = 1;
        SizeX = 100;
        SizeY = -72;
        canEnd = true;
    }
    public virtual IEnumerator Start()
    {
        Controller.showButtons = true;
        GUI.depth = 0;
        yield return new WaitForSeconds(0.5f);
        canShow = true;
    }

    public virtual void Update()
    {
        if (SizeY < 0.1f)
            SizeY += 4 * Time.deltaTime;

        // canEnd makes this start MagnetEnd only once; starting from -72 and growing at 4 per
        // second, SizeY passes zero after about 18 seconds.
        if (SizeY > 0)
            if (canEnd)
            {
                canEnd = false;
                StartCoroutine(MagnetEnd());
            }
    }

    public virtual void OnGUI()
    {
        if (canShow)
            if (Controller.crashed == false)
                GUI.Box(new Rect(positionX, positionY, SizeX, SizeY), string.Empty, mainSkin);
    }

    public virtual IEnumerator MagnetEnd()
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
        Controller.magnet = false;
    }

    public virtual void Main()
    {
    }

}
