/*
 * Switches a light by adding up frame time: by default 10 s of green, then 12 s of red, repeating,
 * and it stops while timeScale is 0. Other scripts reach the last one woken through the static
 * instance.
 */
using UnityEngine;

public class TrafficLightsControl1 : MonoBehaviour
{
    public static TrafficLightsControl1 instance;
    public bool redLight;
    public float greenTime = 10;
    public float redTime = 12;
    float timer;

    public bool red { get { return redLight; } }

    void Awake()
    {
        instance = this;
    }

    // Green and red take turns, starting green.
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= (redLight ? redTime : greenTime))
        {
            timer = 0;
            redLight = !redLight;
        }
    }
}
