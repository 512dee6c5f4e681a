/*
 * Moves the object up by given amounts and reports whether it reached yMax.
 */
using UnityEngine;

public class Marker : MonoBehaviour
{
    public float yMax = 1;

    public void MoveY(float amt){
        transform.localPosition += new Vector3(0, amt, 0);
    }

    public bool Result(){
        return transform.localPosition.y >= yMax;
    }
}
