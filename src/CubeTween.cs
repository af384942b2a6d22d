/*
 * Starts, once, a 3-second iTween move of this object to height 0.2, and keeps the last started
 * instance in Instance.
 */
using UnityEngine;

public class CubeTween : MonoBehaviour
{
    public GameObject CubeTwen;
    public static CubeTween Instance;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        Tweeningcube();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Tweeningcube()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", 0.2f, "time", 3f));
    }
}
