/*
 * A component with empty Start and Update; attaching it adds no behaviour.
 */
using UnityEngine;

public class SehpaZeminForce : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
}
