/*
 * Holds the shared piece count that boss increases and exit_door compares with 6.
 */
using TMPro;
using UnityEngine;

public class boss_manager : MonoBehaviour
{
    public int key_count;
}
