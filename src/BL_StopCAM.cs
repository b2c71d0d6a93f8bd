/*
 * Declares an empty component with no fields or behavior.
 */
using UnityEngine;

public class BL_StopCAM : MonoBehaviour
{
}
