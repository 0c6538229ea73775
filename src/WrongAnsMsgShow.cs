using UnityEngine;

public class WrongAnsMsgShow : MonoBehaviour {
		public GameObject Wrongmsg;
		int i = 0;
		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update ()
		{
			

						// Counts frames while the flag is set. After 70 frames the message hides
						// and the flag clears, about 1.2 s at 60 fps.
						if (On_Cell_Touch.Show_Wrong_Guess == true) {
								i++;
								Wrongmsg.SetActive (true);
				

				
						}
						if (i >= 70) {
								On_Cell_Touch.Show_Wrong_Guess = false;
								Wrongmsg.SetActive (false);
								i = 0;
						}
				}
		}
