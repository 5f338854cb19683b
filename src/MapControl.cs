/*
 * Streams the level around the object it is attached to, whose z position marks progress along the
 * road. Each frame it keeps a background ahead of that object, turns on a boss in fixed z windows
 * and moves each of four map sections 16000 units forward once it is 4800 behind. It picks the
 * current section from z windows, switching the background material and race_vong object to match.
 * Pickups and weapons are instantiated ahead at fixed z steps, some only when
 * MotoState.checkFirstPlay is false.
 */
using UnityEngine;

public class MapControl : MonoBehaviour
{
		public GameObject boss;
		public GameObject map1,
				map2,
				map3,
				map4;
		public GameObject coin_cao,
				coin_vong,
				coin_u,
				coin_thang,
				coin_ngang;
		/// <summary>
		/// Being static, it is not reset by Start; it keeps whatever the last Update set.
		/// </summary>
		public static int state_map = 1;

		public GameObject barrier;
		public GameObject nitrodo;
		public GameObject nitroxanh;
		public GameObject taxi,
				xebus,
				moto_enemy,
				inova;
		public GameObject sung;
		public GameObject gay;
		/// <summary>
		/// Next z thresholds for each spawner; after firing, each moves forward by a fixed step.
		/// </summary>
		float x, x_barrie, x_nitro, x_sung, x_map1;
		public GameObject bg;
		public Material bg_rung, bg_thanhpho, bg_samac, bg_bien;
		public GameObject race_vong1, race_vong2, race_vong3, race_vong4;
		Transform tr;

		// Use this for initialization
		void Start ()
		{

				//kiem tra co phai bat dau game tu dau hay la don bo tu tien trinh cu
				if (!MotoState.checkFirstPlay) {
						// These start at -70 or 0, so each spawner fires on the first Update where
						// z passes its start.
						x_barrie = 0;
						x = -70;
						x_nitro = -70;
						x_sung = -70;
						x_map1 = 0;
				}
				map1.SetActive (true);
				tr = transform;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The background sits a fixed 410 units ahead, at a height chosen by state_map as
				// left by the previous frame, because the section checks below update it later in
				// this method. It stops following during GAME_CATCH and GAME_OVER.
				if (GameOverScrip.state != GameOverScrip.GAME_CATCH && GameOverScrip.state != GameOverScrip.GAME_OVER) {
						if (state_map == 1) {
								bg.transform.position = new Vector3 (bg.transform.position.x, tr.position.y + 65, tr.position.z + 410);
						}
						if (state_map == 2 || state_map == 4) {
								bg.transform.position = new Vector3 (bg.transform.position.x, tr.position.y + 40, tr.position.z + 410);
						}
						if (state_map == 3) {
								bg.transform.position = new Vector3 (bg.transform.position.x, tr.position.y + 20, tr.position.z + 410);
						}
				}
				// Boss windows are 500 units wide and end at 16000, 32000, 64000 and 128000. If
				// the boss is turned off while z is still inside a window, it is switched on
				// again.
				if (!boss.activeSelf)
						if ((tr.position.z > 15500 && tr.position.z < 16000) || (tr.position.z > 31500 && tr.position.z < 32000) || (tr.position.z > 63500 && tr.position.z < 64000) || (tr.position.z > 127500 && tr.position.z < 128000)) {
								boss.SetActive (true);
						}

				// A section 4800 behind z jumps 16000 forward: map1 at 0 moves to 16000 once z
				// passes 4800.
				if (tr.position.z > map1.transform.position.z + 4800) {
						map1.transform.position = new Vector3 (map1.transform.position.x, map1.transform.position.y, map1.transform.position.z + 16000);
				}
				if (tr.position.z > map2.transform.position.z + 4800) {
						map2.transform.position = new Vector3 (map2.transform.position.x, map2.transform.position.y, map2.transform.position.z + 16000);
				}
				if (tr.position.z > map3.transform.position.z + 4800) {
						map3.transform.position = new Vector3 (map3.transform.position.x, map3.transform.position.y, map3.transform.position.z + 16000);
				}
				if (tr.position.z > map4.transform.position.z + 4800) {
						map4.transform.position = new Vector3 (map4.transform.position.x, map4.transform.position.y, map4.transform.position.z + 16000);
				}

				//kiem tra neu trong tien trinh la nguoi cu
				if (!MotoState.checkFirstPlay) {
						// Each spawner fires at most once per frame, so after a jump longer than
						// its step the threshold lags and catches up one step per frame.
						if (tr.position.z > x) {
								creat_coin (); 
								x = x + 1000;
						}
			
						if (tr.position.z > x_barrie) {
								creat_barrie ();
								x_barrie = x_barrie + 800;
						}
			
						if (tr.position.z > x_nitro) {
								creatNitro ();
								x_nitro = x_nitro + 800;
						}
					
						if (tr.position.z > x_sung) {
								creatsung ();
								x_sung = x_sung + 800;
						}

				}
				// Runs whatever checkFirstPlay is, once per 16000 units from z above 0.
				if (tr.position.z > x_map1) {
						creat_Map1 ();
						x_map1 = x_map1 + 16000;
				}



				// Section windows: map1 is current from 600 before to 3000 past its position, map2
				// from 1000 before to 3500 past, and map3 and map4 from 500 before to 3500 past.
				// Where windows overlap, the later check wins for state_map and the material. Each
				// keeps its race_vong object 400 to 405 units ahead of z and hides the other
				// three.
				if (tr.position.z >= map1.transform.position.z - 600) {
						if (tr.position.z < (map1.transform.position.z + 4000 - 1000)) {
								bg.renderer.material = bg_thanhpho;
								race_vong1.transform.position = new Vector3 (race_vong1.transform.position.x, race_vong1.transform.position.y, tr.position.z + 405);
								race_vong1.SetActive (true);
								race_vong2.SetActive (false);
								race_vong3.SetActive (false);
								race_vong4.SetActive (false);
								state_map = 1;
								// The previous section is hidden only once z is 500 into this one,
								// so it stays visible during the approach; map1 hides map4,
								// closing the cycle.
								if (tr.position.z >= map1.transform.position.z + 500) {
										map4.SetActive (false);
								}

								map1.SetActive (true);
						}
				}
				if (tr.position.z >= map2.transform.position.z - 1000) {
						if (tr.position.z < (map2.transform.position.z + 4000 - 500)) {
								bg.renderer.material = bg_rung;
								race_vong2.transform.position = new Vector3 (race_vong2.transform.position.x, race_vong2.transform.position.y, tr.position.z + 400);
								race_vong2.SetActive (true);
								race_vong3.SetActive (false);
								race_vong4.SetActive (false);
								race_vong1.SetActive (false);
								state_map = 2;
								if (tr.position.z >= map2.transform.position.z + 500)
										map1.SetActive (false);
								map2.SetActive (true);
						}
				}
				if (tr.position.z >= map3.transform.position.z - 500) {
						if (tr.position.z < (map3.transform.position.z + 4000 - 500)) {
								bg.renderer.material = bg_bien;
								race_vong3.transform.position = new Vector3 (race_vong3.transform.position.x, race_vong3.transform.position.y, tr.position.z + 400);
								race_vong3.SetActive (true);
								race_vong1.SetActive (false);
								race_vong2.SetActive (false);
								race_vong4.SetActive (false);
								state_map = 3;
								
								if (tr.position.z >= map3.transform.position.z + 500)
										map2.SetActive (false);
								map3.SetActive (true);
						}
				}
				if (tr.position.z >= map4.transform.position.z - 500) {
						if (tr.position.z < (map4.transform.position.z + 4000 - 500)) {
								bg.renderer.material = bg_samac;
								race_vong4.transform.position = new Vector3 (race_vong4.transform.position.x, race_vong4.transform.position.y, tr.position.z + 400);
								race_vong4.SetActive (true);
								race_vong1.SetActive (false);
								race_vong2.SetActive (false);
								race_vong3.SetActive (false);
								state_map = 4;
								if (tr.position.z >= map4.transform.position.z + 500)
										map3.SetActive (false);
								map4.SetActive (true);
						}
				}
		}

		void creat_Map1 ()
		{



				// Positions are taken from z at the moment of the call and spread 995 to 1608
				// units ahead; with int bounds Random.Range gives x from 62 to 74.
				Instantiate (coin_vong, new Vector3 (Random.Range (62, 75), 26.101946f, tr.position.z + 1008.2396f), coin_vong.transform.rotation);
				Instantiate (coin_thang, new Vector3 (Random.Range (62, 75), 26.101946f, tr.position.z + 1308.2396f), coin_vong.transform.rotation);
				Instantiate (coin_ngang, new Vector3 (Random.Range (62, 75), 26.101946f, tr.position.z + 1508.2396f), coin_vong.transform.rotation);
				Instantiate (coin_vong, new Vector3 (Random.Range (62, 75), 26.101946f, tr.position.z + 1608.2396f), coin_vong.transform.rotation);
				Instantiate (nitrodo, new Vector3 (Random.Range (62, 75), 30.101946f, tr.position.z + 995.31f), nitrodo.transform.rotation);
				Instantiate (gay, new Vector3 (Random.Range (62, 75), 28.101946f, tr.position.z + 1112), gay.transform.rotation);

		
		}
		void creat_coin ()
		{
		}
		void creat_barrie ()
		{
		}

		/// <summary>
		/// Places items at the given z_cau instead of relative to this object: a nitro pickup at
		/// height 19 and a coin group 30 units further on at height 16.
		/// </summary>
		void creat_coin_cau (float z_cau)
		{
				// The upper int bound is excluded, so n is 1 or 2 and one of the two nitro pickups
				// spawns.
				int n = Random.Range (1, 3);
				switch (n) {
				case 1:
						Instantiate (nitrodo, new Vector3 (Random.Range (65, 80), 19f, z_cau), nitrodo.transform.rotation);
						break;
				case 2:
						Instantiate (nitroxanh, new Vector3 (Random.Range (65, 80), 19f, z_cau), nitrodo.transform.rotation);
						break;
				default:
						break;
				}
				int m = Random.Range (1, 4);
				switch (m) {
				case 1:
						Instantiate (coin_ngang, new Vector3 (77.5f, 16f, z_cau + 30), coin_ngang.transform.rotation);
						break;
				case 2:
						Instantiate (coin_thang, new Vector3 (Random.Range (62, 80), 16f, z_cau + 30), coin_thang.transform.rotation);
						break;
				case 3:
						Instantiate (coin_u, new Vector3 (77.5f, 16f, z_cau + 30), coin_u.transform.rotation);
						break;
				case 4:
						Instantiate (coin_vong, new Vector3 (Random.Range (62, 75), 16f, z_cau + 30), coin_vong.transform.rotation);
						break;
				default:
						break;
				}
		}


		void creatNitro ()
		{
				
				// m is 1 or 2, so each call spawns one nitro pickup 800 ahead, at x 65 to 79 and
				// height 6.
				int m = Random.Range (1, 3);
				switch (m) {
				case 1:
						Instantiate (nitrodo, new Vector3 (Random.Range (65, 80), 6f, tr.position.z + 800), nitrodo.transform.rotation);
						break;
				case 2:
						Instantiate (nitroxanh, new Vector3 (Random.Range (65, 80), 6f, tr.position.z + 800), nitrodo.transform.rotation);
						break;
				default:
						break;
				}
		}
		void creatsung ()
		{
				
				// i is 1 or 2, so each call spawns either sung or gay 400 ahead.
				int i = Random.Range (1, 3);
				switch (i) {
				case 1:
						Instantiate (sung, new Vector3 (Random.Range (65, 80), 4f, tr.position.z + 400), sung.transform.rotation);
						break;
				case 2:
						Instantiate (gay, new Vector3 (Random.Range (65, 80), 4f, tr.position.z + 400), gay.transform.rotation);
						break;
				default:
						break;
				}
		}

		/// <summary>
		/// Places a fixed set of traffic 50 to 1922 units ahead: three xebus, two taxi, three inova
		/// and five moto_enemy. Each gets a random float x, where the upper bound is included.
		/// </summary>
		void creat_enemy ()
		{
				Instantiate (xebus, new Vector3 (Random.Range (64f, 80.9f), 4f, tr.position.z + 200), xebus.transform.rotation);
				Instantiate (xebus, new Vector3 (Random.Range (64f, 80.9f), 4f, tr.position.z + 800), xebus.transform.rotation);
				Instantiate (xebus, new Vector3 (Random.Range (64f, 80.9f), 4f, tr.position.z + 1700), xebus.transform.rotation);

				Instantiate (taxi, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 550), taxi.transform.rotation);
				Instantiate (taxi, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 1150), taxi.transform.rotation);

				Instantiate (inova, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 350), inova.transform.rotation);
				Instantiate (inova, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 950), inova.transform.rotation);
				Instantiate (inova, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 1350), inova.transform.rotation);

				Instantiate (moto_enemy, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 50), moto_enemy.transform.rotation);
				Instantiate (moto_enemy, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 490), moto_enemy.transform.rotation);
				Instantiate (moto_enemy, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 922), moto_enemy.transform.rotation);
				Instantiate (moto_enemy, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 1322), moto_enemy.transform.rotation);
				Instantiate (moto_enemy, new Vector3 (Random.Range (63.2f, 80.9f), 4f, tr.position.z + 1922), moto_enemy.transform.rotation);
		}
}
