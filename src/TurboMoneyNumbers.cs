/*
 * Accumulates turbo money at 20 per second while the mouse is held and the game has not crashed,
 * and shows it with one decimal. On release, it turns turbo off, switches PlayerObject to the idle
 * animation and banks the total after 0.4 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TurboMoneyNumbers : MonoBehaviour
{
    public GameObject player;

    public AnimationClip idle;

    public AnimationClip turbo;

    public TurboMoneyNumbers()
    {
    }
    public virtual void Start()
    {
        player = GameObject.Find("PlayerObject");
    }

    public virtual void Update()
    {
        if ((Input.GetMouseButton(0)) && (Controller.crashed == false))
        {
            Controller.turboMoney += 20 * Time.deltaTime;
            Controller.turbo = true;
            player.animation.CrossFade(turbo.name);
        }

        if ((Input.GetMouseButtonUp(0)) && (Controller.crashed == false))
        {
            StartCoroutine(AddMoney());
            Controller.turbo = false;
            player.animation.CrossFade(idle.name);
        }

        guiText.text = "+$ " + Controller.turboMoney.ToString("F1");
    }

    public virtual IEnumerator AddMoney()
    {
        yield return new WaitForSeconds(0.4f);
        // Reads turboMoney when the delay ends, so any amount gained during the 0.4 seconds is
        // included. The cast truncates, so 100 plus 12.7 gives 112.
        Controller.money = (int)(Controller.money + Controller.turboMoney);
        Controller.turboMoney = 0;
    }

    public virtual void Main()
    {
    }

}
