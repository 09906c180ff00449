using UnityEngine;

public class followPlayer : MonoBehaviour
{
    public GameObject target;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Follows the target every frame; assigning a Vector2 sets z to zero.
        transform.position = new Vector2(target.transform.position.x, target.transform.position.y);
    }
}
