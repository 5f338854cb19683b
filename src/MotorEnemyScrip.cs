using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class MotorEnemyScrip: MonoBehaviour
{
		// Use this for initialization
		void Start()
		{
				delay2s = new WaitForSeconds(2f);
				gayL.SetActive(false);
				gayR.SetActive(true);
				rigidbody.centerOfMass = focus;
				nhanvat.animation.CrossFade("ngoi");
				vitridatxe = transform.position;

				mainTarget = GameObject.Find("Motorcycle");
				coinInfoFind = GameObject.Find("CoinInfo").GetComponent<CoinInfo>(); 
				bikeControl = mainTarget.GetComponent<BikeControler>();
		}

		void OnEnable()
		{
				tr = transform;
				rid = rigidbody;
		}
		// Update is called once per frame
		void Update()
		{
				if (tr.position.y < -2)
				{
						Destroy(gameObject);
				}
				if (!isDead)
				{
						// More than 5 units behind the player and not fallen below the player's
						// height: show the warning and jump to 65; once more than 4 units ahead,
						// speed drops back to 40, and between those bands speed keeps whatever it
						// had.
						if (tr.position.z + 5 < mainTarget.transform.position.z && tr.position.y + 2 > mainTarget.transform.position.y)
						{
								warning.SetActive(true);
								speed = 65;
						}
						else
						{
								warning.SetActive(false);
						}

						if (tr.position.z - 4 > mainTarget.transform.position.z)
						{
								speed = 40;
						}

						// Wheel spin follows forward velocity only, so a stopped bike stops
						// turning its wheels.
						wheelN.Rotate(rid.velocity.z * 20 * Time.deltaTime, 0, 0);
						wheelB.Rotate(rid.velocity.z * 20 * Time.deltaTime, 0, 0);

						CheckFriction();
						// Side look from the head at 1.5 units for traffic tagged "enemy"; the
						// result also feeds enemy_position used by EvadeTaxiCross.
						evadeTaxiCross = View(1.5f, "enemy");
						CheckThink();
						// Order matters: a road block ahead (Think) wins over side traffic, and
						// both block the attack swing below.
						if (isThinking)
						{
								Think();
						}
						else if (evadeTaxiCross)
						{
								EvadeTaxiCross();

						}
						/* ---------------------------------------------------------------------------------------------*/

						isAttack = ViewToAttack(10f, "moto");
						if (isAttack && !evadeTaxiCross && !isThinking)
						{
								left = leftMotorAI;
								move = true;
								// cut stays true until WaitForCut finishes, so only one swing and
								// one IsAttacked(20) happen per 2 seconds.
								if (!cut && View(2, "moto"))
								{
										cut = true;
										StartCoroutine(WaitForCut());
								}
						}

						// A dodge lasts one second, then timeMove resets to 1 for the next dodge.
						if (move && timeMove > 0)
						{
								timeMove -= Time.deltaTime;
								if (timeMove <= 0)
								{
										timeMove = 1;
										move = false;
								}
						}
				}
				else
				{
						// Dead branch: the bike is pinned at the death point, height 2, and tipped
						// toward z = 90 degrees while timeDead counts down from 1 second.
						rid.constraints = RigidbodyConstraints.FreezeAll;
						rid.constraints = RigidbodyConstraints.None;
						Quaternion rotationNow = Quaternion.Euler(tr.eulerAngles.x, -60, 90f);
						tr.rotation = Quaternion.Slerp(tr.rotation, rotationNow, Time.deltaTime * 5);
						rid.constraints = RigidbodyConstraints.FreezeRotation;
						collider.enabled = false;
						// Position is rewritten every frame, so physics cannot carry the wreck
						// away.
						tr.position = new Vector3(positionDead.x, 2, positionDead.z);
						if (timeDead > 0)
						{
								timeDead -= Time.deltaTime;
						}
						else
						{
								// Retagging before Destroy lets other code this frame treat it as
								// dead rather than as a live "motorAI".
								gameObject.tag = "motorAIDead";
								Destroy(gameObject);
						}
				}
		}


		void SetVitri(int z)
		{
				isDead = false;
				// Respawns z units ahead of the first Start position and restores the live tag,
				// collider and upright pose.
				tr.position = new Vector3(vitridatxe.x, vitridatxe.y, vitridatxe.z + z);
				gameObject.tag = "motorAI";
				collider.enabled = true;
				rid.constraints = RigidbodyConstraints.None;
				Quaternion rotationNow = Quaternion.Euler(0, 0, 0f);
				tr.rotation = rotationNow;
				rid.constraints = RigidbodyConstraints.FreezeRotation;
		}
		/***********************************************************************************************************/

		/* Nếu có va chạm bỏ qua*/
		void OnCollisionEnter(Collision collision)
		{
				// Nếu dính vào chướng ngại vật
				if (collision.gameObject.tag == "barrier")
				{
						Physics.IgnoreCollision(collision.gameObject.collider, collider);
				}
				if (collision.gameObject.tag == "police" && collider.enabled)
				{
						Physics.IgnoreCollision(collision.gameObject.collider, collider);
				}
				if (collision.gameObject.tag == "moto" && collider.enabled)
				{
						Physics.IgnoreCollision(collision.gameObject.collider, collider);
				}
				// Two live enemy bikes pass through each other; a dead one has its collider off,
				// so it is not ignored.
				if (collision.gameObject.tag == "motorAI" && collider.enabled && collision.gameObject.collider.enabled)
				{
						Physics.IgnoreCollision(collision.gameObject.collider, collider);
				}
				// Touching a car tagged "enemy" kills the bike without adding to kills or coins.
				if (collision.gameObject.tag == "enemy")
				{
						positionDead = tr.position;
						isDead=true;
						timeDead = 1;
				}
				if (collision.gameObject.tag == "barrier")
				{
						Physics.IgnoreCollision(collision.gameObject.collider, collider);
				}
		}
		/***********************************************************************************************************/
		/*Cập nhật vị trí xe, tăng tốc xe*/
		void FixedUpdate()
		{
				if (!isDead)
				{
						// Catch-up boost only while behind the player and not beside it: ramps to
						// speed_acceleration over time_acceleration, e.g. 60 / 1.5 = 40 per
						// second, so full in 1.5 s; it resets to 0 at once otherwise.
						if (tr.position.z < mainTarget.transform.position.z && !isAttack)
						{
								if (bonusSpeed < speed_acceleration)
								{
										bonusSpeed += Time.deltaTime * speed_acceleration / time_acceleration;
								}
								else
								{
										bonusSpeed = speed_acceleration;
								}
						}
						else
						{
								bonusSpeed = 0;
						}
						// Di chuyển bình thường
						if (!move)
						{
								// The extra -1 each physics step keeps pulling the bike down onto
								// the road.
								rid.velocity = new Vector3(move_speed, rid.velocity.y - 1f, speed + bonusSpeed);
								Quaternion rotationNow = Quaternion.Euler(tr.eulerAngles.x, 0, 0);
								tr.rotation = Quaternion.Slerp(tr.rotation, rotationNow, Time.deltaTime * 5);
						}
						// Né tránh chướng ngại vật
						else if (left && !friction_left)
								Left();
						else if (!left && !friction_right)  
								Right();
						else 
						{
								rid.velocity = new Vector3(move_speed, rid.velocity.y - 1f, speed + bonusSpeed);
								Quaternion rotationNow = Quaternion.Euler(tr.eulerAngles.x, 0, 0);
								tr.rotation = Quaternion.Slerp(tr.rotation, rotationNow, Time.deltaTime * 5);
						}



						// Nếu xe chạm mép đường, dừng né tránh
						if (tr.position.x >= BikeControler.race_right || tr.position.x <= BikeControler.race_left)
						{
							move=false;
							move_speed = 0;
						}
						
						// Giữ xe trong phạm vi đường
						if (tr.position.x > BikeControler.race_right)
								tr.position = new Vector3(BikeControler.race_right, tr.position.y, tr.position.z);
						if (tr.position.x < BikeControler.race_left)
								tr.position = new Vector3(BikeControler.race_left, tr.position.y, tr.position.z);
				}
		}
		/// <summary>
		/// Turn right: lean by sloping_z and yaw by sloping_y, with sideways speed velocity_x. Left
		/// mirrors both signs.
		/// </summary>
		void Right()
		{
				Quaternion rotationNow = Quaternion.Euler(tr.eulerAngles.x, sloping_y, sloping_z * -1);
				tr.rotation = Quaternion.Slerp(tr.rotation, rotationNow, Time.deltaTime * 5);
				rid.velocity = new Vector3(velocity_x, rid.velocity.y, speed + bonusSpeed);
		}
		void Left()
		{
				Quaternion rotationNow = Quaternion.Euler(tr.eulerAngles.x, sloping_y * -1, sloping_z);
				tr.rotation = Quaternion.Slerp(tr.rotation, rotationNow, Time.deltaTime * 5);
				rid.velocity = new Vector3(velocity_x * -1, rid.velocity.y, speed + bonusSpeed);
		}
		/***********************************************************************************************************/

		/* Kiểm tra hai bên có chướng ngại vật không*/
		void CheckFriction()
		{
				RaycastHit hit;
				// A bike or police car within 1.5 units on a side blocks dodging that way and
				// cancels the current dodge.
				if (Physics.Raycast(body.position, Vector3.right, out hit, 1.5f))
				{
						// A hit on anything else leaves the previous flag unchanged; only a clear
						// ray resets it.
						if (hit.collider.tag == "moto" || hit.collider.tag == "police" || hit.collider.tag == "motorAI")
						{
								friction_right = true;
								move = false;
						}
				}
				else
						friction_right = false;
				if (Physics.Raycast(body.position, Vector3.left, out hit, 1.5f))
				{
						if (hit.collider.tag == "moto" || hit.collider.tag == "police" || hit.collider.tag == "motorAI")
						{
								friction_left = true;
								move = false;
						}
				}
				else
						friction_left = false;
		}
		/***********************************************************************************************************/

		/*Kiểm tra trên đường có chướng ngại vật nào*/
		void CheckThink()
		{
				RaycastHit hit;
				// Seeing a car or the player within 10 units ahead starts thinking; it lasts 0.2 s
				// after the road clears.
				if (Physics.Raycast(centerPosition.position, tr.forward, out hit, 10f))
				{
						if (hit.collider.tag == "enemy" || hit.collider.tag == "moto")
						{
								isThinking = true;
								time_thinking = 0.2f;
								enemy_position = hit.collider.gameObject.transform.position;
						}
				}
				else
				{
						if (time_thinking > 0)
								time_thinking -= Time.deltaTime;
						else
								isThinking = false;
				}
		}
		/***********************************************************************************************************/

		/*Kiểm tra tầm nhìn có vật xung quanh trong khoảng cách distance có đúng name*/
		bool ViewToAttack(float distance, string name)
		{
				RaycastHit hit;
				// Kiểm tra bên trái và bên phải trong khoảng cách distance
				if (Physics.Raycast(body.position, Vector3.right, out hit, distance))
				{
						// Nếu vật đó có tên của name thì trả về, và trả về trạng thái né tránh
						if (hit.collider.tag == name)
						{
								enemy_position = hit.collider.gameObject.transform.position;
								// Records which side the target is on; this picks the dodge
								// direction and the swing arm.
								leftMotorAI = false;
								return true;
						}
				}
				if (Physics.Raycast(body.position, Vector3.left, out hit, distance))
				{
						if (hit.collider.tag == name)
						{
								enemy_position = hit.collider.gameObject.transform.position;
								leftMotorAI = true;
								return true;
						}
				}
				return false;
		}
		/***********************************************************************************************************/

		/*Kiểm tra tầm nhìn có vật xung quanh trong khoảng cách distance có đúng name*/
		bool View(float distance, string name)
		{
				RaycastHit hit;
				// Kiểm tra bên trái và bên phải trong khoảng cách distance
				if (Physics.Raycast(head.position, Vector3.right, out hit, distance))
				{
						// Nếu vật đó có tên của name thì trả về, và trả về trạng thái né tránh
						if (hit.collider.tag == name)
						{
								enemy_position = hit.collider.gameObject.transform.position;
								leftMotorAI = false;
								return true;
						}
				}
				if (Physics.Raycast(head.position, Vector3.left, out hit, distance))
				{
						if (hit.collider.tag == name)
						{
								enemy_position = hit.collider.gameObject.transform.position;
								leftMotorAI = true;
								return true;
						}
				}
				else
				{
						// A clear left side with no target on the right resets the before/after
						// samples used by EvadeTaxiCross.
						x_after = 0;
						x_before = 0;
						return false;
				}
				return false;
		}
		/***********************************************************************************************************/

		/*Mơ hồ né tránh*/
		void Think()
		{
				move = true;
				// Steer away from the side of the road the obstacle is on; if the player is also
				// beside the bike, go the other way.
				if (enemy_position.x < BikeControler.race_center)
						left = false;
				else
						left = true;
				isSaw = View(4, "moto");
				if (isSaw)
				{
						if (left)
								left = false;
						else
								left = true;
				}
		}
		/***********************************************************************************************************/

		/*Né tránh thứ xe bị cắt ngang trước mắt*/
		void EvadeTaxiCross()
		{
				move = true;
				// Needs two frames of samples; x moving up means the crossing car goes right, so
				// the bike goes left of it, and the reverse. Equal samples leave the direction as
				// it was.
				if (x_before == 0)
						x_before = enemy_position.x;
				else if (x_after == 0)
						x_after = enemy_position.x;
				else if (x_before != x_after)
				{
						// Tăng dần là bên phải, giảm dần là bên trái
						if (x_after > x_before)
								left = false;
						else
								left = true;
				}
		}
		/***********************************************************************************************************/

		/***********************************************************************************************************/

		/*Kiểm tra Collider*/
		void OnTriggerEnter(Collider hit)
		{	
				/* Nếu va chạm viên đạn lửa*/
				if (hit.gameObject.tag == "bullet" && !isDead)
				{
						Destroy(hit.gameObject);
						// The bullet is removed on hit, so one bullet kills only one bike.
						if(MotoState.check_sound)
						{
							audio.PlayOneShot(sound_DeadByStick);
						}
						MotoState.kill++;
						coinInfoFind.AddHit();
						Instantiate(explosion, tr.position, tr.rotation);
						positionDead = tr.position;
						isDead=true;
						timeDead = 1;
				}		
		}
		void OnTriggerStay(Collider hit)
		{
				/* Nếu va chạm gậy lửa*/
				if (hit.gameObject.tag == "phamvitatancong" && VukhiControl.Attack && !isDead && bikeControl.attackMotor)
				{
						positionDead = tr.position;
						VukhiControl.Attack = false;
						GameObject hieuung = Instantiate(hieuungno, tr.position, tr.rotation) as GameObject;
						hieuung.transform.parent = tr;
						if(VukhiControl.state==VukhiControl.CAMTAY)
						{
							// Bare hands deal 4 of the 10 hp; otherwise damage comes from damegay,
							// indexed from state_coldWeapon starting at 1.
							hp=hp-4;
						}
						else
						{
							hp = hp - MotoState.damegay[MotoState.state_coldWeapon-1];
						}
						// Death needs hp below zero, so 10 hp takes three bare-hand hits (10, 6,
						// 2, -2).
						if (hp < 0)
						{
							if(MotoState.check_sound)
							{
								audio.PlayOneShot(sound_DeadByStick);
							}
								bikeControl.attackMotor = false;
								isDead=true;
								MotoState.kill++;
								coinInfoFind.AddHit();
								timeDead = 1;
						}
				}
		}
		/***********************************************************************************************************/
		IEnumerator WaitForCut()
		{
				// Swing with the stick on the side where the player was seen, then return to the
				// sitting loop after 2 seconds.
				if (!leftMotorAI)
				{
						gayL.SetActive(false);
						gayR.SetActive(true);
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade("danhgayphai");
				}
				else 
				{
						gayR.SetActive(false);
						gayL.SetActive(true);
						nhanvat.animation.wrapMode = WrapMode.Once;
						nhanvat.animation.CrossFade("danhgaytrai");
				}
				bikeControl.IsAttacked(20);
				yield return delay2s;
				nhanvat.animation.wrapMode = WrapMode.Loop;
				nhanvat.animation.CrossFade("ngoi");
				cut = false;
		}

		public void Reset()
		{
				// Bikes behind the player are removed; ones ahead are kept.
				if (tr.position.z < mainTarget.transform.position.z)
				{
						Destroy(gameObject);
				}
		}
		/***********************************************************************************************************/
		private WaitForSeconds delay2s;
		// Khởi tạo tốc độ
		public float speed = 40;

		// Tốc độ quay đầu
		public float c_move_speed = 10f;

		// Tọa độ giữ cân bằng
		public Vector3 focus = new Vector3(0, -2, 0);

		// Thông số cho xe quay đầu
		public float velocity_x = 20;
		public float sloping_y = 9;
		public float sloping_z = 35;

		// Bánh xe, vận tốc quay bánh xe
		public Transform wheelN;
		public Transform wheelB;

		// Thông số cho AI
		private float timeMove = 1;

		private float move_speed;
		private bool left;
		private bool friction_left;
		private bool friction_right;

		// Độ ưu tiên bên trái cho AI
		public float motorAI_wight = 0.75f;

		public float speed_acceleration = 60f;
		public float time_acceleration = 1.5f;

		// Hp quái
		private int hp = 10;

		// Các điểm cụ thể trên xe
		public Transform head;
		public Transform body;
		public Transform tail;

		// Các điểm định vị xe
		public Transform leftPosition;
		public Transform centerPosition;
		public Transform rightPosition;


		// Hiệu ứng nổ khi chết
		public GameObject explosion;

		// Điểm nhìn tạm thời
		private Vector3 enemy_position;

		// Điểm nhìn trước và sau khi di chuyển khi evadeTaxiCross
		private float x_before;
		private float x_after;

		// Thời gian suy nghĩ khi isThinking
		private float time_thinking;

		// Biến này = true nếu AI đang suy nghĩ
		private bool isThinking;

		// Biến này = true nếu AI đang di chuyển né tránh
		private bool move;

		// Biến này = true nếu THấy xe bên cạnh đi cùng
		private bool isSaw;

		// Biến này = true nếu AI đang né tránh xe đi theo đường cong xung quanh mình
		private bool evadeTaxiCross;

		// Biến này = true nếu AI phát hiện thấy người chơi
		private bool isAttack;

		// Biến này = true nếu xe chạm được người chơi
		private bool cut;

		// Biến này true nếu xe chạm ở bên trái, false nếu bên phải thì sẽ bên trái
		private bool leftMotorAI;

		// thay doi gay til
		public GameObject gayL;
		public GameObject gayR;
		public GameObject nhanvat;

		// Vi tri dat xe
		private Vector3 vitridatxe;

		// Tọa độ xe, cho hàm FixedUpdate
		private Transform tr;
		private Rigidbody rid;

		// Tham chiếu đến người chơi
		private GameObject mainTarget;
		private bool isDead;
		private Vector3 positionDead;
		private float timeDead = 0;
		private float bonusSpeed = 0;

		public GameObject warning;

		public GameObject hieuungno;

		public AudioClip sound_DeadByStick;

		private CoinInfo coinInfoFind;

		private BikeControler bikeControl;
}
