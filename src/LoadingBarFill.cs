/*
 * Fills an Image over about nine seconds: time starts at 1, giving fill 0.1, and stops growing
 * once it passes 10, near full.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingBarFill : MonoBehaviour
{
    Image FillImg;
    float time;
    public Text timetext;

    private float timeAmt = 1.0f;
    void Start()
    {
        FillImg = GetComponent<Image>();
        time = timeAmt;

    }

    // Update is called once per frame
    void Update()
    {
        if ((time <= 10))
        {
            time += Time.deltaTime;
            FillImg.fillAmount = (time / timeAmt / 10);
        }
    }
}
