/*
 * Rewrites this text every frame with Controller.money after a dollar sign, for example "$ 250".
 */
using UnityEngine;

[System.Serializable]
public class MoneyController : MonoBehaviour
{
    public MoneyController()
    {
    }
    public virtual void Update()
    {
        guiText.text = "$ " + Controller.money.ToString();
    }

    public virtual void Main()
    {
    }
}
