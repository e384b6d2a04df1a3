using UnityEngine;

public class Player : MonoBehaviour {
	
	public LayerMask masks;
	bool isDragging = false;
	Rigidbody2D rig;

	// Use this for initialization
	void Start () 
	{
	rig = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Input.GetMouseButtonDown(0))
		{
			// A zero-direction ray acts as a point test under the touch.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),
			Vector2.zero);
			if(hit.collider != null && hit.collider.tag == "Player")
			{
				isDragging = true;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			isDragging = false;
		}

	}

	void FixedUpdate()
	{
		if(isDragging)
		{
			// Position is set directly each physics step while dragging.
			transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y, 0);
			
			// Beyond 4 units from the parent the rope breaks.
			if(Vector2.Distance(transform.position, transform.parent.position) > 4)
			{
				Push();
			}
		}
	}

	// The mountain knocks the body off its rope: breakForce 0 breaks the spring, the body drops at
	// 5 units/s, and dragging ends.
	void Push()
	{
		SpringJoint2D joint = GetComponent<SpringJoint2D>();
		joint.breakForce = 0;
		rig.velocity = -Vector2.up * 5;
		isDragging = false;
	}
}
