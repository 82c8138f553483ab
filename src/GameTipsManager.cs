/*
 * Shows a tip string on a label, blinks it twice by fading its alpha to 0.2 and back to 1, then
 * hides it. tipsView starts the cycle, Update paces it once a second through timeNow, and the
 * coroutine restores full alpha after each fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTipsManager : MonoBehaviour
{
    //tips
    public GameObject tipsObj;
    private float timeNow;
    private bool show = false;
    private float time = 0.5f;
    private int showTime = 2;

    // Use this for initialization
    void Start()
    {
        timeNow = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // timeNow is only reset here and in Start, so after a long idle the first fade can begin
        // on the frame right after tipsView.
        if (show && Time.time - timeNow >= 1)
        {
            if (showTime > 0)
            {
                showTime--;
                TweenAlpha.Begin(tipsObj, time, 0.2f);
                StartCoroutine(waitItemAlpha(tipsObj));
            }
            else
            {
                show = false;
                tipsObj.SetActive(false);
            }
            timeNow = Time.time;
        }
    }

    public void tipsView(string tips)
    {
        if (!tipsObj.activeSelf)
        {
            tipsObj.SetActive(true);
        }
        tipsObj.transform.GetComponent<UILabel>().text = tips;
        show = true;
        showTime = 2;
    }

    IEnumerator waitItemAlpha(GameObject gameObject)
    {
        yield return new WaitForSeconds(time);
        TweenAlpha.Begin(gameObject, time, 1);
    }
}
