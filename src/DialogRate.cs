/*
 * A component with no members beyond those MonoBehaviour supplies.
 */
using UnityEngine;

public class DialogRate : MonoBehaviour
{
}
