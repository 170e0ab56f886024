/*
 * After 0.7 seconds, adds 10 times Controller.times to Controller.money, for example 30 when times
 * is 3, then destroys itself.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MessageMoneySmall : MonoBehaviour
{
    public MessageMoneySmall()
    {
    }
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.7f);
        Controller.money += 10 * Controller.times;
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
