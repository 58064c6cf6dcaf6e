/*
 * Hooks up button clicks in Start: Square follows the mouse, the six other shape buttons load the
 * cMaze scene, and Exit quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class tangramcanvas : MonoBehaviour {

	public Button Square;
	public Button TriangleS1;
	public Button TriangleS2;
	public Button TriangleM;
	public Button Trapezoid;
	public Button TriangleB1;
	public Button TriangleB2;
	public Button Exit;
	public AudioClip Up1;
	public AudioClip Down1;
	public AudioClip Left1;
	public AudioClip Right1;
	

	// Use this for initialization
	void Start () {

        Square.onClick.AddListener(() => {
                                                 
	        // Uses raw pixel coordinates, with none of the divide-by-50 scaling the piece scripts
	        // use.
	        Square.transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
           
		});

		TriangleS1.onClick.AddListener(() => {

			// Loads the cMaze scene by name and replaces the current one; the other five shape
			// buttons do the same.
			Application.LoadLevel("cMaze");
			

		});

		TriangleS2.onClick.AddListener(() => {

			Application.LoadLevel("cMaze");
		

		});

		TriangleM.onClick.AddListener(() => {

			Application.LoadLevel("cMaze");
		

		});

		TriangleB1.onClick.AddListener(() => {

			Application.LoadLevel("cMaze");
			

		});

		TriangleB2.onClick.AddListener(() => {

			Application.LoadLevel("cMaze");
		

		});

		Trapezoid.onClick.AddListener(() => {

			Application.LoadLevel("cMaze");
		

		});

		Exit.onClick.AddListener(() => {

			Debug.Log("I'm out");
			// Quit does nothing inside the editor, so there only the log line appears.
			Application.Quit();
			
		});

	 }
}
