/*
 * An empty behaviour marking the home screen's MoreGame object.
 */
using UnityEngine;

public class MoreGameButton : MonoBehaviour
{
}
