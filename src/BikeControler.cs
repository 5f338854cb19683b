/*
 * Moves the player's bike along z and steers it across a lane between race_left and race_right,
 * reading tilt (or the Horizontal axis in the editor) into the static f_hor and blending the
 * rigidbody velocity toward a target of speed_run plus speed_bonus. The tangtoc state, advanced by
 * ButtonNitro and FixedUpdate, ramps speed_bonus up while nitro is held and nitroPercent lasts,
 * then back down. Update and FixedUpdate both branch on the shared static GameOverScrip.state:
 * READY drives straight ahead, PLAY runs the guide steps, landing checks, banking, edge damage and
 * nitro refill, and GAME_OVER or GAME_CATCH play their end sequences before showing the GameOver
 * panel. Trigger and collision callbacks change hp, nitro, the static VukhiControl weapon counts
 * and slowdowns, and several of them switch the shared state to GAME_OVER. ButtonGun starts the
 * Attack, dapgay or Kick coroutines, and Reset restores hp, nitro, position and models for another
 * run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The audio property used throughout for one-shot clips and for engine pitch relies on the
/// AudioSource this attribute guarantees on the same object.
/// </summary>
[RequireComponent (typeof(AudioSource))]
public class BikeControler : MonoBehaviour
{
		// Dung de kiem tra trang thai game,
		// = 0, game moi, = 2 game over, = 1 game play
		private const int GAME_READY = 0;
		private const int GAME_PLAY = 1;
		private const int GAME_OVER = 2;

		// Set speed for motor when run
		public float speed_run = 30f;
		/// <summary>
		/// nhanvat carries the legacy animation component that plays every named clip in this
		/// class, such as ngoi, bansung, camgayphai and chet.
		/// </summary>
		public GameObject nhanvat;

		//Set speed when turn left or right
		public float speed_hor = 10f;

		// Parameter for sloping motor
		public float sloping_y = 10f;
		/// <summary>
		/// sloping_y and sloping_z turn f_hor into yaw and roll degrees in Update: with f_hor = 0.5
		/// on the ground the target is 5° yaw and -10° roll, and in the air giamtockhitrenko = 0.3
		/// cuts that to 1.5° and -3°.
		/// </summary>
		public float sloping_z = 20f;

		// Smooth for rotation
		public float smooth = 5f;

		/// <summary>
		/// Cached in Start and used by every movement, rotation and physics step below.
		/// </summary>
		private Transform tr;

		private Rigidbody rid;

		// Khoi tao the ran de dieu khien toc do cho bike
		public float speed_bonus;

		// Tang toc xe
		private int tangtoc = 0;

		// Smooth for acceleration
		public float speed_acceleration = 30f;
		/// <summary>
		/// speed_bonus rises at speed_acceleration / time_to_acceleration per second while tangtoc
		/// is 1 and falls at speed_acceleration / time_to_normal while tangtoc is 3; with the
		/// defaults both rates are 15 per second, so a full bonus of 30 takes about 2 s to build
		/// and 2 s to shed.
		/// </summary>
		public float time_to_acceleration = 2f;
		public float time_to_normal = 2f;

		/// <summary>
		/// While false, set by a motorAI collision, the forward target in FixedUpdate is a flat 20
		/// instead of speed_run + speed_bonus and a negative speed_bonus is not recovered; Update
		/// sets it back to true when time_deceleration runs out.
		/// </summary>
		private bool recovery_velocity = true;

		/// <summary>
		/// Assigned to the rigidbody's centerOfMass in Start, placing it two units below the
		/// object's origin in local space.
		/// </summary>
		public Vector3 focus = new Vector3 (0f, -2f, 0f);

		/// <summary>
		/// isLand is refreshed every play frame by CheckLand; isSoar is set by StateInFly from the
		/// sign of the height change between airborne frames, and with stateBonus the two decide
		/// when the camera Bonus view turns on.
		/// </summary>
		private bool isLand = true;
		private bool isSoar = true;

		/// <summary>
		/// thoigiantruot, lucnguoinga and time_checklon drive the GAME_OVER slide in FixedUpdate: 2
		/// s of sliding, an upward push on nvchet that starts at 4 per second and drops by 5 per
		/// second, and a 0.25 s window in which nvchet is lifted and held at zero rotation. Reset
		/// restores all three.
		/// </summary>
		private float thoigiantruot = 2;

		private float lucnguoinga = 4;

		private float time_checklon = 0.25f;

		private Vector3 v3_x = new Vector3 (0f, 0f, 0f);

		/// <summary>
		/// Steering input kept between -1 and 1, smoothed in FixedUpdate and read by Update for
		/// banking; being static, one value is shared by every instance and can be read by other
		/// classes.
		/// </summary>
		public static float f_hor;


		// Bien xac dinh true false dung gia toc cua xe
		private int bocdau = 0;

		// So giay de boc dau
		private float time_boc_dau = 0f;

		// Toc do boc dau
		public  float sloping_x = -50f;

		/// <summary>
		/// bocdau is a small state flag: 0 idle, 1 pitching the bike toward sloping_x for
		/// time_boc_dau seconds (loaded from c_time_bocdau when a nitro boost starts), 3 running
		/// Hadau, which returns it to 0.
		/// </summary>
		public float c_time_bocdau = 1f;

		/// <summary>
		/// Both wheels are spun in Update by rid.velocity.z * 50 degrees per second, so at a
		/// forward speed of 30 each turns 1500° per second.
		/// </summary>
		public Transform wheelN;
		public Transform wheelB;

		// Set bien dan
		public GameObject bullet;
		/// <summary>
		/// Spawn point for bullet clones in Attack; each clone takes the bullet prefab's own
		/// rotation, not the spawn point's.
		/// </summary>
		public Transform psbullet;

		/// <summary>
		/// Set to 0.8 s whenever an item is collected or the weapon changes, and counted down to
		/// zero in Update.
		/// </summary>
		private float time_antien = 0;

		// Bật tắt hiệu ứng cọ xe
		public GameObject effect_cophai;
		/// <summary>
		/// Edge effects on the right and left; Update shows them while the bike runs within 0.4 of
		/// a lane edge on the ground, and a motorAI collision turns on the one on the other bike's
		/// side.
		/// </summary>
		public GameObject effect_cotrai;

		/// <summary>
		/// Set by a motorAI collision on the side where the other bike is and cleared when contact
		/// ends; while either is set, FixedUpdate cancels steering toward that side.
		/// </summary>
		private bool friction_left = false;
		private bool friction_right = false;

		/// <summary>
		/// After a motorAI hit, deceleration stays true for time_deceleration seconds (1 s), which
		/// blocks ButtonNitro from starting a boost; when it ends Update sets recovery_velocity
		/// back to true.
		/// </summary>
		private bool deceleration = false;
		private float time_deceleration = 0;

		// cac scripts
		public CameraControl cameracontrol;
		/// <summary>
		/// Scene components called from here: SetBlood on damage, AddCoin on coins, AddNitro on
		/// nitro items, Bonus on the camera, and the pause script's state when the application
		/// pauses.
		/// </summary>
		public BloodScrip bloodscrip;
		public CoinInfo coininfo;
		public NitroBot nitrobot;
		public PauseScrip pausescrip;

		// Gan bien cho nvat
		public Transform head;
		/// <summary>
		/// body is the origin of the 2.2-unit downward landing ray in CheckLand.
		/// </summary>
		public Transform body;
		public Transform tail;
		public Transform left;
		public Transform right;

		// Gan am thanh
		public AudioClip sound_shot;
		public AudioClip sound_gay;
		public AudioClip sound_nguoidie;

		public AudioClip sound_netbo;

		public AudioClip sound_vavaovatcan;
		public AudioClip sound_nvchet;

		public AudioClip sound_xeno;
		/// <summary>
		/// One-shot guard so sound_xeno plays once per GAME_OVER sequence; Start and Reset set it
		/// true again.
		/// </summary>
		private bool check_xeno;
		public AudioClip sound_item;

		public AudioClip nitro;

		//nitro
		public float nitroPercent = 100;
		/// <summary>
		/// Nitro drains at spentNitro (8) per second while tangtoc is 1 or 2 and refills at
		/// recoveryNitro (4) per second, so a full 100 lasts 12.5 s of boosting and takes 25 s to
		/// refill on the ground from empty.
		/// </summary>
		private float spentNitro = 8;
		private float recoveryNitro = 4;
		/// <summary>
		/// c_nitroPercent and c_hp are the caps: Start may raise them by 15% before copying them
		/// into nitroPercent and hp, and Reset refills from them.
		/// </summary>
		public float c_nitroPercent = 100;
		public float hp = 100;
		public float c_hp = 100;
		/// <summary>
		/// ButtonNitro sets this to 1 on every call; ground refill in Update waits until it has
		/// counted down to zero, so holding the nitro button keeps refill paused.
		/// </summary>
		private float time_recoveryNitro = 1f;

		/// <summary>
		/// Multiplier on steering force and banking angles: 1 on the ground and 0.3 in the air.
		/// </summary>
		private float giamtockhitrenko = 1f;

		/// <summary>
		/// Extra vertical speed added to the FixedUpdate target; StateInFly lowers it by 0.4 per
		/// second while the bike is descending and Update sets it back to 0 on landing, so a 2 s
		/// descent adds -0.8.
		/// </summary>
		private float gravity;
		/// <summary>
		/// Two successive airborne heights used by StateInFly to tell rising from falling; a stored
		/// value of exactly 0 is treated as not yet sampled.
		/// </summary>
		private float yCheckFirstWhenFly;
		private float yCheckSecondWhenFly;
		/// <summary>
		/// Counts ground hits that CheckLand finds while isLand was still false from the last
		/// frame; while it is nonzero, FixedUpdate leaves the current vertical speed out of the
		/// target, and after 0.3 s it is cleared.
		/// </summary>
		private int countBounce;
		private float timeCountBounce = 0;

		/// <summary>
		/// True when the last landing ray hit a road-tagged collider and false for slope or bridge;
		/// only on road does Update snap a bike at y 1.8 or above down to 1.64.
		/// </summary>
		private bool chamdat = true;

		// Dung luot luc khong va cham dat
		private Vector3 force;

		// For add animation
		private bool checklonvong;

		// Phần này để cho chạy animation khi đụng người và vũ khí
		// For add animation for bike anim
		public GameObject sung;
		public GameObject gaytrai;
		public GameObject gayphai;

		/// <summary>
		/// Set by dapgay and Kick; Update advances time_dapgay at half the frame time and ends the
		/// move after 0.3 when check_ben_Ai is true (about 0.6 s) or 0.2 otherwise (about 0.4 s).
		/// While it is set, ButtonGun starts no new Kick.
		/// </summary>
		private bool check_dapgay = false;
		private float time_dapgay;

		/// <summary>
		/// The trail on the swing side is turned on by dapgay and both are turned off when Update
		/// ends the move; Start and Reset turn them off too.
		/// </summary>
		[SerializeField]
		private MeleeWeaponTrail _trailL;
		[SerializeField]
		private MeleeWeaponTrail _trailR;

		/// <summary>
		/// Set when a motorAI trigger is entered: true when that bike's x is greater than this
		/// bike's. It picks the right or left swing, kick, hold animation and gaytrai or gayphai
		/// model.
		/// </summary>
		private bool check_ben_Ai;

		/// <summary>
		/// IsAttacked arms a pending hit of dameEnemy with a 0.4 s delay; OnTriggerStay inside a
		/// phamvidichtancong zone counts the delay down and then applies the damage once, unless
		/// sudungkhien is true. Leaving the zone cancels it.
		/// </summary>
		private bool isAttacked;
		private int dameEnemy;
		private float timeCheckAttacked = 0;
		/// <summary>
		/// Lifetime of VukhiControl.Attack after dapgay or Kick raises it; FixedUpdate counts it
		/// down and clears the flag after 0.2 s.
		/// </summary>
		private float timeAttack = 0f;

		/// <summary>
		/// One-shot guard for the start of the GAME_OVER and GAME_CATCH sequences in Update; Reset
		/// clears it.
		/// </summary>
		private bool dongtacchet;

		/// <summary>
		/// After a slope collision, Y is left unfrozen for 0.3 s; Update refreezes it on landing
		/// only once this has counted down to zero.
		/// </summary>
		private float timeCheckFreeze = 0f;

		/// <summary>
		/// Set to 1 by StateInFly when rising faster than 30; the camera Bonus view turns on once
		/// the bike is airborne and descending with this set, and Update clears it on landing.
		/// </summary>
		private int stateBonus;

		public GameObject nvchet;
		public GameObject nvsong;

		public AudioClip sound_oto_no;

		// For show game over
		private float timeShowGameOver = 0;

		// Show game over
		public GameObject GameOver;

		// Chi so
		public static float race_left = 61.5f;
		/// <summary>
		/// Lane bounds on x, from 61.5 to 83 with the start at 72. Within 0.4 of either edge on the
		/// ground the bike loses hp and cannot start a boost; past an edge FixedUpdate pulls it
		/// back.
		/// </summary>
		public static float race_right = 83f;
		public static float race_center = 72f;

		public bool attackMotor = false;


		// Các hiệu ứng
		public GameObject hieuuungannitroxanh;
		public GameObject hieuungansung;
		public GameObject hieuuungannitrodo;
		public Transform positionEffectNitro;
		public GameObject hieuung_chayxe;
		public GameObject hieuungnoxe;
		public GameObject bg_bicanhsatbat;
		/// <summary>
		/// Seconds spent at a lane edge: under 2 s hp drains 10 per second, after that 30, and it
		/// resets to 0 once both edge effects are off.
		/// </summary>
		private float thoigiancosat = 0;

		public GameObject hieuungnitro;
		public GameObject hieuungkhoi;
		public GameObject hienthi;

		/// <summary>
		/// Forward speed recorded in every play FixedUpdate; in GAME_CATCH, Update uses it as the
		/// per-second slowdown, so a bike caught at 30 loses 30 per second and stops in about 1 s.
		/// </summary>
		private float reduce_velocity;

		/// <summary>
		/// Seconds left while sudungkhien is true; Update counts it down and clears sudungkhien at
		/// zero. sudungkhien blocks trigger-zone hits and boss hits, but not barriers, dapmat,
		/// enemies or edge damage.
		/// </summary>
		public float thoigianbaove;
		public bool sudungkhien;
		public GameObject hieuung_baove;

		public Transform boss;

		public GameObject chetObject;

		/// <summary>
		/// Blocks a second sung or gay pickup until the bike leaves the pickup's trigger, where
		/// OnTriggerExit destroys the pickup.
		/// </summary>
		private bool anitem;

		public dfSprite bantay;
		public dfSprite nghieng;
		public dfLabel guide;

		public Transform taxiguide;
		/// <summary>
		/// Guide steps in the first play: 0 waits 1 s then freezes time and points at the speed
		/// button; 1 waits for ButtonNitro; 2 waits 2 s and shows the tilt text; 3 waits 4 s; 4
		/// waits 3 s, places taxiguide and freezes time; 5 waits for ButtonGun; 6 shows the closing
		/// text for 2 s and leaves.
		/// </summary>
		private int stateGuide;
		private float timeGuide;

		/// <summary>
		/// Static one-shot guard so the interstitial is shown once after an end sequence; Start
		/// clears it.
		/// </summary>
		public static bool check_ad_banner = false;

		/// <summary>
		/// Held state set by DownNitro; while true Update calls ButtonNitro every frame, otherwise
		/// tangtoc is set to 3. checkShoundNitro lets the nitro clip play once per press.
		/// </summary>
		private bool useNitro;
		private bool checkShoundNitro;

		/// <summary>
		/// Set when the bike falls below y = -2; Reset then respawns it 150 further along z.
		/// </summary>
		private bool chetduoivuc = false;

		/// <summary>
		/// One cached 0.3 s wait shared by all three attack coroutines.
		/// </summary>
		private WaitForSeconds delayCorountine;

		// Use this for initialization
		void Start ()
		{
				// Start places the bike at the lane centre, applies any one-run cap increases,
				// fills hp and nitro, arms the SUNG weapon and sets the shared state to
				// GAME_READY.
				delayCorountine = new WaitForSeconds(0.3f);

				// Mot so bien
				tr = transform;
				rid = rigidbody;
				check_xeno = true;

				if (MotoState.check_ads) {
				}

				// Cleared so an interstitial can be shown again for this run's end sequence.
				check_ad_banner = false;

				// Visible heffect nitro
				hieuungnitro.SetActive (false);
				hieuungkhoi.SetActive (true);
				hienthi.SetActive (false);
				bg_bicanhsatbat.SetActive (false);
				hieuung_chayxe.SetActive (false);
				hieuungnoxe.SetActive (false);
				_trailL.Emit = false;
				_trailR.Emit = false;
				nhanvat.animation.CrossFade ("ngoi");
				gaytrai.SetActive (false);
				gayphai.SetActive (false);

				// Xac lap diem bat dau xe
				Transform g = tr;
				// Only x moves to race_center (72); y and z keep the position the bike was placed
				// at.
				float h = race_center;
				Vector3 c = tr.position;
				float i = c.y;
				Vector3 d = tr.position;
				g.position = new Vector3 (h, i, d.z);

				// Determines focus the Bike.
				rid.centerOfMass = focus;
				// Steering starts neutral, and check_ben_Ai starts true so a GAY weapon is first
				// shown on the right.
				f_hor = 0f;
				check_ben_Ai = true;

				// Ẩn nhân vật chết và hiện nv sống
				nvchet.SetActive (false);

				// Tạo âm thanh bắt đầu, lúc đầu chưa mở game
				if (MotoState.check_sound) {
						audio.PlayOneShot (sound_netbo);
				}

				// Until the shared state leaves GAME_READY, FixedUpdate drives the bike straight
				// ahead at z speed 20 and Update only spins the wheels.
				GameOverScrip.state = GameOverScrip.GAME_READY;

				if (MotoState.itemNitro && !MotoState.checkFirstPlay) {
						// When itemNitro is set outside the first play, c_hp is cast to int to
						// drop any fraction and raised by 15%, so 100 becomes 115; clearing the
						// flag limits the raise to this run.
						c_hp = (int)c_hp * 1.15f;
						MotoState.itemNitro = false;
				}

				if (MotoState.itemBlood && !MotoState.checkFirstPlay) {
						// itemBlood raises the nitro cap c_nitroPercent the same way, e.g. 100 to
						// 115.
						c_nitroPercent = (int)c_nitroPercent * 1.15f;
						MotoState.itemBlood = false;
				}

				// Copied after the raises so the run starts with full hp and nitro.
				hp = c_hp;
				nitroPercent = c_nitroPercent;

				// Thông số của vũ khí để bắt đầu

				// Set hình thức để ban đầu là bắn súng
				VukhiControl.state = VukhiControl.SUNG; // 1 = súng, 2 = gậy, 3 = cầm tay 

				hienthi.SetActive (true);
				// state_hotWeapon and state_coldWeapon are 1-based indexes into the ammo tables,
				// so both must be at least 1 here.
				VukhiControl.dansung = MotoState.soluongdan [MotoState.state_hotWeapon - 1];
				VukhiControl.sogay = MotoState.soluonggay [MotoState.state_coldWeapon - 1];

				// Chỉnh lại hiển thị vũ khí Gamegui
				foreach (Transform child in hienthi.transform) {
						// HUD children are matched by name: hinhanh gets the bullet sprite at 19
						// by 51, and soluong gets the count text, e.g. x10 for ten shots.
						if (child.name == "hinhanh") {
								child.GetComponent<dfSprite> ().SpriteName = "13798200-bullet-icon";
								child.GetComponent<dfSprite> ().Size = new Vector3 (19, 51, 0);
						}
						if (child.name == "soluong") {
								child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.dansung;
						}
				}


				// Set animation va weapon
		
				// Lúc đầu là bắn súng
				nhanvat.animation.wrapMode = WrapMode.Once;
				nhanvat.animation.CrossFade ("bansung");
				sung.SetActive (true);
		}

		/// <summary>
		/// Per-frame work for each game state; physics changes for the same states happen in
		/// FixedUpdate.
		/// </summary>
		void Update ()
		{
				// Guide block, first play only: it calls ButtonNitro like the play block below and
				// advances stateGuide, setting Time.timeScale to 0 at steps 1 and 5 until
				// ButtonNitro or ButtonGun sets it back to 1.
				if (GameOverScrip.state == GameOverScrip.GAME_PLAY && MotoState.checkFirstPlay) {

						if (useNitro) {
								ButtonNitro ();
						} else {
								tangtoc = 3;
						}

						if (stateGuide == 0) {
								// timeGuide uses scaled time, so it does not advance while
								// timeScale is 0.
								timeGuide += Time.deltaTime;
								if (timeGuide >= 1) {
										timeGuide = 0;
										stateGuide = 1;
										bantay.RelativePosition = new Vector2 (70, 625);
										guide.Text = "Touch the left button to speed";
										// With timeScale at 0 the play block below is skipped and
										// FixedUpdate stops, so the bike holds still until
										// ButtonNitro resumes time.
										Time.timeScale = 0;
								}
						}

						if (stateGuide == 2) {
								timeGuide += Time.deltaTime;
								if (timeGuide >= 2f) {
										timeGuide = 0;
										stateGuide = 3;
										nghieng.RelativePosition = new Vector2 (119, 50);
										guide.Text = "Tilt the phone to move to the 2 sides";
								}
						}

						if (stateGuide == 3) {
								timeGuide += Time.deltaTime;
								if (timeGuide >= 4f) {
										timeGuide = 0;
										nghieng.RelativePosition = new Vector2 (-286, 697);
										guide.Text = string.Empty;
										stateGuide = 4;
										
								}
						}

						if (stateGuide == 4) {
								timeGuide += Time.deltaTime;
								if (timeGuide >= 3) {
										timeGuide = 0;
										stateGuide = 5;
										bantay.RelativePosition = new Vector2 (400, 625);
										guide.Text = "Touch the right button to attack";
										// taxiguide is placed on the bike's x at height 0.56, 85
										// units ahead along z.
										taxiguide.position = new Vector3 (tr.position.x, 0.56f, tr.position.z + 85);
										Time.timeScale = 0;
								}
						}

						if (stateGuide == 6) {
								guide.Text = "Good job!\nLet's play!";
								timeGuide += Time.deltaTime;
								if (timeGuide >= 2) {
										// Ends the guide: the state becomes GAME_GUIDe,
										// checkFirstPlay false is saved with ES2 under checkfirst,
										// and the Loading scene is loaded with a 0.5 s fade out
										// and in.
										GameOverScrip.state = GameOverScrip.GAME_GUIDe;
										MotoState.checkFirstPlay = false;
										ES2.Save (MotoState.checkFirstPlay, "checkfirst");
										MotoState.NameScreen = "gameplay";
					
										AutoFade.LoadLevel ("Loading", 0.5f, 0.5f, Color.black);					
								}
						}
				}


				// Ends a move started by dapgay or Kick once time_dapgay passes its limit; it runs
				// outside the play block so a move still finishes after the state changes.
				if (check_dapgay) {

						if (check_ben_Ai) {
								time_dapgay += Time.deltaTime * 0.5f;
			
								if (time_dapgay > 0.3f) {
										time_dapgay = 0;
										check_dapgay = false;
										_trailR.Emit = false;
										_trailL.Emit = false;
				
										nhanvat.animation.wrapMode = WrapMode.Loop;
				
										if (VukhiControl.state == VukhiControl.CAMTAY) {
												nhanvat.animation.CrossFade ("ngoi");
										}

										if (VukhiControl.state == VukhiControl.CAMTAY) {
												nhanvat.animation.CrossFade ("ngoi");
										}
				
										// After a right swing with a GAY weapon still held, the
										// right hold pose and gayphai come back.
										if (VukhiControl.state == VukhiControl.GAY) {
												nhanvat.animation.CrossFade ("camgayphai");
												gayphai.SetActive (true);
												gaytrai.SetActive (false);
										}
								}
						} else {
								time_dapgay += Time.deltaTime * 0.5f;
			
								if (time_dapgay > 0.2f) {
										time_dapgay = 0;
										check_dapgay = false;
										_trailR.Emit = false;
										_trailL.Emit = false;
				
										nhanvat.animation.wrapMode = WrapMode.Loop;
				
										// On the left side any state other than CAMTAY, SUNG
										// included, returns to camgaytrai, while gaytrai is shown
										// only for GAY.
										if (VukhiControl.state == VukhiControl.CAMTAY) {
												nhanvat.animation.CrossFade ("ngoi");
										} else {
												nhanvat.animation.CrossFade ("camgaytrai");
										}
				
										gayphai.SetActive (false);
				
										if (VukhiControl.state == VukhiControl.GAY) {
												gaytrai.SetActive (true);
										}
				
								}
						}


				}

				// Play game
				if (GameOverScrip.state == GameOverScrip.GAME_PLAY && Time.timeScale != 0) {
			
			
						// Play block, skipped while time is frozen. Holding nitro calls
						// ButtonNitro each frame; otherwise tangtoc 3 makes FixedUpdate ramp the
						// bonus back down.
						if (useNitro) {
								ButtonNitro ();
						} else {
								tangtoc = 3;
						}
			
						// Counts thoigianbaove down and shows hieuung_baove while it lasts; at
						// zero sudungkhien is cleared and the effect hidden.
						if (sudungkhien) {
								if (thoigianbaove > 0) {
										thoigianbaove -= Time.deltaTime;
										hieuung_baove.SetActive (true);
								} else {
										thoigianbaove = 0;
										sudungkhien = false;
										hieuung_baove.SetActive (false);
								}
						}

						// The camera Bonus view turns on only while airborne, descending and after
						// a fast rise set stateBonus; landing clears both.
						if (!isLand && !isSoar && stateBonus == 1) {
								cameracontrol.Bonus (true);
						}

						if (isLand) {
								stateBonus = 0;
								cameracontrol.Bonus (false);
						}
			

						// Khi chạy thì pitch của audioscorces sẽ chạy theo speed_run
						audio.pitch = (speed_run + speed_bonus / 2) / speed_run;

						// Moto is on grounded?	
						isLand = CheckLand ();
			
						// The freeze delay from a slope collision counts down here before the
						// landing branch below can refreeze Y.
						if (timeCheckFreeze > 0f) {
								timeCheckFreeze -= Time.deltaTime;
						}
			
						if (isLand && timeCheckFreeze <= 0f) {
								if (chamdat) {
										// On road only, a bike at or above y 1.8 is snapped to
										// 1.64 before Y is frozen, so a landing ends level with
										// the road surface.
										if (tr.position.y >= 1.8f) {
												tr.position = new Vector3 (tr.position.x, 1.64f, tr.position.z);
										}
								}

								// On the ground Y and rotation are frozen on the rigidbody, so the
								// bike's rotation changes only through the Slerp calls in this
								// class.
								rid.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
						}
			
						if (!isLand) {
								// In the air only rotation is frozen, so physics gravity and the
								// gravity term in FixedUpdate can move the bike vertically.
								rid.constraints = RigidbodyConstraints.FreezeRotation;
						}
			
						if (!isLand) {
								// Airborne refill runs every frame without the time_recoveryNitro
								// delay used on the ground.
								if (nitroPercent < c_nitroPercent) {
										nitroPercent += Time.deltaTime * recoveryNitro;
								}

								giamtockhitrenko = 0.3f;
								StateInFly ();
						} else {
								giamtockhitrenko = 1f;
				
								// Landing clears the extra downward speed built up by StateInFly
								// during the fall.
								gravity = 0f;
						}

				
						if (deceleration == true) {
								time_deceleration -= Time.deltaTime;
								if (time_deceleration <= 0) {
										deceleration = false;
										recovery_velocity = true;
								}
						}
			
						wheelN.Rotate ((rid.velocity.z * 50) * Time.deltaTime, 0, 0);
						wheelB.Rotate ((rid.velocity.z * 50) * Time.deltaTime, 0, 0);
			
			
						// While bocdau is 1, Bocdau pitches the bike each frame until time_boc_dau
						// reaches zero; bocdau 3 then calls Hadau once, which resets it to 0.
						if (bocdau == 1) {
								Bocdau ();

								if (time_boc_dau > 0) {
										time_boc_dau -= Time.deltaTime;
								} else {
										bocdau = 3;
								}
						}
			
						if (bocdau == 3) {
								Hadau ();
						}
			

			
						// Releasing the touch or being airborne moves tangtoc to 3, ending any
						// boost.
						if (Input.GetMouseButtonUp (0) || isLand == false) {
								tangtoc = 3;
						}
			
			
			
						// Steering beyond a ±0.05 dead zone banks the bike, yaw following f_hor
						// and roll opposing it: f_hor = -0.5 on the ground targets -5° yaw and
						// +10° roll. Inside the dead zone the bike levels only when grounded and
						// keeps its air pose otherwise.
						if (f_hor < -0.05f) {
				
								Quaternion target = Quaternion.Euler (tr.rotation.x, sloping_y * f_hor * giamtockhitrenko, -1 * sloping_z * f_hor * giamtockhitrenko);
				
								tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth);
						} else if (f_hor > 0.05f) {
								Quaternion target = Quaternion.Euler (tr.rotation.x, sloping_y * f_hor * giamtockhitrenko, -1 * sloping_z * f_hor * giamtockhitrenko);
				
								tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth);
						} else if (isLand) {
								Quaternion target = Quaternion.Euler (tr.rotation.x, 0, 0);
								tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth);
						}
			
			
			
						if (time_antien > 0) {
								time_antien -= Time.deltaTime;
						} else {
						}
			
						// Within 0.4 of the right edge on the ground: the edge effect shows, hp
						// drains (10 per second, 30 after 2 s, none in the first play), any boost
						// ends, and zero hp plays sound_nvchet and sets GAME_OVER.
						if (tr.position.x > race_right - 0.4f && isLand == true) {
								effect_cophai.gameObject.SetActive (true);
								thoigiancosat += Time.deltaTime;
								
								if (!MotoState.checkFirstPlay) {
										if (thoigiancosat < 2) {
												hp -= Time.deltaTime * 10;
										} else {
												hp -= Time.deltaTime * 30;
										}
								}
						
								if (hp <= 0) {
										hp = 0;
										audio.pitch = 1f;
								
										if (MotoState.check_sound) {
												audio.PlayOneShot (sound_nvchet);
										}
								
										GameOverScrip.state = GameOverScrip.GAME_OVER;
								}
								
								tangtoc = 3;
						} else {
								effect_cophai.gameObject.SetActive (false);
						}
			
			
			
			
						// The left edge works the same way; both edges add to the same
						// thoigiancosat.
						if (tr.position.x < race_left + 0.4f && isLand == true) {
								effect_cotrai.gameObject.SetActive (true);

								thoigiancosat += Time.deltaTime;
								if (!MotoState.checkFirstPlay) {
										if (thoigiancosat < 2) {
												hp -= Time.deltaTime * 10;
										} else {
												hp -= Time.deltaTime * 30;
										}
								}
						
								if (hp <= 0) {
										hp = 0;
										audio.pitch = 1f;
								
										if (MotoState.check_sound) {
												audio.PlayOneShot (sound_nvchet);
										}
								
										GameOverScrip.state = GameOverScrip.GAME_OVER;
								}
								
								tangtoc = 3;
						} else {
								effect_cotrai.gameObject.SetActive (false);
						}

						if (!effect_cophai.activeInHierarchy && !effect_cotrai.activeInHierarchy) {
								thoigiancosat = 0;
						}

			
						//nitro recovery command
						if (tangtoc == 0 || tangtoc == 3) {
								// Ground refill runs only while tangtoc is 0 or 3, and only after
								// the 1 s delay that each ButtonNitro call restarts.
								if (nitroPercent < c_nitroPercent) {
					
										if (time_recoveryNitro > 0) {
												time_recoveryNitro -= Time.deltaTime;
										} else {
												nitroPercent += Time.deltaTime * recoveryNitro;
										}
					
								}
				    
				
						}

						// Falling below y = -2 ends the game and sets chetduoivuc so Reset
						// respawns further ahead.
						if (tr.position.y < -2f) {
								audio.pitch = 1f;
					
								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_nvchet);
								}

								chetduoivuc = true;
								
								GameOverScrip.state = GameOverScrip.GAME_OVER;
						}

				}
		
		
		
				// GAME OVER
				if (GameOverScrip.state == GameOverScrip.GAME_OVER) {
			
						// GAME_OVER sequence, timed by timeShowGameOver: the bike is held at y
						// 1.64, hieuung_chayxe shows for the first 4 s, hieuungnoxe and sound_xeno
						// start at 2 s, and the GameOver panel and a loaded interstitial come at 4
						// s.
						tr.position = new Vector3 (tr.position.x, 1.64f, tr.position.z);
			
						hieuungnitro.SetActive (false);
						hieuungkhoi.SetActive (false);
						hieuung_baove.SetActive (false);
			
						timeShowGameOver += Time.deltaTime;
			
						if (timeShowGameOver <= 4) {
								hieuung_chayxe.SetActive (true);
						}
			
						if (timeShowGameOver > 2 && hieuungnoxe != null) {
								hieuungnoxe.SetActive (true);
						}
			

						if (timeShowGameOver >= 4) {
								GameOver.SetActive (true);
						}

						if (timeShowGameOver >= 2 && check_xeno && MotoState.check_sound) {
								audio.PlayOneShot (sound_xeno);

								check_xeno = false;
						}

						if (timeShowGameOver >= 4 && !check_ad_banner) {
		
								// The Admob object is looked up by name every frame from 4 s on
								// until a loaded interstitial has been shown once.
								if (GameObject.Find ("Admob").GetComponent<AdmobControl> ().interstitial.IsLoaded ()) {
										GameObject.Find ("Admob").GetComponent<AdmobControl> ().interstitial.Show ();
										check_ad_banner = true;
								}

						}
			
						tangtoc = 0;

						rid.constraints = RigidbodyConstraints.FreezeAll;
						rid.constraints = RigidbodyConstraints.None;
			
						// The bike tips toward -60° yaw and 90° roll at the smooth rate.
						Quaternion target = Quaternion.Euler (tr.rotation.x, -60, 90);
			
						tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth);
			
			
						rid.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
			
			
						// Xac nhan khung animation chet
						if (!dongtacchet) {
								// Runs once: nvchet is detached from its parent so FixedUpdate can
								// move it on its own, nvsong is hidden, hp is set to 0 and chet
								// plays once.
								dongtacchet = true;
								nhanvat.animation.wrapMode = WrapMode.Once;
								nvchet.SetActive (true);
								nvchet.transform.parent = null;
								nvsong.SetActive (false);
				
				
				
								hp = 0;
								nhanvat.animation.CrossFade ("chet");
						}
				}

				if (GameOverScrip.state == GameOverScrip.GAME_READY) {
						// Before play starts the wheels still spin with the forward speed that
						// FixedUpdate sets, which is 20.
						wheelN.Rotate ((rid.velocity.z * 50) * Time.deltaTime, 0, 0);
						wheelB.Rotate ((rid.velocity.z * 50) * Time.deltaTime, 0, 0);
				}

				if (GameOverScrip.state == GameOverScrip.GAME_CATCH) {
						// GAME_CATCH sequence: hieuung_baove and the edge effects are hidden; from
						// 1 s the bat clip plays, an interstitial is tried from 6 s, and the
						// GameOver panel shows from 7 s.
						hieuung_baove.SetActive (false);
						effect_cophai.gameObject.SetActive (false);
						effect_cotrai.gameObject.SetActive (false);
			
			
						// Xac nhan khung animation chiến bại 
						if (timeShowGameOver >= 1) {
								rid.constraints = RigidbodyConstraints.FreezeAll;


								nhanvat.animation.CrossFade ("bat");
								nhanvat.animation.wrapMode = WrapMode.Once;
						}

						timeShowGameOver += Time.deltaTime;

						// Show game over
						if (timeShowGameOver >= 7) {
								bg_bicanhsatbat.SetActive (true);
						}


						if (timeShowGameOver >= 7) {
								bg_bicanhsatbat.SetActive (false);
								GameOver.SetActive (true);
						}



						if (timeShowGameOver >= 6 && !check_ad_banner) {
				
								if (GameObject.Find ("Admob").GetComponent<AdmobControl> ().interstitial.IsLoaded ()) {
										GameObject.Find ("Admob").GetComponent<AdmobControl> ().interstitial.Show ();
										check_ad_banner = true;
								}

						}

						// While still moving forward, x and y are frozen and z speed falls by
						// reduce_velocity per second; once z speed is no longer positive only x
						// and y are zeroed.
						if (rid.velocity.z > 0) {
								rid.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionX;
								rid.velocity = new Vector3 (0, 0, rid.velocity.z - reduce_velocity * Time.deltaTime);
						} else {
								rid.velocity = new Vector3 (0, 0, rid.velocity.z);
						}
			
						// Runs once: stops the AudioSource, silencing the engine.
						if (!dongtacchet) {
								dongtacchet = true;
								audio.Stop ();
						}
			
						Quaternion target = Quaternion.Euler (0, 0, 0);
			
						// The bike straightens toward zero rotation at a rate of 15, faster than
						// the smooth rate used elsewhere.
						tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * 15);
				}
		}
	

		/// <summary>
		/// During the first play it acts only at guide step 5 or 6, moving to step 6, hiding the
		/// hint and restarting time. In play it fires with SUNG, swings with GAY or kicks with
		/// CAMTAY, and GAY or CAMTAY also hit the boss within 12 units (squared distance under
		/// 144).
		/// </summary>
		public void ButtonGun ()
		{	
				if (!MotoState.checkFirstPlay || (MotoState.checkFirstPlay && (stateGuide == 5 || stateGuide == 6))) {

						if (MotoState.checkFirstPlay) {
								if (stateGuide == 5 || stateGuide == 6) {
										stateGuide = 6;
										bantay.RelativePosition = new Vector2 (-100, 680);
										Time.timeScale = 1;
										guide.Text = string.Empty;
								}
						}



						if (GameOverScrip.state == GameOverScrip.GAME_PLAY && Time.timeScale != 0) {
								// 1 la bắn súng, còn trừ lại là đánh gậy
								if (VukhiControl.state == VukhiControl.SUNG) {
										StartCoroutine (Attack ());
								}

								if (VukhiControl.state == VukhiControl.GAY) {
										StartCoroutine (dapgay ());

										if (CallEnemy.isBoss) {
												if ((tr.position - boss.position).sqrMagnitude < 12 * 12) {
														// Boss damage for GAY comes from damegay at the
														// 1-based state_coldWeapon index; CAMTAY does a
														// fixed 4.
														Boss.Hit (MotoState.damegay [MotoState.state_coldWeapon - 1]);
												}
										}

								}



								if (VukhiControl.state == VukhiControl.CAMTAY) {
										// A kick starts only when no dapgay or Kick move is still
										// running.
										if (!check_dapgay) {
												StartCoroutine (Kick ());
										}

										if (CallEnemy.isBoss) {
												if ((tr.position - boss.position).sqrMagnitude < 12 * 12) {
														Boss.Hit (4);
												}
										}

								}

						}
				}



		}

		/// <summary>
		/// Called every frame while nitro is held. It restarts the 1 s refill delay, moves the
		/// guide on from step 1, and starts a boost (tangtoc 1) only when playing, grounded, not
		/// decelerating, idle or ramping down, with nitro left and strictly inside the lane's 0.4
		/// margins.
		/// </summary>
		public void ButtonNitro ()
		{
				time_recoveryNitro = 1;

				if (stateGuide == 1 && MotoState.checkFirstPlay) {
						Time.timeScale = 1;
						timeGuide = 0;
						stateGuide = 2;
						bantay.RelativePosition = new Vector2 (-100, 680);
						if (MotoState.checkFirstPlay) {
								guide.Text = string.Empty;
						}
				}

				if (GameOverScrip.state == GameOverScrip.GAME_PLAY && Time.timeScale != 0 && isLand && !deceleration) {
						if (tangtoc == 0 || tangtoc == 3) {
				
								if (nitroPercent > 0) {
					
					
										if (tr.position.x < race_right - 0.4f) {
						
												if (tr.position.x > race_left + 0.4f) {
							
														tangtoc = 1;
							
														// Above 5 nitro the nitro clip plays once per press
														// and a pitch-up starts if none is running; at 5 or
														// below the boost still starts, without either.
														if (nitroPercent > 5) {
																if (MotoState.check_sound && checkShoundNitro) {
																		audio.PlayOneShot (nitro);
																		checkShoundNitro = false;
																}
								                
																if (bocdau == 0) {
																		bocdau = 1;
																		time_boc_dau = c_time_bocdau;
																}
														}
												}
										}
								}
						}
				}
		}

		/// <summary>
		/// Physics for each state: GAME_READY drives ahead at 20; GAME_PLAY runs the tangtoc boost
		/// machine, reads steering and blends velocity toward a target; GAME_OVER slides the bike
		/// and nvchet for 2 s and then freezes position.
		/// </summary>
		void FixedUpdate ()
		{
				if (timeAttack > 0) {
						timeAttack -= Time.deltaTime;
						if (timeAttack <= 0) {
								VukhiControl.Attack = false;
						}
				}

				if (GameOverScrip.state == GameOverScrip.GAME_READY) {
						force = new Vector3 (0f, 0f + gravity, 20f);
						rigidbody.velocity = force;
				}

				if (GameOverScrip.state == GameOverScrip.GAME_PLAY) {

						if (countBounce > 0) {
								timeCountBounce += Time.deltaTime;

								if (timeCountBounce >= 0.3f) {
										timeCountBounce = 0;
										countBounce = 0;
								}
						}

						// A negative bonus recovers at 10 per second once recovery_velocity is
						// true, clamped at 0: after a motorAI hit -20 takes 2 s, and the -30 set
						// by Reset takes 3 s.
						if (recovery_velocity == true && speed_bonus < 0) {
								speed_bonus += Time.deltaTime * 10;
								if (speed_bonus >= 0) {
										speed_bonus = 0;
								}
						}
						
						// tangtoc 1 spends nitro and raises the bonus toward speed_acceleration;
						// once reached it is clamped and tangtoc moves to 2, which holds the bonus
						// and keeps spending.
						if (tangtoc == 1) {
				
								if (speed_bonus < speed_acceleration) {
					
										nitroPercent -= Time.deltaTime * spentNitro;
					
										speed_bonus += (speed_acceleration / time_to_acceleration) * Time.deltaTime;
					
										hieuungnitro.SetActive (true);
										hieuungkhoi.SetActive (false);
					
						
								} else {
										speed_bonus = speed_acceleration;
										tangtoc = 2;
								}
						}
				
						if (tangtoc == 2) {
								nitroPercent -= Time.deltaTime * spentNitro;
				
						}
				
						// Empty nitro is clamped to 0 and forces the ramp-down state.
						if (nitroPercent <= 0) {
								nitroPercent = 0;
								tangtoc = 3;
						}
				
						// tangtoc 3 lowers the bonus toward 0 and then sets tangtoc 0; if the last
						// step goes slightly below 0, the recovery step above brings it back.
						if (tangtoc == 3) {
								hieuungnitro.SetActive (false);
								hieuungkhoi.SetActive (true);
								if (speed_bonus > 0) {
										speed_bonus -= (speed_acceleration / time_to_normal) * Time.deltaTime;
								} else {
										tangtoc = 0;
								}
						}
				
						// In the editor the Horizontal axis steers; elsewhere the accelerometer x
						// is scaled by 2.4, so a reading of 0.25 asks for 0.6. Either way f_hor
						// moves 3 × deltaTime of the way toward that value each step.
						if (Application.platform == RuntimePlatform.WindowsEditor) {
								float v = Input.GetAxis ("Horizontal");
								f_hor = Mathf.Lerp (f_hor, v, 3 * Time.deltaTime);

						} else {
								float v = Input.acceleration.x * 2.4f;
								f_hor = Mathf.Lerp (f_hor, v, 3 * Time.deltaTime);
						}

					
				
						// Friction when the Bike is left or right.
						if ((f_hor < 0 && friction_left == false) || (f_hor > 0 && friction_right == false) || (friction_left == false && friction_right == false)) {
						} else {
								// Reached when a motorAI contact side is set and f_hor is zero or
								// points toward that side, so steering into the other bike is
								// cancelled.
								f_hor = 0;
						}
				
						// Clamped to ±1 after smoothing, since tilt times 2.4 can exceed 1.
						if (f_hor > 1) {
								f_hor = 1;
						}
				
						if (f_hor < -1) {
								f_hor = -1;
						}
				
						// Target velocity: x from steering, z from speed_run + speed_bonus or a
						// flat 20 while slowed; y keeps the current vertical speed plus gravity,
						// except during the 0.3 s after a landing bounce, when the current
						// vertical speed is left out.
						if (countBounce == 0) {

								if (recovery_velocity == true) {
										force = new Vector3 (speed_hor * f_hor * giamtockhitrenko, rid.velocity.y + gravity, speed_run + speed_bonus);
								} else {
										force = new Vector3 (speed_hor * f_hor *  giamtockhitrenko, rid.velocity.y + gravity, 20f);
								}

						} else {

								if (recovery_velocity == true) {
										force = new Vector3 (speed_hor * f_hor * giamtockhitrenko, 0f + gravity, speed_run + speed_bonus);
								} else {
										force = new Vector3 (speed_hor * f_hor * giamtockhitrenko, 0f + gravity, 20f);
								}

						}

						// Velocity moves 3 × deltaTime of the way to the target each step rather
						// than jumping to it; with a 0.02 s step that is 6% per step.
						rid.velocity = Vector3.Lerp (rid.velocity, force, 3 * Time.deltaTime);
				
						reduce_velocity = rid.velocity.z;
				
				
						// First check the character is out of bounds?
						if (tr.position.x >= race_right - 0.1f || tr.position.x <= race_left + 0.1f) {
								// Within 0.1 of an edge steering decays fast, and past an edge the
								// position is pulled back 10 × deltaTime of the way each step.
								f_hor = Mathf.Lerp (f_hor, 0, 10 * Time.deltaTime);
						}
				
						if (tr.position.x > race_right) {
								Vector3 rtest = tr.position;
								rtest.x = race_right;
								tr.position = Vector3.Lerp (tr.position, rtest, 10 * Time.deltaTime);
				
						}
				
						if (tr.position.x < race_left) {
				
								Vector3 ltest = tr.position;
								ltest.x = race_left;
				
								tr.position = Vector3.Lerp (tr.position, ltest, 10 * Time.deltaTime);
						}

						// Height is capped at 43.
						if (tr.position.y > 43f) {
								tr.position = new Vector3(tr.position.x, 43f, tr.position.z);

						}


				}
		
		
		
				// Chet
				if (GameOverScrip.state == GameOverScrip.GAME_OVER) {
			
			
						// For 2 s the bike slides at z speed 10 while nvchet moves forward 4 per
						// second and rises by lucnguoinga, which falls by 5 per second, so it
						// rises for 0.8 s and then sinks; the first 0.25 s also lifts it 5 per
						// second and resets its rotation.
						if (thoigiantruot > 0) {
								thoigiantruot -= Time.deltaTime;
				
								force = new Vector3 (0, 0, 10);
								rid.velocity = force;
				
								nvchet.transform.position += new Vector3 (0, 0, 4) * Time.deltaTime;
				
								if (checklonvong == false) {
										if (time_checklon > 0) {
												time_checklon -= Time.deltaTime;
										} else {
												checklonvong = true;
										}
				
										Quaternion target = Quaternion.Euler (0, 0, 0);
										nvchet.transform.position += new Vector3 (0, 5 * Time.deltaTime, 0);
										nvchet.transform.rotation = target;
								}
				
				
				
								nvchet.transform.position += new Vector3 (0, lucnguoinga * Time.deltaTime, 0);
								lucnguoinga -= Time.deltaTime * 5;
				
						} else {
								// After the slide all position axes are frozen.
								rid.constraints = RigidbodyConstraints.FreezePosition;
						}
				}
		}

		/// <summary>
		/// Pitches toward sloping_x (-50 by default) at 0.4 of the smooth rate and freezes
		/// rigidbody rotation; Update calls it every play frame while bocdau is 1.
		/// </summary>
		void Bocdau ()
		{

				Quaternion target = Quaternion.Euler (sloping_x, tr.rotation.y, tr.rotation.z);
				tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth * 0.4f);
				rid.freezeRotation = true;
		}

		/// <summary>
		/// Slerps pitch toward 0 with a very small factor and sets bocdau back to 0 in the same
		/// call, so it runs for one frame only.
		/// </summary>
		void Hadau ()
		{

				Quaternion target = Quaternion.Euler (0, tr.rotation.y, tr.rotation.z);
				tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth * 0.00001f);
				bocdau = 0;
		}

		/// <summary>
		/// Applies the hit armed by IsAttacked: inside a phamvidichtancong zone with sudungkhien
		/// false, the 0.4 s delay is spent one physics step at a time and then dameEnemy is taken
		/// once. Zero hp sets GAME_OVER without playing sound_nvchet.
		/// </summary>
		void OnTriggerStay (Collider hit)
		{
				if (hit.gameObject.tag == "phamvidichtancong" && isAttacked  && sudungkhien == false) {
						// Set thời gian check la 0 để xác định dình dạng dame đánh xong chưa
						if (timeCheckAttacked > 0) {
								timeCheckAttacked -= Time.deltaTime;
						} else {
								isAttacked = false;
								bloodscrip.SetBlood ();
								hp -= dameEnemy;

								if (hp <= 0) {
										hp = 0;
										GameOverScrip.state = GameOverScrip.GAME_OVER;
								}
						}
				}
		}

		/// <summary>
		/// Leaving an enemy zone cancels a pending hit; leaving a sung or gay pickup destroys it
		/// and allows the next weapon pickup.
		/// </summary>
		void OnTriggerExit (Collider hit)
		{

				if (hit.gameObject.tag == "phamvidichtancong") {
						isAttacked = false;
				}

				
				if (hit.gameObject.tag == "sung") {
						anitem = false;
						Destroy (hit.gameObject);
				}

				if (hit.gameObject.tag == "gay") {
						anitem = false;
						Destroy (hit.gameObject);
				}
		}

		/// <summary>
		/// Item and hazard triggers, ignored once GAME_OVER is set: dapmat costs 30 hp, coin and
		/// nitro items are collected and destroyed, sung and gay pickups switch the weapon and add
		/// ammo, and motorAI records which side the other bike is on.
		/// </summary>
		void OnTriggerEnter (Collider coin)
		{
				if (GameOverScrip.state != GameOverScrip.GAME_OVER) {

						// This function below use to detect the coin
						if (coin.gameObject.tag == "dapmat") {

								//vibration
								if (MotoState.check_vibrate) {
										Handheld.Vibrate ();
								}

								// This damage is not blocked by sudungkhien; at zero hp both
								// sound_nvchet and sound_vavaovatcan are played.
								hp -= 30;

								if (hp <= 0) {
										hp = 0;
										audio.pitch = 1f;
						
										if (MotoState.check_sound) {
												audio.PlayOneShot (sound_nvchet);
										}
						
										GameOverScrip.state = GameOverScrip.GAME_OVER;
								}
								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_vavaovatcan);
								}
						}
		
						if (coin.gameObject.tag == "coin") {

				
								// AddCoin is passed the bike's current x position.
								coininfo.AddCoin(tr.position.x);

								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_item);
								}

								time_antien = 0.8f;
				
								Destroy (coin.gameObject);
				
						}
		
				
		
						if (coin.gameObject.tag == "nitrodo") {
				
								// nitrodo calls AddNitro(true) and nitroxanh AddNitro(false); each
								// spawns its effect at positionEffectNitro and parents it to the
								// bike so it follows along.
								nitrobot.AddNitro (true);

								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_item);
								}
					
								Quaternion c; c = Quaternion.Euler (0, 0, 0);
								GameObject hieuungannitrodo2 = Instantiate (hieuuungannitrodo, positionEffectNitro.position, c) as GameObject;
								hieuungannitrodo2.transform.parent = tr;


								time_antien = 0.8f;
				
								Destroy (coin.gameObject);
						}
		
						if (coin.gameObject.tag == "nitroxanh") {
				
								nitrobot.AddNitro (false);

								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_item);
								}

								Quaternion c; c = Quaternion.Euler (0, 0, 0);
								GameObject hieuungannitroxanh2 = Instantiate (hieuuungannitroxanh, positionEffectNitro.position, c) as GameObject;
								hieuungannitroxanh2.transform.parent = tr;

				
								time_antien = 0.8f;
				
								Destroy (coin.gameObject);
						}
		
						if (coin.gameObject.tag == "sung" && (anitem == false) ) {

								anitem = true;
				
								Quaternion c; c = Quaternion.Euler (0, 0, 0);
								GameObject hieuungansung2 = Instantiate (hieuungansung, positionEffectNitro.position, c) as GameObject;
								hieuungansung2.transform.parent = tr;

								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_item);
								}
					
								time_antien = 0.8f;
				
								VukhiControl.state = VukhiControl.SUNG; // 1 = súng, 2 = gậy, 3 = cầm tay 
				
								// Bat hien thi
								hienthi.SetActive (true);

								// The table amount is added to the shots left, whereas Start and
								// dapgay set dansung to the table amount outright.
								VukhiControl.dansung += MotoState.soluongdan [MotoState.state_hotWeapon - 1];
				
								foreach (Transform child in hienthi.transform) {
										if (child.name == "hinhanh") {
												child.GetComponent<dfSprite> ().SpriteName = "13798200-bullet-icon";
												child.GetComponent<dfSprite> ().Size = new Vector3 (19, 51, 0);
										}
										if (child.name == "soluong") {
												child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.dansung;
										}
								}
							
								// Set animation va weapon
								nhanvat.animation.wrapMode = WrapMode.Once;
								nhanvat.animation.CrossFade ("bansung");
								sung.SetActive (true);
								gaytrai.SetActive (false);
								gayphai.SetActive (false);
						}
		
				
		
		
						// A gay pickup hides sung, shows gayphai or gaytrai by check_ben_Ai, and
						// adds the table amount for state_coldWeapon to sogay.
						if (coin.gameObject.tag == "gay" && (anitem == false)) {

				
								anitem = true;
				
								Quaternion c; c = Quaternion.Euler (0, 0, 0);
								GameObject hieuungansung2 = Instantiate (hieuungansung, positionEffectNitro.position, c) as GameObject;
								hieuungansung2.transform.parent = tr;

				
								sung.SetActive (false);

								if (check_ben_Ai) {
										gayphai.SetActive (true);
										gaytrai.SetActive (false);
										nhanvat.animation.CrossFade ("camgayphai");
								} else {
										gayphai.SetActive (false);
										// Set animation va weapon
										nhanvat.animation.CrossFade ("camgaytrai");
										gaytrai.SetActive (true);
								}
				
				
				
								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_item);
								}
				
								time_antien = 0.8f;
				
								VukhiControl.state = VukhiControl.GAY; // 1 = súng, 2 = gậy, 3 = cầm tay 
				
								hienthi.SetActive (true);
								VukhiControl.sogay += MotoState.soluonggay [MotoState.state_coldWeapon - 1];

								foreach (Transform child in hienthi.transform) {
										if (child.name == "hinhanh") {
												child.GetComponent<dfSprite> ().SpriteName = "icongay";
												child.GetComponent<dfSprite> ().Size = new Vector3 (33, 62, 0);
										}
										if (child.name == "soluong") {
												child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.sogay;
										}
								}

								nhanvat.animation.wrapMode = WrapMode.Loop;
						}

						if (coin.gameObject.tag == "motorAI") {
								// True when the other bike's x is greater than this bike's.
								if (coin.transform.position.x > tr.position.x) {
										check_ben_Ai = true;
								} else {
										check_ben_Ai = false;
								}

						}
				}
		
		}

		/// <summary>
		/// Solid hits: enemy ends the game unless the bike is 3 or more units above it or
		/// GAME_CATCH is set; barrier costs 20 hp and cancels the boost; slope unfreezes Y for 0.3
		/// s; motorAI slows the bike for 1 s and records the contact side.
		/// </summary>
		void OnCollisionEnter (Collision hit)
		{
				GameObject hitObject = hit.gameObject;
				switch (hitObject.tag) {
				case "enemy":
						if (tr.position.y - hit.transform.position.y < 3f && GameOverScrip.state != GameOverScrip.GAME_CATCH) {


								audio.pitch = 1f;
				
								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_nvchet);
								}
				
								GameOverScrip.state = GameOverScrip.GAME_OVER;
						}

						break;
		
				case "barrier":
						// Trừ tùy theo lan can hay hno, thay bien num bang so mau bi tru
				
						//vibration
						if (MotoState.check_vibrate) {
								Handheld.Vibrate ();
						}
				
						hp -= 20;
				
						if (hp <= 0) {
								hp = 0;
								audio.pitch = 1f;
				
								if (MotoState.check_sound) {
										audio.PlayOneShot (sound_nvchet);
								}
				
								GameOverScrip.state = GameOverScrip.GAME_OVER;
						}
				
						// Setting tangtoc to 0 with the bonus already 0 drops boost speed at once,
						// with no ramp-down.
						tangtoc = 0;
						speed_bonus = 0;
				
						if (MotoState.check_sound) {
								audio.PlayOneShot (sound_vavaovatcan);
						}
				
						break;
		
				case "slope":
						timeCheckFreeze = 0.3f;
						rid.constraints = RigidbodyConstraints.FreezeRotation;
				
						break;
				
				case "motorAI":
						recovery_velocity = false;
						deceleration = true;
						tangtoc = 0;
						// While recovery_velocity is false the target z is a flat 20 and this -20
						// is not yet used; after 1 s the target becomes 30 - 20 = 10 and climbs
						// back to 30 over 2 s.
						speed_bonus = -20;
				
						time_deceleration = 1;
				
						hieuungnitro.SetActive (false);

						if (hit.transform.position.x > tr.position.x) {
								effect_cophai.gameObject.SetActive (true);
								friction_right = true;
						} else {
								effect_cotrai.gameObject.SetActive (true);
								friction_left = true;
						}
				
						break;
								
				}
		
		}

		/// <summary>
		/// Ending contact with any motorAI bike clears both contact sides.
		/// </summary>
		void OnCollisionExit (Collision hit)
		{
				if (hit.gameObject.CompareTag ("motorAI")) {
						friction_left = false;
						friction_right = false;
				}
		}


		//-----------------------------------------------------------
		// Method Attack 
		//-----------------------------------------------------------
		// Tạo void Attack và gọi StartCoroutine Attack để tạo coroutine có tiến độ theo thời gian
		// Hàm Attack này sẽ update qua mỗi giây dụa vào frame
		//-----------------------------------------------------------
		public IEnumerator Attack ()
		{
				// Đoạn này cho animation
				nhanvat.animation.CrossFade ("bansung");
				// Fires one bullet: dansung drops and the HUD updates at once. After the 0.3 s
				// wait an empty dansung switches to GAY with the right or left pose if sogay is
				// above 0, or otherwise to CAMTAY with the HUD hidden.
				nhanvat.animation.wrapMode = WrapMode.Once;
				sung.SetActive (true);


				// Bar dan 1
				VukhiControl.dansung--;
				foreach (Transform child in hienthi.transform) {
						if (child.name == "soluong") {
								child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.dansung;
						}
				}



				if (MotoState.check_sound) {
						audio.PlayOneShot (sound_shot);
				}
		
				Instantiate (bullet, psbullet.transform.position, bullet.transform.rotation);


				yield return delayCorountine;

				if (VukhiControl.dansung <= 0) {
						VukhiControl.dansung = 0;
			
						if (VukhiControl.sogay <= 0) {
								VukhiControl.sogay = 0;
								VukhiControl.state = VukhiControl.CAMTAY;
				
								// Bat hien thi
								hienthi.SetActive (false);
				
								sung.SetActive (false);
				
								// Set animation va weapon
								nhanvat.animation.wrapMode = WrapMode.Loop;
								nhanvat.animation.CrossFade ("ngoi");
						} else {
								sung.SetActive (false);

								if (check_ben_Ai) {
										gayphai.SetActive (true);
										gaytrai.SetActive (false);
										nhanvat.animation.CrossFade ("camgayphai");
								} else {
										gayphai.SetActive (false);
										// Set animation va weapon
										nhanvat.animation.CrossFade ("camgaytrai");
										gaytrai.SetActive (true);
								}
								
				time_antien = 0.8f;

								nhanvat.animation.wrapMode = WrapMode.Loop;
								VukhiControl.state = VukhiControl.GAY;
				
								foreach (Transform child in hienthi.transform) {
										if (child.name == "hinhanh") {
												child.GetComponent<dfSprite> ().SpriteName = "icongay";
												child.GetComponent<dfSprite> ().Size = new Vector3 (33, 62, 0);
										}
										if (child.name == "soluong") {
												child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.sogay;
										}
								}
				
						}
			
				}
		}

		/// <summary>
		/// Swings on the check_ben_Ai side: one sogay is used, that side's trail starts and
		/// check_dapgay lets Update end the move. After 0.3 s VukhiControl.Attack is raised for 0.2
		/// s; with sogay spent it switches to SUNG with dansung set to the full table amount, or to
		/// CAMTAY if dansung is also 0.
		/// </summary>
		private IEnumerator dapgay ()
		{

				if (MotoState.check_sound) {
						audio.PlayOneShot (sound_gay);
				}

				VukhiControl.sogay--;
				foreach (Transform child in hienthi.transform) {
						if (child.name == "soluong") {
								child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.sogay;
						}
				}

				check_dapgay = true;
				attackMotor = true;
		
				if (check_ben_Ai) {
						gayphai.SetActive (true);
						gaytrai.SetActive (false);
					
						// Bat phan tram.
						_trailR.Emit = true;
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade ("danhgayphai");
				} else {
						gayphai.SetActive (false);
						gaytrai.SetActive (true);
					
						// Bat phan tram.
						_trailL.Emit = true;
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade ("danhgaytrai");
				}
		
		
		
				yield return delayCorountine;
		
				VukhiControl.Attack = true;
				timeAttack = 0.2f;
		

				if (VukhiControl.sogay <= 0) {
						VukhiControl.sogay = 0;

			
						// Da xong check bien gay 
						if (VukhiControl.dansung <= 0) {
								VukhiControl.dansung = 0;


								VukhiControl.state = VukhiControl.CAMTAY;
					
								// Bat hien thi
								hienthi.SetActive (false);
					
								gayphai.SetActive (false);
								gaytrai.SetActive (false);
					
								nhanvat.animation.wrapMode = WrapMode.Loop;
								nhanvat.animation.CrossFade ("ngoi");
				
				
						} else {
				
					time_antien = 0.8f;

								VukhiControl.state = VukhiControl.SUNG;
								// Bat hien thi

								hienthi.SetActive (true);


								VukhiControl.dansung = MotoState.soluongdan [MotoState.state_hotWeapon - 1];
				
								foreach (Transform child in hienthi.transform) {
										if (child.name == "hinhanh") {
												child.GetComponent<dfSprite> ().SpriteName = "13798200-bullet-icon";
												child.GetComponent<dfSprite> ().Size = new Vector3 (19, 51, 0);
										}
										if (child.name == "soluong") {
												child.GetComponent<dfLabel> ().Text = "x" + VukhiControl.dansung;
										}
								}
					
					
								// Set animation va weapon
								sung.SetActive (true);
								gaytrai.SetActive (false);
								gayphai.SetActive (false);
					
								nhanvat.animation.CrossFade ("camsung");
								nhanvat.animation.wrapMode = WrapMode.Once;
						}
				
				}
		
		}

		/// <summary>
		/// Casts 2.2 units down from body and treats road, slope or bridge as ground, recording in
		/// chamdat whether it was road. Because isLand still holds last frame's value here, a hit
		/// right after being airborne counts as a bounce.
		/// </summary>
		private bool CheckLand ()
		{
				// Hinh nhu là 2.2f
				RaycastHit hitcheckRay;
		
				if (Physics.Raycast (body.position, -Vector3.up, out hitcheckRay, 2.2f)) {
						if (hitcheckRay.collider.gameObject.CompareTag ("road") || hitcheckRay.collider.gameObject.CompareTag ("slope") || hitcheckRay.collider.gameObject.CompareTag("bridge")) {

								if (hitcheckRay.collider.gameObject.tag == "road") {
										chamdat = true;
								} else {
										chamdat = false;
								}
				
								if (!isLand) {
										countBounce++;
								}
				
								return true;
						}
				}
		
				return false;
		}
		
		/// <summary>
		/// Called each airborne frame. It compares this frame's height with the last sample to set
		/// isSoar, equal heights keeping the old value. Rising noses up toward -40° and sets
		/// stateBonus above 30 vertical speed; falling noses down toward 20°, adds downward pull to
		/// gravity, and above y 3 sets speed_bonus to 50.
		/// </summary>
		private void StateInFly ()
		{
		
				if (yCheckFirstWhenFly == 0) {
						yCheckFirstWhenFly = tr.position.y;
				} else if (yCheckSecondWhenFly == 0) {
						yCheckSecondWhenFly = tr.position.y;
						if (yCheckSecondWhenFly > yCheckFirstWhenFly) {
								isSoar = true;
						} else if (yCheckSecondWhenFly < yCheckFirstWhenFly) {
								isSoar = false;
						}
				} else {
						yCheckFirstWhenFly = yCheckSecondWhenFly;
						yCheckSecondWhenFly = tr.position.y;
						if (yCheckSecondWhenFly > yCheckFirstWhenFly) {
								isSoar = true;
						} else if (yCheckSecondWhenFly < yCheckFirstWhenFly) {
								isSoar = false;
						}
				}

		
				if (isSoar) {
						if (rid.velocity.y > 30) {
								stateBonus = 1;
						}

						Quaternion target = Quaternion.Euler (-40, tr.rotation.y, tr.rotation.z);
			
						tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth * 0.6f);
			
				} else {
			
						if (tr.position.y > 3f) {
								speed_bonus = 50;
						}
						gravity -= Time.deltaTime * 0.4f;
			
						Quaternion target = Quaternion.Euler (20, tr.rotation.y, tr.rotation.z);
			
						tr.rotation = Quaternion.Slerp (tr.rotation, target, Time.deltaTime * smooth * 0.6f);
			
				}
		}
	
		/// <summary>
		/// Exposes the boost state: 0 idle, 1 ramping up, 2 full, 3 ramping down.
		/// </summary>
		public int getTangToc ()
		{
				return tangtoc;
		}
		
		private void checkVukhi ()
		{
				
		}

		/// <summary>
		/// Arms a hit instead of applying it; OnTriggerStay applies dame after 0.4 s if the bike is
		/// still in the zone. A second call restarts the delay and replaces the damage.
		/// </summary>
		public void IsAttacked (int dame)
		{
				isAttacked = true;
				dameEnemy = dame;
				timeCheckAttacked = 0.4f;
		}

		/// <summary>
		/// Boss damage is applied at once unless sudungkhien is true; zero hp sets GAME_OVER.
		/// </summary>
		public void IsBossAttacked (int dame)
		{
				if (sudungkhien)
						return;

				hp -= dame;
				bloodscrip.SetBlood ();
		
				if (hp <= 0) {
						hp = 0;
						GameOverScrip.state = GameOverScrip.GAME_OVER;
				}
		}

		/// <summary>
		/// With cap 100 and 90 stored, numb 25 would reach 115 and is clamped to 100, while numb 5
		/// gives 95.
		/// </summary>
		public void AddNitro (int numb)
		{
				
				// Logic nhan nitro theo numb % cua c_nitroPercent, neu vuot qua c_nitroPercent --> nitroPercent = c_nitroPercent
		
		
				if (nitroPercent + ((float)numb / 100) * c_nitroPercent > c_nitroPercent) {
						nitroPercent = c_nitroPercent;
				} else {
						nitroPercent += ((float)numb / 100) * c_nitroPercent;
				}
		
		}

		/// <summary>
		/// Works like dapgay without ammo: both weapon models are hidden, dapphai or daptrai plays
		/// by check_ben_Ai, and after 0.3 s VukhiControl.Attack is raised for 0.2 s.
		/// </summary>
		private IEnumerator Kick ()
		{

				if (MotoState.check_sound) {
						audio.PlayOneShot (sound_gay);
				}
				check_dapgay = true;
				attackMotor = true;
		


				if (check_ben_Ai) {
						gayphai.SetActive (false);
						gaytrai.SetActive (false);
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade ("dapphai");
				} else {
						gayphai.SetActive (false);
						gaytrai.SetActive (false);
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade ("daptrai");
				}

				yield return delayCorountine;

				VukhiControl.Attack = true;
				timeAttack = 0.2f;
		}



		public void oto_no ()
		{
				if (MotoState.check_sound) {
						audio.PlayOneShot (sound_oto_no);
				}
		}

		/// <summary>
		/// Returns the last target velocity built in FixedUpdate, including the fixed vectors used
		/// in GAME_READY and during the GAME_OVER slide.
		/// </summary>
		public Vector3 GetForce ()
		{
				return force;
		}

		/// <summary>
		/// Prepares another run: effects and end-sequence timers are reset, hp and nitro refilled,
		/// the bike moved back to x 72, nvchet rebuilt and the weapon models posed for the current
		/// VukhiControl.state.
		/// </summary>
		public void Reset ()
		{
				check_xeno = true;
				// Số giây chuẩn bị

				checklonvong = false;
				thoigiantruot = 2;
				lucnguoinga = 4;
				time_checklon = 0.25f;
				nhanvat.animation.Stop ();
				hieuungnitro.SetActive (false);
				hieuungkhoi.SetActive (true);
				bg_bicanhsatbat.SetActive (false);
				hieuung_chayxe.SetActive (false);
				hieuungnoxe.SetActive (false);
				_trailL.Emit = false;
				_trailR.Emit = false;
		
				f_hor = 0f;
				tangtoc = 0;
				// With speed_bonus at -speed_run the forward target starts at 0 and recovers at 10
				// per second, so with the default 30 full speed returns after 3 s.
				speed_bonus = -speed_run;
				hp = c_hp;
				nitroPercent = c_nitroPercent;
				timeShowGameOver = 0;
				dongtacchet = false;

				// Xac lap diem bat dau xe
				if (!chetduoivuc) {
						tr.position = new Vector3 (72f, 1.6f, tr.position.z);
				} else {
						tr.position = new Vector3 (72f, 1.6f, tr.position.z + 150f);
				}

				chetduoivuc = false;


				// Bat dau vi tri
				Vector3 h = new Vector3 (72f, tr.position.y + 6.5f, tr.position.z - 15f);
				// A single Lerp of 5 × deltaTime toward a point 6.5 up and 15 back, so the bike
				// moves only that fraction in this call, about 8% at 60 frames per second.
				tr.position = Vector3.Lerp (tr.position, h, 5f * Time.deltaTime);

				// Ẩn hiệu ứng chạy xe và vết tướt
				hieuung_chayxe.SetActive (false);

				// The nvchet object from the last GAME_OVER is destroyed and a new one is made
				// from chetObject, parented to nhanvat at a fixed local pose and hidden until the
				// next GAME_OVER.
				Destroy (nvchet);

				nvchet = Instantiate (chetObject, new Vector3 (0, 0, 0), Quaternion.Euler (0, 0, 0)) as GameObject;
				nvchet.transform.parent = nhanvat.transform;
				nvchet.transform.localPosition = new Vector3 (0.01681543f, 2.9633389f, 0.0113649f);
				nvchet.transform.localRotation = Quaternion.Euler (0f, 188.2788f, 0f);
				nvchet.SetActive (false);


				nvsong.SetActive (true);
				// nvsong's parent is returned to its starting local rotation and position.
				nvsong.transform.parent.localRotation = Quaternion.Euler (0, 0, 0);
				nvsong.transform.parent.localPosition = new Vector3 (0.003f, -1.207538f, -0.6422979f);

				sung.transform.localPosition = new Vector3 (1.31457f, -4.371178f, -0.5496286f);
				sung.transform.localRotation = Quaternion.Euler (38.94184f, 353.4563f, 299.8703f);
		

				gaytrai.transform.localPosition = new Vector3 (1.32787f, 5.421763f, 6.987458f);
				gaytrai.transform.localRotation = Quaternion.Euler (38.94184f, 353.4563f, 299.8703f);

				gayphai.transform.localPosition = new Vector3 (12.29623f, 19.27298f, 35.39985f);
				gayphai.transform.localRotation = Quaternion.Euler (27.48526f, 353.3386f, 238.746f);

				if (VukhiControl.state == VukhiControl.SUNG) {
						nhanvat.animation.CrossFade ("camsung");
						sung.SetActive (true);
						gayphai.SetActive (false);
						gaytrai.SetActive (false);

				} else if (VukhiControl.state == VukhiControl.GAY) {
						if (check_ben_Ai) {
								nhanvat.animation.CrossFade ("camgayphai");
								sung.SetActive (false);
								gayphai.SetActive (true);
								gaytrai.SetActive (false);
						} else {
								nhanvat.animation.CrossFade ("camgaytrai");
								sung.SetActive (false);
								gayphai.SetActive (false);
								gaytrai.SetActive (true);
						}


				} else {
						nhanvat.animation.CrossFade ("ngoi");
						sung.SetActive (false);
						gayphai.SetActive (false);
						gaytrai.SetActive (false);
				}
		}

		/// <summary>
		/// When the application is paused during GAME_PLAY outside the first play and time is not
		/// already frozen, time stops and the pause script's state is set to 1.
		/// </summary>
		void OnApplicationPause (bool pauseStatus)
		{	
				if (pauseStatus) {
						if (Time.timeScale != 0) {
								if (GameOverScrip.state == GameOverScrip.GAME_PLAY) {
										if (!MotoState.checkFirstPlay) {
												Time.timeScale = 0;
												pausescrip.state = 1;
										}
								}
						}
				}
			
		}

		/// <summary>
		/// Nitro button input: true on press and false on release; each press re-arms the one-shot
		/// nitro clip.
		/// </summary>
		public void DownNitro (bool value)
		{
				checkShoundNitro = value;
				useNitro = value;
		}



}
