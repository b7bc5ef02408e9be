/*
 * Only holds a public cut_count; nothing here reads or changes it.
 */
using TMPro;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class cut_manager : MonoBehaviour
{
    public int cut_count;
}
