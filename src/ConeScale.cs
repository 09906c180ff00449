using UnityEngine;

public class ConeScale : MonoBehaviour
{
    public float ZScale;
    public float SpotAngle;
    // Start is called before the first frame update
    void Start()
    {
        SpotAngle = this.gameObject.GetComponentInParent<Light>().spotAngle;
        ZScale = this.gameObject.GetComponentInParent<Light>().range;
        // Adds to the existing scale based on the parent light: an angle of 30 adds 2.25 in x and
        // y, and a range of 10 adds 5 in z.
        this.transform.localScale += new Vector3(SpotAngle * 0.075f, SpotAngle * 0.075f, ZScale * 0.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
