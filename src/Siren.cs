/*
 * Exposes SirenStart and SirenStop, which play and stop the AudioSource attached to this object.
 */
using System;
using UnityEngine;

[Serializable]
public class Siren : MonoBehaviour
{
    public Siren()
    {
    }
    public virtual void Start()
    {
    }

    public virtual void SirenStart()
    {
        audio.Play();
    }

    public virtual void SirenStop()
    {
        audio.Stop();
    }

    public virtual void Main()
    {
    }

}
