/*
 * Each physics step, moves this object's X and Y onto playerTank while keeping its own Z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform playerTank;

    void FixedUpdate()
    {
        transform.position = new Vector3(playerTank.position.x, playerTank.position.y, transform.position.z);
    }
}
