/*
 * Removes this lock marker once the lock flag of its item is cleared. The item number defaults to
 * 2, and values other than 2, 3 or 4 never remove it.
 */
using UnityEngine;

[System.Serializable]
public class ItemLocked : MonoBehaviour
{

    public int item;

    public ItemLocked()
    {
        item = 2;
    }
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if ((item == 2) && (!Controller.Item02isLocked))
            Destroy(gameObject);

        if ((item == 3) && (!Controller.Item03isLocked))
            Destroy(gameObject);

        if ((item == 4) && (!Controller.Item04isLocked))
            Destroy(gameObject);
    }

    public virtual void Main()
    {
    }

}
