using UnityEngine;

public partial class Manager : MonoBehaviour
{
}
