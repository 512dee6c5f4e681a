/*
 * Turns single taps inside a world-space rectangle into progress: each new touch there moves the
 * marker up by incAmt, enlarges the object and emits 20 particles, while every frame the scale
 * eases back toward its starting size.
 */
using UnityEngine;

public class Meat : MonoBehaviour
{
    public float xMin = -1, xMax = 1, yMin = -1, yMax = 1;
    public float incAmt = 0.25f;
    public float incScale = 2;
    public float scaleDecSpeed = 1;
    public Marker marker;

    Vector3 origScale;
    float maxScaleMag;
    ParticleSystem system;

    void Awake(){
        origScale = transform.localScale;
        // Growth cap: a (1,1,1) scale with incScale 2 gives magnitude about 3.46, so repeated taps
        // never grow it past one doubling.
        maxScaleMag = (transform.localScale * incScale).magnitude;
        system = GetComponent<ParticleSystem>();
    }

    void Update(){
        Touch[] t = Input.touches;
        if (t.Length == 1){
            Vector3 pos = Camera.main.ScreenToWorldPoint(t[0].position);
            if (t[0].phase == TouchPhase.Began){
                if (validPosition(pos)){
                    marker.MoveY(incAmt);
                    transform.localScale = Vector3.ClampMagnitude(transform.localScale * incScale, maxScaleMag);
                    system.Emit(20);
                }
            }
        }
        transform.localScale = Vector3.Lerp(transform.localScale, origScale, Time.deltaTime * scaleDecSpeed);
    }

    bool validPosition(Vector3 pos){
        return pos.x >= xMin && pos.x <= xMax && pos.y >= yMin && pos.y <= yMax;
    }
}
