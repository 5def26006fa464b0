/*
 * Component whose only member is a static flag any code can read or set.
 */
using UnityEngine;

public class ConnectMenu : MonoBehaviour {
	public static bool chooseserve;
}
