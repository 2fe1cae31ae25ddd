using UnityEngine;

public class Move : MonoBehaviour
{
    // The passengers boarded in this level.
    public static int peopleindex;
    // The stop this passenger waits at: 0, 1 or 2, for animpeople, animpeople1 and animpeople2.
    public int stop;
    public float speed = 3;

    void Update()
    {
        bool walk = stop == 0 ? GameManager.instance.animpeople : stop == 1 ? GameManager.instance.animpeople1 : GameManager.instance.animpeople2;
        if (walk)
        {
            GetComponent<Animator>().SetBool("Walk", true);
            transform.position = Vector3.MoveTowards(transform.position, player.instance.transform.position, speed * Time.deltaTime);
            if (transform.position == player.instance.transform.position)
            {
                peopleindex++;
                gameObject.SetActive(false);
            }
        }
    }
}
