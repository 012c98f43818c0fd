/*
 * Throws a pooled grenade from this object through the static Spawn, which relies on the fields
 * Start copies, so Spawn works only after Start has run. Each throw spends one from
 * DataManager.grenadeCount.
 */
using UnityEngine;

public class GrenadeSpawner : MonoBehaviour {
    public Transform grenade;
    /// <summary>
    /// These are static so Spawn needs no instance; with several spawners, whichever ran Start last
    /// supplies them.
    /// </summary>
    static Transform myTrans;
    static Transform _grenade;

	// Use this for initialization
    void Start()
    {
        myTrans = transform;
        _grenade = grenade;
    }
    public static void Spawn()
    {
        if (DataManager.grenadeCount > 0)
        {
            Transform spawnGrenade = PoolManager.Pools["Pool"].Spawn(_grenade, myTrans.position, Quaternion.identity);
            spawnGrenade.GetComponent<Rigidbody>().AddForce(myTrans.forward * 100);

            spawnGrenade.GetComponent<Rigidbody>().AddTorque(Random.insideUnitSphere * 100);

            DataManager.grenadeCount--;
            DataManager.AddUsedGrenade(1);
        }
        // Checked after the decrement, so throwing the last grenade also plays the empty sound and
        // shows the hint.
        if (DataManager.grenadeCount <= 0) {
            AudioController.Play("Gun_Empty");
            Display.ShowAddGrenadeHint();
        }

    }
}
