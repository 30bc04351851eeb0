/*
 * Simulates side glances by moving the object along its local z axis around the position it had at
 * Start. A coroutine picks a random direction and distance, holds it for lookInterval, returns to
 * the stored position, then waits nextInterval. Update restores the starting rotation every frame
 * and pins the position while random mode is off.
 */
using UnityEngine;
using System.Collections;

public class EyeLookAtMover : MonoBehaviour
{
    public bool isRandomMove = false;     // ランダムに見る

    public float minDistance = 0.05f;     // 最小の左右移動距離
    public float maxDistance = 0.2f;      // 最大の左右移動距離
    public float nextInterval = 3f;       // 次の移動までの時間
    public float lookInterval = 2f;       // 見る時間

    private Vector3 _defPos = Vector3.zero;
    private Quaternion _defRot = Quaternion.identity;

    void Start()
    {
        _defPos    = gameObject.transform.localPosition;
        _defRot    = gameObject.transform.localRotation;

        StartCoroutine(Looking());
    }

    void Update()
    {
        gameObject.transform.localRotation = _defRot;

        if (!isRandomMove)
        {
            LookStraight();
        }
    }

    private IEnumerator Looking()
    {

        // isRandomMove is read only at the start of each cycle; if it is false when Start runs,
        // the loop never runs, and setting it true later does not restart it.
        while (isRandomMove)
        {
            // The integer Range excludes 9, so rnd is 1–8: 7–8 looks right (z decreases), 4–6
            // looks left (z increases), and 1–3 skips the lookInterval hold.
            int rnd = Random.Range(1, 9);

            if (7 <= rnd)
            {
                LookRight();
                yield return new WaitForSeconds(lookInterval);
            }
            else if (4 <= rnd)
            {
                LookLeft();
                yield return new WaitForSeconds(lookInterval);
            }

            LookStraight();

            yield return new WaitForSeconds(nextInterval);
        }
    }

    private void LookRight()
    {
        float dist = Random.Range(minDistance, maxDistance);

        gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z - dist);
    }

    private void LookLeft()
    {
        float dist = Random.Range(minDistance, maxDistance);

        gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z + dist);
    }

    private void LookStraight()
    {
        gameObject.transform.localPosition = new Vector3(_defPos.x, _defPos.y, _defPos.z);
    }
}
