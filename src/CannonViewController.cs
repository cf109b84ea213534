/*
 * Plain data for the cannon: bomb and particle templates, a bomb count and bomb spawn points.
 */
using UnityEngine;

public class CannonViewController : MonoBehaviour
{
    public GameObject bomb;
    public int bombCount;
    public Transform[] bombSpawnPoints;
    public GameObject destructionParticles;
}
