using UnityEngine;

namespace CoreNS {
	public class CamaraZoom : MonoBehaviour
	{

		/// <summary>
		/// The screen size is read once in Awake, so the ratio does not follow later resolution or
		/// orientation changes.
		/// </summary>
		private float W;
		private float H;
		private float ratio;

		void Awake()
		{
			W = Screen.width;
			H = Screen.height;
			ratio =  W / H;
		}

		void Start () {}
		
		private const float MAX_HEIGHT = 768f;
		private float orthoZoomSpeed = 0.0008f;        // The rate of change of the orthographic size in orthographic mode.
		
		// Update is called once per frame 
		void Update () {
			// If there are two touches on the device...
			if (Input.touchCount == 2)
			{
				// Store both touches.
				Touch touchZero = Input.GetTouch(0);
				Touch touchOne = Input.GetTouch(1);
				
				// Find the position in the previous frame of each touch.
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
				Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
				
				// Find the magnitude of the vector (the distance) between the touches in each frame.
				
				float prevTouchDeltaMag;
				Vector2 prevTouchDelta = touchZeroPrevPos - touchOnePrevPos;
				prevTouchDeltaMag = prevTouchDelta.magnitude;
				
				float touchDeltaMag;
				Vector2 touchDelta = touchZero.position - touchOne.position;
				touchDeltaMag = touchDelta.magnitude;
				
				// Find the difference in the distances between each frame.
				float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
				
				
				// ... change the orthographic size based on the change in distance between the touches.
				GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				
				// Keep the orthographic size between 0.35 and 1.
				GetComponent<Camera>().orthographicSize = Mathf.Min(GetComponent<Camera>().orthographicSize, 1f);
				GetComponent<Camera>().orthographicSize = Mathf.Max(GetComponent<Camera>().orthographicSize, 0.35f);
				
				CheckLimits();
			}
			else if (Input.touchCount == 1)
			{
				Touch touchZero = Input.GetTouch(0);
				Vector3 newPos = transform.localPosition;
				
				// Panning is scaled by orthographic size, so the same drag moves the camera less
				// when zoomed in.
				newPos.x = newPos.x - touchZero.deltaPosition.x * GetComponent<Camera>().orthographicSize;
				newPos.y = newPos.y - touchZero.deltaPosition.y * GetComponent<Camera>().orthographicSize;
				
				transform.localPosition = newPos;
				
				CheckLimits();
			}
		}
		
		/// <summary>
		/// Bounds the camera by how far it has zoomed in. For example, a size of 0.5 gives
		/// floor(768*0.5/2)=192, then 191.
		/// </summary>
		void CheckLimits() 
		{
			Vector2 pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
			
			float maxHeight = Mathf.Floor(MAX_HEIGHT * (1 - GetComponent<Camera>().orthographicSize )/2);
			float maxWidth = Mathf.Floor(ratio * MAX_HEIGHT * (1 - GetComponent<Camera>().orthographicSize)/2);
			
			if (maxHeight > 100)
				maxHeight--;
			
			if (maxWidth > 100)
				maxWidth--;
			
			pos.y = Mathf.Min(pos.y, maxHeight);
			pos.y = Mathf.Max(pos.y, -maxHeight);
			
			pos.x = Mathf.Min(pos.x, maxWidth);
			pos.x = Mathf.Max(pos.x, -maxWidth);
			
			// The Vector2 is widened to a Vector3 with z = 0, so any local z offset is lost.
			transform.localPosition = pos;
		}
	}

}
