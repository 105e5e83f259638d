/*
 * Draws a texture as a steering wheel that turns with a touch dragged around its centre, keeping
 * the turn in the static angle. It also sets the static isacc, isbrak and isrev flags from touches
 * raycast onto colliders named "Drive", "brake" and "Gear". OnGUI tracks the steering finger by
 * fingerId and draws the rotated texture. Update sets the flags, which stay set until no finger is
 * down.
 */
using UnityEngine;

public class multi : MonoBehaviour
{

	public Texture2D texture;
		public static float tiltvalue = 0;
	public static float angle;

		public Vector2 size = new Vector2(128, 128);
		Rect rect;
		Vector2 pivot;
		public Vector2 guiMouse;

		bool rotating;
		float initialMouseAngle;
		bool istouch;
		int wheelFinger;


		Vector2 pos = new Vector2(0f, 0f);

		void Start () {

				UpdateSettings();

		}

		void UpdateSettings () {

				pos = new Vector2(transform.localPosition.x, transform.localPosition.y);
				// The wheel rect is size centred on the transform's local x and y, and pivot is
				// that centre.
				rect = new Rect(pos.x - size.x * 0.5f, pos.y - size.y * 0.5f, size.x, size.y);
				pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
		}

		void OnGUI () {
				

				if (Application.isEditor)
						UpdateSettings();

				
				foreach (var touch in Input.touches)
				{
						
				if (touch.phase == TouchPhase.Began)
				{
						if (guiTexture.GetScreenRect().Contains(touch.position))
						{
							Vector2 position = touch.position;
								wheelFinger = touch.fingerId;
								// Touch y counts up from the bottom and GUI y counts down from the
								// top, so y is flipped before comparing with the pivot.
								position.y = Screen.height - position.y;

								Vector2 delta = position - pivot;
								// Subtracting the current angle keeps the wheel from jumping on
								// grab: with angle 0 and a touch right of the pivot, atan2 gives
								// 0; dragging to straight below gives π/2, so angle becomes 90
								// degrees.
								initialMouseAngle = Mathf.Atan2(delta.y, delta.x) - angle * Mathf.Deg2Rad;
								rotating = true;
						}
				}
				

				if(touch.phase == TouchPhase.Moved && rotating == true && touch.fingerId == wheelFinger) {
						guiMouse = new Vector2(touch.position.x, Screen.height - touch.position.y);
						Vector2 delta = guiMouse - pivot;
						angle = (Mathf.Atan2(delta.y, delta.x) - initialMouseAngle) * Mathf.Rad2Deg;
						print("value of angle" + angle);
				}

				if(touch.phase == TouchPhase.Ended && touch.fingerId == wheelFinger)
						
				{
						float ang=0.1f;
						// Releasing the steering finger resets the wheel to 0.1 degrees.
						angle=ang;
						rotating = false;
				}
				}

				Matrix4x4 oldMatrix = GUI.matrix;

				// The GUI matrix saved above is restored after drawing so the rotation does not
				// carry over to other GUI calls this frame.
				GUIUtility.RotateAroundPivot(angle, pivot);
						GUI.DrawTexture(rect, texture);

				GUI.matrix = oldMatrix;

		}

		public static bool isacc = false;
		public static bool isbrak = false;
		public static bool isrev = false;
		void Update()
		{
						
						if (Input.touches.Length <= 0)
						{
								isacc = false;
								isbrak = false;
								isrev = false;
						}
						else
						{
								for (int i = 0; i <Input.touchCount; i++)
								{

										RaycastHit hit;
										Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
										if (Physics.Raycast(ray, out hit))
										{
												if (hit.collider.name == "Drive")
												{
														if (Input.GetTouch(i).phase == TouchPhase.Began)
														{
																isacc = true;
														}
														
												}
										}

										if (hit.collider != null && hit.collider.name == "brake") 
					{
						if(Input.GetTouch(i).phase == TouchPhase.Began)
						{
							isbrak = true;
						}
					}

					if (hit.collider != null && hit.collider.name == "Gear") 
					{
							// Unlike Drive and brake, Gear sets its flag in any touch phase.
							isrev = true;
					}
								}
						}


		}

}
