/*
 * Each frame, reads four achievement flags from LockUnlockManager and, for every flag equal to 1,
 * switches that achievement's tk2dSprite frame, shows its container and writes the saved count
 * into its TextMesh. It then reads SnapToCenter3.counter (1 ring, 2 shoe, 3 brooch, 4 crown) to
 * set the share button from that achievement's flag. Nothing reverts if a flag later differs from
 * 1, so unlocked visuals persist.
 */
using UnityEngine;

public class AchivementManager : MonoBehaviour
{
		/// <summary>
		/// Each of the four achievement objects must carry a tk2dSprite, or GetComponent returns
		/// null and Update throws.
		/// </summary>
		public GameObject ring_achievement;

		public GameObject shoe_achievement;

		public GameObject brooch_achievement;

		public GameObject crown_achievement;

		/// <summary>
		/// Containers start hidden and are only ever activated here; each text object needs a
		/// TextMesh.
		/// </summary>
		public GameObject ring_container;

		public GameObject ring_text;

		public GameObject shoe_container;

		public GameObject shoe_text;

		public GameObject brooch_container;

		public GameObject brooch_text;

		public GameObject crown_container;

		public GameObject crown_text;

		/// <summary>
		/// Needs both a tk2dButton and a SpriteRenderer, since every counter branch touches both.
		/// </summary>
		public GameObject share_button;

		public GameObject achievement_menu_button;



		// Use this for initialization
		void Start ()
		{


		}



	
		// Update is called once per frame
		void Update ()
		{
				//game object unlocked

				if (LockUnlockManager.Get_achivement_ring () == 1) {

						// Assigned every frame while unlocked; ring uses id 1, shoe 4, brooch 2,
						// crown 5.
						this.ring_achievement.GetComponent<tk2dSprite> ().spriteId = 1;
						ring_container.SetActive (true);
						// Rewritten every frame, so a changed saved ring count appears without any
						// extra call.
						this.ring_text.GetComponent<TextMesh> ().text = LockUnlockManager.Get_save_ring ().ToString ();
				}
                
        
        
        
				if (LockUnlockManager.Get_achivement_shoe () == 1) {
						this.shoe_achievement.GetComponent<tk2dSprite> ().spriteId = 4;
						shoe_container.SetActive (true);
						this.shoe_text.GetComponent<TextMesh> ().text = LockUnlockManager.Get_save_shoe ().ToString ();
                
        
				}
                
				if (LockUnlockManager.Get_achivement_brooch () == 1) {
						this.brooch_achievement.GetComponent<tk2dSprite> ().spriteId = 2;
						brooch_container.SetActive (true);
						this.brooch_text.GetComponent<TextMesh> ().text = LockUnlockManager.Get_save_brooch ().ToString ();
                
        
        
				}


				if (LockUnlockManager.Get_achivement_crown () == 1) {
						this.crown_achievement.GetComponent<tk2dSprite> ().spriteId = 5;
						crown_container.SetActive (true);
						this.crown_text.GetComponent<TextMesh> ().text = LockUnlockManager.Get_save_crown ().ToString ();
				}
                
                
        
        
		        
						
               
      
                       
                
               
                
               
               
                
				//set button facebook

				if (SnapToCenter3.counter == 1) {

						// Counter values other than 1 to 4 match no branch and leave the button as
						// last set.
						if (LockUnlockManager.Get_achivement_ring () == 1) {
                            
								this.share_button.SetActive (true);
								this.share_button.GetComponent<tk2dButton> ().enabled = true;
								// Alpha 255 is fully opaque, undoing the dimming from the locked
								// branch.
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
                
						} else {
                            
								// Alpha 100 of 255 dims the button to roughly 39% opacity; it is
								// not deactivated, so it stays visible but cannot be clicked.
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);
								this.share_button.GetComponent<tk2dButton> ().enabled = false;
						}

				} else if (SnapToCenter3.counter == 2) {

						if (LockUnlockManager.Get_achivement_shoe () == 1) {
                            
								this.share_button.SetActive (true);
								this.share_button.GetComponent<tk2dButton> ().enabled = true;
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
						} else {
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);
								this.share_button.GetComponent<tk2dButton> ().enabled = false;
						}
						
				} else if (SnapToCenter3.counter == 3) {

						if (LockUnlockManager.Get_achivement_brooch () == 1) {
                            
								this.share_button.SetActive (true);
								this.share_button.GetComponent<tk2dButton> ().enabled = true;
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
						} else {
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);
								this.share_button.GetComponent<tk2dButton> ().enabled = false;
						}
						
				} else if (SnapToCenter3.counter == 4) {

						if (LockUnlockManager.Get_achivement_crown () == 1) {
                            
								// Enabling before SetActive reaches the same end state within the
								// frame as the other branches' order.
								this.share_button.GetComponent<tk2dButton> ().enabled = true;
								this.share_button.SetActive (true);
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
						} else {
								this.share_button.GetComponent<SpriteRenderer> ().color = new Color32 (255, 255, 255, 100);
								this.share_button.GetComponent<tk2dButton> ().enabled = false;
						}



				}
		}

}
