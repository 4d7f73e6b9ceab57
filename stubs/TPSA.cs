// Stand-in for the two classes of the third-person-shooter kit that soldiger uses.
using UnityEngine;

public class TPSA_PlayerController : MonoBehaviour
{
	public int Health = 100;
}

public class TPSA_Damage
{
	public float Damage;
	public Collider collider;
}
