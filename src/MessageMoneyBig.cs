/*
 * After 0.7 seconds, adds 1000 times Controller.times to Controller.money, for example 2000 when
 * times is 2, then destroys itself.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MessageMoneyBig : MonoBehaviour
{
    public MessageMoneyBig()
    {
    }
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.7f);
        Controller.money += 1000 * Controller.times;
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
