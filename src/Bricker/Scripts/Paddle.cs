using UnityEngine;


public class Paddle : MonoBehaviour
{
    [SerializeField] float UNITY_UNITS;

    [SerializeField] float maxX = 1f;
    [SerializeField] float minX = 5f;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Screen fraction times UNITY_UNITS: at half screen width with 16 units, x is 8.
        float mouse_x = Input.mousePosition.x / Screen.width * UNITY_UNITS;

        Vector2 paddlePos = new Vector2(mouse_x, transform.position.y);
        paddlePos.x = Mathf.Clamp(mouse_x, minX, maxX);


        transform.position = paddlePos;
    }
}
