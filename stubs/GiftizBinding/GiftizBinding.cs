// Stand-in for the Giftiz plugin (not the plugin itself): no Giftiz service is reached.
using UnityEngine;

public class GiftizBinding
{
	public static void missionComplete() { Debug.Log("Giftiz: mission complete"); }
}
