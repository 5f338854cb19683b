using UnityEngine;

/// <summary>
/// Enemy taxi that drives forward at speed and swaps between two lane centres on a six-second
/// cycle. It also turns toward the other lane when a slope lies ahead, and explodes when it falls
/// or runs out of hp.
/// </summary>
public class TaxiScrip : MonoBehaviour {



    public float speed = 30f;							//tốc độ của xe taxi
    public float velocity_x = 20f;						//vận tốc chuyển làn

    private bool left;
    private bool move;
    private float time;
    public Transform wheelBL;							//cái bánh xe sau bên trái
    public Transform wheelBR;							//cái bánh xe sau bên phải
    public Transform wheelNL;							//cái bánh xe trước bên trái
    public Transform wheelNR;							//cái bánh xe trước bên phải
    public Transform centerCheck;						//điểm bắt dầu kiểm tra vật cản
    public Transform leftCheck;							//điểm bắt đầu kiểm tra vật cản phía bên trái
    public Transform rightCheck;						//điểm bắt đầu kiêm tra vật cản phía bên phải
    public GameObject explosion;						//Đống lửa
    public Vector3 center;								//vị trí trung tâm vạch xe

    public float x_gioihan_trai;						//kiểm tra vạch trung tâm làn đường bên trái
    public float x_gioihan_phai;						//kiểm tra vạch trung tâm làn đường bên phải


    public GameObject denphai;							//đèn sáng khi chuyển sang phải để cảnh báo
    public GameObject dentrai;							//đèn sáng khi chuyển sang trái để cảnh báo
    private bool batden;								//bật đèn
    private float thoigiantatbatden = 0.1f;				//thời gian giữa hai lần đèn nháy

    private bool checkSlope;
    private float timeToThink;

    public int hp = 75;									//máu của xe

    private Vector3 vitridatxe;							//vị trí đặt xe ban đầu
    private bool dennhapnhay;							//kiểm tra cho hiệu ứng đèn nháy
    public GameObject hieuungno;						//hiệu ứng nổ khi bị bắn
    private BikeControler bikeControl;
    private CoinInfo coininfo;
    private Transform tr;								//lưu trữ vị trí xe
    private Rigidbody rid;								//nhập dữ liệu của rigidbody

    /// <summary>
    /// Caching here sets tr and rid before Start and FixedUpdate read them, since OnEnable runs
    /// first.
    /// </summary>
    private void OnEnable() {
        tr = transform;
        rid = rigidbody;
    }

    private void Start() {
        denphai.SetActive(false);
        dentrai.SetActive(false);
        // The spawn point is kept so SetVitri can shift only z from it.
        vitridatxe = tr.position;
        move = true;

        //khí tạo ban đầu kiểm tra xem nó được tạo ra ở phần nào trên làn đường
        if (tr.position.x < BikeControler.race_center) {
            left = true;
        } else {
            left = false;
        }

        bikeControl = GameObject.Find("Motorcycle").GetComponent<BikeControler>();
        coininfo = GameObject.Find("CoinInfo").GetComponent<CoinInfo>();
    }

    //đặt vị trí của taxi
    void SetVitri(int z) {
        tr.position = new Vector3(vitridatxe.x, vitridatxe.y, vitridatxe.z + z);
        gameObject.tag = "enemy";
    }

    private void Update() {
        //sét tất cả các đèn đều tắt đi khi taxi ở bên ngoài
        if (batden) {
            thoigiantatbatden -= Time.deltaTime;
            if (thoigiantatbatden <= 0) {
                thoigiantatbatden = 0.5f;
                if (!dennhapnhay) {
                    dennhapnhay = true;
                } else {
                    dennhapnhay = false;
                }
            }

            if (dennhapnhay) {
                if (left) {
                    dentrai.SetActive(false);
                    denphai.SetActive(true);
                } else {
                    dentrai.SetActive(true);
                    denphai.SetActive(false);
                }
            } else {
                dentrai.SetActive(false);
                denphai.SetActive(false);
            }
        } else {
            dentrai.SetActive(false);
            denphai.SetActive(false);
        }

        //kiểm tra vị trí xem taxi có ở trên làn đường hay không
        time += Time.deltaTime;
        // The cycle is 6 s. From 4.5 s the blinker warns, and at 6 s time resets and move starts a
        // lane change, giving 1.5 s of warning.
        if (time >= 4.5f) {
            batden = true;
        }
        if (time >= 6) {
            time = 0f;
            move = true;
        }

        // Between changes the blinker stays off; during a change it stays on.
        if (!move && time < 4.5f) {
            batden = false;
        }

        if (move) {
            batden = true;
        }
    }


    private void FixedUpdate() {

        //Rơi xuống đất bị rơi chết, tiêu diệt xe taxị và không xử lí tiếp
        if (tr.position.y < -3f) {
            Vector3 pos = new Vector3(tr.position.x, tr.position.y, tr.position.z);
            Instantiate(explosion, pos, tr.rotation);
            bikeControl.oto_no();
            Destroy(gameObject);
        }

        //quay bánh xe
        wheelBL.Rotate(rid.velocity.z * 1000 * Time.deltaTime, 0.0f, 0.0f);
        wheelBR.Rotate(rid.velocity.z * 1000 * Time.deltaTime, 0.0f, 0.0f);
        wheelNL.Rotate(rid.velocity.z * 1000 * Time.deltaTime, 180, 0.0f);
        wheelNR.Rotate(rid.velocity.z * 1000 * Time.deltaTime, 0.0f, 0.0f);

        // kiểm tra có dốc không, nếu có sẽ cho nó chuyển làn
        CheckSlope();

        //Di chuyển xe taxi đến vị trí của nó
        if (!move) {
            // Settled in a lane: x velocity is zeroed and the body and front wheels ease back to
            // straight.
            rid.velocity = new Vector3(0, rid.velocity.y, speed);
            Quaternion rotationTemp = Quaternion.Euler(0, 0, 0);
            tr.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
            wheelNL.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
            wheelNR.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
        } else {
            MoveHorizontal();
        }

        //khóa xoay, và di chuyển trong taxi
        //ở đây sẽ quyết định cho taxi ở trong hay là ở ngoài
        if (!move) {
            rid.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        } else {
            rid.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
        }
    }

    private void MoveHorizontal() {
        // trường hợp đang ở làn đường bên phải
        if (tr.position.x > x_gioihan_phai) {
            left = false;
            move = false;
            tr.position = new Vector3(x_gioihan_phai, tr.position.y, tr.position.z);
        }
        // trường hợp đang ở làn đường bên trái
        if (tr.position.x < x_gioihan_trai) {
            left = true;
            move = false;
            tr.position = new Vector3(x_gioihan_trai, tr.position.y, tr.position.z);
        }
        if (left) {
            //di sang phai
            if (tr.position.x < x_gioihan_phai) {
                Quaternion rotationTemp = Quaternion.Euler(0, 5, 0);
                tr.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                rotationTemp = Quaternion.Euler(0, -20, 0);
                wheelNL.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                wheelNR.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                rid.velocity = new Vector3(velocity_x, rid.velocity.y, speed);
            }
            // điều kiện để theo nhau trên làn đường
            else {
                // At the right lane it settles unless a slope is pending; while checkSlope holds
                // it keeps the sideways velocity and straightens.
                if (!checkSlope) {
                    left = false;
                    move = false;
                    tr.position = new Vector3(x_gioihan_phai, tr.position.y, tr.position.z);
                }
                // rót khỏi dốc nhập vào làn đường
                else {
                    rid.velocity = new Vector3(velocity_x, rid.velocity.y, speed);
                    Quaternion rotationTemp = Quaternion.Euler(0, 0, 0);
                    tr.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                }
            }
        } else {
            //di sang trai
            if (tr.position.x > x_gioihan_trai) {
                Quaternion rotationTemp = Quaternion.Euler(0, -5, 0);
                tr.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                rotationTemp = Quaternion.Euler(0, 20, 0);
                wheelNL.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                wheelNR.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                rid.velocity = new Vector3(-velocity_x, rid.velocity.y, speed);
            } else {
                // Same arrival rule for the left lane.
                if (!checkSlope) {
                    left = true;
                    move = false;
                    tr.position = new Vector3(x_gioihan_trai, tr.position.y, tr.position.z);
                } else {
                    rid.velocity = new Vector3(-velocity_x, rid.velocity.y, speed);
                    Quaternion rotationTemp = Quaternion.Euler(0, 0, 0);
                    tr.rotation = Quaternion.Slerp(tr.rotation, rotationTemp, Time.deltaTime * 5f);
                }
            }
        }
    }

    private void OnTriggerEnter(Collider hit) {
        //nếu bị đạn bắn vào
        if (hit.gameObject.tag == "bullet") {
            Vector3 pos = new Vector3(tr.position.x, tr.position.y, tr.position.z);
            Destroy(hit.gameObject);

            //sét trừ máu
            hp = hp - MotoState.damesung[MotoState.state_hotWeapon - 1];
            //nếu hp > 0 thì hiện ra hiệu ứng bị chém
            if (hp > 0) {
                // Parented so the hit effect follows the taxi.
                GameObject explosionInstance = Instantiate(hieuungno, pos, tr.rotation) as GameObject;
                explosionInstance.transform.parent = tr;
            }
            //nếu không thì tiêu diệt xe đó đi
            else {
                Instantiate(explosion, pos, tr.rotation);
                bikeControl.oto_no();
                // Only a bullet kill calls AddHit; a fall calls oto_no alone.
                coininfo.AddHit();
                Destroy(gameObject);
            }
        }
    }

    //hàm kiểm tra xem có độ dốc bên trước taxi hay không
    void CheckSlope() {
        RaycastHit hitCenter;

        // Kiểm tra có vật cản phía trước không sử dụng tia raycast
        if (Physics.Raycast(centerCheck.position, tr.forward, out hitCenter, 100)) {
            // Vật cản phía trước là đoạn dốc tiếp theo
            if (hitCenter.collider.gameObject.tag == "slope") {
                move = true;
                if (!checkSlope) {
                    timeToThink = 0.2f;
                    // bật tắt để chuyển làn nhảy lại vào đường
                    if (left) {
                        left = false;
                    } else {
                        left = true;
                    }

                    checkSlope = true;
                }
            }
        } else if (timeToThink > 0f) {
            timeToThink -= Time.deltaTime;
            if (timeToThink <= 0f) {
                timeToThink = 0f;
                checkSlope = false;
            }
        }
    }

    // Nhận vào bàn va cham của một collider, mục đích của nó là để taxi co thể di xuyên qua dốc
    void OnCollisionEnter(Collision collision) {
        // Ignoring the pair lets the taxi pass through slopes after the first contact.
        if (collision.gameObject.tag == "slope" && collision.gameObject.collider) {
            Physics.IgnoreCollision(collision.gameObject.collider, collider);
        }
    }

    // hàm reset lại xe khi ở xa cổng thì xoá nó đi
    public void Reset() {
        // Destroys the taxi once it is less than 50 ahead of the bike or behind it. Taxi z 120,
        // bike z 80: 120 - 50 = 70 < 80, so it goes.
        if (tr.position.z - 50 < bikeControl.gameObject.transform.position.z) {
            Destroy(gameObject);
        }
    }
}
