/*
 * Walks this object between three marker points at 2 units per second. MoveToStol walks Posi1,
 * Posi2, then Posi3, and MoveayStol walks Posi2, then Posi1. Either call is ignored while index is
 * nonzero, that is until the walk reaches its last point. Marker positions are copied once in
 * Start, so moving the markers later has no effect.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    public GameObject Posi1;
    public GameObject Posi2;
    public GameObject Posi3;

    private Vector3 Posis1;
    private Vector3 Posis2;
    private Vector3 Posis3;

    /// <summary>
    /// 0 is idle, 1 is walking to Posis3, 2 is walking back to Posis1.
    /// </summary>
    private int index;

    private Vector3 target;

    void Start()
    {
        Posis1 = Posi1.transform.position;
        Posis2 = Posi2.transform.position;
        Posis3 = Posi3.transform.position;
    }

    /// <summary>
    /// Stays 1 until Posis1 is reached and then becomes 2, so target is no longer reset to Posis1
    /// each frame once the object leaves it.
    /// </summary>
    private int toStolStage = 1;

    private int awayStolStage = 1;

    void Update()
    {
        if (index == 1)
        {
            // If the move starts at the end point, it stops at once. Clearing toStolStage keeps
            // target from being reset to Posis1.
            if (gameObject.transform.position == Posis3)
            {
                index = 0;
                toStolStage = 0;
            }

            if (toStolStage == 1)
            {
                target = Posis1;
            }
            // Vector3 == compares approximately, and MoveTowards lands exactly on target on its
            // last step, so these arrival checks trip.
            if (gameObject.transform.position == Posis1)
            {
                toStolStage = 2;
                target = Posis2;
            }
            if (gameObject.transform.position == Posis2)
            {
                target = Posis3;
            }
            if (gameObject.transform.position == Posis3)
            {
                index = 0;
            }
            if (index != 0)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, target, Time.deltaTime * 2);
            }

        }
        if (index == 2)
        {
            if (gameObject.transform.position == Posis1)
            {
                index = 0;
                awayStolStage = 0;
            }

            // The walk back uses the same staging: aim at Posis2 until it is reached, then at
            // Posis1.
            if (awayStolStage == 1)
            {
                target = Posis2;
            }
            if (gameObject.transform.position == Posis2)
            {
                awayStolStage = 2;
                target = Posis1;
            }
            if (gameObject.transform.position == Posis1)
            {
                index = 0;
            }
            if (index != 0)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, target, Time.deltaTime * 2);
            }

        }
    }

    public void MoveToStol()
    {
        if (index == 0)
        {
            toStolStage = 1;
            index = 1;
        }
    }

    public void MoveayStol()
    {
        if (index == 0)
        {
            awayStolStage = 1;
            index = 2;
        }
    }
}
