using UnityEngine;
using UnityEngine.UI;
using PixelArtRotation;

public class ShootScript : MonoBehaviour
{
    public Transform Weapon;
    public int Angle { get; private set; }
    public int MaxAngle;
    public int MinAngle;

    public AudioClip shootSound;
    private AudioSource audioSource;

    private int mult = 0;

    public GameObject bullet;

    public Transform shootParent;
    public Transform shootSpawn;

    PixelRotation weaponRotation;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();//declara audioSource, espera que exista AudioSource ligada ao Objeto

        weaponRotation = Weapon.GetComponent<PixelRotation>();//Pega o componente PixelRotation e passa para a variável

        Angle = 0;
    }

    void Start()
    {
        Cursor.lockState = CursorLockMode.Confined;//Confina o cursor dentro da janela do jogo
        Cursor.visible = true;// torna o cursor visivel
    }

    void Update()
    {
        RotateWeapon();

        //significa que quando a arma virar, a game object ligado aos pontos de origem do tiro e do projétil também irá virar.
        shootParent.eulerAngles = new Vector3(0, 0, weaponRotation.Angle);

        Shoot();

    }

    private void RotateWeapon()
    {

        Vector3 PosCam = Camera.main.WorldToScreenPoint(Weapon.position);//Pega a posição da arma e converte para coordenadas de tela

        Vector3 dir = Input.mousePosition - PosCam;// Pega a direção do mouse dentro da tela e subtrai isso pelo posicionamento da arma

        // Atan2 gives -180 to 180 degrees. A pointer straight above the weapon, dir (0, 10), gives
        // 90 before the clamp below.
        Angle = Mathf.RoundToInt(Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg);//faz a  conversão e retira a distância entre o mouse e a coordenada  o X da arma

        // MinAngle must not exceed MaxAngle. Otherwise every angle above MaxAngle is pinned there,
        // even below MinAngle.
        if (Angle > MaxAngle)
        {
            Angle = MaxAngle;
        }
        else if (Angle < MinAngle)
        {
            Angle = MinAngle;
        }
        weaponRotation.Angle = Angle; // definição do ângulo da arma

    }

    private void Shoot()
    {

        // This fires once per click, on release.
        if (Input.GetMouseButtonUp(0))
        {
            audioSource.PlayOneShot(shootSound);//executa o áudio de disparo
            GameObject go = Instantiate(bullet, shootSpawn.position, Quaternion.identity); //chama o asset que será disparado das coordenadas do ponto de origem do tiro

            LookAt2D(go.transform); //faz o asset virar para pelo método LookAT2D para que ele dispare do mesmo poscionamento que a arma

            // The push follows the bullet's clamped facing, not the raw pointer direction. The
            // bullet prefab needs a Rigidbody2D.
            go.transform.GetComponent<Rigidbody2D>().AddForce(go.transform.right * 10f, ForceMode2D.Impulse); // chama o projétil e faz a conversão de 2d, determinando a força que será efetuada sobre o projétil no impulso do disparo.
            
        }

    }

    void LookAt2D(Transform objToRotate)
    {
        float z = Mathf.Atan2(Camera.main.ScreenToWorldPoint(Input.mousePosition).y - objToRotate.position.y, Camera.main.ScreenToWorldPoint(Input.mousePosition).x - objToRotate.position.x); // pega a coordenada do mouse em relaçãoao asset chamado e retorna esse ângulo e armazena na variável z
        float angle = Mathf.Rad2Deg * z;//faz o cálculo para converter o ângulo anterior para um tipo de ângulo no qual a unity aceita
        objToRotate.rotation = Quaternion.Euler(0, 0, angle);// Faz a rotação  

        Vector3 angles = objToRotate.eulerAngles; //faz com que o asset rotacionado armazene essa posição para poder fazer o bloqueio de posição do asset

        //aqui determino o "caminho" que o asset pode passar, para que ele não vire além do ângulo de visão do jogador, podendo ele ficar preso em um único viés de rotação.
        if (angles.z > 50 && angles.z < 310 && angles.z < 180)
        {
            angles = new Vector3(0, 0, 50);
        }
        else if (angles.z < 310 && angles.z > 50 && angles.z > 180)
        {
            angles = new Vector3(0, 0, 310);
        }

        objToRotate.eulerAngles = angles;
    }
}
