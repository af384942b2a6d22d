/*
 * After a one-second delay, slides the two board panels apart over one second: element 0 moves 0.6
 * up world x and element 1 moves 0.6 down it.
 */
using UnityEngine;

public class BoardOpner : MonoBehaviour
{
    public GameObject[] BoardWindow; //0 for Left --- 1 for Right

    float _delay = 1f;

    // Use this for initialization
    void Start()
    {

        // The targets are computed once from the positions at Start.
        iTween.MoveTo(BoardWindow[0].gameObject, iTween.Hash("x", BoardWindow[0].transform.position.x + .6f, "time", 1, "delay", _delay));
        iTween.MoveTo(BoardWindow[1].gameObject, iTween.Hash("x", BoardWindow[1].transform.position.x - .6f, "time", 1, "delay", _delay));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
