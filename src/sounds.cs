/*
 * Holds the shared audio sources. Other scripts play them through the static instance field.
 */
using UnityEngine;

public class sounds : MonoBehaviour
{

    public static sounds instance;

    public AudioSource jajo;
    public AudioSource krowa;
    public AudioSource horn;
    public AudioSource slonce;

    public AudioSource throwSFX;
    public AudioSource ExplosionSFX;
    public AudioSource CollectSFX;
    public AudioSource clickSound;

    public AudioSource balon;
    public AudioSource krysztal;
    public AudioSource serce;

    /// <summary>
    /// Assigned in Awake so the field is already set when other objects' Start or OnMouseDown
    /// handlers use it.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
}
