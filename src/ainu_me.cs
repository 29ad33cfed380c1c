/*
 * Spawns one copy of the inst prefab at the world origin, unrotated, when this object wakes.
 */
using UnityEngine;

public class ainu_me : MonoBehaviour
{

    [SerializeField] internal Sprite[] sprite_anime_loser;
    [SerializeField] internal Sprite[] sprite_anime_win;
    [SerializeField] GameObject inst;
    void Awake()
    {
        Instantiate(inst, Vector3.zero, Quaternion.Euler(Vector3.zero));
    }
}
