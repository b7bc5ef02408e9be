/*
 * At startup, activates one of three spawn objects, chosen at random with equal chance.
 */
using UnityEngine;

public class KeysSpawn : MonoBehaviour
{
    public GameObject Spawn1;
    public GameObject Spawn2;
    public GameObject Spawn3;
    public int RanNum;

    void Start()
    {
        // Random.Range with integer arguments excludes the maximum, so RanNum is 1, 2 or 3.
        RanNum = Random.Range(1, 4);

        if(RanNum == 1)
        {
            Spawn1.SetActive(true);
        }
        else
        {
            if(RanNum == 2)
            {
                Spawn2.SetActive(true);
            }
            else
            {
                if (RanNum == 3)
                {
                    Spawn3.SetActive(true);
                }
                else
                {
                    Spawn1.SetActive(true);
                }
            }
        }
    }
}
