using UnityEngine;

public class Timer : MonoBehaviour
{
  public float loadingTime;

  //These next two variables determine the range of values that the random loading screen timer will set.
  public float LoadingScreenTimeMin;
  public float LoadingScreenTimeMax;

  // Start is called before the first frame update
  void Start()
  {
    // Float Random.Range can return either bound.
    loadingTime = Random.Range(LoadingScreenTimeMin, LoadingScreenTimeMax);
  }

  // Update is called once per frame
  void Update()
  {
    loadingTime -= Time.deltaTime;

    if(loadingTime < 0.0f)
    {
      // Removes the whole GameObject, not just this component.
      Destroy(this.gameObject);
    }
  }
}
