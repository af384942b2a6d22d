/*
 * Flashes a message. ShowText moves the object to local y 4.27 and fades it in over 1 s, then
 * starts the fade-out 1.5 s later. When that fade finishes, ResetVal parks it at y 6, with x and z
 * kept from its starting position.
 */
using UnityEngine;

public class InfoText : MonoBehaviour
{
    public static InfoText obj;
    Vector3 pos;

    void Start()
    {
        pos = gameObject.transform.localPosition;
        obj = this;
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 0));
    }

    public void ShowText()
    {
        Showw();
        Invoke("Hidee", 1.5f);
    }

    void Showw()
    {
        pos.y = 4.27f;
        transform.localPosition = pos;

        iTween.FadeTo(gameObject, iTween.Hash("alpha", 1,
                                              "time", 1f));
    }

    void Hidee()
    {
        iTween.FadeTo(gameObject, iTween.Hash("alpha", 0,
                                              "time", 1f,
                                              "OnComplete", "ResetVal"));
    }

    void ResetVal()
    {
        pos.y = 6f;
        transform.localPosition = pos;
    }

    void Update()
    {
    }
}
